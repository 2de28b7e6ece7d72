/*
 * Runs a four-step wizard that turns the rows of an already opened import source into a clinic
 * request. In step 1 the user maps columns found in the file onto predefined fields, and these
 * mappings are stored in m_ImportSource. In step 2 the rows are loaded and checked by
 * m_PrerequestImportValidator, which owns the workplace and hazard rows shown in the two grids,
 * and the user corrects them. Step 3 collects the request number, date, medical organization,
 * branch, employer organization, contract and inspection type. Step 4 shows a summary, and Finish
 * sends an exchange package to the request store. NextStep advances only after the current step's
 * validation and preparation succeed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Import;

using NorbeZa.Exchange;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// A caller reads ResultRequest and Result_ID once the dialog returns OK. The form reads the
    /// source's column lists when it loads and parses the file again only when the user presses
    /// reload.
    /// </summary>
    internal class FormImportCustomPrerequest : Form
    {
        /// <summary>
        /// Entry 0 is empty so that m_StepNumber, which runs from 1 to 4, can index this array
        /// directly. The titles read: import settings, workplace preview, request details and
        /// confirmation.
        /// </summary>
        static string[] m_StepNames = new string[] { "", 
            "Настройка импорта", 
            "Предпросмотр рабочих мест", 
            "Сведения о заявке", 
            "Подтверждение"
        };

        /// <summary>
        /// The designer container owns the binding sources, tool tip and error provider created
        /// with it, and Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStepInfo;
        private System.Windows.Forms.TabPage tpgStep2;
        private Button btnCancel;
        private Button btnNext;
        private TabControl tabControl;
        private TabPage tpgStep1;
        private Label label1;
        private Button btnBack;
        private Panel panel1;
        private Panel panel2;
        private Label label3;
        private ListBox lstDiscoveredFields;
        private ListBox lstMappingFields;
        private Label label2;
        private ListBox lstDefinedFields;
        private SplitContainer splitContainer1;
        private DataGridView grdWorkplaces;
        private DataGridView grdHazards;
        private Panel panel3;
        private RadioButton rdbtnPersonShowType2;
        private RadioButton rdbtnPersonShowType1;
        private TextBox txtRequestFileName;
        private Label label4;
        /// <summary>
        /// The designer binds this to a typed dataset, but the Load handler replaces its source
        /// with the validator's workplace view, so the grid shows the validator's rows.
        /// </summary>
        private BindingSource bsWorkplace;
        private dtsImportCustomRequest dtsImportCustomRequest;
        /// <summary>
        /// Serves as the lookup list for both hazard combo columns, mapping HAZ_ID to a code and a
        /// text. Load replaces its source with the hazards view from the database.
        /// </summary>
        private BindingSource bsHazard;
        private dtsHazards dtsHazards;
        /// <summary>
        /// Chained to bsWorkplace through the WORKPLACE_WORKPLACE_HAZARDS relation, so grdHazards
        /// always shows the hazards of the current workplace row.
        /// </summary>
        private BindingSource bsWorkplacesHazardsDataRelation;
        private Button btnReload;
        private NumericUpDown updFirstRowNumber;
        private Label label5;
        private Button btnRemoveMappingColumn;
        private ToolTip toolTip;
        private Button btnAddMappingColumn;
        private TabPage tpgStep3;
        private Label label6;
        private CustomControls.DataGridViewImageButtonColumn dataGridViewImageButtonColumn1;
        private CustomControls.DataGridViewImageButtonColumn dataGridViewImageButtonColumn2;
        private CustomControls.DataGridViewImageButtonColumn dataGridViewImageButtonColumn3;
        private Button btnRevalidateWorkplaces;
        private Label lblTotalInfo;
        private GroupBox groupBox1;
        private TextBox txtWoman_Count;
        private Label label13;
        private Label label9;
        private Label label10;
        private TextBox txtMan_Count;
        private TextBox txtTotal;
        private DateTimePicker dtpRequestDate;
        private TextBox txtRequestNumber;
        private Label label14;
        private Label label8;
        private ComboBox cmbMedInspectionType;
        private Button btnChooseOrganization;
        private Button btnChooseMedOrganization;
        private TextBox txtOrganization;
        private TextBox txtMedOrganization;
        private Label label7;
        private Label label11;
        private Label label12;
        private TabPage tpgStep4;
        private ErrorProvider errorProvider;
        private TextBox txtTotalInfo;
        private HelpProvider chmHelpProvider;
        private Button btnEditContract;
        private Label lblContractInfo;
        private ComboBox cmbContract;
        private Label label16;
        private Button btnCreateContract;
        /// <summary>
        /// Lists the contracts of the organization in bsOrganization through a relation.
        /// LoadContracts narrows it to the chosen medical organization.
        /// </summary>
        private BindingSource bsOrganizationContractDataRelation;
        private BindingSource bsOrganization;
        private dtsOrganization dtsOrganization;
        private Button btnChooseBranch;
        private TextBox txtBranch;
        private Label label17;

        private System.Windows.Forms.BindingSource fKHAZARDDINSPIDHAZARDBindingSource;
        private NorbeZa.Clinic.dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter hAZARD_DOCTORSTableAdapter;
        private DataGridViewTextBoxColumn NUMBER;
        private DataGridViewTextBoxColumn pOSTNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pOSTDEPARTMENTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn WP_HAZARDSTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnReloadHazards;
        private DataGridViewTextBoxColumn MAN_COUNT;
        private DataGridViewTextBoxColumn WOMAN_COUNT;
        private CustomControls.DataGridViewImageButtonColumn btnEditWorkplace;
        private CustomControls.DataGridViewImageButtonColumn btnDeleteWorkplace;        

        private DataGridViewTextBoxColumn iMPHAZCODEDataGridViewTextBoxColumn;
        /// <summary>
        /// This column and HAZ_ID are bound to the same HAZ_ID value: one shows HAZ_FULL_CODE and
        /// the other HAZ_TEXT. Both are read-only, so a hazard changes only through the "..."
        /// button column.
        /// </summary>
        private DataGridViewComboBoxColumn hAZIDDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn HAZ_ID;
        private CustomControls.DataGridViewImageButtonColumn btnAddHazard;
        private CustomControls.DataGridViewImageButtonColumn btnDeleteHazard;

        /// <summary>
        /// The current step number. NextStep and PrevStep keep it between m_FirstStepNumber and
        /// m_LastStepNumber.
        /// </summary>
        private int m_StepNumber;
        private int m_FirstStepNumber;
        private int m_LastStepNumber;
        /// <summary>
        /// Names of the predefined fields that have at least one file column mapped. PreStep2Action
        /// rebuilds it each time step 2 is entered, and it is passed on to the workplace edit
        /// dialog.
        /// </summary>
        private List<string> m_SelectedFields;

        /// <summary>
        /// The mapping state lives in each predefined column's ImportSourceColumns list, and the
        /// mapping buttons change those lists directly.
        /// </summary>
        private ImportSource m_ImportSource;

        /// <summary>
        /// Created in the constructor and kept for the form's lifetime. It loads, validates and
        /// reloads workplaces and finally fills the exchange document.
        /// </summary>
        private PrerequestImportValidator m_PrerequestImportValidator;

        /// <summary>
        /// 0 means no medical organization is chosen, and Step3Validate refuses to continue on that
        /// value.
        /// </summary>
        private int m_MedOrg_ID; //Медицинская организация
        /// <summary>
        /// null until the user picks an employer organization, and the contract list stays empty
        /// while it is null.
        /// </summary>
        private Organization m_Organization; //Организация - контрагент
        /// <summary>
        /// null when no branch is chosen. Choosing another medical organization resets it unless
        /// the branch belongs to that organization.
        /// </summary>
        private Branch m_Branch; //Поликлиника, в которой проходит осмотр

        /// <summary>
        /// Both results are set only when ProcessMasterAction has created the request.
        /// </summary>
        private int m_Result_ID;
        private Request m_ResultRequest;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and bindings. The tab strip is given fixed 1-pixel items, which
        /// hides the tab headers, so only SetMasterStates switches pages. Both radio buttons share
        /// one CheckedChanged handler. Double-clicking the discovered list reuses the add-mapping
        /// handler, and double-clicking the mapping list reuses the remove handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportCustomPrerequest));
            this.lblStepInfo = new System.Windows.Forms.Label();
            this.tpgStep2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdWorkplaces = new System.Windows.Forms.DataGridView();
            this.NUMBER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pOSTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pOSTDEPARTMENTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WP_HAZARDSTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReloadHazards = new CustomControls.DataGridViewImageButtonColumn();
            this.MAN_COUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WOMAN_COUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEditWorkplace = new CustomControls.DataGridViewImageButtonColumn();
            this.btnDeleteWorkplace = new CustomControls.DataGridViewImageButtonColumn();
            this.bsWorkplace = new System.Windows.Forms.BindingSource(this.components);
            this.dtsImportCustomRequest = new dtsImportCustomRequest();
            this.grdHazards = new System.Windows.Forms.DataGridView();
            this.iMPHAZCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hAZIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsHazard = new System.Windows.Forms.BindingSource(this.components);
            this.dtsHazards = new dtsHazards();
            this.HAZ_ID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnAddHazard = new CustomControls.DataGridViewImageButtonColumn();
            this.btnDeleteHazard = new CustomControls.DataGridViewImageButtonColumn();
            this.bsWorkplacesHazardsDataRelation = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRevalidateWorkplaces = new System.Windows.Forms.Button();
            this.lblTotalInfo = new System.Windows.Forms.Label();
            this.rdbtnPersonShowType2 = new System.Windows.Forms.RadioButton();
            this.rdbtnPersonShowType1 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpgStep1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.btnReload = new System.Windows.Forms.Button();
            this.updFirstRowNumber = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRemoveMappingColumn = new System.Windows.Forms.Button();
            this.btnAddMappingColumn = new System.Windows.Forms.Button();
            this.txtRequestFileName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lstDiscoveredFields = new System.Windows.Forms.ListBox();
            this.lstMappingFields = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstDefinedFields = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpgStep3 = new System.Windows.Forms.TabPage();
            this.btnChooseBranch = new System.Windows.Forms.Button();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCreateContract = new System.Windows.Forms.Button();
            this.btnEditContract = new System.Windows.Forms.Button();
            this.lblContractInfo = new System.Windows.Forms.Label();
            this.cmbContract = new System.Windows.Forms.ComboBox();
            this.bsOrganizationContractDataRelation = new System.Windows.Forms.BindingSource(this.components);
            this.bsOrganization = new System.Windows.Forms.BindingSource(this.components);
            this.dtsOrganization = new dtsOrganization();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWoman_Count = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMan_Count = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.dtpRequestDate = new System.Windows.Forms.DateTimePicker();
            this.txtRequestNumber = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbMedInspectionType = new System.Windows.Forms.ComboBox();
            this.btnChooseOrganization = new System.Windows.Forms.Button();
            this.btnChooseMedOrganization = new System.Windows.Forms.Button();
            this.txtOrganization = new System.Windows.Forms.TextBox();
            this.txtMedOrganization = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tpgStep4 = new System.Windows.Forms.TabPage();
            this.txtTotalInfo = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewImageButtonColumn1 = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewImageButtonColumn2 = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewImageButtonColumn3 = new CustomControls.DataGridViewImageButtonColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.chmHelpProvider = new System.Windows.Forms.HelpProvider();
            this.fKHAZARDDINSPIDHAZARDBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hAZARD_DOCTORSTableAdapter = new NorbeZa.Clinic.dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter();
            this.tpgStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkplaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsImportCustomRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHazards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHazard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsHazards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkplacesHazardsDataRelation)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updFirstRowNumber)).BeginInit();
            this.tpgStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganizationContractDataRelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsOrganization)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tpgStep4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKHAZARDDINSPIDHAZARDBindingSource)).BeginInit();
            this.SuspendLayout();

            this.lblStepInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStepInfo.Location = new System.Drawing.Point(0, 0);
            this.lblStepInfo.Name = "lblStepInfo";
            this.lblStepInfo.Size = new System.Drawing.Size(942, 42);
            this.lblStepInfo.TabIndex = 0;
            this.lblStepInfo.Text = "Выбор сотрудников";
            this.lblStepInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tpgStep2.Controls.Add(this.splitContainer1);
            this.tpgStep2.Controls.Add(this.panel3);
            this.chmHelpProvider.SetHelpKeyword(this.tpgStep2, "13159");
            this.chmHelpProvider.SetHelpNavigator(this.tpgStep2, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgStep2.Location = new System.Drawing.Point(4, 5);
            this.tpgStep2.Margin = new System.Windows.Forms.Padding(0);
            this.tpgStep2.Name = "tpgStep2";
            this.chmHelpProvider.SetShowHelp(this.tpgStep2, true);
            this.tpgStep2.Size = new System.Drawing.Size(934, 543);
            this.tpgStep2.TabIndex = 1;
            this.tpgStep2.UseVisualStyleBackColor = true;

            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 33);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdWorkplaces);
            this.splitContainer1.Panel1MinSize = 100;
            this.splitContainer1.Panel2.Controls.Add(this.grdHazards);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(934, 510);
            this.splitContainer1.SplitterDistance = 318;
            this.splitContainer1.TabIndex = 1;

            this.grdWorkplaces.AllowUserToAddRows = false;
            this.grdWorkplaces.AllowUserToDeleteRows = false;
            this.grdWorkplaces.AutoGenerateColumns = false;
            this.grdWorkplaces.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWorkplaces.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.NUMBER,
                this.pOSTNAMEDataGridViewTextBoxColumn,
                this.pOSTDEPARTMENTDataGridViewTextBoxColumn,
                this.WP_HAZARDSTextBoxColumn,
                this.btnReloadHazards,
                this.MAN_COUNT,
                this.WOMAN_COUNT,
                this.btnEditWorkplace,
                this.btnDeleteWorkplace});
            this.grdWorkplaces.DataSource = this.bsWorkplace;
            this.grdWorkplaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWorkplaces.Location = new System.Drawing.Point(0, 0);
            this.grdWorkplaces.Name = "grdWorkplaces";
            this.grdWorkplaces.Size = new System.Drawing.Size(934, 318);
            this.grdWorkplaces.TabIndex = 0;
            this.grdWorkplaces.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdWorkplaces_CellEndEdit);
            this.grdWorkplaces.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdWorkplaces_CellMouseClick);

            this.NUMBER.DataPropertyName = "NUMBER";
            this.NUMBER.HeaderText = "№";
            this.NUMBER.Name = "NUMBER";
            this.NUMBER.Width = 40;

            this.pOSTNAMEDataGridViewTextBoxColumn.DataPropertyName = "POST_NAME";
            this.pOSTNAMEDataGridViewTextBoxColumn.HeaderText = "Должность*";
            this.pOSTNAMEDataGridViewTextBoxColumn.Name = "pOSTNAMEDataGridViewTextBoxColumn";
            this.pOSTNAMEDataGridViewTextBoxColumn.Width = 140;

            this.pOSTDEPARTMENTDataGridViewTextBoxColumn.DataPropertyName = "POST_DEPARTMENT";
            this.pOSTDEPARTMENTDataGridViewTextBoxColumn.HeaderText = "Подразделение";
            this.pOSTDEPARTMENTDataGridViewTextBoxColumn.Name = "pOSTDEPARTMENTDataGridViewTextBoxColumn";
            this.pOSTDEPARTMENTDataGridViewTextBoxColumn.Width = 140;

            this.WP_HAZARDSTextBoxColumn.DataPropertyName = "WP_HAZARDS";
            this.WP_HAZARDSTextBoxColumn.HeaderText = "Вредные факторы*";
            this.WP_HAZARDSTextBoxColumn.Name = "WP_HAZARDSTextBoxColumn";
            this.WP_HAZARDSTextBoxColumn.Width = 200;

            this.btnReloadHazards.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnReloadHazards.DisabledImage")));
            this.btnReloadHazards.HeaderText = "";
            this.btnReloadHazards.Image = Properties.Resources.Refresh;
            this.btnReloadHazards.Name = "btnReloadHazards";
            this.btnReloadHazards.ReadOnly = true;
            this.btnReloadHazards.Width = 25;

            this.MAN_COUNT.DataPropertyName = "MAN_COUNT";
            this.MAN_COUNT.HeaderText = "Кол-во мужчин";
            this.MAN_COUNT.Name = "MAN_COUNT";
            this.MAN_COUNT.Width = 120;

            this.WOMAN_COUNT.DataPropertyName = "WOMAN_COUNT";
            this.WOMAN_COUNT.HeaderText = "Кол-во женщин";
            this.WOMAN_COUNT.Name = "WOMAN_COUNT";
            this.WOMAN_COUNT.Width = 120;

            this.btnEditWorkplace.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnEditWorkplace.DisabledImage")));
            this.btnEditWorkplace.HeaderText = "...";
            this.btnEditWorkplace.Image = Properties.Resources.ThreePoint;
            this.btnEditWorkplace.Name = "btnEditWorkplace";
            this.btnEditWorkplace.ReadOnly = true;
            this.btnEditWorkplace.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnEditWorkplace.Width = 25;

            this.btnDeleteWorkplace.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteWorkplace.DisabledImage")));
            this.btnDeleteWorkplace.HeaderText = "";
            this.btnDeleteWorkplace.Image = Properties.Resources.X;
            this.btnDeleteWorkplace.Name = "btnDeleteWorkplace";
            this.btnDeleteWorkplace.ReadOnly = true;
            this.btnDeleteWorkplace.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDeleteWorkplace.Width = 25;

            this.bsWorkplace.DataMember = "WORKPLACE";
            this.bsWorkplace.DataSource = this.dtsImportCustomRequest;

            this.dtsImportCustomRequest.DataSetName = "dtsImportCustomRequest";
            this.dtsImportCustomRequest.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // No new row: on Mono the grid adds, commits and cancels it by itself, leaving empty hazard rows.
            this.grdHazards.AllowUserToAddRows = false;
            this.grdHazards.AutoGenerateColumns = false;
            this.grdHazards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdHazards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.iMPHAZCODEDataGridViewTextBoxColumn,
                this.hAZIDDataGridViewTextBoxColumn,
                this.HAZ_ID,
                this.btnAddHazard,
                this.btnDeleteHazard});
            this.grdHazards.DataSource = this.bsWorkplacesHazardsDataRelation;
            this.grdHazards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHazards.Location = new System.Drawing.Point(0, 0);
            this.grdHazards.Name = "grdHazards";
            this.grdHazards.Size = new System.Drawing.Size(934, 188);
            this.grdHazards.TabIndex = 0;
            this.grdHazards.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdHazards_CellMouseClick);
            this.grdHazards.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdHazards_CellFormatting);

            this.iMPHAZCODEDataGridViewTextBoxColumn.DataPropertyName = "IMP_HAZ_CODE";
            this.iMPHAZCODEDataGridViewTextBoxColumn.HeaderText = "Код из файла";
            this.iMPHAZCODEDataGridViewTextBoxColumn.Name = "iMPHAZCODEDataGridViewTextBoxColumn";
            this.iMPHAZCODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.iMPHAZCODEDataGridViewTextBoxColumn.Width = 120;

            this.hAZIDDataGridViewTextBoxColumn.DataPropertyName = "HAZ_ID";
            this.hAZIDDataGridViewTextBoxColumn.DataSource = this.bsHazard;
            this.hAZIDDataGridViewTextBoxColumn.DisplayMember = "HAZ_FULL_CODE";
            this.hAZIDDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.hAZIDDataGridViewTextBoxColumn.HeaderText = "Код по 302";
            this.hAZIDDataGridViewTextBoxColumn.Name = "hAZIDDataGridViewTextBoxColumn";
            this.hAZIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.hAZIDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hAZIDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.hAZIDDataGridViewTextBoxColumn.ValueMember = "HAZ_ID";
            this.hAZIDDataGridViewTextBoxColumn.Width = 120;

            this.bsHazard.DataMember = "HAZARD";
            this.bsHazard.DataSource = this.dtsHazards;

            this.dtsHazards.DataSetName = "dtsHazards";
            this.dtsHazards.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.HAZ_ID.DataPropertyName = "HAZ_ID";
            this.HAZ_ID.DataSource = this.bsHazard;
            this.HAZ_ID.DisplayMember = "HAZ_TEXT";
            this.HAZ_ID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.HAZ_ID.HeaderText = "Вредные факторы";
            this.HAZ_ID.Name = "HAZ_ID";
            this.HAZ_ID.ReadOnly = true;
            this.HAZ_ID.ValueMember = "HAZ_ID";
            this.HAZ_ID.Width = 500;

            this.btnAddHazard.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnAddHazard.DisabledImage")));
            this.btnAddHazard.HeaderText = "...";
            this.btnAddHazard.Image = Properties.Resources.ThreePoint;
            this.btnAddHazard.Name = "btnAddHazard";
            this.btnAddHazard.NullRowButtonEnabled = true;
            this.btnAddHazard.ReadOnly = true;
            this.btnAddHazard.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAddHazard.Width = 25;

            this.btnDeleteHazard.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteHazard.DisabledImage")));
            this.btnDeleteHazard.HeaderText = "";
            this.btnDeleteHazard.Image = Properties.Resources.X;
            this.btnDeleteHazard.Name = "btnDeleteHazard";
            this.btnDeleteHazard.ReadOnly = true;
            this.btnDeleteHazard.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDeleteHazard.Width = 25;

            this.bsWorkplacesHazardsDataRelation.AllowNew = true;
            this.bsWorkplacesHazardsDataRelation.DataSource = this.bsWorkplace;
            this.bsWorkplacesHazardsDataRelation.DataMember = "WORKPLACE_WORKPLACE_HAZARDS";

            this.panel3.Controls.Add(this.btnRevalidateWorkplaces);
            this.panel3.Controls.Add(this.lblTotalInfo);
            this.panel3.Controls.Add(this.rdbtnPersonShowType2);
            this.panel3.Controls.Add(this.rdbtnPersonShowType1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(934, 33);
            this.panel3.TabIndex = 0;

            this.btnRevalidateWorkplaces.Location = new System.Drawing.Point(381, 5);
            this.btnRevalidateWorkplaces.Name = "btnRevalidateWorkplaces";
            this.btnRevalidateWorkplaces.Size = new System.Drawing.Size(75, 23);
            this.btnRevalidateWorkplaces.TabIndex = 3;
            this.btnRevalidateWorkplaces.Text = "Обновить";
            this.toolTip.SetToolTip(this.btnRevalidateWorkplaces, "Обновить список импортируемых сотрудников");
            this.btnRevalidateWorkplaces.UseVisualStyleBackColor = true;
            this.btnRevalidateWorkplaces.Click += new System.EventHandler(this.btnRevalidateWorkplaces_Click);

            this.lblTotalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalInfo.Location = new System.Drawing.Point(590, 10);
            this.lblTotalInfo.Name = "lblTotalInfo";
            this.lblTotalInfo.Size = new System.Drawing.Size(341, 18);
            this.lblTotalInfo.TabIndex = 2;
            this.lblTotalInfo.Text = "Всего импортируется рабочих мест: 1000, сотрудников: 10000";
            this.lblTotalInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.rdbtnPersonShowType2.AutoSize = true;
            this.rdbtnPersonShowType2.Location = new System.Drawing.Point(197, 8);
            this.rdbtnPersonShowType2.Name = "rdbtnPersonShowType2";
            this.rdbtnPersonShowType2.Size = new System.Drawing.Size(173, 17);
            this.rdbtnPersonShowType2.TabIndex = 1;
            this.rdbtnPersonShowType2.TabStop = true;
            this.rdbtnPersonShowType2.Text = "Показать все рабочие места";
            this.rdbtnPersonShowType2.UseVisualStyleBackColor = true;
            this.rdbtnPersonShowType2.CheckedChanged += new System.EventHandler(this.rdbtnPersonShowType1_CheckedChanged);

            this.rdbtnPersonShowType1.AutoSize = true;
            this.rdbtnPersonShowType1.Location = new System.Drawing.Point(24, 8);
            this.rdbtnPersonShowType1.Name = "rdbtnPersonShowType1";
            this.rdbtnPersonShowType1.Size = new System.Drawing.Size(153, 17);
            this.rdbtnPersonShowType1.TabIndex = 0;
            this.rdbtnPersonShowType1.TabStop = true;
            this.rdbtnPersonShowType1.Text = "Показать только ошибки";
            this.rdbtnPersonShowType1.UseVisualStyleBackColor = true;
            this.rdbtnPersonShowType1.CheckedChanged += new System.EventHandler(this.rdbtnPersonShowType1_CheckedChanged);

            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(855, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(774, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Далее";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);

            this.tabControl.Controls.Add(this.tpgStep1);
            this.tabControl.Controls.Add(this.tpgStep2);
            this.tabControl.Controls.Add(this.tpgStep3);
            this.tabControl.Controls.Add(this.tpgStep4);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl.Location = new System.Drawing.Point(0, 42);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(942, 552);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 9;

            this.tpgStep1.Controls.Add(this.label6);
            this.tpgStep1.Controls.Add(this.btnReload);
            this.tpgStep1.Controls.Add(this.updFirstRowNumber);
            this.tpgStep1.Controls.Add(this.label5);
            this.tpgStep1.Controls.Add(this.btnRemoveMappingColumn);
            this.tpgStep1.Controls.Add(this.btnAddMappingColumn);
            this.tpgStep1.Controls.Add(this.txtRequestFileName);
            this.tpgStep1.Controls.Add(this.label4);
            this.tpgStep1.Controls.Add(this.label3);
            this.tpgStep1.Controls.Add(this.lstDiscoveredFields);
            this.tpgStep1.Controls.Add(this.lstMappingFields);
            this.tpgStep1.Controls.Add(this.label2);
            this.tpgStep1.Controls.Add(this.lstDefinedFields);
            this.tpgStep1.Controls.Add(this.label1);
            this.chmHelpProvider.SetHelpKeyword(this.tpgStep1, "12782");
            this.chmHelpProvider.SetHelpNavigator(this.tpgStep1, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgStep1.Location = new System.Drawing.Point(4, 5);
            this.tpgStep1.Margin = new System.Windows.Forms.Padding(0);
            this.tpgStep1.Name = "tpgStep1";
            this.chmHelpProvider.SetShowHelp(this.tpgStep1, true);
            this.tpgStep1.Size = new System.Drawing.Size(934, 543);
            this.tpgStep1.TabIndex = 0;
            this.tpgStep1.UseVisualStyleBackColor = true;

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(135, 409);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "* - обязательные поля";

            this.btnReload.Location = new System.Drawing.Point(123, 40);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(132, 23);
            this.btnReload.TabIndex = 67;
            this.btnReload.Text = "Перезагрузить файл";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);

            this.updFirstRowNumber.Location = new System.Drawing.Point(184, 440);
            this.updFirstRowNumber.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.updFirstRowNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updFirstRowNumber.Name = "updFirstRowNumber";
            this.updFirstRowNumber.Size = new System.Drawing.Size(71, 20);
            this.updFirstRowNumber.TabIndex = 6;
            this.updFirstRowNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 442);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 65;
            this.label5.Text = "Начать импорт со строки №";

            this.btnRemoveMappingColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveMappingColumn.Image")));
            this.btnRemoveMappingColumn.Location = new System.Drawing.Point(532, 243);
            this.btnRemoveMappingColumn.Name = "btnRemoveMappingColumn";
            this.btnRemoveMappingColumn.Size = new System.Drawing.Size(67, 28);
            this.btnRemoveMappingColumn.TabIndex = 3;
            this.toolTip.SetToolTip(this.btnRemoveMappingColumn, "Удалить выбранное поле из списка соответствия");
            this.btnRemoveMappingColumn.UseVisualStyleBackColor = true;
            this.btnRemoveMappingColumn.Click += new System.EventHandler(this.btnRemoveMappingColumn_Click);

            this.btnAddMappingColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMappingColumn.Image")));
            this.btnAddMappingColumn.Location = new System.Drawing.Point(532, 199);
            this.btnAddMappingColumn.Name = "btnAddMappingColumn";
            this.btnAddMappingColumn.Size = new System.Drawing.Size(67, 28);
            this.btnAddMappingColumn.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnAddMappingColumn, "Добавить выбранное поле в список соответствия");
            this.btnAddMappingColumn.UseVisualStyleBackColor = true;
            this.btnAddMappingColumn.Click += new System.EventHandler(this.btnAddMappingColumn_Click);

            this.txtRequestFileName.Location = new System.Drawing.Point(123, 14);
            this.txtRequestFileName.Name = "txtRequestFileName";
            this.txtRequestFileName.ReadOnly = true;
            this.txtRequestFileName.Size = new System.Drawing.Size(725, 20);
            this.txtRequestFileName.TabIndex = 0;
            this.txtRequestFileName.TabStop = false;
            this.txtRequestFileName.Text = "C:\\Test\\test.xml";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Имя файла импорта";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(636, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Поля, обнаруженные в файле";

            this.lstDiscoveredFields.FormattingEnabled = true;
            this.lstDiscoveredFields.Location = new System.Drawing.Point(605, 86);
            this.lstDiscoveredFields.Name = "lstDiscoveredFields";
            this.lstDiscoveredFields.Size = new System.Drawing.Size(243, 316);
            this.lstDiscoveredFields.TabIndex = 4;
            this.lstDiscoveredFields.DoubleClick += new System.EventHandler(this.btnAddMappingColumn_Click);

            this.lstMappingFields.FormattingEnabled = true;
            this.lstMappingFields.Location = new System.Drawing.Point(283, 90);
            this.lstMappingFields.Name = "lstMappingFields";
            this.lstMappingFields.Size = new System.Drawing.Size(243, 316);
            this.lstMappingFields.TabIndex = 1;
            this.lstMappingFields.DoubleClick += new System.EventHandler(this.btnRemoveMappingColumn_Click);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Соответствие полей из файла импорта";

            this.lstDefinedFields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstDefinedFields.FormattingEnabled = true;
            this.lstDefinedFields.Location = new System.Drawing.Point(12, 90);
            this.lstDefinedFields.Name = "lstDefinedFields";
            this.lstDefinedFields.Size = new System.Drawing.Size(243, 316);
            this.lstDefinedFields.TabIndex = 0;
            this.lstDefinedFields.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstDefinedFields_DrawItem);
            this.lstDefinedFields.SelectedIndexChanged += new System.EventHandler(this.lstDefinedFields_SelectedIndexChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Предопределенные поля";

            this.tpgStep3.Controls.Add(this.btnChooseBranch);
            this.tpgStep3.Controls.Add(this.txtBranch);
            this.tpgStep3.Controls.Add(this.label17);
            this.tpgStep3.Controls.Add(this.btnCreateContract);
            this.tpgStep3.Controls.Add(this.btnEditContract);
            this.tpgStep3.Controls.Add(this.lblContractInfo);
            this.tpgStep3.Controls.Add(this.cmbContract);
            this.tpgStep3.Controls.Add(this.label16);
            this.tpgStep3.Controls.Add(this.groupBox1);
            this.tpgStep3.Controls.Add(this.dtpRequestDate);
            this.tpgStep3.Controls.Add(this.txtRequestNumber);
            this.tpgStep3.Controls.Add(this.label14);
            this.tpgStep3.Controls.Add(this.label8);
            this.tpgStep3.Controls.Add(this.cmbMedInspectionType);
            this.tpgStep3.Controls.Add(this.btnChooseOrganization);
            this.tpgStep3.Controls.Add(this.btnChooseMedOrganization);
            this.tpgStep3.Controls.Add(this.txtOrganization);
            this.tpgStep3.Controls.Add(this.txtMedOrganization);
            this.tpgStep3.Controls.Add(this.label7);
            this.tpgStep3.Controls.Add(this.label11);
            this.tpgStep3.Controls.Add(this.label12);
            this.chmHelpProvider.SetHelpKeyword(this.tpgStep3, "13778");
            this.chmHelpProvider.SetHelpNavigator(this.tpgStep3, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgStep3.Location = new System.Drawing.Point(4, 5);
            this.tpgStep3.Name = "tpgStep3";
            this.tpgStep3.Padding = new System.Windows.Forms.Padding(3);
            this.chmHelpProvider.SetShowHelp(this.tpgStep3, true);
            this.tpgStep3.Size = new System.Drawing.Size(934, 543);
            this.tpgStep3.TabIndex = 2;
            this.tpgStep3.UseVisualStyleBackColor = true;

            this.btnChooseBranch.Image = Properties.Resources.ThreePoint;
            this.btnChooseBranch.Location = new System.Drawing.Point(512, 93);
            this.btnChooseBranch.Name = "btnChooseBranch";
            this.btnChooseBranch.Size = new System.Drawing.Size(27, 23);
            this.btnChooseBranch.TabIndex = 88;
            this.btnChooseBranch.TabStop = false;
            this.toolTip.SetToolTip(this.btnChooseBranch, "Выбрать поликлинику, в которой будет проводиться медицинский осмотр...");
            this.btnChooseBranch.UseVisualStyleBackColor = true;
            this.btnChooseBranch.Click += new System.EventHandler(this.btnChooseBranch_Click);

            this.txtBranch.Enabled = false;
            this.txtBranch.Location = new System.Drawing.Point(132, 95);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new System.Drawing.Size(374, 20);
            this.txtBranch.TabIndex = 3;
            this.txtBranch.Text = "<Не выбран>";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 101);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 86;
            this.label17.Text = "Поликлиника";

            this.btnCreateContract.Image = Properties.Resources.ContractCreate;
            this.btnCreateContract.Location = new System.Drawing.Point(512, 146);
            this.btnCreateContract.Name = "btnCreateContract";
            this.btnCreateContract.Size = new System.Drawing.Size(27, 23);
            this.btnCreateContract.TabIndex = 85;
            this.btnCreateContract.TabStop = false;
            this.toolTip.SetToolTip(this.btnCreateContract, "Создать новый договор...");
            this.btnCreateContract.UseVisualStyleBackColor = true;
            this.btnCreateContract.Click += new System.EventHandler(this.btnCreateContract_Click);

            this.btnEditContract.Image = Properties.Resources.ContractEdit;
            this.btnEditContract.Location = new System.Drawing.Point(479, 146);
            this.btnEditContract.Name = "btnEditContract";
            this.btnEditContract.Size = new System.Drawing.Size(27, 23);
            this.btnEditContract.TabIndex = 84;
            this.btnEditContract.TabStop = false;
            this.toolTip.SetToolTip(this.btnEditContract, "Открыть карточку договора...");
            this.btnEditContract.UseVisualStyleBackColor = true;
            this.btnEditContract.Click += new System.EventHandler(this.btnEditContract_Click);

            this.lblContractInfo.AutoEllipsis = true;
            this.lblContractInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblContractInfo.Location = new System.Drawing.Point(132, 171);
            this.lblContractInfo.Name = "lblContractInfo";
            this.lblContractInfo.Size = new System.Drawing.Size(407, 23);
            this.lblContractInfo.TabIndex = 83;
            this.lblContractInfo.Text = "Уровень цен <Основной>, способ расчета цен - <Фиксированный>";
            this.lblContractInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cmbContract.DataSource = this.bsOrganizationContractDataRelation;
            this.cmbContract.DisplayMember = "CONT_NAME";
            this.cmbContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContract.FormattingEnabled = true;
            this.cmbContract.Location = new System.Drawing.Point(132, 147);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.Size = new System.Drawing.Size(345, 21);
            this.cmbContract.TabIndex = 5;
            this.cmbContract.ValueMember = "CONT_ID";
            this.cmbContract.SelectionChangeCommitted += new System.EventHandler(this.cmbContract_SelectionChangeCommitted);

            this.bsOrganizationContractDataRelation.DataSource = this.bsOrganization;
            this.bsOrganizationContractDataRelation.DataMember = "FK_CONTRACT_ORGANIZAT_ORGANIZA";

            this.bsOrganization.DataMember = "ORGANIZATION";
            this.bsOrganization.DataSource = this.dtsOrganization;

            this.dtsOrganization.DataSetName = "dtsOrganization";
            this.dtsOrganization.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 81;
            this.label16.Text = "Договор";

            this.groupBox1.Controls.Add(this.txtWoman_Count);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtMan_Count);
            this.groupBox1.Controls.Add(this.txtTotal);
            this.groupBox1.Location = new System.Drawing.Point(22, 234);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 111);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения о сотрудниках";

            this.txtWoman_Count.Enabled = false;
            this.txtWoman_Count.Location = new System.Drawing.Point(134, 47);
            this.txtWoman_Count.Name = "txtWoman_Count";
            this.txtWoman_Count.ReadOnly = true;
            this.txtWoman_Count.Size = new System.Drawing.Size(76, 20);
            this.txtWoman_Count.TabIndex = 69;
            this.txtWoman_Count.TabStop = false;
            this.txtWoman_Count.Text = "15";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(22, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "Всего";

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 65;
            this.label9.Text = "Количество мужчин";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.TabIndex = 68;
            this.label10.Text = "Количество женщин";

            this.txtMan_Count.Enabled = false;
            this.txtMan_Count.Location = new System.Drawing.Point(134, 21);
            this.txtMan_Count.Name = "txtMan_Count";
            this.txtMan_Count.ReadOnly = true;
            this.txtMan_Count.Size = new System.Drawing.Size(76, 20);
            this.txtMan_Count.TabIndex = 66;
            this.txtMan_Count.TabStop = false;
            this.txtMan_Count.Text = "10";

            this.txtTotal.Enabled = false;
            this.txtTotal.Location = new System.Drawing.Point(135, 73);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(76, 20);
            this.txtTotal.TabIndex = 70;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "25";

            this.dtpRequestDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRequestDate.Location = new System.Drawing.Point(132, 40);
            this.dtpRequestDate.Name = "dtpRequestDate";
            this.dtpRequestDate.Size = new System.Drawing.Size(100, 20);
            this.dtpRequestDate.TabIndex = 1;

            this.txtRequestNumber.Location = new System.Drawing.Point(132, 14);
            this.txtRequestNumber.Name = "txtRequestNumber";
            this.txtRequestNumber.Size = new System.Drawing.Size(100, 20);
            this.txtRequestNumber.TabIndex = 0;

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 78;
            this.label14.Text = "Дата заявки";

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 77;
            this.label8.Text = "Номер заявки";

            this.cmbMedInspectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedInspectionType.FormattingEnabled = true;
            this.cmbMedInspectionType.Location = new System.Drawing.Point(132, 197);
            this.cmbMedInspectionType.Name = "cmbMedInspectionType";
            this.cmbMedInspectionType.Size = new System.Drawing.Size(407, 21);
            this.cmbMedInspectionType.TabIndex = 6;

            this.btnChooseOrganization.Image = Properties.Resources.ThreePoint;
            this.btnChooseOrganization.Location = new System.Drawing.Point(512, 119);
            this.btnChooseOrganization.Name = "btnChooseOrganization";
            this.btnChooseOrganization.Size = new System.Drawing.Size(27, 23);
            this.btnChooseOrganization.TabIndex = 74;
            this.btnChooseOrganization.TabStop = false;
            this.toolTip.SetToolTip(this.btnChooseOrganization, "Выбрать организацию-работодателя...");
            this.btnChooseOrganization.UseVisualStyleBackColor = true;
            this.btnChooseOrganization.Click += new System.EventHandler(this.btnChooseOrganization_Click);

            this.btnChooseMedOrganization.Enabled = false;
            this.btnChooseMedOrganization.Image = Properties.Resources.ThreePoint;
            this.btnChooseMedOrganization.Location = new System.Drawing.Point(512, 67);
            this.btnChooseMedOrganization.Name = "btnChooseMedOrganization";
            this.btnChooseMedOrganization.Size = new System.Drawing.Size(27, 23);
            this.btnChooseMedOrganization.TabIndex = 73;
            this.btnChooseMedOrganization.TabStop = false;
            this.toolTip.SetToolTip(this.btnChooseMedOrganization, "Выбрать медицинскую организацию...");
            this.btnChooseMedOrganization.UseVisualStyleBackColor = true;
            this.btnChooseMedOrganization.Click += new System.EventHandler(this.btnChooseMedOrganization_Click);

            this.txtOrganization.Enabled = false;
            this.txtOrganization.Location = new System.Drawing.Point(132, 121);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Size = new System.Drawing.Size(374, 20);
            this.txtOrganization.TabIndex = 4;
            this.txtOrganization.Text = "<Не выбрана>";

            this.txtMedOrganization.Enabled = false;
            this.txtMedOrganization.Location = new System.Drawing.Point(132, 69);
            this.txtMedOrganization.Name = "txtMedOrganization";
            this.txtMedOrganization.Size = new System.Drawing.Size(374, 20);
            this.txtMedOrganization.TabIndex = 2;
            this.txtMedOrganization.Text = "<Не выбрана>";

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 71;
            this.label7.Text = "Вид мед.осмотра";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 13);
            this.label11.TabIndex = 67;
            this.label11.Text = "Мед. организация";

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 63;
            this.label12.Text = "Организация";

            this.tpgStep4.Controls.Add(this.txtTotalInfo);
            this.chmHelpProvider.SetHelpKeyword(this.tpgStep4, "13822");
            this.chmHelpProvider.SetHelpNavigator(this.tpgStep4, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgStep4.Location = new System.Drawing.Point(4, 5);
            this.tpgStep4.Name = "tpgStep4";
            this.tpgStep4.Padding = new System.Windows.Forms.Padding(3);
            this.chmHelpProvider.SetShowHelp(this.tpgStep4, true);
            this.tpgStep4.Size = new System.Drawing.Size(934, 543);
            this.tpgStep4.TabIndex = 3;
            this.tpgStep4.Text = "tabPage1";
            this.tpgStep4.UseVisualStyleBackColor = true;

            this.txtTotalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalInfo.Enabled = false;
            this.txtTotalInfo.Location = new System.Drawing.Point(6, 6);
            this.txtTotalInfo.Multiline = true;
            this.txtTotalInfo.Name = "txtTotalInfo";
            this.txtTotalInfo.ReadOnly = true;
            this.txtTotalInfo.Size = new System.Drawing.Size(920, 531);
            this.txtTotalInfo.TabIndex = 0;

            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(693, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Назад";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);

            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 594);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 45);
            this.panel1.TabIndex = 10;

            this.panel2.Controls.Add(this.lblStepInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(942, 42);
            this.panel2.TabIndex = 11;

            this.dataGridViewImageButtonColumn1.DisabledImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageButtonColumn1.DisabledImage")));
            this.dataGridViewImageButtonColumn1.HeaderText = "";
            this.dataGridViewImageButtonColumn1.Image = Properties.Resources.Refresh;
            this.dataGridViewImageButtonColumn1.Name = "dataGridViewImageButtonColumn1";
            this.dataGridViewImageButtonColumn1.ReadOnly = true;
            this.dataGridViewImageButtonColumn1.Width = 25;

            this.dataGridViewImageButtonColumn2.DisabledImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageButtonColumn2.DisabledImage")));
            this.dataGridViewImageButtonColumn2.HeaderText = "...";
            this.dataGridViewImageButtonColumn2.Image = Properties.Resources.ThreePoint;
            this.dataGridViewImageButtonColumn2.Name = "dataGridViewImageButtonColumn2";
            this.dataGridViewImageButtonColumn2.NullRowButtonEnabled = true;
            this.dataGridViewImageButtonColumn2.ReadOnly = true;
            this.dataGridViewImageButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageButtonColumn2.Width = 25;

            this.dataGridViewImageButtonColumn3.DisabledImage = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageButtonColumn3.DisabledImage")));
            this.dataGridViewImageButtonColumn3.HeaderText = "";
            this.dataGridViewImageButtonColumn3.Image = Properties.Resources.X;
            this.dataGridViewImageButtonColumn3.Name = "dataGridViewImageButtonColumn3";
            this.dataGridViewImageButtonColumn3.ReadOnly = true;
            this.dataGridViewImageButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageButtonColumn3.Width = 25;

            this.errorProvider.ContainerControl = this;

            this.chmHelpProvider.HelpNamespace = "NorbeZaHelp.chm";

            this.fKHAZARDDINSPIDHAZARDBindingSource.DataMember = "FK_HAZARD_D_INSP_ID_HAZARD";
            this.fKHAZARDDINSPIDHAZARDBindingSource.DataSource = this.bsHazard;

            this.hAZARD_DOCTORSTableAdapter.ClearBeforeFill = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 639);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.chmHelpProvider.SetHelpKeyword(this, "12235");
            this.chmHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MinimumSize = new System.Drawing.Size(907, 677);
            this.Name = "FormImportCustomPrerequest";
            this.chmHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Предварительная обработка предварительной заявки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImportCustomRequest_FormClosing);
            this.Load += new System.EventHandler(this.FormImportCustomRequest_Load);
            this.tpgStep2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkplaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsImportCustomRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHazards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHazard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsHazards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkplacesHazardsDataRelation)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpgStep1.ResumeLayout(false);
            this.tpgStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updFirstRowNumber)).EndInit();
            this.tpgStep3.ResumeLayout(false);
            this.tpgStep3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganizationContractDataRelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsOrganization)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpgStep4.ResumeLayout(false);
            this.tpgStep4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKHAZARDDINSPIDHAZARDBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        ///<summary>
        ///Конструктор
        ///</summary>
        ///<paramname="_ImportSource">Исходные данные об импортируемых из файла импорта записях</param>
        ///<paramname="_FileName">имя файла предварительной заявки</param>
        public FormImportCustomPrerequest(ImportSource _ImportSource, string _FileName)
        {
            // Must run first, because the lines after it set properties on controls that it
            // creates.
            InitializeComponent();

            // The validator is built against the application object, so it uses the same database
            // as the rest of the form.
            m_PrerequestImportValidator = new PrerequestImportValidator(ProgramStart.ClinicApp);
            m_ImportSource = _ImportSource;
            txtRequestFileName.Text = _FileName;
            
            // The step heading is 1.5 times the caption font size: for example, a 9-point caption
            // font gives a 13.5-point heading.
            lblStepInfo.Font = new Font(SystemFonts.CaptionFont.FontFamily, SystemFonts.CaptionFont.Size * 1.5f);
            // Steps 1 to 4 match tpgStep1 to tpgStep4 and the entries 1 to 4 of m_StepNames.
            m_FirstStepNumber = 1;
            m_LastStepNumber = 4;
            m_StepNumber = 1;
        }

        ///<summary>
        ///Заявка, созданная в процессе импорта
        ///</summary>
        public Request ResultRequest
        {
            // Stays null until a Finish succeeds.
            get { return m_ResultRequest; }
        }

        ///<summary>
        ///Идентификатор заявки, созданной в процессе импорта
        ///</summary>
        public int Result_ID
        {
            get { return m_Result_ID; }
        }

        ///<summary>
        ///Событие при загрузке формы
        ///</summary>
        ///<paramname="sender"></param>
        ///<paramname="e"></param>
        private void FormImportCustomRequest_Load(object sender, System.EventArgs e)
        {

            // The hazard lookup must be in place before the grids are shown, so that the combo
            // cells can turn a HAZ_ID into a code and a text.
            bsHazard.DataSource = ProgramStart.ClinicApp.CurrentDB.Hazards.CreateHazardDataView();
            // Replacing the source here also re-targets bsWorkplacesHazardsDataRelation, which
            // uses bsWorkplace as its DataSource, so the relation name must exist in the
            // validator's data.
            bsWorkplace.DataSource = m_PrerequestImportValidator.CreateWorkplacesDataView();

            // The medical organization and the branch come from the user options first, and the
            // matching choose buttons are disabled when the values are found in the database.
            m_MedOrg_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID; //Пытаемся определиться с поликлиникой и мед.организацией 
            m_Branch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID);

            dtsOrganization.MEDICALORGANIZATIONSRow MedOrgRow = ProgramStart.ClinicApp.CurrentDB.Organizations.GetMedOrganizationByID(m_MedOrg_ID);

            // When the medical organization is found, its name is shown and it cannot be changed
            // in this wizard, because its chooser stays disabled.
            if (MedOrgRow != null)
            {
                txtMedOrganization.Text = MedOrgRow.MEDORG_NAME;
                btnChooseMedOrganization.Enabled = false;
            }
            else
            {
                // An ID with no matching row is reset to the 0 marker, so Step3Validate asks the
                // user to choose an organization.
                m_MedOrg_ID = 0;
                btnChooseMedOrganization.Enabled = true;
            }

            if (m_Branch != null)
            {
                txtBranch.Text = m_Branch.BranchInfo.BRA_NAME;
                btnChooseBranch.Enabled = false;
            }
            else
            {
                btnChooseBranch.Enabled = true;
            }

            // The employer always starts unset, so step 3 cannot pass until the user picks one.
            m_Organization = null;

            // The request date defaults to today without a time part.
            dtpRequestDate.Value = System.DateTime.Now.Date;

            //Установим вид медосмотра
            DataView MedInspectionType_dv = ProgramStart.ClinicApp.CurrentDB.Codificators.CreateMedInspectionTypeDataView();
            dtsCodificators.MEDINSPECTION_TYPERow MedInspectionType_row;

            dtsCodificators.MEDINSPECTION_TYPERow medinspectiontype_periodic = null;
            // Every inspection type except Any goes into the combo. Periodic is remembered so it
            // can be preselected; if it is not present, the first item is selected.
            foreach (DataRowView dr in MedInspectionType_dv)
            {
                MedInspectionType_row = (dtsCodificators.MEDINSPECTION_TYPERow)dr.Row;
                if (MedInspectionType_row.MI_TYPE_ID != (int)MedInspectionType.Any)
                {
                    if (MedInspectionType_row.MI_TYPE_ID == (int)MedInspectionType.Periodic)
                    {
                        medinspectiontype_periodic = MedInspectionType_row;
                    }
                    cmbMedInspectionType.Items.Add(MedInspectionType_row);
                }
            }

            if (medinspectiontype_periodic != null)
                cmbMedInspectionType.SelectedItem = medinspectiontype_periodic;
            else
                cmbMedInspectionType.SelectedIndex = 0;

            // Shows step 1 before the mapping lists are filled.
            SetMasterStates();
            // Fills the three mapping lists from the import source.
            LoadImportParameters();

            // Restores the saved size and grid layout, which FormClosing stores under the same
            // options entry.
            GUIControlProvision.LoadFormWithTwoGridOption(ProgramStart.ClinicApp.Options.GUIOptions.FormImportCustomPrerequestOptions, this, grdWorkplaces, grdHazards,
                splitContainer1);
        }

        ///<summary>
        ///Событие при закрытии формы
        ///</summary>
        ///<paramname="sender"></param>
        ///<paramname="e"></param>
        private void FormImportCustomRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the layout of the form, both grids and the splitter, so that Load can restore
            // it next time.
            GUIControlProvision.SaveFormWithTwoGridOption(ProgramStart.ClinicApp.Options.GUIOptions.FormImportCustomPrerequestOptions, this, grdWorkplaces, grdHazards,
                splitContainer1);
        }

        ///<summary>
        ///Загрузка данных по параметрам импорта
        ///</summary>
        private void LoadImportParameters()
        {            
            // The spin box accepts only 1 to 1000, and WinForms throws when Value is set outside
            // that range.
            updFirstRowNumber.Value = m_ImportSource.FirstRowIndex;

            // All three lists are cleared first, so that a reload does not add its items twice.
            lstDiscoveredFields.Items.Clear();
            lstMappingFields.Items.Clear();
            lstDefinedFields.Items.Clear();

            // Starts from every discovered column and removes those already mapped to any
            // predefined field. For example, with file columns A, B and C and B mapped to a field,
            // the discovered list shows A and C.
            List<ImportSourceColumn> unusedDiscoveredFields = new List<ImportSourceColumn>(m_ImportSource.ImportSourceColumns);
            
            foreach (PredefinedImportSourceColumn column in m_ImportSource.PredefinedColumns)
            {
                lstDefinedFields.Items.Add(column);
                foreach (ImportSourceColumn importSourceColumn in column.ImportSourceColumns)
                {
                    unusedDiscoveredFields.Remove(importSourceColumn);
                }
            }
            foreach (ImportSourceColumn importSourceColumn in unusedDiscoveredFields)
            {
                lstDiscoveredFields.Items.Add(importSourceColumn);
            }
            // The explicit call below refills the mapping list even if setting the index raised no
            // change event. With no predefined fields, the handler returns at once and the mapping
            // list stays empty.
            if (lstDefinedFields.Items.Count > 0)
            {
                lstDefinedFields.SelectedIndex = 0;
            }
            lstDefinedFields_SelectedIndexChanged(lstDefinedFields, new EventArgs());           
        }

        ///<summary>
        ///Задание состояний элементов управления для Master'а
        ///</summary>
        private void SetMasterStates()
        {
            // Back is disabled on the first step. On the last step Next reads "Готово" (done), and
            // on the others "Далее" (next).
            if (m_StepNumber <= m_FirstStepNumber)
                btnBack.Enabled = false;
            else
                btnBack.Enabled = true;

            if (m_StepNumber >= m_LastStepNumber)
                btnNext.Text = "Готово";
            else
                btnNext.Text = "Далее";


            lblStepInfo.Text = m_StepNames[m_StepNumber];

            // Because the tab headers are hidden, this switch is the only way pages change.
            switch (m_StepNumber)
            {
                case 1:
                    tabControl.SelectedTab = tpgStep1;
                    break;
                case 2:
                    tabControl.SelectedTab = tpgStep2;
                    break;
                case 3:
                    tabControl.SelectedTab = tpgStep3;
                    break;
                case 4:
                    tabControl.SelectedTab = tpgStep4;
                    break;
            }
        }

        ///<summary>
        ///переход к предыдущему шагу мастера
        ///</summary>
        private void PrevStep()
        {
            // Guards against stepping below the first step.
            if (m_StepNumber == m_FirstStepNumber)
                return;

            m_StepNumber--;

            SetMasterStates();
        }

        ///<summary>
        ///переход к следующему шагу мастера
        ///</summary>
        private void NextStep()
        {
            // On the last step Next acts as Finish: ProcessMasterAction runs and the step number
            // stays unchanged.
            if (m_StepNumber == m_LastStepNumber)
            {
                ProcessMasterAction();
                return;
            }

            // Each step runs its validation and then prepares the next page. A false result leaves
            // the user on the current step, but the preparations for steps 3 and 4 return nothing
            // and cannot block.
            switch (m_StepNumber)
            {
                case 1:
                    if (!Step1Validate())
                        return;
                    if (!PreStep2Action())
                        return;
                    break;

                case 2:
                    if (!Step2Validate())
                        return;
                    PreStep3Action();
                    break;

                case 3:
                    if (!Step3Validate())
                        return;
                    PreStep4Action();
                    break;
            }

            // The step number is incremented only after all checks above have passed.
            m_StepNumber++;

            SetMasterStates();
        }

        ///<summary>
        ///Валидация первого шага мастера
        ///</summary>
        private bool Step1Validate()
        {
            // Stops at the first mandatory field with no mapped file column and names its header
            // in the error message.
            foreach (PredefinedImportSourceColumn column in m_ImportSource.PredefinedColumns)
            {
                if (column.Mandatory == true && column.ImportSourceColumns.Count == 0)
                {
                    string msg = "Для обязательного поля <" + column.Header + "> не определено соответствие колонок из файла импорта";
                    MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        ///<summary>
        ///Валидация второго шага мастера
        ///</summary>
        private bool Step2Validate()
        {
            // If the validator reports that import is not possible, the grid switches to
            // errors-only so that the rows to fix are shown.
            bool result = m_PrerequestImportValidator.IsImportPossible();
            if (!result)
            {
                // Setting Checked raises the shared handler only when the state changes, so the
                // explicit filter call below also covers the case where errors-only was already
                // selected.
                rdbtnPersonShowType1.Checked = true;
                rdbtnPersonShowType2.Checked = false;

                SetFilterForWorkplacesPreview();

                MessageBox.Show("Для продолжения требуется исправить имеющиеся ошибки", "Предупреждение",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        ///<summary>
        ///Валидация третьего шага мастера
        ///</summary>
        private bool Step3Validate()
        {
            // Old error icons are cleared first. The checks stop at the first failure, in this
            // order: medical organization, branch, employer, contract, so at most one icon is
            // shown.
            errorProvider.Clear();

            if (m_MedOrg_ID == 0)
            {
                MessageBox.Show("Не выбрана медицинская организация", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider.SetError(btnChooseMedOrganization, "Выберите медицинскую организацию");
                return false;
            }

            if (m_Branch == null)
            {
                MessageBox.Show("Не выбрана поликлиника, в которой будет проводиться медицинский осмотр", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider.SetError(btnChooseBranch, "Выберите поликлинику, в которой будет проводиться медицинский осмотр");
                return false;
            }
            
            if (m_Organization == null)
            {
                MessageBox.Show("Не выбрана организация", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider.SetError(btnChooseOrganization, "Выберите организацию, приславшую заявку");
                return false;
            }

            // SelectedValue is null when the contract list is empty or nothing is selected.
            if (cmbContract.SelectedValue == null)
            {
                MessageBox.Show("Не указан договор", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider.SetError(btnCreateContract, "Выберите договор, в рамках которого будут вестись расчеты по данной заявке");
                return false;
            }

            return true;
        }

        ///<summary>
        ///Действия перед переходом к шагу 2
        ///</summary>
        /// <returns>false - сведения о рабочих местах не загружены</returns>
        private bool PreStep2Action()
        {
            // Rebuilt each time step 2 is entered. For example, if only the post name and man
            // count fields have file columns, it holds just those two names.
            m_SelectedFields = new List<string>();
            foreach (PredefinedImportSourceColumn selectedColumn in m_ImportSource.PredefinedColumns)
            {
                if (selectedColumn.ImportSourceColumns.Count > 0)
                {
                    m_SelectedFields.Add(selectedColumn.Name);
                }
            }

            // The progress display is stopped in finally, so it also ends when a catch branch
            // returns false.
            try
            {
                ProgramStart.ClinicApp.ContiniousActionSetActionName("Предварительная обработка сведений о рабочих местах...");
                ProgramStart.ClinicApp.ContiniousActionStartUndeterminedProgressVisualisation();

                // The row to start from is copied into the source before LoadData, so the load
                // uses the user's current choice.
                m_ImportSource.FirstRowIndex = (int)updFirstRowNumber.Value;
                m_ImportSource.LoadData();
            }
            catch (ImportSourceIncorrectedException)
            {
                // A wrong file format, an empty file and any other error each get their own
                // message, and the user stays on step 1.
                MessageBox.Show("Выбранный файл импорта не является файлом Microsoft Excel", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (DataNotFoundException)
            {
                MessageBox.Show("Выбранный файл импорта не содержит данных. Проверьте корректность заполнения файла импорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                string msg = "При загрузке данных из файла импорта произошла ошибка:" + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                ProgramStart.ClinicApp.ContiniousActionStopAction();
            }


            // Stays 0 unless the trial limit applies. For example, with MaxPrereq 10 and 25 rows,
            // a warning is logged and shown and 10 is passed to Validate.
            int forcerows = 0;
            if (ProgramStart.ClinicApp.Trial && m_ImportSource.Rows.Count > ProgramStart.MaxPrereq)
            {
               string mes = "В пробной версии можно импортировать не более " + ProgramStart.MaxPrereq.ToString() + " рабочих мест из заявки";
               ProgramStart.ClinicApp.SaveWarrningToLog(mes, this.Name);
               MessageBox.Show(mes, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               forcerows = ProgramStart.MaxPrereq;
            }


            try
            {
                ProgramStart.ClinicApp.ContiniousActionSetActionName("Загрузка сведений о рабочих местах...");
                ProgramStart.ClinicApp.ContiniousActionStartUndeterminedProgressVisualisation();

                // Validate reads the loaded source, and its results are what bsWorkplace,
                // PersonCount and IsImportPossible use afterwards.
                m_PrerequestImportValidator.Validate(m_ImportSource, forcerows);
            }
            catch (Exception ex)
            {
                string msg = "При загрузке данных из файла импорта произошла ошибка:" + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                ProgramStart.ClinicApp.ContiniousActionStopAction();
            }

            // Starts with errors-only. If the filter leaves no rows, all workplaces are shown
            // instead: for example, 5 rows with no ERROR = 1 give a count of 0, so all 5 are
            // shown.
            rdbtnPersonShowType1.Checked = true;
            rdbtnPersonShowType2.Checked = false;


            SetFilterForWorkplacesPreview();

            if (bsWorkplace.Count == 0) // Если ошибок нет, то показим все
            {
                rdbtnPersonShowType1.Checked = false;
                rdbtnPersonShowType2.Checked = true;

                SetFilterForWorkplacesPreview();
            }

            // Counts the validator's unfiltered workplace view, not bsWorkplace.Count, which the
            // error filter reduces.
            lblTotalInfo.Text = "Всего импортируется рабочих мест: " + m_PrerequestImportValidator.CreateWorkplacesDataView().Count.ToString()
                + ", сотрудников: " + m_PrerequestImportValidator.PersonCount.ToString();

            PredefinedImportSourceColumn column;
            // Hides each grid column whose predefined field has no mapped file column, for example
            // MAN_COUNT when nothing is mapped to it. Button columns with an empty
            // DataPropertyName are skipped, and columns with no matching predefined field keep
            // their visibility.
            foreach (DataGridViewColumn grdColumn in grdWorkplaces.Columns)
            {
                if (grdColumn.DataPropertyName == "")
                    continue;
                column = m_ImportSource.GetPredefinedColumnByName(grdColumn.DataPropertyName);

                if (column != null)
                {
                    if (column.ImportSourceColumns.Count == 0)
                    {
                        grdColumn.Visible = false;
                    }
                    else
                    {
                        grdColumn.Visible = true;
                    }
                }
            }
            return true;
        }

        ///<summary>
        ///Действия перед переходом к шагу 3
        ///</summary>
        private void PreStep3Action()
        {
            // Totals men and women over valid workplaces only: for example, rows of (3, 2) and (1,
            // 4) give 4 men, 6 women and 10 in total.
            DataView dv = m_PrerequestImportValidator.CreateValidWorkplacesDataView();

            int manCount = 0;
            int womanCount = 0;

            dtsImportCustomRequest.VALID_WORKPLACERow row;

            foreach (DataRowView drv in dv)
            {
                row = (dtsImportCustomRequest.VALID_WORKPLACERow)drv.Row;
                manCount += row.MAN_COUNT;
                womanCount += row.WOMAN_COUNT;
            }
            txtMan_Count.Text = manCount.ToString();
            txtWoman_Count.Text = womanCount.ToString();
            txtTotal.Text = (manCount + womanCount).ToString();
        }

        ///<summary>
        ///Действия перед переходом к шагу 4
        ///</summary>
        private void PreStep4Action()
        {
            // Builds the text of the confirmation page. The workplace total comes from the full
            // workplace view, while the numbered list below it enumerates the valid view.
            List<string> totalInfoLines = new List<string>();

            totalInfoLines.Add("Заявка №" + txtRequestNumber.Text + " от " + dtpRequestDate.Value.Date.ToShortDateString());
            totalInfoLines.Add("Организация: " + txtOrganization.Text);
            totalInfoLines.Add("Договор: " + cmbContract.Text);
            totalInfoLines.Add("   " + lblContractInfo.Text);
            totalInfoLines.Add("Тип медосмотра: " + ((dtsCodificators.MEDINSPECTION_TYPERow)cmbMedInspectionType.SelectedItem).MI_TYPE_NAME);
            totalInfoLines.Add("Всего сотрудников: " + txtTotal.Text);
            totalInfoLines.Add("      в том числе: ");
            totalInfoLines.Add("           женщин: " + txtWoman_Count.Text);
            totalInfoLines.Add("           мужчин: " + txtMan_Count.Text);
            totalInfoLines.Add("Всего рабочих мест: " + m_PrerequestImportValidator.CreateWorkplacesDataView().Count.ToString());
            totalInfoLines.Add("");
            totalInfoLines.Add("Список рабочих мест:");

            DataView dv = m_PrerequestImportValidator.CreateValidWorkplacesDataView();

            int idx = 1;
            dtsImportCustomRequest.VALID_WORKPLACERow vw;

            foreach (DataRowView drv in dv)
            {
                vw = (dtsImportCustomRequest.VALID_WORKPLACERow)drv.Row;

                // Each line reads "1. department: post - мужчин 3, женщин 2", and the department
                // part is left out when POST_DEPARTMENT is null.
                string line = idx.ToString() + ". ";
                if (!(vw.IsNull("POST_DEPARTMENT")))
                {
                    line += vw.POST_DEPARTMENT + ": ";
                }
                line += vw.POST_NAME + " - мужчин " + vw.MAN_COUNT.ToString() + ", женщин " + vw.WOMAN_COUNT.ToString();

                totalInfoLines.Add(line);

                idx++;
            }

            txtTotalInfo.Lines = totalInfoLines.ToArray();
        }

        ///<summary>
        ///Действия при нажатии на кнопку "Готово"
        ///</summary>
        private void ProcessMasterAction()
        {
            // The medical organization row gives ORG_ID, and the medical organization object built
            // from it supplies the package receiver. The employer supplies the sender.
            dtsOrganization.MEDICALORGANIZATIONSRow MedOrgRow = ProgramStart.ClinicApp.CurrentDB.Organizations.GetMedOrganizationByID(m_MedOrg_ID);
            MedOrganization medorganization = (MedOrganization)ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Medical, MedOrgRow.ORG_ID);

            Organization organization = m_Organization;

            // The request document travels inside an exchange package, and the package is what the
            // request store loads.
            ExchangePackage package = new ExchangePackage();
            PreMedExaminationRequestDocument doc = new PreMedExaminationRequestDocument();
            package.Document = doc;
            package.Reciever = medorganization.ToPackageReceiver();
            package.Sender = organization.ToPackageSender();

            //Заполним информацию по заявке
            doc.Date = dtpRequestDate.Value.Date;
            try
            {
               doc.Number = txtRequestNumber.Text;
            }
            catch (Exception)
            {
            }
            // The inspection kind is the MI_TYPE_ID of the selected codificator row.
            doc.MedicalExaminationKind = ((dtsCodificators.MEDINSPECTION_TYPERow)cmbMedInspectionType.SelectedItem).MI_TYPE_ID;

            //добавим сведения о сотрудниках
            if (!(m_PrerequestImportValidator.FillExchangeDocument(doc)))
            {
                string msg = "Во время импорта рабочих мест произошла ошибка: " + Environment.NewLine + m_PrerequestImportValidator.LastException.Message;
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Step3Validate passed on the way to this page and step 3 controls cannot change here,
            // so the organization, contract and branch are set.
            int org_id = m_Organization.OrganizationInfo.ORG_ID;
            int contr_id = (int)cmbContract.SelectedValue;
            int branch_id = m_Branch.BranchInfo.BRA_ID;

            //создание заявки в БД клиники (паралельно все проверяем и контролируем)
            Request req = ProgramStart.ClinicApp.CurrentDB.Requests.LoadRequestFromExchangePackage(package, org_id, 
                contr_id, m_MedOrg_ID, branch_id);
            // On failure the store's LastException is logged and shown, and the dialog stays open
            // so the user can go back or cancel.
            if (req == null)
            {
                string msg = "При импорте возникла следующая ошибка: " +
                    ProgramStart.ClinicApp.CurrentDB.Requests.LastException.Message + ".\n Импорт не выполнен.";
                ProgramStart.ClinicApp.SaveErrorToLog(msg, this.Name);
                MessageBox.Show(msg, "Ошибка импорта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The results are stored before DialogResult is set, because setting DialogResult to
            // OK closes the modal dialog.
            m_ResultRequest = req;
            m_Result_ID = req.RequestInfo.MI_REQ_ID;
            
            
            DialogResult = DialogResult.OK;
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            NextStep();
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            PrevStep();
        }

        /// <summary>
        /// Ignores a cleared selection, and otherwise shows the file columns currently mapped to
        /// the selected predefined field.
        /// </summary>
        private void lstDefinedFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDefinedFields.SelectedIndex < 0)
                return;

            lstMappingFields.Items.Clear();

            PredefinedImportSourceColumn definedColumn = (PredefinedImportSourceColumn) lstDefinedFields.SelectedItem;
            foreach (ImportSourceColumn importSourceColumn in definedColumn.ImportSourceColumns)
            {
                lstMappingFields.Items.Add(importSourceColumn);
            }
        }

        /// <summary>
        /// The source is closed and parsed again. On any failure a message is shown and the lists
        /// keep their previous contents; on success LoadImportParameters rebuilds them and resets
        /// the start row from the source.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            m_ImportSource.Close();

            try
            {
                m_ImportSource.Parse();
            }
            catch(NorbeZa.Clinic.Import.ImportSourceIncorrectedException )
            {
                MessageBox.Show("Выбранный файл импорта не является файлом Microsoft Excel", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch(DataNotFoundException)
            {
                MessageBox.Show("Выбранный файл импорта не содержит данных. Проверьте корректность заполнения файла импорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                string msg = "Ошибка разбора файла импорта. " + Environment.NewLine + "Получена ошибка: " + Environment.NewLine + ex.Message;
                // Only the unexpected-error branch also writes the exception to the log.
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, Name, msg);
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }

            LoadImportParameters();
        }

        /// <summary>
        /// Needs a selection in both lists. The file column moves from the discovered list to the
        /// mapping list and into the field's ImportSourceColumns, and Invalidate redraws the
        /// defined list so its colour updates.
        /// </summary>
        private void btnAddMappingColumn_Click(object sender, EventArgs e)
        {
            if (lstDefinedFields.SelectedIndex < 0)
                return;
            if (lstDiscoveredFields.SelectedIndex < 0)
                return;

            PredefinedImportSourceColumn definedColumn = (PredefinedImportSourceColumn)lstDefinedFields.SelectedItem;
            ImportSourceColumn discoveredColumn = (ImportSourceColumn)lstDiscoveredFields.SelectedItem;

            lstDiscoveredFields.Items.Remove(discoveredColumn);
            lstMappingFields.Items.Add(discoveredColumn);
            definedColumn.ImportSourceColumns.Add(discoveredColumn);

            lstDefinedFields.Invalidate();
        }

        /// <summary>
        /// The reverse of adding: the column goes back to the discovered list and out of the
        /// field's mapping, and the field turns red again if none remain.
        /// </summary>
        private void btnRemoveMappingColumn_Click(object sender, EventArgs e)
        {
            if (lstDefinedFields.SelectedIndex < 0)
                return;
            if (lstMappingFields.SelectedIndex < 0)
                return;

            PredefinedImportSourceColumn definedColumn = (PredefinedImportSourceColumn)lstDefinedFields.SelectedItem;
            ImportSourceColumn mappingColumn = (ImportSourceColumn)lstMappingFields.SelectedItem;

            lstMappingFields.Items.Remove(mappingColumn);
            lstDiscoveredFields.Items.Add(mappingColumn);
            definedColumn.ImportSourceColumns.Remove(mappingColumn);

            lstDefinedFields.Invalidate();
        }

        /// <summary>
        /// Owner drawing marks mandatory fields with " (*)" and paints in red any field that has no
        /// file column mapped yet, so the gaps that Step1Validate will reject are visible.
        /// </summary>
        private void lstDefinedFields_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draw the background of the ListBox control for each item.
            PredefinedImportSourceColumn sourceColumn = (PredefinedImportSourceColumn)lstDefinedFields.Items[e.Index];
            e.DrawBackground();

            // Draw the current item text based on the current Font and the custom brush settings.
            e.DrawFocusRectangle();
            Font currentFont = lstDefinedFields.Font;
            string txtSourceColumn = sourceColumn.ToString();
            if (sourceColumn.Mandatory)
                txtSourceColumn += " (*)";
            
            Brush brush = Brushes.Black;
            if(sourceColumn.ImportSourceColumns.Count == 0)
                brush = Brushes.Red;

            e.Graphics.DrawString(txtSourceColumn, currentFont, brush, e.Bounds);
        }

        /// <summary>
        /// Установка фильтра для области "Рабочие места"
        /// </summary>
        private void SetFilterForWorkplacesPreview()
        {
            // Errors-only shows rows with ERROR = 1. If the filter expression is rejected, the
            // grid falls back to showing every row.
            string filter = "";
            if (rdbtnPersonShowType1.Checked)
            {
                filter = "ERROR = 1";
            }
            else
            { filter = ""; }
            try
            {
                bsWorkplace.Filter = filter;
            }
            catch (Exception)
            {
                bsWorkplace.Filter = "";

            }
        }

        /// <summary>
        /// Событие при выборе режима отображения "Рабочие места"
        /// </summary>
        private void rdbtnPersonShowType1_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise this handler, so one switch sets the filter twice: once for
            // the button that clears and once for the one that gets checked.
            SetFilterForWorkplacesPreview();
        }

        ///<summary>
        ///Действие при выборе мыши на таблице вредных факторов
        ///</summary>
        ///<paramname="sender"></param>
        ///<paramname="e"></param>
        private void grdHazards_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex < 0)
                return;

            // Indexes 3 and 4 are btnAddHazard and btnDeleteHazard in the order of the designer's
            // AddRange, so reordering the grid columns changes which click does what.
            if (e.ColumnIndex == 3)
            {
                if (e.Button == MouseButtons.Left)
                {

                    // The chooser opens on the current hazard, or with 0 when no hazard row exists
                    // or HAZ_ID is null.
                    int HazardId = 0;
                    if (bsWorkplacesHazardsDataRelation.Current != null)
                    {
                        System.Data.DataRow selectedrow = ((System.Data.DataRowView)bsWorkplacesHazardsDataRelation.Current).Row;
                        if (!(selectedrow.IsNull("HAZ_ID")))
                        {
                            HazardId = (int)selectedrow["HAZ_ID"];
                        }
                    }
                    FormHazards fh = new FormHazards(ActionType.Choose, HazardId);

                    DialogResult fhResult = fh.ShowDialog();
                    if (fhResult == DialogResult.OK)
                    {
                        // A new row is added only when the workplace has no hazards. Otherwise the
                        // chosen hazard overwrites the current row, so this button replaces a
                        // hazard rather than adding one.
                        if (bsWorkplacesHazardsDataRelation.Count == 0) //Если вредных факторов нет, то добавим новый
                        {
                            bsWorkplacesHazardsDataRelation.AddNew();
                        }

                        System.Data.DataRow row = ((System.Data.DataRowView)bsWorkplacesHazardsDataRelation.Current).Row;
                        try
                        {
                            row["HAZ_ID"] = fh.Result_ID;
                            row["HAZ_CODE"] = fh.Result_Row.HAZ_CODE;
                            row["HAZ_TYPE"] = fh.Result_Row.HAZTYPE_ID;

                            // A new row gets its WP_ID from the current workplace, which ties it
                            // to that workplace.
                            if (row.IsNull("WP_ID"))
                            {
                                System.Data.DataRow workplacerow = ((System.Data.DataRowView)bsWorkplace.Current).Row;
                                row["WP_ID"] = workplacerow["WP_ID"];
                            }
                            // EndEdit commits the change. Any exception is reported with the
                            // duplicate-hazard message and the pending edit is cancelled.
                            bsWorkplacesHazardsDataRelation.EndEdit();
                        }
                        catch
                        {
                            MessageBox.Show("Данный вредный фактор уже присутствует в списке вредных факторов", "Предупреждение",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bsWorkplacesHazardsDataRelation.CancelEdit();
                            return;
                        }

                        // Refreshes the current row so the combo cells show the new code and text.
                        bsWorkplacesHazardsDataRelation.ResetCurrentItem();
                    }
                }
            }
            else if(e.ColumnIndex == 4)
            {
                // Unlike deleting a workplace, deleting a hazard asks for no confirmation.
                if(e.Button == MouseButtons.Left)
                {
                    // Removed once the click is handled: on Mono the grid reads the clicked row after this handler.
                    if (bsWorkplacesHazardsDataRelation.Current != null)
                        BeginInvoke(new MethodInvoker(bsWorkplacesHazardsDataRelation.RemoveCurrent));
                }
            }
        }

        /// <summary>
        /// The combo box columns show the hazard's code and name: on Mono their cells show the value (HAZ_ID).
        /// </summary>
        private void grdHazards_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The shared helper fills in the displayed text of the combo cells.
            GUIControlProvision.FormatComboBoxCell(grdHazards, e);
        }

        ///<summary>
        ///Действия при прикосновении указателем к грида рабочих мест
        ///</summary>
        ///<paramname="e"></param>
        private void grdWorkplaces_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column objects are compared here instead of indexes, so hiding columns in
            // PreStep2Action does not change which button was hit.
            if (e.RowIndex < 0)
                return;

            if (grdWorkplaces.Columns[e.ColumnIndex] == btnEditWorkplace)
            {
                if (bsWorkplace.Current == null)
                    return;
                DataRowView drv = (DataRowView)bsWorkplace.Current;
                // The edit dialog gets the row view, the validator and the mapped field names. Its
                // result is not checked, because it works on the bound row.
                FormImportCustomPrerequestRow fInpRow = new FormImportCustomPrerequestRow(drv, m_PrerequestImportValidator, m_SelectedFields);
                fInpRow.ShowDialog();
            }
            else if (grdWorkplaces.Columns[e.ColumnIndex] == btnDeleteWorkplace)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (bsWorkplace.Current == null)
                        return;

                    DialogResult tmpDR = MessageBox.Show("Удалить выбранное рабочее место?", "Вопрос",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (tmpDR == DialogResult.No)
                        return;
                    // After confirmation the row is removed and the total label is recomputed from
                    // the validator's unfiltered view.
                    bsWorkplace.RemoveCurrent();
                    lblTotalInfo.Text = "Всего импортируется рабочих мест: " + m_PrerequestImportValidator.CreateWorkplacesDataView().Count.ToString()
                        + ", сотрудников: " + m_PrerequestImportValidator.PersonCount.ToString();

                }
            }
            else if (grdWorkplaces.Columns[e.ColumnIndex] == btnReloadHazards)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (bsWorkplace.Current == null)
                        return;

                    DialogResult tmpDR = MessageBox.Show("Обновить список вредных факторов для выбранного рабочего места?", "Вопрос",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (tmpDR == DialogResult.No)
                        return;
                    DataRow row = ((DataRowView)bsWorkplace.Current).Row;

                    // After confirmation the validator reloads the hazards of the current
                    // workplace row.
                    m_PrerequestImportValidator.ReloadHazards((dtsImportCustomRequest.WORKPLACERow)row);
                }
            }
        }

        private void grdWorkplaces_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (bsWorkplace.Current == null)
                return;

            
            // Clicks outside the data columns give a negative column index and are skipped.
            if (e.ColumnIndex < 0)
                return;

            dtsImportCustomRequest.WORKPLACERow currentRow = 
                (dtsImportCustomRequest.WORKPLACERow)(((System.Data.DataRowView)bsWorkplace.Current).Row);
            bool reloadhazard = false;

            // Editing the hazards text also asks the validator to reload hazards, while any other
            // column is only revalidated.
            if (grdWorkplaces.Columns[e.ColumnIndex] == WP_HAZARDSTextBoxColumn)
            {
                reloadhazard = true;
            }

            // The row is validated once the edit has ended: a changed ERROR flag takes the row out of the
            // errors-only filter, and on Mono the grid must not lose its current row inside EndEdit.
            BeginInvoke(new Func<dtsImportCustomRequest.WORKPLACERow, bool, bool, bool>(m_PrerequestImportValidator.ValidateRow),
                currentRow, reloadhazard, false);
            
        }

        private void btnRevalidateWorkplaces_Click(object sender, EventArgs e)
        {
            // Re-runs validation on all workplaces and shows the validator's last exception if it
            // fails.
            if (!(m_PrerequestImportValidator.Revalidate()))
            {
                string msg = "Произошла ошибка: " + Environment.NewLine + m_PrerequestImportValidator.LastException.Message;
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnChooseMedOrganization_Click(object sender, EventArgs e)
        {
            // On OK the name and ID are taken from the chooser. The current branch is kept only if
            // its MEDORG_ID matches, and the contracts are reloaded because their filter uses this
            // ID.
            FormOrganizations frmOrg = new FormOrganizations(ActionType.Choose, OrgType.Medical, m_MedOrg_ID);

            DialogResult res = frmOrg.ShowDialog();
            if (res == DialogResult.OK)
            {
                txtMedOrganization.Text = (string)frmOrg.Result_Row["ORG_NAME"];
                m_MedOrg_ID = frmOrg.Result_ID;

                if (m_Branch != null && m_Branch.BranchInfo.MEDORG_ID != m_MedOrg_ID)
                {
                    m_Branch = null;
                    txtBranch.Text = "<Не выбран>";
                }
                LoadContracts();
            }
        }
    
        private void LoadContracts()
        {
            // The employer's data view feeds the contract relation, which is filtered by medical
            // organization: for example, ID 7 gives "MEDORG_ID = 7". The selection is cleared, so
            // the user must pick a contract again.
            if (m_Organization != null)
            {
                bsOrganization.DataSource = m_Organization.CreateOrganizationDataView();
                bsOrganizationContractDataRelation.Filter = "MEDORG_ID = " + m_MedOrg_ID.ToString();
                cmbContract.SelectedValue = DBNull.Value;
            }
            else
            {
                cmbContract.SelectedValue = DBNull.Value;
            }
            ShowContractInfo();
        }

        private void btnChooseOrganization_Click(object sender, EventArgs e)
        {            
            // The organization chooser opens on the current employer, or with 0 when none is
            // chosen.
            int org_id = 0;

            if(m_Organization != null)
            {
                org_id = m_Organization.OrganizationInfo.ORG_ID;
            }

            FormOrganizations frmOrg = new FormOrganizations(ActionType.Choose, OrgType.Other, org_id);
            
            DialogResult res = frmOrg.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The employer is loaded again by the chosen ID. A null result shows the store's
                // last exception and returns before the contracts reload.
                m_Organization = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, frmOrg.Result_ID);
                if (m_Organization == null)
                {
                    string msg = "При загрузке информации об организации произошла ошибка: " + ProgramStart.ClinicApp.CurrentDB.Organizations.LastException.Message;
                    MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                txtOrganization.Text = m_Organization.OrganizationInfo.ORG_NAME;
                LoadContracts();
            }            
        }

        private void ShowContractInfo()
        {
            // With no selected contract the info label is emptied; otherwise it shows text from
            // the employer's GetContractInfo.
            if (cmbContract.SelectedValue == null)
            {
                lblContractInfo.Text = "";
                return;
            }

            int contid = (int)cmbContract.SelectedValue;
            lblContractInfo.Text = m_Organization.GetContractInfo(contid, false);
        }

        private void cmbContract_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowContractInfo();
        }

        private void btnEditContract_Click(object sender, EventArgs e)
        {
            if (cmbContract.SelectedValue == null)
            {
                MessageBox.Show("Договор не выбран", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Edits the current contract through the dialog. OK commits the row and the
            // organization, and any other result cancels the pending edit. The info label is
            // refreshed afterwards.
            DataRowView drv = (DataRowView)bsOrganizationContractDataRelation.Current;
            dtsOrganization.CONTRACTRow contractrow = (dtsOrganization.CONTRACTRow)drv.Row;

            Contract contract = m_Organization.GetContract(contractrow, drv);

            FormContract frmContract = new FormContract(ActionType.Edit, contract);
            DialogResult res = frmContract.ShowDialog();
            if (res == DialogResult.OK)
            {
                bsOrganizationContractDataRelation.EndEdit();
                m_Organization.Commit();
            }
            else
            {
                bsOrganizationContractDataRelation.CancelEdit();
            }
            frmContract.Dispose();
            frmContract = null;

            ShowContractInfo();
        }

        private void btnCreateContract_Click(object sender, EventArgs e)
        {
            // Requires an employer and a confirmation. It adds a contract row, fills defaults and
            // opens the dialog, and OK commits the row and selects the new CONT_ID.
            if (m_Organization == null)
            {
                MessageBox.Show("Организация не выбрана. Сначала выберите организацию, приславшую заявку", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult res = MessageBox.Show("Создать новый договор?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;

            bsOrganizationContractDataRelation.AddNew();
            DataRowView drv = (DataRowView)bsOrganizationContractDataRelation.Current;
            dtsOrganization.CONTRACTRow contractrow = (dtsOrganization.CONTRACTRow)drv.Row;
            if (!(m_Organization.FillDefaultForNewContract(contractrow)))
            {
                string msg = "При заполнении нового договора произошла ошибка: " + m_Organization.LastException.Message;
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Contract contract = m_Organization.GetContract(contractrow, drv);

            FormContract frmContract = new FormContract(ActionType.Add, contract);
            DialogResult rs = frmContract.ShowDialog();
            if (rs == DialogResult.OK)
            {
                bsOrganizationContractDataRelation.EndEdit();
                m_Organization.Commit();
                cmbContract.SelectedValue = contractrow.CONT_ID;
            }
            else
            {
                bsOrganizationContractDataRelation.CancelEdit();
            }
            frmContract.Dispose();
            frmContract = null;

            ShowContractInfo();
        }

        private void btnChooseBranch_Click(object sender, EventArgs e)
        {
            int bra_ID = 0;

            if (m_Branch != null)
            {
                bra_ID = m_Branch.BranchInfo.BRA_ID;
            }

            // The branch chooser opens on the current branch and receives the chosen medical
            // organization ID. On OK the branch is loaded by the returned ID.
            FormBranches frmBranches = new FormBranches(ActionType.Choose, bra_ID, m_MedOrg_ID, true);

            DialogResult res = frmBranches.ShowDialog();
            if (res == DialogResult.OK)
            {
                m_Branch = ProgramStart.ClinicApp.CurrentDB.Branches.GetBranch(frmBranches.Result_ID);
                txtBranch.Text = m_Branch.BranchInfo.BRA_NAME;
            }

        }
    }
}
