/*
 * Declares the state and the Windows Forms controls of FormFinalAct, a Form built around the
 * tbcFinalAct TabControl. A short group of private fields holds the model objects the form works
 * on: a FinalAct, a NominalRequest, an ActionType, two selector values typed by classes nested in
 * FinalAct, and two integers. Result_ID exposes one integer that callers can read but only the
 * form can set. The remaining fields are controls, BindingSource objects and dts-prefixed data
 * fields, grouped by numbered section (P1 to P18), by eight numbered annexes, and by a commission
 * list. Apart from Result_ID, only the two period date pickers are public.
 */
using System.Windows.Forms;
using NorbeZa.Clinic.Security;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Utils;
using Microsoft.Reporting.WinForms;

namespace NorbeZa.Clinic.GUI
{
    internal partial class FormFinalAct : Form
    {
        /// <summary>
        /// A reference-type field with no initializer, so it is null until assigned; its type comes
        /// from the imported Security namespace.
        /// </summary>
        SecurityObject m_SecurityObject;
        /// <summary>
        /// The model object for the act. Its nested types PersonsListType and AnnexType also type
        /// m_CurrentPersonsList and m_CurrentAnnex, so those two fields depend on this same model
        /// class.
        /// </summary>
        FinalAct m_FinalAct;
        NominalRequest m_Request;
        ActionType m_ActionType;
        /// <summary>
        /// Both selector fields use types nested in FinalAct, so changing either nested type
        /// changes what these fields can hold.
        /// </summary>
        FinalAct.PersonsListType m_CurrentPersonsList;
        FinalAct.AnnexType m_CurrentAnnex;
        /// <summary>
        /// The setter is private, so only code inside FormFinalAct can assign it. As an int
        /// auto-property it reads 0 until assigned, so by value alone a caller cannot tell an unset
        /// result from an assigned 0.
        /// </summary>
        public int Result_ID { get; private set; }

        /// <summary>
        /// A plain int that starts at 0 before any assignment. A 0 here can mean either that
        /// nothing was stored yet or that a stored number was 0.
        /// </summary>
        int m_OldActNumber;
        /// <summary>
        /// Starts at 0 like m_OldActNumber, so code that reads it must treat 0 as possibly
        /// unassigned.
        /// </summary>
        int m_CurrentPer_ID;

        /// <summary>
        /// An IContainer can own components and dispose of them together. Every control field below
        /// has no initializer and stays null until it is constructed and assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ToolStrip toolStripPanel;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// The medical organization and organization choosers each pair a ComboBox with a single
        /// choose button. Only the branch chooser further down also has a clear button.
        /// </summary>
        private Button btnChooseMedOrg;
        private ComboBox cmbMedOrganization;
        private Label label1;
        private Label label16;
        private Label label6;
        private Button btnChooseOrganization;
        private ComboBox cmbOrganization;
        private DateTimePicker dtpAct_Date;
        private TextBox txtAct_Number;
        private Label label3;
        private Label label2;
        private Button btnCalculate;
        private Label label4;
        /// <summary>
        /// Together with dtpBeginPeriodDate, these are the only public fields in the class, so code
        /// outside the form can read or set the period dates directly. Renaming them or making them
        /// private affects those outside callers too.
        /// </summary>
        public DateTimePicker dtpEndPeriodDate;
        public DateTimePicker dtpBeginPeriodDate;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;
        private TabControl tbcFinalAct;
        private TabPage tpgGeneral;
        private TabPage tpgMedInspectionFinished;
        /// <summary>
        /// Grids here use DataGridViewEx from the CustomControls namespace instead of the stock
        /// grid type, so their behavior depends on that class.
        /// </summary>
        private CustomControls.DataGridViewEx grdMedInspectionFinished;
        private DataGridViewTextBoxColumn finalActIDDataGridViewTextBoxColumn;
        /// <summary>
        /// A BindingSource keeps its own current position over its data source. Because each
        /// section has a separate BindingSource, moving to another row in one section does not move
        /// the current row of another.
        /// </summary>
        private BindingSource bsMedInspectionFinished;
        /// <summary>
        /// This is the first of five dts-prefixed data fields, each of a different type. The other
        /// four are dtsOrganization, dtsCodificators, dtsFinalActs and dtsDictionaries.
        /// </summary>
        private dtsFinalActData dtsFinalAct;
        private TabPage tpgMedInspectionNotFinished;
        private TabPage tpgMedInspectionNotExist;
        private TabPage tpgMedInspectionResult;
        private TabPage tpgP13;
        private BindingSource bsFinalActHeader;
        private BindingSource bsMedOrganization;
        private dtsOrganization dtsOrganization;
        private BindingSource bsOrganizations;
        /// <summary>
        /// Eight group boxes, grbP1 to grbP6, grbP8 and grbP10, each hold the same four text boxes:
        /// Total, Woman, Under21 and Disabled counts. There are no grbP7 or grbP9 fields; labels
        /// lblP7 and lblP9 are declared instead.
        /// </summary>
        private GroupBox grbP3;
        private TextBox txtP3Disabled_Count;
        private TextBox txtP3Under21_Count;
        private TextBox txtP3Woman_Count;
        private TextBox txtP3Total_Count;
        private Label label14;
        private Label lblP3_YangerPersonCount;
        private Label label17;
        private Label label18;
        private GroupBox grbP2;
        private TextBox txtP2Disabled_Count;
        private TextBox txtP2Under21_Count;
        private TextBox txtP2Woman_Count;
        private TextBox txtP2Total_Count;
        private Label label10;
        private Label lblP2_YangerPersonCount;
        private Label label12;
        private Label label13;
        private GroupBox grbP1;
        private TextBox txtP1Disabled_Count;
        private TextBox txtP1Under21_Count;
        private TextBox txtP1Woman_Count;
        private TextBox txtP1Total_Count;
        private Label label9;
        private Label lblP1_YangerPersonCount;
        private Label label7;
        private Label label5;
        /// <summary>
        /// bsP1Data to bsP6Data, bsP8Data and bsP10Data line up one to one with the eight count
        /// group boxes. Adding another count group means declaring both a group box and a matching
        /// BindingSource.
        /// </summary>
        private BindingSource bsP1Data;
        private BindingSource bsP2Data;
        private GroupBox grbP6;
        private TextBox txtP6Disabled_Count;
        private TextBox txtP6Under21_Count;
        private TextBox txtP6Woman_Count;
        private TextBox txtP6Total_Count;
        private Label label27;
        private Label lblP6_YangerPersonCount;
        private Label label29;
        private Label label30;
        private GroupBox grbP5;
        private TextBox txtP5Disabled_Count;
        private TextBox txtP5Under21_Count;
        private TextBox txtP5Woman_Count;
        private TextBox txtP5Total_Count;
        private Label label23;
        private Label lblP5_YangerPersonCount;
        private Label label25;
        private Label label26;
        private GroupBox grbP4;
        private TextBox txtP4Disabled_Count;
        private TextBox txtP4Under21_Count;
        private TextBox txtP4Woman_Count;
        private TextBox txtP4Total_Count;
        private Label label19;
        private Label lblP4_YangerPersonCount;
        private Label label21;
        private Label label22;
        private BindingSource bsP3Data;
        private BindingSource bsP4Data;
        private BindingSource bsP5Data;
        private BindingSource bsP6Data;
        private BindingSource bsP8Data;
        private BindingSource bsP10Data;
        private Label lblP7;
        private CustomControls.DataGridViewEx grdMedInspectionNotFinished;
        private BindingSource bsMedInspectionNotFinished;
        private Label lblP9;
        private GroupBox grbP8;
        private TextBox txtP8Disabled_Count;
        private TextBox txtP8Under21_Count;
        private TextBox txtP8Woman_Count;
        private TextBox txtP8Total_Count;
        private Label label32;
        private Label lblP8_YangerPersonCount;
        private Label label34;
        private Label label35;
        private CustomControls.DataGridViewEx grdMedInspectionNotExist;
        private BindingSource bsMedInspectionNotExist;
        private Label lblP11;
        private GroupBox grbP10;
        private TextBox txtP10Disabled_Count;
        private TextBox txtP10Under21_Count;
        private TextBox txtP10Woman_Count;
        private TextBox txtP10Total_Count;
        private Label label36;
        private Label lblP10_YangerPersonCount;
        private Label label38;
        private Label label39;
        private CustomControls.DataGridViewEx grdMedInspectionResults;
        /// <summary>
        /// Sections 12 and 16 are the only ones that each have a pair of BindingSource fields, one
        /// named RowTypes and one named RowData. Sections 17 and 18 have only a RowData source.
        /// </summary>
        private BindingSource bsP12RowTypes;
        private BindingSource bsP12RowData;
        private Label lblP12;
        private CustomControls.DataGridViewEx grdWorkersWithProfIllness;
        private BindingSource bsWorkersWithProfIllness;
        private Label lblP13;
        private dtsCodificators dtsCodificators;
        private BindingSource bsMedInspectionResult;
        /// <summary>
        /// tpg14 lacks the P used by tpgP13 and tpgP15 to tpgP18, and tabPage1 keeps a default
        /// name. Code that looks up tab pages by name must use these names as spelled.
        /// </summary>
        private TabPage tpg14;
        private TabPage tpgP15;
        private TabPage tpgP16;
        private TabPage tpgP17;
        private TabPage tpgP18;
        private CustomControls.DataGridViewEx grdP17Data;
        private Label lblP17;
        private BindingSource bsP17RowData;
        private CustomControls.DataGridViewEx grdP18Data;
        private BindingSource bsP18RowData;
        private Label lplP18;
        private Label label31;
        private TextBox txtPrevActNumber;
        /// <summary>
        /// Radio buttons that share a parent container with AutoCheck on uncheck each other, so at
        /// most one of the two previous-act states can be checked at a time within that container.
        /// </summary>
        private RadioButton rdbPrevActState2;
        private RadioButton rdbPrevActState1;
        private Label lblP16;
        /// <summary>
        /// The previous act date has both a DateTimePicker and a MaskedTextBox. They are separate
        /// controls, so any agreement between the two has to be kept by code that writes to both.
        /// </summary>
        private DateTimePicker dtpPrevActDate;
        private MaskedTextBox txtPrevActDate;
        private CustomControls.DataGridViewEx grdP16Data;
        private BindingSource bsP16RowData;
        private BindingSource bsP16RowTypes;
        private TextBox txtChairman;
        private Label label40;
        private CustomControls.DataGridViewEx grdChroniComaticIllness;
        private BindingSource bsChronicSomaticIllness;
        private Label lblP14;
        private CustomControls.DataGridViewEx grdProfIllness;
        private BindingSource bsProfIllness;
        private Label lblP15;
        private TabPage tabPage1;
        /// <summary>
        /// The annexes are declared in eight numbered sets: tpgAnnexN, grdAnnexN, lblAnnexN and
        /// bsAnnexN for N from 1 to 8. Each set matches chkPrintAnnexN and the btnAnnexN choose,
        /// remove and person-action columns.
        /// </summary>
        private TabControl tbcAnnex;
        private TabPage tpgAnnex1;
        private Label lblAnnex1;
        private TabPage tpgAnnex2;
        private TabPage tpgAnnex3;
        private TabPage tpgAnnex4;
        private TabPage tpgAnnex5;
        private TabPage tpgAnnex6;
        private CustomControls.DataGridViewEx grdAnnex1;
        private BindingSource bsAnnex1;
        private CustomControls.DataGridViewEx grdAnnex2;
        private Label lblAnnex2;
        private BindingSource bsAnnex2;
        private BindingSource bsAnnex3;
        private BindingSource bsAnnex4;
        private BindingSource bsAnnex5;
        private BindingSource bsAnnex6;
        private CustomControls.DataGridViewEx grdAnnex3;
        private Label lblAnnex3;
        private CustomControls.DataGridViewEx grdAnnex4;
        private Label lblAnnex4;
        private CustomControls.DataGridViewEx grdAnnex5;
        private Label lblAnnex5;
        private CustomControls.DataGridViewEx grdAnnex6;
        private Label lblAnnex6;
        private TabPage tpgAnnex7;
        private CustomControls.DataGridViewEx grdAnnex7;
        private Label lblAnnex7;
        private BindingSource bsAnnex7;
        private BindingSource bsAnnex8;
        private TabPage tpgAnnex8;
        private CustomControls.DataGridViewEx grdAnnex8;
        private Label lblAnnex8;
        /// <summary>
        /// There is one print check box per annex number, from 1 to 8. btnSend is declared between
        /// the first and second check boxes.
        /// </summary>
        private CheckBox chkPrintAnnex1;
        private ToolStripButton btnSend;
        private CheckBox chkPrintAnnex2;
        private CheckBox chkPrintAnnex3;
        private CheckBox chkPrintAnnex4;
        private CheckBox chkPrintAnnex5;
        private CheckBox chkPrintAnnex6;
        private CheckBox chkPrintAnnex7;
        private CheckBox chkPrintAnnex8;
        private TextBox txtFinaActReceiver;
        private Label label41;
        private Button btnP12Refresh;
        /// <summary>
        /// Only two ToolStripMenuItem fields are declared for this person-actions strip:
        /// miPersonActionsMove and miPersonActionsCopy.
        /// </summary>
        private ContextMenuStrip ccmPersonActions;
        private ToolStripMenuItem miPersonActionsMove;
        private ToolStripMenuItem miPersonActionsCopy;
        /// <summary>
        /// Despite its TextBoxColumn-style name, this is a DataGridViewComboBoxColumn, so its cells
        /// show a drop-down. A cell value that is not in the column's item list or DataSource makes
        /// the grid raise its DataError event.
        /// </summary>
        private DataGridViewComboBoxColumn p12RowIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p12RowTotalCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p12RowUnder21CountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p12RowWomanCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p12RowDisabledCountDataGridViewTextBoxColumn;
        private Panel pnlRequestInfo;
        private Label label43;
        private Panel pnlPeriodInfo;
        private DateTimePicker dtpRequest_Date;
        private TextBox txtRequest_Number;
        private Label label42;
        private HelpProvider chmHelpProvider;
        private Button btnChangeNumber;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        /// <summary>
        /// Image-button columns from CustomControls come in pairs for P13, P14, P15, P17, P18 and
        /// the commission grid, and alone for P16. They come in choose, remove and person-action
        /// triples for the eight annexes and for sections P7, P9 and P11.
        /// </summary>
        private CustomControls.DataGridViewImageButtonColumn btnP17AddRecomendation;
        private CustomControls.DataGridViewImageButtonColumn btnP17RemoveRecomendation;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn perFIODataGridViewTextBoxColumn1;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex1ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex1RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex1PersonAction;
        private DataGridViewTextBoxColumn perBirthDayDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn perIllnessDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex2ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex2RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex2PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex3ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex3RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex3PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex4ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex4RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex4PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex5ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex5RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex5PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex6ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex6RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex6PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex7ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex7RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex7PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex8ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex8RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnAnnex8PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        /// <summary>
        /// Like the P12 row column, this is a combo box column despite its name, so its values must
        /// match an entry in its own list.
        /// </summary>
        private DataGridViewComboBoxColumn p16RowIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p16RowCountPlanDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p16RowCountFactDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn p16RowPercentDataGridViewTextBoxColumn;
        /// <summary>
        /// Section 16 has a remove-row column but no add or choose column.
        /// </summary>
        private CustomControls.DataGridViewImageButtonColumn btnP16RemoveRow;
        private dtsFinalActs dtsFinalActs;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn illClassDataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnP14ChooseMKB10;
        private DataGridViewTextBoxColumn personCountDataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnP14RemoveRow;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private CustomControls.DataGridViewImageButtonColumn btnP15ChooseMKB_ID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private CustomControls.DataGridViewImageButtonColumn btnP15RemoveRow;
        private TabPage tpgCommission;
        private CustomControls.DataGridViewEx grdCommission;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn memberDataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnAddCommissionMember;
        private CustomControls.DataGridViewImageButtonColumn btnDelCommissionMember;
        private BindingSource bsCommission;
        private Label label8;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// An ErrorProvider marks a control with an icon and message when given an error for it. It
        /// only displays the error and does not block input or closing by itself.
        /// </summary>
        private ErrorProvider errorProvider;
        private Button btnEditContract;
        private ComboBox cmbContract;
        /// <summary>
        /// bsOrganizationContractsDataRelation, bsOrganization (singular) and the earlier
        /// bsOrganizations (plural) are three distinct fields with similar names. Mixing up the two
        /// organization sources binds the wrong list.
        /// </summary>
        private BindingSource bsOrganizationContractsDataRelation;
        private BindingSource bsOrganization;
        private Label label11;
        private CustomControls.DataGridViewEx grdMedInspRejectionReasons;
        private BindingSource bsMedInspRejectionData;
        private Label label15;
        private BindingSource dtsFinalActBindingSource;
        private dtsDictionaries dtsDictionaries;
        private BindingSource bsDispensaryGroup;
        private BindingSource bsMedInspRejectionReason;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private CustomControls.DataGridViewImageButtonColumn btnP13ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP13RemovePerson;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        /// <summary>
        /// Columns such as Per_Illness_First, Haz_Names, MI_RR_Name, MI_RR_ID, DisGrp_ID and
        /// Per_Illness keep data-field-style names rather than the numbered
        /// dataGridViewTextBoxColumn names. Code that finds columns by name must match these
        /// exactly.
        /// </summary>
        private DataGridViewTextBoxColumn Per_Illness_First;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn Haz_Names;
        private DataGridViewTextBoxColumn MI_RR_Name;
        private DataGridViewTextBoxColumn countDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private CustomControls.DataGridViewImageButtonColumn btnP11ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP11RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP11PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        /// <summary>
        /// MI_RR_ID, cmbResult_ID, DisGrp_ID and dataGridViewComboBoxColumn1 are also combo box
        /// columns, so their cell values are limited to their lists.
        /// </summary>
        private DataGridViewComboBoxColumn MI_RR_ID;
        /// <summary>
        /// Result_Comment, Result_Comment2 and Result_Comment3 are three separate column fields;
        /// the numeric suffixes keep their field names unique.
        /// </summary>
        private DataGridViewTextBoxColumn Result_Comment3;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn perFIODataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnP7ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP7RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP7PersonAction;
        private DataGridViewTextBoxColumn perSexDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn perBirthDayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn perPostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn perDepartmentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Experience;
        private DataGridViewComboBoxColumn cmbResult_ID;
        private DataGridViewComboBoxColumn DisGrp_ID;
        private DataGridViewTextBoxColumn Per_Illness;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn Result_Comment;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private CustomControls.DataGridViewImageButtonColumn btnP9ChoosePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP9RemovePerson;
        private CustomControls.DataGridViewImageButtonColumn btnP9PersonAction;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn Result_Comment2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private CustomControls.DataGridViewImageButtonColumn btnP18AddRecommendation;
        private CustomControls.DataGridViewImageButtonColumn btnP18RemoveRecommendation;
        private ToolTip toolTip;
        private Button btnShowHistory;
        private Label lblAuthor;
        /// <summary>
        /// The branch chooser is the only one with a clear button, in addition to its choose
        /// button.
        /// </summary>
        private Button btnChooseBranch;
        private ComboBox cmbBranch;
        private Label label20;
        private Button btnClearBranch;
        /// <summary>
        /// The print drop-down declares three menu items. The preview drop-down below declares
        /// three items with the same suffixes, so each print target has a matching preview.
        /// </summary>
        private ToolStripDropDownButton btnPrint;
        private ToolStripMenuItem miPrintFinalAct;
        private ToolStripMenuItem miPrintFinalAct302;
        private ToolStripMenuItem miPrintFinalAct302_t_8_2;
        /// <summary>
        /// Despite its name, this is declared as a ToolStripDropDownButton, not a split button, so
        /// clicking anywhere on it opens the menu rather than running a default action.
        /// </summary>
        private ToolStripDropDownButton toolStripSplitButton1;
        private ToolStripMenuItem miPreviewFinalAct;
        private ToolStripMenuItem miPreviewFinalAct302;
        private ToolStripMenuItem miPreviewFinalAct302_t_8_2;
    }
}
