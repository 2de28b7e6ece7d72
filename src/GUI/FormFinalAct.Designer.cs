using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorbeZa.Clinic.GUI
{
    internal partial class FormFinalAct
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Элементы формы, объявленные в FormFinalAct.cs. Вкладки по пунктам акта; индексы столбцов, на которые
        /// опирается код: 4 - действия с лицом в списке п. 7 и в приложениях, 2 - удаление в причинах
        /// непрохождения, 3 - работники младше возраста из настроек в таблице п. 12
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.bsFinalActHeader = new BindingSource(this.components);
            this.bsMedOrganization = new BindingSource(this.components);
            this.bsOrganizations = new BindingSource(this.components);
            this.bsOrganization = new BindingSource(this.components);
            this.bsMedInspectionFinished = new BindingSource(this.components);
            this.bsMedInspectionNotFinished = new BindingSource(this.components);
            this.bsMedInspectionNotExist = new BindingSource(this.components);
            this.bsWorkersWithProfIllness = new BindingSource(this.components);
            this.bsMedInspectionResult = new BindingSource(this.components);
            this.bsMedInspRejectionReason = new BindingSource(this.components);
            this.bsMedInspRejectionData = new BindingSource(this.components);
            this.bsDispensaryGroup = new BindingSource(this.components);
            this.bsP1Data = new BindingSource(this.components);
            this.bsP2Data = new BindingSource(this.components);
            this.bsP3Data = new BindingSource(this.components);
            this.bsP4Data = new BindingSource(this.components);
            this.bsP5Data = new BindingSource(this.components);
            this.bsP6Data = new BindingSource(this.components);
            this.bsP8Data = new BindingSource(this.components);
            this.bsP10Data = new BindingSource(this.components);
            this.bsP12RowTypes = new BindingSource(this.components);
            this.bsP12RowData = new BindingSource(this.components);
            this.bsP16RowTypes = new BindingSource(this.components);
            this.bsP16RowData = new BindingSource(this.components);
            this.bsP17RowData = new BindingSource(this.components);
            this.bsP18RowData = new BindingSource(this.components);
            this.bsChronicSomaticIllness = new BindingSource(this.components);
            this.bsProfIllness = new BindingSource(this.components);
            this.bsAnnex1 = new BindingSource(this.components);
            this.bsAnnex2 = new BindingSource(this.components);
            this.bsAnnex3 = new BindingSource(this.components);
            this.bsAnnex4 = new BindingSource(this.components);
            this.bsAnnex5 = new BindingSource(this.components);
            this.bsAnnex6 = new BindingSource(this.components);
            this.bsAnnex7 = new BindingSource(this.components);
            this.bsAnnex8 = new BindingSource(this.components);
            this.bsCommission = new BindingSource(this.components);
            this.errorProvider = new ErrorProvider(this.components);
            this.ccmPersonActions = new ContextMenuStrip(this.components);
            this.miPersonActionsMove = new ToolStripMenuItem();
            this.miPersonActionsCopy = new ToolStripMenuItem();
            this.grdMedInspectionFinished = new CustomControls.DataGridViewEx();
            this.numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.perFIODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.btnP7ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnP7RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnP7PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.perSexDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.perBirthDayDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.perPostDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.perDepartmentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Experience = new DataGridViewTextBoxColumn();
            this.cmbResult_ID = new DataGridViewComboBoxColumn();
            this.DisGrp_ID = new DataGridViewComboBoxColumn();
            this.Per_Illness = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn57 = new DataGridViewTextBoxColumn();
            this.Result_Comment = new DataGridViewTextBoxColumn();
            this.grdMedInspectionNotFinished = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.btnP9ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnP9RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn54 = new DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn56 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new DataGridViewTextBoxColumn();
            this.Result_Comment2 = new DataGridViewTextBoxColumn();
            this.grdMedInspectionNotExist = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new DataGridViewTextBoxColumn();
            this.MI_RR_ID = new DataGridViewComboBoxColumn();
            this.Result_Comment3 = new DataGridViewTextBoxColumn();
            this.grdMedInspRejectionReasons = new CustomControls.DataGridViewEx();
            this.MI_RR_Name = new DataGridViewTextBoxColumn();
            this.countDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            CustomControls.DataGridViewImageButtonColumn btnDeleteRejectionReason = new CustomControls.DataGridViewImageButtonColumn();
            this.grdMedInspectionResults = new CustomControls.DataGridViewEx();
            this.p12RowIDDataGridViewTextBoxColumn = new DataGridViewComboBoxColumn();
            this.p12RowTotalCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.p12RowWomanCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.p12RowUnder21CountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.p12RowDisabledCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.grdWorkersWithProfIllness = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.Per_Illness_First = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            this.Haz_Names = new DataGridViewTextBoxColumn();
            this.grdChroniComaticIllness = new CustomControls.DataGridViewEx();
            this.Number = new DataGridViewTextBoxColumn();
            this.illClassDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.personCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.grdProfIllness = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new DataGridViewTextBoxColumn();
            this.grdP16Data = new CustomControls.DataGridViewEx();
            this.p16RowIDDataGridViewTextBoxColumn = new DataGridViewComboBoxColumn();
            this.p16RowCountPlanDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.p16RowCountFactDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.p16RowPercentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.btnP16RemoveRow = new CustomControls.DataGridViewImageButtonColumn();
            this.grdP17Data = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new DataGridViewTextBoxColumn();
            this.grdP18Data = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            this.grdCommission = new CustomControls.DataGridViewEx();
            this.numberDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.memberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.btnAddCommissionMember = new CustomControls.DataGridViewImageButtonColumn();
            this.btnDelCommissionMember = new CustomControls.DataGridViewImageButtonColumn();
            this.grdAnnex1 = new CustomControls.DataGridViewEx();
            this.numberDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.perFIODataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.btnAnnex1ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex1RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex1PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.perBirthDayDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.perIllnessDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.grdAnnex2 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn26 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            this.btnAnnex2ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex2RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex2PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn28 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            this.grdAnnex3 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            this.btnAnnex3ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex3RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex3PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            this.grdAnnex4 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            this.btnAnnex4ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex4RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex4PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn36 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new DataGridViewTextBoxColumn();
            this.grdAnnex5 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn38 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new DataGridViewTextBoxColumn();
            this.btnAnnex5ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex5RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex5PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn40 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new DataGridViewTextBoxColumn();
            this.grdAnnex6 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn42 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new DataGridViewTextBoxColumn();
            this.btnAnnex6ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex6RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex6PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn44 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new DataGridViewTextBoxColumn();
            this.grdAnnex7 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn46 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new DataGridViewTextBoxColumn();
            this.btnAnnex7ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex7RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex7PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn48 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new DataGridViewTextBoxColumn();
            this.grdAnnex8 = new CustomControls.DataGridViewEx();
            this.dataGridViewTextBoxColumn50 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new DataGridViewTextBoxColumn();
            this.btnAnnex8ChoosePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex8RemovePerson = new CustomControls.DataGridViewImageButtonColumn();
            this.btnAnnex8PersonAction = new CustomControls.DataGridViewImageButtonColumn();
            this.dataGridViewTextBoxColumn52 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new DataGridViewTextBoxColumn();
            this.toolStripPanel = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.cmbMedOrganization = new ComboBox();
            this.btnChooseMedOrg = new Button();
            this.label6 = new Label();
            this.cmbOrganization = new ComboBox();
            this.btnChooseOrganization = new Button();
            this.label20 = new Label();
            this.cmbBranch = new ComboBox();
            this.btnChooseBranch = new Button();
            this.btnClearBranch = new Button();
            this.label16 = new Label();
            this.cmbContract = new ComboBox();
            this.btnEditContract = new Button();
            this.label2 = new Label();
            this.txtAct_Number = new TextBox();
            this.btnChangeNumber = new Button();
            this.label3 = new Label();
            this.dtpAct_Date = new DateTimePicker();
            this.lblAuthor = new Label();
            this.pnlPeriodInfo = new Panel();
            this.label4 = new Label();
            this.dtpBeginPeriodDate = new DateTimePicker();
            this.label43 = new Label();
            this.dtpEndPeriodDate = new DateTimePicker();
            this.pnlRequestInfo = new Panel();
            this.label42 = new Label();
            this.txtRequest_Number = new TextBox();
            this.label11 = new Label();
            this.dtpRequest_Date = new DateTimePicker();
            this.btnCalculate = new Button();
            this.panel2 = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.grbP1 = new GroupBox();
            this.label5 = new Label();
            this.txtP1Total_Count = new TextBox();
            this.label7 = new Label();
            this.txtP1Woman_Count = new TextBox();
            this.lblP1_YangerPersonCount = new Label();
            this.txtP1Under21_Count = new TextBox();
            this.label9 = new Label();
            this.txtP1Disabled_Count = new TextBox();
            this.grbP2 = new GroupBox();
            this.label13 = new Label();
            this.txtP2Total_Count = new TextBox();
            this.label12 = new Label();
            this.txtP2Woman_Count = new TextBox();
            this.lblP2_YangerPersonCount = new Label();
            this.txtP2Under21_Count = new TextBox();
            this.label10 = new Label();
            this.txtP2Disabled_Count = new TextBox();
            this.grbP3 = new GroupBox();
            this.label18 = new Label();
            this.txtP3Total_Count = new TextBox();
            this.label17 = new Label();
            this.txtP3Woman_Count = new TextBox();
            this.lblP3_YangerPersonCount = new Label();
            this.txtP3Under21_Count = new TextBox();
            this.label14 = new Label();
            this.txtP3Disabled_Count = new TextBox();
            this.grbP4 = new GroupBox();
            this.label22 = new Label();
            this.txtP4Total_Count = new TextBox();
            this.label21 = new Label();
            this.txtP4Woman_Count = new TextBox();
            this.lblP4_YangerPersonCount = new Label();
            this.txtP4Under21_Count = new TextBox();
            this.label19 = new Label();
            this.txtP4Disabled_Count = new TextBox();
            this.grbP5 = new GroupBox();
            this.label26 = new Label();
            this.txtP5Total_Count = new TextBox();
            this.label25 = new Label();
            this.txtP5Woman_Count = new TextBox();
            this.lblP5_YangerPersonCount = new Label();
            this.txtP5Under21_Count = new TextBox();
            this.label23 = new Label();
            this.txtP5Disabled_Count = new TextBox();
            this.grbP6 = new GroupBox();
            this.label30 = new Label();
            this.txtP6Total_Count = new TextBox();
            this.label29 = new Label();
            this.txtP6Woman_Count = new TextBox();
            this.lblP6_YangerPersonCount = new Label();
            this.txtP6Under21_Count = new TextBox();
            this.label27 = new Label();
            this.txtP6Disabled_Count = new TextBox();
            this.grbP8 = new GroupBox();
            this.label35 = new Label();
            this.txtP8Total_Count = new TextBox();
            this.label34 = new Label();
            this.txtP8Woman_Count = new TextBox();
            this.lblP8_YangerPersonCount = new Label();
            this.txtP8Under21_Count = new TextBox();
            this.label32 = new Label();
            this.txtP8Disabled_Count = new TextBox();
            this.grbP10 = new GroupBox();
            this.label39 = new Label();
            this.txtP10Total_Count = new TextBox();
            this.label38 = new Label();
            this.txtP10Woman_Count = new TextBox();
            this.lblP10_YangerPersonCount = new Label();
            this.txtP10Under21_Count = new TextBox();
            this.label36 = new Label();
            this.txtP10Disabled_Count = new TextBox();
            this.label31 = new Label();
            this.rdbPrevActState1 = new RadioButton();
            this.rdbPrevActState2 = new RadioButton();
            this.txtPrevActNumber = new TextBox();
            this.label8 = new Label();
            this.dtpPrevActDate = new DateTimePicker();
            this.label40 = new Label();
            this.txtChairman = new TextBox();
            this.label41 = new Label();
            this.txtFinaActReceiver = new TextBox();
            this.lblP7 = new Label();
            this.lblP9 = new Label();
            this.lblP11 = new Label();
            this.label15 = new Label();
            this.lblP12 = new Label();
            this.btnP12Refresh = new Button();
            this.lblP13 = new Label();
            this.lblP14 = new Label();
            this.lblP15 = new Label();
            this.lblP16 = new Label();
            this.lblP17 = new Label();
            this.lplP18 = new Label();
            this.lblAnnex1 = new Label();
            this.chkPrintAnnex1 = new CheckBox();
            this.lblAnnex2 = new Label();
            this.chkPrintAnnex2 = new CheckBox();
            this.lblAnnex3 = new Label();
            this.chkPrintAnnex3 = new CheckBox();
            this.lblAnnex4 = new Label();
            this.chkPrintAnnex4 = new CheckBox();
            this.lblAnnex5 = new Label();
            this.chkPrintAnnex5 = new CheckBox();
            this.lblAnnex6 = new Label();
            this.chkPrintAnnex6 = new CheckBox();
            this.lblAnnex7 = new Label();
            this.chkPrintAnnex7 = new CheckBox();
            this.lblAnnex8 = new Label();
            this.chkPrintAnnex8 = new CheckBox();
            this.tpgGeneral = new TabPage();
            this.tpgMedInspectionFinished = new TabPage();
            this.tpgMedInspectionNotFinished = new TabPage();
            this.tpgMedInspectionNotExist = new TabPage();
            this.tpgMedInspectionResult = new TabPage();
            this.tpgP13 = new TabPage();
            this.tpg14 = new TabPage();
            this.tpgP15 = new TabPage();
            this.tpgP16 = new TabPage();
            this.tpgP17 = new TabPage();
            this.tpgP18 = new TabPage();
            this.tpgCommission = new TabPage();
            this.tpgAnnex1 = new TabPage();
            this.tpgAnnex2 = new TabPage();
            this.tpgAnnex3 = new TabPage();
            this.tpgAnnex4 = new TabPage();
            this.tpgAnnex5 = new TabPage();
            this.tpgAnnex6 = new TabPage();
            this.tpgAnnex7 = new TabPage();
            this.tpgAnnex8 = new TabPage();
            this.tbcAnnex = new TabControl();
            this.tabPage1 = new TabPage();
            this.tbcFinalAct = new TabControl();
            ((ISupportInitialize)(this.bsFinalActHeader)).BeginInit();
            ((ISupportInitialize)(this.bsMedOrganization)).BeginInit();
            ((ISupportInitialize)(this.bsOrganizations)).BeginInit();
            ((ISupportInitialize)(this.bsOrganization)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspectionFinished)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspectionNotFinished)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspectionNotExist)).BeginInit();
            ((ISupportInitialize)(this.bsWorkersWithProfIllness)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspectionResult)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspRejectionReason)).BeginInit();
            ((ISupportInitialize)(this.bsMedInspRejectionData)).BeginInit();
            ((ISupportInitialize)(this.bsDispensaryGroup)).BeginInit();
            ((ISupportInitialize)(this.bsP1Data)).BeginInit();
            ((ISupportInitialize)(this.bsP2Data)).BeginInit();
            ((ISupportInitialize)(this.bsP3Data)).BeginInit();
            ((ISupportInitialize)(this.bsP4Data)).BeginInit();
            ((ISupportInitialize)(this.bsP5Data)).BeginInit();
            ((ISupportInitialize)(this.bsP6Data)).BeginInit();
            ((ISupportInitialize)(this.bsP8Data)).BeginInit();
            ((ISupportInitialize)(this.bsP10Data)).BeginInit();
            ((ISupportInitialize)(this.bsP12RowTypes)).BeginInit();
            ((ISupportInitialize)(this.bsP12RowData)).BeginInit();
            ((ISupportInitialize)(this.bsP16RowTypes)).BeginInit();
            ((ISupportInitialize)(this.bsP16RowData)).BeginInit();
            ((ISupportInitialize)(this.bsP17RowData)).BeginInit();
            ((ISupportInitialize)(this.bsP18RowData)).BeginInit();
            ((ISupportInitialize)(this.bsChronicSomaticIllness)).BeginInit();
            ((ISupportInitialize)(this.bsProfIllness)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex1)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex2)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex3)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex4)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex5)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex6)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex7)).BeginInit();
            ((ISupportInitialize)(this.bsAnnex8)).BeginInit();
            ((ISupportInitialize)(this.bsCommission)).BeginInit();
            ((ISupportInitialize)(this.grdMedInspectionFinished)).BeginInit();
            ((ISupportInitialize)(this.grdMedInspectionNotFinished)).BeginInit();
            ((ISupportInitialize)(this.grdMedInspectionNotExist)).BeginInit();
            ((ISupportInitialize)(this.grdMedInspRejectionReasons)).BeginInit();
            ((ISupportInitialize)(this.grdMedInspectionResults)).BeginInit();
            ((ISupportInitialize)(this.grdWorkersWithProfIllness)).BeginInit();
            ((ISupportInitialize)(this.grdChroniComaticIllness)).BeginInit();
            ((ISupportInitialize)(this.grdProfIllness)).BeginInit();
            ((ISupportInitialize)(this.grdP16Data)).BeginInit();
            ((ISupportInitialize)(this.grdP17Data)).BeginInit();
            ((ISupportInitialize)(this.grdP18Data)).BeginInit();
            ((ISupportInitialize)(this.grdCommission)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex1)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex2)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex3)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex4)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex5)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex6)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex7)).BeginInit();
            ((ISupportInitialize)(this.grdAnnex8)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.toolStripPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPeriodInfo.SuspendLayout();
            this.pnlRequestInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbcFinalAct.SuspendLayout();
            this.tbcAnnex.SuspendLayout();
            this.ccmPersonActions.SuspendLayout();
            this.SuspendLayout();
            // grdMedInspectionFinished
            this.grdMedInspectionFinished.AutoGenerateColumns = false;
            this.grdMedInspectionFinished.AllowUserToAddRows = true;
            this.grdMedInspectionFinished.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMedInspectionFinished.RowHeadersWidth = 24;
            this.grdMedInspectionFinished.Columns.AddRange(new DataGridViewColumn[] {
                this.numberDataGridViewTextBoxColumn,
                this.perFIODataGridViewTextBoxColumn,
                this.btnP7ChoosePerson,
                this.btnP7RemovePerson,
                this.btnP7PersonAction,
                this.perSexDataGridViewTextBoxColumn,
                this.perBirthDayDataGridViewTextBoxColumn,
                this.perPostDataGridViewTextBoxColumn,
                this.perDepartmentDataGridViewTextBoxColumn,
                this.Experience,
                this.cmbResult_ID,
                this.DisGrp_ID,
                this.Per_Illness,
                this.dataGridViewTextBoxColumn57,
                this.Result_Comment});
            this.grdMedInspectionFinished.DataSource = this.bsMedInspectionFinished;
            this.grdMedInspectionFinished.Dock = DockStyle.Fill;
            this.grdMedInspectionFinished.Name = "grdMedInspectionFinished";
            this.grdMedInspectionFinished.ButtonCellClick += new CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdMedInspectionFinished_ButtonCellClick);
            this.grdMedInspectionFinished.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdMedInspectionFinished_CellMouseClick);
            // numberDataGridViewTextBoxColumn
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "NUMBER";
            this.numberDataGridViewTextBoxColumn.HeaderText = "№";
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.numberDataGridViewTextBoxColumn.Width = 35;
            this.numberDataGridViewTextBoxColumn.ReadOnly = true;
            // perFIODataGridViewTextBoxColumn
            this.perFIODataGridViewTextBoxColumn.DataPropertyName = "PER_FIO";
            this.perFIODataGridViewTextBoxColumn.HeaderText = "Ф.И.О.";
            this.perFIODataGridViewTextBoxColumn.Name = "perFIODataGridViewTextBoxColumn";
            this.perFIODataGridViewTextBoxColumn.Width = 200;
            this.perFIODataGridViewTextBoxColumn.ReadOnly = true;
            // btnP7ChoosePerson
            this.btnP7ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnP7ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnP7ChoosePerson.HeaderText = "";
            this.btnP7ChoosePerson.Name = "btnP7ChoosePerson";
            this.btnP7ChoosePerson.Width = 24;
            // btnP7RemovePerson
            this.btnP7RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnP7RemovePerson.ToolTipText = "Удалить из списка";
            this.btnP7RemovePerson.HeaderText = "";
            this.btnP7RemovePerson.Name = "btnP7RemovePerson";
            this.btnP7RemovePerson.Width = 24;
            // btnP7PersonAction
            this.btnP7PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnP7PersonAction.ToolTipText = "Переместить или скопировать в другой список";
            this.btnP7PersonAction.HeaderText = "";
            this.btnP7PersonAction.Name = "btnP7PersonAction";
            this.btnP7PersonAction.Width = 24;
            // perSexDataGridViewTextBoxColumn
            this.perSexDataGridViewTextBoxColumn.DataPropertyName = "PER_SEX";
            this.perSexDataGridViewTextBoxColumn.HeaderText = "Пол";
            this.perSexDataGridViewTextBoxColumn.Name = "perSexDataGridViewTextBoxColumn";
            this.perSexDataGridViewTextBoxColumn.Width = 40;
            this.perSexDataGridViewTextBoxColumn.ReadOnly = true;
            // perBirthDayDataGridViewTextBoxColumn
            this.perBirthDayDataGridViewTextBoxColumn.DataPropertyName = "PER_BIRTHDAY";
            this.perBirthDayDataGridViewTextBoxColumn.HeaderText = "Дата рождения";
            this.perBirthDayDataGridViewTextBoxColumn.Name = "perBirthDayDataGridViewTextBoxColumn";
            this.perBirthDayDataGridViewTextBoxColumn.Width = 80;
            this.perBirthDayDataGridViewTextBoxColumn.ReadOnly = true;
            this.perBirthDayDataGridViewTextBoxColumn.DefaultCellStyle.Format = "d";
            // perPostDataGridViewTextBoxColumn
            this.perPostDataGridViewTextBoxColumn.DataPropertyName = "PER_POST";
            this.perPostDataGridViewTextBoxColumn.HeaderText = "Должность";
            this.perPostDataGridViewTextBoxColumn.Name = "perPostDataGridViewTextBoxColumn";
            this.perPostDataGridViewTextBoxColumn.Width = 150;
            // perDepartmentDataGridViewTextBoxColumn
            this.perDepartmentDataGridViewTextBoxColumn.DataPropertyName = "PER_DEPARTMENT";
            this.perDepartmentDataGridViewTextBoxColumn.HeaderText = "Подразделение";
            this.perDepartmentDataGridViewTextBoxColumn.Name = "perDepartmentDataGridViewTextBoxColumn";
            this.perDepartmentDataGridViewTextBoxColumn.Width = 120;
            // Experience
            this.Experience.DataPropertyName = "EXPERIENCE";
            this.Experience.HeaderText = "Стаж, лет";
            this.Experience.Name = "Experience";
            this.Experience.Width = 50;
            // cmbResult_ID
            this.cmbResult_ID.DataPropertyName = "RESULT_ID";
            this.cmbResult_ID.DataSource = this.bsMedInspectionResult;
            this.cmbResult_ID.ValueMember = "MI_RES_ID";
            this.cmbResult_ID.DisplayMember = "MI_RES_NAME";
            this.cmbResult_ID.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.cmbResult_ID.HeaderText = "Заключение";
            this.cmbResult_ID.Name = "cmbResult_ID";
            this.cmbResult_ID.Width = 200;
            // DisGrp_ID
            this.DisGrp_ID.DataPropertyName = "DISGRP_ID";
            this.DisGrp_ID.DataSource = this.bsDispensaryGroup;
            this.DisGrp_ID.ValueMember = "DISGRP_ID";
            this.DisGrp_ID.DisplayMember = "DISGRP_NAME";
            this.DisGrp_ID.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.DisGrp_ID.HeaderText = "Группа диспансерного учета";
            this.DisGrp_ID.Name = "DisGrp_ID";
            this.DisGrp_ID.Width = 120;
            // Per_Illness
            this.Per_Illness.DataPropertyName = "PER_ILLNESS";
            this.Per_Illness.HeaderText = "Заболевание";
            this.Per_Illness.Name = "Per_Illness";
            this.Per_Illness.Width = 150;
            // dataGridViewTextBoxColumn57
            this.dataGridViewTextBoxColumn57.DataPropertyName = "HAZ_NAMES";
            this.dataGridViewTextBoxColumn57.HeaderText = "Вредные факторы и работы";
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            this.dataGridViewTextBoxColumn57.Width = 200;
            // Result_Comment
            this.Result_Comment.DataPropertyName = "RESULT_COMMENT";
            this.Result_Comment.HeaderText = "Примечание";
            this.Result_Comment.Name = "Result_Comment";
            this.Result_Comment.Width = 150;
            // grdMedInspectionNotFinished
            this.grdMedInspectionNotFinished.AutoGenerateColumns = false;
            this.grdMedInspectionNotFinished.AllowUserToAddRows = true;
            this.grdMedInspectionNotFinished.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMedInspectionNotFinished.RowHeadersWidth = 24;
            this.grdMedInspectionNotFinished.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.btnP9ChoosePerson,
                this.btnP9RemovePerson,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewTextBoxColumn5,
                this.dataGridViewTextBoxColumn6,
                this.dataGridViewTextBoxColumn54,
                this.dataGridViewComboBoxColumn1,
                this.dataGridViewTextBoxColumn56,
                this.dataGridViewTextBoxColumn58,
                this.Result_Comment2});
            this.grdMedInspectionNotFinished.DataSource = this.bsMedInspectionNotFinished;
            this.grdMedInspectionNotFinished.Dock = DockStyle.Fill;
            this.grdMedInspectionNotFinished.Name = "grdMedInspectionNotFinished";
            this.grdMedInspectionNotFinished.ButtonCellClick += new CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdMedInspectionNotFinished_ButtonCellClick);
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn1.HeaderText = "№";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 35;
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // dataGridViewTextBoxColumn2
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn2.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // btnP9ChoosePerson
            this.btnP9ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnP9ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnP9ChoosePerson.HeaderText = "";
            this.btnP9ChoosePerson.Name = "btnP9ChoosePerson";
            this.btnP9ChoosePerson.Width = 24;
            // btnP9RemovePerson
            this.btnP9RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnP9RemovePerson.ToolTipText = "Удалить из списка";
            this.btnP9RemovePerson.HeaderText = "";
            this.btnP9RemovePerson.Name = "btnP9RemovePerson";
            this.btnP9RemovePerson.Width = 24;
            // dataGridViewTextBoxColumn3
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PER_SEX";
            this.dataGridViewTextBoxColumn3.HeaderText = "Пол";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 40;
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // dataGridViewTextBoxColumn4
            this.dataGridViewTextBoxColumn4.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn4.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 80;
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn5
            this.dataGridViewTextBoxColumn5.DataPropertyName = "PER_POST";
            this.dataGridViewTextBoxColumn5.HeaderText = "Должность";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 150;
            // dataGridViewTextBoxColumn6
            this.dataGridViewTextBoxColumn6.DataPropertyName = "PER_DEPARTMENT";
            this.dataGridViewTextBoxColumn6.HeaderText = "Подразделение";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 120;
            // dataGridViewTextBoxColumn54
            this.dataGridViewTextBoxColumn54.DataPropertyName = "EXPERIENCE";
            this.dataGridViewTextBoxColumn54.HeaderText = "Стаж, лет";
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.Width = 50;
            // dataGridViewComboBoxColumn1
            this.dataGridViewComboBoxColumn1.DataPropertyName = "DISGRP_ID";
            this.dataGridViewComboBoxColumn1.DataSource = this.bsDispensaryGroup;
            this.dataGridViewComboBoxColumn1.ValueMember = "DISGRP_ID";
            this.dataGridViewComboBoxColumn1.DisplayMember = "DISGRP_NAME";
            this.dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn1.HeaderText = "Группа диспансерного учета";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Width = 120;
            // dataGridViewTextBoxColumn56
            this.dataGridViewTextBoxColumn56.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn56.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.Width = 150;
            // dataGridViewTextBoxColumn58
            this.dataGridViewTextBoxColumn58.DataPropertyName = "HAZ_NAMES";
            this.dataGridViewTextBoxColumn58.HeaderText = "Вредные факторы и работы";
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.Width = 200;
            // Result_Comment2
            this.Result_Comment2.DataPropertyName = "RESULT_COMMENT";
            this.Result_Comment2.HeaderText = "Примечание";
            this.Result_Comment2.Name = "Result_Comment2";
            this.Result_Comment2.Width = 150;
            // grdMedInspectionNotExist
            this.grdMedInspectionNotExist.AutoGenerateColumns = false;
            this.grdMedInspectionNotExist.AllowUserToAddRows = false;
            this.grdMedInspectionNotExist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMedInspectionNotExist.RowHeadersWidth = 24;
            this.grdMedInspectionNotExist.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn7,
                this.dataGridViewTextBoxColumn8,
                this.dataGridViewTextBoxColumn9,
                this.dataGridViewTextBoxColumn10,
                this.dataGridViewTextBoxColumn11,
                this.dataGridViewTextBoxColumn12,
                this.dataGridViewTextBoxColumn55,
                this.MI_RR_ID,
                this.Result_Comment3});
            this.grdMedInspectionNotExist.DataSource = this.bsMedInspectionNotExist;
            this.grdMedInspectionNotExist.Dock = DockStyle.Fill;
            this.grdMedInspectionNotExist.Name = "grdMedInspectionNotExist";
            this.grdMedInspectionNotExist.RowValidated += new DataGridViewCellEventHandler(this.grdMedInspectionNotExist_RowValidated);
            // dataGridViewTextBoxColumn7
            this.dataGridViewTextBoxColumn7.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn7.HeaderText = "№";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 35;
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // dataGridViewTextBoxColumn8
            this.dataGridViewTextBoxColumn8.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn8.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 200;
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // dataGridViewTextBoxColumn9
            this.dataGridViewTextBoxColumn9.DataPropertyName = "PER_SEX";
            this.dataGridViewTextBoxColumn9.HeaderText = "Пол";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 40;
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // dataGridViewTextBoxColumn10
            this.dataGridViewTextBoxColumn10.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn10.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 80;
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn11
            this.dataGridViewTextBoxColumn11.DataPropertyName = "PER_POST";
            this.dataGridViewTextBoxColumn11.HeaderText = "Должность";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 150;
            // dataGridViewTextBoxColumn12
            this.dataGridViewTextBoxColumn12.DataPropertyName = "PER_DEPARTMENT";
            this.dataGridViewTextBoxColumn12.HeaderText = "Подразделение";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 120;
            // dataGridViewTextBoxColumn55
            this.dataGridViewTextBoxColumn55.DataPropertyName = "HAZ_NAMES";
            this.dataGridViewTextBoxColumn55.HeaderText = "Вредные факторы и работы";
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.Width = 200;
            // MI_RR_ID
            this.MI_RR_ID.DataPropertyName = "MI_RR_ID";
            this.MI_RR_ID.DataSource = this.bsMedInspRejectionReason;
            this.MI_RR_ID.ValueMember = "MI_RR_ID";
            this.MI_RR_ID.DisplayMember = "MI_RR_NAME";
            this.MI_RR_ID.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.MI_RR_ID.HeaderText = "Причина непрохождения";
            this.MI_RR_ID.Name = "MI_RR_ID";
            this.MI_RR_ID.Width = 150;
            // Result_Comment3
            this.Result_Comment3.DataPropertyName = "RESULT_COMMENT";
            this.Result_Comment3.HeaderText = "Примечание";
            this.Result_Comment3.Name = "Result_Comment3";
            this.Result_Comment3.Width = 150;
            // grdMedInspRejectionReasons
            this.grdMedInspRejectionReasons.AutoGenerateColumns = false;
            this.grdMedInspRejectionReasons.AllowUserToAddRows = false;
            this.grdMedInspRejectionReasons.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMedInspRejectionReasons.RowHeadersWidth = 24;
            this.grdMedInspRejectionReasons.Columns.AddRange(new DataGridViewColumn[] {
                this.MI_RR_Name,
                this.countDataGridViewTextBoxColumn,
                btnDeleteRejectionReason});
            this.grdMedInspRejectionReasons.DataSource = this.bsMedInspRejectionData;
            this.grdMedInspRejectionReasons.Dock = DockStyle.Fill;
            this.grdMedInspRejectionReasons.Name = "grdMedInspRejectionReasons";
            this.grdMedInspRejectionReasons.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdMedInspRejectionReasons_CellMouseClick);
            // MI_RR_Name
            this.MI_RR_Name.DataPropertyName = "MI_RR_NAME";
            this.MI_RR_Name.HeaderText = "Причина непрохождения осмотра";
            this.MI_RR_Name.Name = "MI_RR_Name";
            this.MI_RR_Name.Width = 300;
            this.MI_RR_Name.ReadOnly = true;
            // countDataGridViewTextBoxColumn
            this.countDataGridViewTextBoxColumn.DataPropertyName = "PERSON_COUNT";
            this.countDataGridViewTextBoxColumn.HeaderText = "Число лиц";
            this.countDataGridViewTextBoxColumn.Name = "countDataGridViewTextBoxColumn";
            this.countDataGridViewTextBoxColumn.Width = 80;
            this.countDataGridViewTextBoxColumn.ReadOnly = true;
            // btnDeleteRejectionReason
            btnDeleteRejectionReason.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            btnDeleteRejectionReason.ToolTipText = "Удалить";
            btnDeleteRejectionReason.HeaderText = "";
            btnDeleteRejectionReason.Name = "btnDeleteRejectionReason";
            btnDeleteRejectionReason.Width = 24;
            // grdMedInspectionResults
            this.grdMedInspectionResults.AutoGenerateColumns = false;
            this.grdMedInspectionResults.AllowUserToAddRows = false;
            this.grdMedInspectionResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMedInspectionResults.RowHeadersWidth = 24;
            this.grdMedInspectionResults.Columns.AddRange(new DataGridViewColumn[] {
                this.p12RowIDDataGridViewTextBoxColumn,
                this.p12RowTotalCountDataGridViewTextBoxColumn,
                this.p12RowWomanCountDataGridViewTextBoxColumn,
                this.p12RowUnder21CountDataGridViewTextBoxColumn,
                this.p12RowDisabledCountDataGridViewTextBoxColumn});
            this.grdMedInspectionResults.DataSource = this.bsP12RowData;
            this.grdMedInspectionResults.Dock = DockStyle.Fill;
            this.grdMedInspectionResults.Name = "grdMedInspectionResults";
            // p12RowIDDataGridViewTextBoxColumn
            this.p12RowIDDataGridViewTextBoxColumn.DataPropertyName = "P12Row_ID";
            this.p12RowIDDataGridViewTextBoxColumn.DataSource = this.bsP12RowTypes;
            this.p12RowIDDataGridViewTextBoxColumn.ValueMember = "P12Row_ID";
            this.p12RowIDDataGridViewTextBoxColumn.DisplayMember = "P12Row_Name";
            this.p12RowIDDataGridViewTextBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.p12RowIDDataGridViewTextBoxColumn.HeaderText = "Показатель";
            this.p12RowIDDataGridViewTextBoxColumn.Name = "p12RowIDDataGridViewTextBoxColumn";
            this.p12RowIDDataGridViewTextBoxColumn.Width = 420;
            this.p12RowIDDataGridViewTextBoxColumn.ReadOnly = true;
            // p12RowTotalCountDataGridViewTextBoxColumn
            this.p12RowTotalCountDataGridViewTextBoxColumn.DataPropertyName = "P12Row_TotalCount";
            this.p12RowTotalCountDataGridViewTextBoxColumn.HeaderText = "Всего";
            this.p12RowTotalCountDataGridViewTextBoxColumn.Name = "p12RowTotalCountDataGridViewTextBoxColumn";
            this.p12RowTotalCountDataGridViewTextBoxColumn.Width = 70;
            // p12RowWomanCountDataGridViewTextBoxColumn
            this.p12RowWomanCountDataGridViewTextBoxColumn.DataPropertyName = "P12Row_WomanCount";
            this.p12RowWomanCountDataGridViewTextBoxColumn.HeaderText = "Женщин";
            this.p12RowWomanCountDataGridViewTextBoxColumn.Name = "p12RowWomanCountDataGridViewTextBoxColumn";
            this.p12RowWomanCountDataGridViewTextBoxColumn.Width = 70;
            // p12RowUnder21CountDataGridViewTextBoxColumn
            this.p12RowUnder21CountDataGridViewTextBoxColumn.DataPropertyName = "P12Row_Under21Count";
            this.p12RowUnder21CountDataGridViewTextBoxColumn.HeaderText = "работников в возрасте до";
            this.p12RowUnder21CountDataGridViewTextBoxColumn.Name = "p12RowUnder21CountDataGridViewTextBoxColumn";
            this.p12RowUnder21CountDataGridViewTextBoxColumn.Width = 110;
            // p12RowDisabledCountDataGridViewTextBoxColumn
            this.p12RowDisabledCountDataGridViewTextBoxColumn.DataPropertyName = "P12Row_DisabledCount";
            this.p12RowDisabledCountDataGridViewTextBoxColumn.HeaderText = "Инвалидов";
            this.p12RowDisabledCountDataGridViewTextBoxColumn.Name = "p12RowDisabledCountDataGridViewTextBoxColumn";
            this.p12RowDisabledCountDataGridViewTextBoxColumn.Width = 80;
            // grdWorkersWithProfIllness
            this.grdWorkersWithProfIllness.AutoGenerateColumns = false;
            this.grdWorkersWithProfIllness.AllowUserToAddRows = false;
            this.grdWorkersWithProfIllness.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWorkersWithProfIllness.RowHeadersWidth = 24;
            this.grdWorkersWithProfIllness.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn13,
                this.dataGridViewTextBoxColumn14,
                this.dataGridViewTextBoxColumn15,
                this.dataGridViewTextBoxColumn16,
                this.Per_Illness_First,
                this.dataGridViewTextBoxColumn17,
                this.dataGridViewTextBoxColumn18,
                this.Haz_Names});
            this.grdWorkersWithProfIllness.DataSource = this.bsWorkersWithProfIllness;
            this.grdWorkersWithProfIllness.Dock = DockStyle.Fill;
            this.grdWorkersWithProfIllness.Name = "grdWorkersWithProfIllness";
            // dataGridViewTextBoxColumn13
            this.dataGridViewTextBoxColumn13.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn13.HeaderText = "№";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 35;
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // dataGridViewTextBoxColumn14
            this.dataGridViewTextBoxColumn14.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn14.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 200;
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // dataGridViewTextBoxColumn15
            this.dataGridViewTextBoxColumn15.DataPropertyName = "PER_SEX";
            this.dataGridViewTextBoxColumn15.HeaderText = "Пол";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Width = 40;
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // dataGridViewTextBoxColumn16
            this.dataGridViewTextBoxColumn16.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn16.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Width = 80;
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle.Format = "d";
            // Per_Illness_First
            this.Per_Illness_First.DataPropertyName = "PER_ILLNESS";
            this.Per_Illness_First.HeaderText = "Предварительный диагноз";
            this.Per_Illness_First.Name = "Per_Illness_First";
            this.Per_Illness_First.Width = 200;
            // dataGridViewTextBoxColumn17
            this.dataGridViewTextBoxColumn17.DataPropertyName = "PER_POST";
            this.dataGridViewTextBoxColumn17.HeaderText = "Должность";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Width = 150;
            // dataGridViewTextBoxColumn18
            this.dataGridViewTextBoxColumn18.DataPropertyName = "PER_DEPARTMENT";
            this.dataGridViewTextBoxColumn18.HeaderText = "Подразделение";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Width = 120;
            // Haz_Names
            this.Haz_Names.DataPropertyName = "HAZ_NAMES";
            this.Haz_Names.HeaderText = "Вредные факторы и работы";
            this.Haz_Names.Name = "Haz_Names";
            this.Haz_Names.Width = 200;
            // grdChroniComaticIllness
            this.grdChroniComaticIllness.AutoGenerateColumns = false;
            this.grdChroniComaticIllness.AllowUserToAddRows = true;
            this.grdChroniComaticIllness.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdChroniComaticIllness.RowHeadersWidth = 24;
            this.grdChroniComaticIllness.Columns.AddRange(new DataGridViewColumn[] {
                this.Number,
                this.illClassDataGridViewTextBoxColumn,
                this.personCountDataGridViewTextBoxColumn});
            this.grdChroniComaticIllness.DataSource = this.bsChronicSomaticIllness;
            this.grdChroniComaticIllness.Dock = DockStyle.Fill;
            this.grdChroniComaticIllness.Name = "grdChroniComaticIllness";
            // Number
            this.Number.DataPropertyName = "NUMBER";
            this.Number.HeaderText = "№";
            this.Number.Name = "Number";
            this.Number.Width = 35;
            // illClassDataGridViewTextBoxColumn
            this.illClassDataGridViewTextBoxColumn.DataPropertyName = "ILL_CLASS";
            this.illClassDataGridViewTextBoxColumn.HeaderText = "Класс заболеваний по МКБ-10";
            this.illClassDataGridViewTextBoxColumn.Name = "illClassDataGridViewTextBoxColumn";
            this.illClassDataGridViewTextBoxColumn.Width = 400;
            // personCountDataGridViewTextBoxColumn
            this.personCountDataGridViewTextBoxColumn.DataPropertyName = "PERSON_COUNT";
            this.personCountDataGridViewTextBoxColumn.HeaderText = "Число лиц";
            this.personCountDataGridViewTextBoxColumn.Name = "personCountDataGridViewTextBoxColumn";
            this.personCountDataGridViewTextBoxColumn.Width = 80;
            // grdProfIllness
            this.grdProfIllness.AutoGenerateColumns = false;
            this.grdProfIllness.AllowUserToAddRows = true;
            this.grdProfIllness.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProfIllness.RowHeadersWidth = 24;
            this.grdProfIllness.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn22,
                this.dataGridViewTextBoxColumn23,
                this.dataGridViewTextBoxColumn24});
            this.grdProfIllness.DataSource = this.bsProfIllness;
            this.grdProfIllness.Dock = DockStyle.Fill;
            this.grdProfIllness.Name = "grdProfIllness";
            // dataGridViewTextBoxColumn22
            this.dataGridViewTextBoxColumn22.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn22.HeaderText = "№";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.Width = 35;
            // dataGridViewTextBoxColumn23
            this.dataGridViewTextBoxColumn23.DataPropertyName = "ILL_CLASS";
            this.dataGridViewTextBoxColumn23.HeaderText = "Класс заболеваний по МКБ-10";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.Width = 400;
            // dataGridViewTextBoxColumn24
            this.dataGridViewTextBoxColumn24.DataPropertyName = "PERSON_COUNT";
            this.dataGridViewTextBoxColumn24.HeaderText = "Число лиц";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Width = 80;
            // grdP16Data
            this.grdP16Data.AutoGenerateColumns = false;
            this.grdP16Data.AllowUserToAddRows = true;
            this.grdP16Data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdP16Data.RowHeadersWidth = 24;
            this.grdP16Data.Columns.AddRange(new DataGridViewColumn[] {
                this.p16RowIDDataGridViewTextBoxColumn,
                this.p16RowCountPlanDataGridViewTextBoxColumn,
                this.p16RowCountFactDataGridViewTextBoxColumn,
                this.p16RowPercentDataGridViewTextBoxColumn,
                this.btnP16RemoveRow});
            this.grdP16Data.DataSource = this.bsP16RowData;
            this.grdP16Data.Dock = DockStyle.Fill;
            this.grdP16Data.Name = "grdP16Data";
            this.grdP16Data.ButtonCellClick += new CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdP16Data_ButtonCellClick);
            // p16RowIDDataGridViewTextBoxColumn
            this.p16RowIDDataGridViewTextBoxColumn.DataPropertyName = "P16Row_ID";
            this.p16RowIDDataGridViewTextBoxColumn.DataSource = this.bsP16RowTypes;
            this.p16RowIDDataGridViewTextBoxColumn.ValueMember = "P16Row_ID";
            this.p16RowIDDataGridViewTextBoxColumn.DisplayMember = "P16Row_Name";
            this.p16RowIDDataGridViewTextBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.p16RowIDDataGridViewTextBoxColumn.HeaderText = "Мероприятие";
            this.p16RowIDDataGridViewTextBoxColumn.Name = "p16RowIDDataGridViewTextBoxColumn";
            this.p16RowIDDataGridViewTextBoxColumn.Width = 350;
            // p16RowCountPlanDataGridViewTextBoxColumn
            this.p16RowCountPlanDataGridViewTextBoxColumn.DataPropertyName = "P16Row_CountPlan";
            this.p16RowCountPlanDataGridViewTextBoxColumn.HeaderText = "Рекомендовано, чел.";
            this.p16RowCountPlanDataGridViewTextBoxColumn.Name = "p16RowCountPlanDataGridViewTextBoxColumn";
            this.p16RowCountPlanDataGridViewTextBoxColumn.Width = 100;
            // p16RowCountFactDataGridViewTextBoxColumn
            this.p16RowCountFactDataGridViewTextBoxColumn.DataPropertyName = "P16Row_CountFact";
            this.p16RowCountFactDataGridViewTextBoxColumn.HeaderText = "Выполнено, чел.";
            this.p16RowCountFactDataGridViewTextBoxColumn.Name = "p16RowCountFactDataGridViewTextBoxColumn";
            this.p16RowCountFactDataGridViewTextBoxColumn.Width = 100;
            // p16RowPercentDataGridViewTextBoxColumn
            this.p16RowPercentDataGridViewTextBoxColumn.DataPropertyName = "P16Row_Percent";
            this.p16RowPercentDataGridViewTextBoxColumn.HeaderText = "Выполнено, %";
            this.p16RowPercentDataGridViewTextBoxColumn.Name = "p16RowPercentDataGridViewTextBoxColumn";
            this.p16RowPercentDataGridViewTextBoxColumn.Width = 90;
            // btnP16RemoveRow
            this.btnP16RemoveRow.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnP16RemoveRow.ToolTipText = "Удалить строку";
            this.btnP16RemoveRow.HeaderText = "";
            this.btnP16RemoveRow.Name = "btnP16RemoveRow";
            this.btnP16RemoveRow.Width = 24;
            // grdP17Data
            this.grdP17Data.AutoGenerateColumns = false;
            this.grdP17Data.AllowUserToAddRows = true;
            this.grdP17Data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdP17Data.RowHeadersWidth = 24;
            this.grdP17Data.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn19,
                this.dataGridViewTextBoxColumn25});
            this.grdP17Data.DataSource = this.bsP17RowData;
            this.grdP17Data.Dock = DockStyle.Fill;
            this.grdP17Data.Name = "grdP17Data";
            // dataGridViewTextBoxColumn19
            this.dataGridViewTextBoxColumn19.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn19.HeaderText = "№";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.Width = 35;
            // dataGridViewTextBoxColumn25
            this.dataGridViewTextBoxColumn25.DataPropertyName = "RECOMMENDATION";
            this.dataGridViewTextBoxColumn25.HeaderText = "Рекомендация";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.Width = 600;
            this.dataGridViewTextBoxColumn25.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdP18Data
            this.grdP18Data.AutoGenerateColumns = false;
            this.grdP18Data.AllowUserToAddRows = true;
            this.grdP18Data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdP18Data.RowHeadersWidth = 24;
            this.grdP18Data.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn20,
                this.dataGridViewTextBoxColumn21});
            this.grdP18Data.DataSource = this.bsP18RowData;
            this.grdP18Data.Dock = DockStyle.Fill;
            this.grdP18Data.Name = "grdP18Data";
            // dataGridViewTextBoxColumn20
            this.dataGridViewTextBoxColumn20.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn20.HeaderText = "№";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Width = 35;
            // dataGridViewTextBoxColumn21
            this.dataGridViewTextBoxColumn21.DataPropertyName = "RECOMMENDATION";
            this.dataGridViewTextBoxColumn21.HeaderText = "Мероприятие";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.Width = 600;
            this.dataGridViewTextBoxColumn21.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdCommission
            this.grdCommission.AutoGenerateColumns = false;
            this.grdCommission.AllowUserToAddRows = true;
            this.grdCommission.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCommission.RowHeadersWidth = 24;
            this.grdCommission.Columns.AddRange(new DataGridViewColumn[] {
                this.numberDataGridViewTextBoxColumn2,
                this.memberDataGridViewTextBoxColumn,
                this.btnAddCommissionMember,
                this.btnDelCommissionMember});
            this.grdCommission.DataSource = this.bsCommission;
            this.grdCommission.Dock = DockStyle.Fill;
            this.grdCommission.Name = "grdCommission";
            this.grdCommission.ButtonCellClick += new CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdCommission_ButtonCellClick);
            // numberDataGridViewTextBoxColumn2
            this.numberDataGridViewTextBoxColumn2.DataPropertyName = "NUMBER";
            this.numberDataGridViewTextBoxColumn2.HeaderText = "№";
            this.numberDataGridViewTextBoxColumn2.Name = "numberDataGridViewTextBoxColumn2";
            this.numberDataGridViewTextBoxColumn2.Width = 35;
            // memberDataGridViewTextBoxColumn
            this.memberDataGridViewTextBoxColumn.DataPropertyName = "MEMBER";
            this.memberDataGridViewTextBoxColumn.HeaderText = "Член комиссии (должность, Ф.И.О.)";
            this.memberDataGridViewTextBoxColumn.Name = "memberDataGridViewTextBoxColumn";
            this.memberDataGridViewTextBoxColumn.Width = 500;
            this.memberDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // btnAddCommissionMember
            this.btnAddCommissionMember.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAddCommissionMember.ToolTipText = "Ввести сведения о члене комиссии";
            this.btnAddCommissionMember.HeaderText = "";
            this.btnAddCommissionMember.Name = "btnAddCommissionMember";
            this.btnAddCommissionMember.Width = 24;
            // btnDelCommissionMember
            this.btnDelCommissionMember.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnDelCommissionMember.ToolTipText = "Удалить члена комиссии";
            this.btnDelCommissionMember.HeaderText = "";
            this.btnDelCommissionMember.Name = "btnDelCommissionMember";
            this.btnDelCommissionMember.Width = 24;
            // grdAnnex1
            this.grdAnnex1.AutoGenerateColumns = false;
            this.grdAnnex1.AllowUserToAddRows = true;
            this.grdAnnex1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex1.RowHeadersWidth = 24;
            this.grdAnnex1.Columns.AddRange(new DataGridViewColumn[] {
                this.numberDataGridViewTextBoxColumn1,
                this.perFIODataGridViewTextBoxColumn1,
                this.btnAnnex1ChoosePerson,
                this.btnAnnex1RemovePerson,
                this.btnAnnex1PersonAction,
                this.perBirthDayDataGridViewTextBoxColumn1,
                this.perIllnessDataGridViewTextBoxColumn});
            this.grdAnnex1.DataSource = this.bsAnnex1;
            this.grdAnnex1.Dock = DockStyle.Fill;
            this.grdAnnex1.Name = "grdAnnex1";
            this.grdAnnex1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // numberDataGridViewTextBoxColumn1
            this.numberDataGridViewTextBoxColumn1.DataPropertyName = "NUMBER";
            this.numberDataGridViewTextBoxColumn1.HeaderText = "№";
            this.numberDataGridViewTextBoxColumn1.Name = "numberDataGridViewTextBoxColumn1";
            this.numberDataGridViewTextBoxColumn1.Width = 35;
            this.numberDataGridViewTextBoxColumn1.ReadOnly = true;
            // perFIODataGridViewTextBoxColumn1
            this.perFIODataGridViewTextBoxColumn1.DataPropertyName = "PER_FIO";
            this.perFIODataGridViewTextBoxColumn1.HeaderText = "Ф.И.О.";
            this.perFIODataGridViewTextBoxColumn1.Name = "perFIODataGridViewTextBoxColumn1";
            this.perFIODataGridViewTextBoxColumn1.Width = 250;
            // btnAnnex1ChoosePerson
            this.btnAnnex1ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex1ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex1ChoosePerson.HeaderText = "";
            this.btnAnnex1ChoosePerson.Name = "btnAnnex1ChoosePerson";
            this.btnAnnex1ChoosePerson.Width = 24;
            this.btnAnnex1ChoosePerson.Visible = false;
            // btnAnnex1RemovePerson
            this.btnAnnex1RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex1RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex1RemovePerson.HeaderText = "";
            this.btnAnnex1RemovePerson.Name = "btnAnnex1RemovePerson";
            this.btnAnnex1RemovePerson.Width = 24;
            this.btnAnnex1RemovePerson.Visible = false;
            // btnAnnex1PersonAction
            this.btnAnnex1PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex1PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex1PersonAction.HeaderText = "";
            this.btnAnnex1PersonAction.Name = "btnAnnex1PersonAction";
            this.btnAnnex1PersonAction.Width = 24;
            // perBirthDayDataGridViewTextBoxColumn1
            this.perBirthDayDataGridViewTextBoxColumn1.DataPropertyName = "PER_BIRTHDAY";
            this.perBirthDayDataGridViewTextBoxColumn1.HeaderText = "Дата рождения";
            this.perBirthDayDataGridViewTextBoxColumn1.Name = "perBirthDayDataGridViewTextBoxColumn1";
            this.perBirthDayDataGridViewTextBoxColumn1.Width = 90;
            this.perBirthDayDataGridViewTextBoxColumn1.DefaultCellStyle.Format = "d";
            // perIllnessDataGridViewTextBoxColumn
            this.perIllnessDataGridViewTextBoxColumn.DataPropertyName = "PER_ILLNESS";
            this.perIllnessDataGridViewTextBoxColumn.HeaderText = "Заболевание";
            this.perIllnessDataGridViewTextBoxColumn.Name = "perIllnessDataGridViewTextBoxColumn";
            this.perIllnessDataGridViewTextBoxColumn.Width = 300;
            this.perIllnessDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex2
            this.grdAnnex2.AutoGenerateColumns = false;
            this.grdAnnex2.AllowUserToAddRows = true;
            this.grdAnnex2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex2.RowHeadersWidth = 24;
            this.grdAnnex2.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn26,
                this.dataGridViewTextBoxColumn27,
                this.btnAnnex2ChoosePerson,
                this.btnAnnex2RemovePerson,
                this.btnAnnex2PersonAction,
                this.dataGridViewTextBoxColumn28,
                this.dataGridViewTextBoxColumn29});
            this.grdAnnex2.DataSource = this.bsAnnex2;
            this.grdAnnex2.Dock = DockStyle.Fill;
            this.grdAnnex2.Name = "grdAnnex2";
            this.grdAnnex2.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn26
            this.dataGridViewTextBoxColumn26.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn26.HeaderText = "№";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Width = 35;
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // dataGridViewTextBoxColumn27
            this.dataGridViewTextBoxColumn27.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn27.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.Width = 250;
            // btnAnnex2ChoosePerson
            this.btnAnnex2ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex2ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex2ChoosePerson.HeaderText = "";
            this.btnAnnex2ChoosePerson.Name = "btnAnnex2ChoosePerson";
            this.btnAnnex2ChoosePerson.Width = 24;
            this.btnAnnex2ChoosePerson.Visible = false;
            // btnAnnex2RemovePerson
            this.btnAnnex2RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex2RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex2RemovePerson.HeaderText = "";
            this.btnAnnex2RemovePerson.Name = "btnAnnex2RemovePerson";
            this.btnAnnex2RemovePerson.Width = 24;
            this.btnAnnex2RemovePerson.Visible = false;
            // btnAnnex2PersonAction
            this.btnAnnex2PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex2PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex2PersonAction.HeaderText = "";
            this.btnAnnex2PersonAction.Name = "btnAnnex2PersonAction";
            this.btnAnnex2PersonAction.Width = 24;
            // dataGridViewTextBoxColumn28
            this.dataGridViewTextBoxColumn28.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn28.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.Width = 90;
            this.dataGridViewTextBoxColumn28.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn29
            this.dataGridViewTextBoxColumn29.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn29.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.Width = 300;
            this.dataGridViewTextBoxColumn29.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex3
            this.grdAnnex3.AutoGenerateColumns = false;
            this.grdAnnex3.AllowUserToAddRows = true;
            this.grdAnnex3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex3.RowHeadersWidth = 24;
            this.grdAnnex3.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn30,
                this.dataGridViewTextBoxColumn31,
                this.btnAnnex3ChoosePerson,
                this.btnAnnex3RemovePerson,
                this.btnAnnex3PersonAction,
                this.dataGridViewTextBoxColumn32,
                this.dataGridViewTextBoxColumn33});
            this.grdAnnex3.DataSource = this.bsAnnex3;
            this.grdAnnex3.Dock = DockStyle.Fill;
            this.grdAnnex3.Name = "grdAnnex3";
            this.grdAnnex3.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn30
            this.dataGridViewTextBoxColumn30.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn30.HeaderText = "№";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Width = 35;
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            // dataGridViewTextBoxColumn31
            this.dataGridViewTextBoxColumn31.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn31.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.Width = 250;
            // btnAnnex3ChoosePerson
            this.btnAnnex3ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex3ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex3ChoosePerson.HeaderText = "";
            this.btnAnnex3ChoosePerson.Name = "btnAnnex3ChoosePerson";
            this.btnAnnex3ChoosePerson.Width = 24;
            this.btnAnnex3ChoosePerson.Visible = false;
            // btnAnnex3RemovePerson
            this.btnAnnex3RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex3RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex3RemovePerson.HeaderText = "";
            this.btnAnnex3RemovePerson.Name = "btnAnnex3RemovePerson";
            this.btnAnnex3RemovePerson.Width = 24;
            this.btnAnnex3RemovePerson.Visible = false;
            // btnAnnex3PersonAction
            this.btnAnnex3PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex3PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex3PersonAction.HeaderText = "";
            this.btnAnnex3PersonAction.Name = "btnAnnex3PersonAction";
            this.btnAnnex3PersonAction.Width = 24;
            // dataGridViewTextBoxColumn32
            this.dataGridViewTextBoxColumn32.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn32.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.Width = 90;
            this.dataGridViewTextBoxColumn32.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn33
            this.dataGridViewTextBoxColumn33.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn33.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.Width = 300;
            this.dataGridViewTextBoxColumn33.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex4
            this.grdAnnex4.AutoGenerateColumns = false;
            this.grdAnnex4.AllowUserToAddRows = true;
            this.grdAnnex4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex4.RowHeadersWidth = 24;
            this.grdAnnex4.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn34,
                this.dataGridViewTextBoxColumn35,
                this.btnAnnex4ChoosePerson,
                this.btnAnnex4RemovePerson,
                this.btnAnnex4PersonAction,
                this.dataGridViewTextBoxColumn36,
                this.dataGridViewTextBoxColumn37});
            this.grdAnnex4.DataSource = this.bsAnnex4;
            this.grdAnnex4.Dock = DockStyle.Fill;
            this.grdAnnex4.Name = "grdAnnex4";
            this.grdAnnex4.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn34
            this.dataGridViewTextBoxColumn34.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn34.HeaderText = "№";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.Width = 35;
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            // dataGridViewTextBoxColumn35
            this.dataGridViewTextBoxColumn35.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn35.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.Width = 250;
            // btnAnnex4ChoosePerson
            this.btnAnnex4ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex4ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex4ChoosePerson.HeaderText = "";
            this.btnAnnex4ChoosePerson.Name = "btnAnnex4ChoosePerson";
            this.btnAnnex4ChoosePerson.Width = 24;
            this.btnAnnex4ChoosePerson.Visible = false;
            // btnAnnex4RemovePerson
            this.btnAnnex4RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex4RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex4RemovePerson.HeaderText = "";
            this.btnAnnex4RemovePerson.Name = "btnAnnex4RemovePerson";
            this.btnAnnex4RemovePerson.Width = 24;
            this.btnAnnex4RemovePerson.Visible = false;
            // btnAnnex4PersonAction
            this.btnAnnex4PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex4PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex4PersonAction.HeaderText = "";
            this.btnAnnex4PersonAction.Name = "btnAnnex4PersonAction";
            this.btnAnnex4PersonAction.Width = 24;
            // dataGridViewTextBoxColumn36
            this.dataGridViewTextBoxColumn36.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn36.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.Width = 90;
            this.dataGridViewTextBoxColumn36.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn37
            this.dataGridViewTextBoxColumn37.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn37.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.Width = 300;
            this.dataGridViewTextBoxColumn37.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex5
            this.grdAnnex5.AutoGenerateColumns = false;
            this.grdAnnex5.AllowUserToAddRows = true;
            this.grdAnnex5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex5.RowHeadersWidth = 24;
            this.grdAnnex5.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn38,
                this.dataGridViewTextBoxColumn39,
                this.btnAnnex5ChoosePerson,
                this.btnAnnex5RemovePerson,
                this.btnAnnex5PersonAction,
                this.dataGridViewTextBoxColumn40,
                this.dataGridViewTextBoxColumn41});
            this.grdAnnex5.DataSource = this.bsAnnex5;
            this.grdAnnex5.Dock = DockStyle.Fill;
            this.grdAnnex5.Name = "grdAnnex5";
            this.grdAnnex5.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn38
            this.dataGridViewTextBoxColumn38.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn38.HeaderText = "№";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.Width = 35;
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            // dataGridViewTextBoxColumn39
            this.dataGridViewTextBoxColumn39.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn39.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.Width = 250;
            // btnAnnex5ChoosePerson
            this.btnAnnex5ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex5ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex5ChoosePerson.HeaderText = "";
            this.btnAnnex5ChoosePerson.Name = "btnAnnex5ChoosePerson";
            this.btnAnnex5ChoosePerson.Width = 24;
            this.btnAnnex5ChoosePerson.Visible = false;
            // btnAnnex5RemovePerson
            this.btnAnnex5RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex5RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex5RemovePerson.HeaderText = "";
            this.btnAnnex5RemovePerson.Name = "btnAnnex5RemovePerson";
            this.btnAnnex5RemovePerson.Width = 24;
            this.btnAnnex5RemovePerson.Visible = false;
            // btnAnnex5PersonAction
            this.btnAnnex5PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex5PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex5PersonAction.HeaderText = "";
            this.btnAnnex5PersonAction.Name = "btnAnnex5PersonAction";
            this.btnAnnex5PersonAction.Width = 24;
            // dataGridViewTextBoxColumn40
            this.dataGridViewTextBoxColumn40.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn40.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.Width = 90;
            this.dataGridViewTextBoxColumn40.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn41
            this.dataGridViewTextBoxColumn41.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn41.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.Width = 300;
            this.dataGridViewTextBoxColumn41.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex6
            this.grdAnnex6.AutoGenerateColumns = false;
            this.grdAnnex6.AllowUserToAddRows = true;
            this.grdAnnex6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex6.RowHeadersWidth = 24;
            this.grdAnnex6.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn42,
                this.dataGridViewTextBoxColumn43,
                this.btnAnnex6ChoosePerson,
                this.btnAnnex6RemovePerson,
                this.btnAnnex6PersonAction,
                this.dataGridViewTextBoxColumn44,
                this.dataGridViewTextBoxColumn45});
            this.grdAnnex6.DataSource = this.bsAnnex6;
            this.grdAnnex6.Dock = DockStyle.Fill;
            this.grdAnnex6.Name = "grdAnnex6";
            this.grdAnnex6.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn42
            this.dataGridViewTextBoxColumn42.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn42.HeaderText = "№";
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.Width = 35;
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            // dataGridViewTextBoxColumn43
            this.dataGridViewTextBoxColumn43.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn43.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.Width = 250;
            // btnAnnex6ChoosePerson
            this.btnAnnex6ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex6ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex6ChoosePerson.HeaderText = "";
            this.btnAnnex6ChoosePerson.Name = "btnAnnex6ChoosePerson";
            this.btnAnnex6ChoosePerson.Width = 24;
            this.btnAnnex6ChoosePerson.Visible = false;
            // btnAnnex6RemovePerson
            this.btnAnnex6RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex6RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex6RemovePerson.HeaderText = "";
            this.btnAnnex6RemovePerson.Name = "btnAnnex6RemovePerson";
            this.btnAnnex6RemovePerson.Width = 24;
            this.btnAnnex6RemovePerson.Visible = false;
            // btnAnnex6PersonAction
            this.btnAnnex6PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex6PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex6PersonAction.HeaderText = "";
            this.btnAnnex6PersonAction.Name = "btnAnnex6PersonAction";
            this.btnAnnex6PersonAction.Width = 24;
            // dataGridViewTextBoxColumn44
            this.dataGridViewTextBoxColumn44.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn44.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.Width = 90;
            this.dataGridViewTextBoxColumn44.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn45
            this.dataGridViewTextBoxColumn45.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn45.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.Width = 300;
            this.dataGridViewTextBoxColumn45.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex7
            this.grdAnnex7.AutoGenerateColumns = false;
            this.grdAnnex7.AllowUserToAddRows = true;
            this.grdAnnex7.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex7.RowHeadersWidth = 24;
            this.grdAnnex7.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn46,
                this.dataGridViewTextBoxColumn47,
                this.btnAnnex7ChoosePerson,
                this.btnAnnex7RemovePerson,
                this.btnAnnex7PersonAction,
                this.dataGridViewTextBoxColumn48,
                this.dataGridViewTextBoxColumn49});
            this.grdAnnex7.DataSource = this.bsAnnex7;
            this.grdAnnex7.Dock = DockStyle.Fill;
            this.grdAnnex7.Name = "grdAnnex7";
            this.grdAnnex7.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn46
            this.dataGridViewTextBoxColumn46.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn46.HeaderText = "№";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.Width = 35;
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            // dataGridViewTextBoxColumn47
            this.dataGridViewTextBoxColumn47.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn47.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.Width = 250;
            // btnAnnex7ChoosePerson
            this.btnAnnex7ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex7ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex7ChoosePerson.HeaderText = "";
            this.btnAnnex7ChoosePerson.Name = "btnAnnex7ChoosePerson";
            this.btnAnnex7ChoosePerson.Width = 24;
            this.btnAnnex7ChoosePerson.Visible = false;
            // btnAnnex7RemovePerson
            this.btnAnnex7RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex7RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex7RemovePerson.HeaderText = "";
            this.btnAnnex7RemovePerson.Name = "btnAnnex7RemovePerson";
            this.btnAnnex7RemovePerson.Width = 24;
            this.btnAnnex7RemovePerson.Visible = false;
            // btnAnnex7PersonAction
            this.btnAnnex7PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex7PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex7PersonAction.HeaderText = "";
            this.btnAnnex7PersonAction.Name = "btnAnnex7PersonAction";
            this.btnAnnex7PersonAction.Width = 24;
            // dataGridViewTextBoxColumn48
            this.dataGridViewTextBoxColumn48.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn48.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.Width = 90;
            this.dataGridViewTextBoxColumn48.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn49
            this.dataGridViewTextBoxColumn49.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn49.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.Width = 300;
            this.dataGridViewTextBoxColumn49.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // grdAnnex8
            this.grdAnnex8.AutoGenerateColumns = false;
            this.grdAnnex8.AllowUserToAddRows = true;
            this.grdAnnex8.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAnnex8.RowHeadersWidth = 24;
            this.grdAnnex8.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn50,
                this.dataGridViewTextBoxColumn51,
                this.btnAnnex8ChoosePerson,
                this.btnAnnex8RemovePerson,
                this.btnAnnex8PersonAction,
                this.dataGridViewTextBoxColumn52,
                this.dataGridViewTextBoxColumn53});
            this.grdAnnex8.DataSource = this.bsAnnex8;
            this.grdAnnex8.Dock = DockStyle.Fill;
            this.grdAnnex8.Name = "grdAnnex8";
            this.grdAnnex8.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grdAnnex1_CellMouseClick);
            // dataGridViewTextBoxColumn50
            this.dataGridViewTextBoxColumn50.DataPropertyName = "NUMBER";
            this.dataGridViewTextBoxColumn50.HeaderText = "№";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.Width = 35;
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            // dataGridViewTextBoxColumn51
            this.dataGridViewTextBoxColumn51.DataPropertyName = "PER_FIO";
            this.dataGridViewTextBoxColumn51.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            this.dataGridViewTextBoxColumn51.Width = 250;
            // btnAnnex8ChoosePerson
            this.btnAnnex8ChoosePerson.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAnnex8ChoosePerson.ToolTipText = "Выбрать сотрудника";
            this.btnAnnex8ChoosePerson.HeaderText = "";
            this.btnAnnex8ChoosePerson.Name = "btnAnnex8ChoosePerson";
            this.btnAnnex8ChoosePerson.Width = 24;
            this.btnAnnex8ChoosePerson.Visible = false;
            // btnAnnex8RemovePerson
            this.btnAnnex8RemovePerson.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnAnnex8RemovePerson.ToolTipText = "Удалить из списка";
            this.btnAnnex8RemovePerson.HeaderText = "";
            this.btnAnnex8RemovePerson.Name = "btnAnnex8RemovePerson";
            this.btnAnnex8RemovePerson.Width = 24;
            this.btnAnnex8RemovePerson.Visible = false;
            // btnAnnex8PersonAction
            this.btnAnnex8PersonAction.Image = global::NorbeZa.Clinic.Properties.Resources.move_32;
            this.btnAnnex8PersonAction.ToolTipText = "Скопировать в другое приложение";
            this.btnAnnex8PersonAction.HeaderText = "";
            this.btnAnnex8PersonAction.Name = "btnAnnex8PersonAction";
            this.btnAnnex8PersonAction.Width = 24;
            // dataGridViewTextBoxColumn52
            this.dataGridViewTextBoxColumn52.DataPropertyName = "PER_BIRTHDAY";
            this.dataGridViewTextBoxColumn52.HeaderText = "Дата рождения";
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.Width = 90;
            this.dataGridViewTextBoxColumn52.DefaultCellStyle.Format = "d";
            // dataGridViewTextBoxColumn53
            this.dataGridViewTextBoxColumn53.DataPropertyName = "PER_ILLNESS";
            this.dataGridViewTextBoxColumn53.HeaderText = "Заболевание";
            this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            this.dataGridViewTextBoxColumn53.Width = 300;
            this.dataGridViewTextBoxColumn53.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // toolStripPanel
            this.toolStripPanel.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.GripStyle = ToolStripGripStyle.Hidden;
            // toolStripLabel1
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Заключительный акт по результатам периодического медицинского осмотра";
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1000, 150);
            this.panel1.Dock = DockStyle.Top;
            // label1
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Мед. организация:";
            this.label1.AutoSize = true;
            // cmbMedOrganization
            this.cmbMedOrganization.Location = new Point(130, 9);
            this.cmbMedOrganization.Name = "cmbMedOrganization";
            this.cmbMedOrganization.Size = new Size(330, 21);
            this.cmbMedOrganization.TabIndex = 0;
            this.cmbMedOrganization.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMedOrganization.DataSource = this.bsMedOrganization;
            this.cmbMedOrganization.DisplayMember = "MEDORG_NAME";
            this.cmbMedOrganization.ValueMember = "MEDORG_ID";
            this.cmbMedOrganization.DataBindings.Add(new Binding("SelectedValue", this.bsFinalActHeader, "MedOrg_ID", true));
            // btnChooseMedOrg
            this.btnChooseMedOrg.Location = new Point(465, 8);
            this.btnChooseMedOrg.Name = "btnChooseMedOrg";
            this.btnChooseMedOrg.Size = new Size(26, 23);
            this.btnChooseMedOrg.Text = "...";
            this.btnChooseMedOrg.TabIndex = 1;
            this.btnChooseMedOrg.UseVisualStyleBackColor = true;
            this.btnChooseMedOrg.Click += new System.EventHandler(this.btnChooseMedOrg_Click);
            // label6
            this.label6.Location = new Point(12, 39);
            this.label6.Name = "label6";
            this.label6.Text = "Организация:";
            this.label6.AutoSize = true;
            // cmbOrganization
            this.cmbOrganization.Location = new Point(130, 36);
            this.cmbOrganization.Name = "cmbOrganization";
            this.cmbOrganization.Size = new Size(330, 21);
            this.cmbOrganization.TabIndex = 2;
            this.cmbOrganization.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOrganization.SelectionChangeCommitted += new System.EventHandler(this.cmbOrganization_SelectionChangeCommitted);
            this.cmbOrganization.DataSource = this.bsOrganizations;
            this.cmbOrganization.DisplayMember = "ORG_NAME";
            this.cmbOrganization.ValueMember = "ORG_ID";
            this.cmbOrganization.DataBindings.Add(new Binding("SelectedValue", this.bsFinalActHeader, "Org_ID", true));
            // btnChooseOrganization
            this.btnChooseOrganization.Location = new Point(465, 35);
            this.btnChooseOrganization.Name = "btnChooseOrganization";
            this.btnChooseOrganization.Size = new Size(26, 23);
            this.btnChooseOrganization.Text = "...";
            this.btnChooseOrganization.TabIndex = 3;
            this.btnChooseOrganization.UseVisualStyleBackColor = true;
            this.btnChooseOrganization.Click += new System.EventHandler(this.btnChooseOrganization_Click);
            // label20
            this.label20.Location = new Point(12, 66);
            this.label20.Name = "label20";
            this.label20.Text = "Поликлиника:";
            this.label20.AutoSize = true;
            // cmbBranch
            this.cmbBranch.Location = new Point(130, 63);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(330, 21);
            this.cmbBranch.TabIndex = 4;
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.SelectionChangeCommitted += new System.EventHandler(this.cmbBranch_SelectionChangeCommitted);
            this.cmbBranch.Format += new ListControlConvertEventHandler(this.cmbDataRow_Format);
            // btnChooseBranch
            this.btnChooseBranch.Location = new Point(465, 62);
            this.btnChooseBranch.Name = "btnChooseBranch";
            this.btnChooseBranch.Size = new Size(26, 23);
            this.btnChooseBranch.Text = "...";
            this.btnChooseBranch.TabIndex = 5;
            this.btnChooseBranch.UseVisualStyleBackColor = true;
            this.btnChooseBranch.Click += new System.EventHandler(this.btnChooseBranch_Click);
            // btnClearBranch
            this.btnClearBranch.Location = new Point(493, 62);
            this.btnClearBranch.Name = "btnClearBranch";
            this.btnClearBranch.Size = new Size(26, 23);
            this.btnClearBranch.Text = "X";
            this.btnClearBranch.TabIndex = 6;
            this.btnClearBranch.UseVisualStyleBackColor = true;
            this.btnClearBranch.Click += new System.EventHandler(this.btnClearBranch_Click);
            // label16
            this.label16.Location = new Point(12, 93);
            this.label16.Name = "label16";
            this.label16.Text = "Договор:";
            this.label16.AutoSize = true;
            // cmbContract
            this.cmbContract.Location = new Point(130, 90);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.Size = new Size(330, 21);
            this.cmbContract.TabIndex = 7;
            this.cmbContract.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbContract.FormattingEnabled = true;
            this.cmbContract.SelectionChangeCommitted += new System.EventHandler(this.cmbContract_SelectionChangeCommitted);
            this.cmbContract.Format += new ListControlConvertEventHandler(this.cmbDataRow_Format);
            // btnEditContract
            this.btnEditContract.Location = new Point(465, 89);
            this.btnEditContract.Name = "btnEditContract";
            this.btnEditContract.Size = new Size(26, 23);
            this.btnEditContract.Text = "...";
            this.btnEditContract.TabIndex = 8;
            this.btnEditContract.UseVisualStyleBackColor = true;
            this.btnEditContract.Click += new System.EventHandler(this.btnEditContract_Click);
            // label2
            this.label2.Location = new Point(540, 12);
            this.label2.Name = "label2";
            this.label2.Text = "Номер акта:";
            this.label2.AutoSize = true;
            // txtAct_Number
            this.txtAct_Number.Location = new Point(630, 9);
            this.txtAct_Number.Name = "txtAct_Number";
            this.txtAct_Number.Size = new Size(80, 20);
            this.txtAct_Number.TabIndex = 9;
            this.txtAct_Number.Enabled = false;
            this.txtAct_Number.DataBindings.Add(new Binding("Text", this.bsFinalActHeader, "Act_Number", true, DataSourceUpdateMode.OnValidation, ""));
            this.txtAct_Number.KeyPress += new KeyPressEventHandler(this.txtAct_Number_KeyPress);
            this.txtAct_Number.Leave += new System.EventHandler(this.txtAct_Number_Leave);
            this.txtAct_Number.Validating += new CancelEventHandler(this.txtAct_Number_Validating);
            // btnChangeNumber
            this.btnChangeNumber.Location = new Point(715, 8);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.Size = new Size(75, 23);
            this.btnChangeNumber.Text = "Изменить";
            this.btnChangeNumber.TabIndex = 10;
            this.btnChangeNumber.UseVisualStyleBackColor = true;
            this.btnChangeNumber.Click += new System.EventHandler(this.btnChangeNumber_Click);
            // label3
            this.label3.Location = new Point(540, 39);
            this.label3.Name = "label3";
            this.label3.Text = "Дата акта:";
            this.label3.AutoSize = true;
            // dtpAct_Date
            this.dtpAct_Date.Location = new Point(630, 36);
            this.dtpAct_Date.Name = "dtpAct_Date";
            this.dtpAct_Date.Size = new Size(120, 20);
            this.dtpAct_Date.TabIndex = 11;
            this.dtpAct_Date.Format = DateTimePickerFormat.Short;
            this.dtpAct_Date.DataBindings.Add(new Binding("Value", this.bsFinalActHeader, "Act_Date", true));
            this.dtpAct_Date.ValueChanged += new System.EventHandler(this.dtpAct_Date_ValueChanged);
            // lblAuthor
            this.lblAuthor.Location = new Point(540, 66);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Text = "";
            this.lblAuthor.AutoSize = true;
            // pnlPeriodInfo
            this.pnlPeriodInfo.Location = new Point(12, 117);
            this.pnlPeriodInfo.Name = "pnlPeriodInfo";
            this.pnlPeriodInfo.Size = new Size(530, 28);
            this.pnlPeriodInfo.TabIndex = 12;
            // label4
            this.label4.Location = new Point(0, 6);
            this.label4.Name = "label4";
            this.label4.Text = "Период с";
            this.label4.AutoSize = true;
            // dtpBeginPeriodDate
            this.dtpBeginPeriodDate.Location = new Point(118, 3);
            this.dtpBeginPeriodDate.Name = "dtpBeginPeriodDate";
            this.dtpBeginPeriodDate.Size = new Size(120, 20);
            this.dtpBeginPeriodDate.TabIndex = 0;
            this.dtpBeginPeriodDate.Format = DateTimePickerFormat.Short;
            this.dtpBeginPeriodDate.DataBindings.Add(new Binding("Value", this.bsFinalActHeader, "Act_BeginPeriodDate", true, DataSourceUpdateMode.OnValidation, System.DateTime.Today));
            // label43
            this.label43.Location = new Point(248, 6);
            this.label43.Name = "label43";
            this.label43.Text = "по";
            this.label43.AutoSize = true;
            // dtpEndPeriodDate
            this.dtpEndPeriodDate.Location = new Point(275, 3);
            this.dtpEndPeriodDate.Name = "dtpEndPeriodDate";
            this.dtpEndPeriodDate.Size = new Size(120, 20);
            this.dtpEndPeriodDate.TabIndex = 1;
            this.dtpEndPeriodDate.Format = DateTimePickerFormat.Short;
            this.dtpEndPeriodDate.DataBindings.Add(new Binding("Value", this.bsFinalActHeader, "Act_EndPeriodDate", true, DataSourceUpdateMode.OnValidation, System.DateTime.Today));
            this.pnlPeriodInfo.Controls.Add(this.label4);
            this.pnlPeriodInfo.Controls.Add(this.dtpBeginPeriodDate);
            this.pnlPeriodInfo.Controls.Add(this.label43);
            this.pnlPeriodInfo.Controls.Add(this.dtpEndPeriodDate);
            // pnlRequestInfo
            this.pnlRequestInfo.Location = new Point(12, 117);
            this.pnlRequestInfo.Name = "pnlRequestInfo";
            this.pnlRequestInfo.Size = new Size(530, 28);
            this.pnlRequestInfo.TabIndex = 13;
            // label42
            this.label42.Location = new Point(0, 6);
            this.label42.Name = "label42";
            this.label42.Text = "Заявка №";
            this.label42.AutoSize = true;
            // txtRequest_Number
            this.txtRequest_Number.Location = new Point(118, 3);
            this.txtRequest_Number.Name = "txtRequest_Number";
            this.txtRequest_Number.Size = new Size(120, 20);
            this.txtRequest_Number.TabIndex = 0;
            this.txtRequest_Number.ReadOnly = true;
            this.txtRequest_Number.DataBindings.Add(new Binding("Text", this.bsFinalActHeader, "MI_REQ_NUMBER", true));
            // label11
            this.label11.Location = new Point(248, 6);
            this.label11.Name = "label11";
            this.label11.Text = "от";
            this.label11.AutoSize = true;
            // dtpRequest_Date
            this.dtpRequest_Date.Location = new Point(275, 3);
            this.dtpRequest_Date.Name = "dtpRequest_Date";
            this.dtpRequest_Date.Size = new Size(120, 20);
            this.dtpRequest_Date.TabIndex = 1;
            this.dtpRequest_Date.Format = DateTimePickerFormat.Short;
            this.dtpRequest_Date.Enabled = false;
            this.dtpRequest_Date.DataBindings.Add(new Binding("Value", this.bsFinalActHeader, "MI_REQ_DATE", true, DataSourceUpdateMode.Never, System.DateTime.Today));
            this.pnlRequestInfo.Controls.Add(this.label42);
            this.pnlRequestInfo.Controls.Add(this.txtRequest_Number);
            this.pnlRequestInfo.Controls.Add(this.label11);
            this.pnlRequestInfo.Controls.Add(this.dtpRequest_Date);
            // btnCalculate
            this.btnCalculate.Location = new Point(630, 115);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(120, 23);
            this.btnCalculate.Text = "Заполнить";
            this.btnCalculate.TabIndex = 14;
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbMedOrganization);
            this.panel1.Controls.Add(this.btnChooseMedOrg);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbOrganization);
            this.panel1.Controls.Add(this.btnChooseOrganization);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.btnChooseBranch);
            this.panel1.Controls.Add(this.btnClearBranch);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.cmbContract);
            this.panel1.Controls.Add(this.btnEditContract);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtAct_Number);
            this.panel1.Controls.Add(this.btnChangeNumber);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpAct_Date);
            this.panel1.Controls.Add(this.lblAuthor);
            this.panel1.Controls.Add(this.pnlPeriodInfo);
            this.panel1.Controls.Add(this.pnlRequestInfo);
            this.panel1.Controls.Add(this.btnCalculate);
            // panel2
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1000, 40);
            this.panel2.Dock = DockStyle.Bottom;
            // btnOK
            this.btnOK.Location = new Point(820, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.TabIndex = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            // btnCancel
            this.btnCancel.Location = new Point(908, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            // grbP1
            this.grbP1.Location = new Point(8, 8);
            this.grbP1.Name = "grbP1";
            this.grbP1.Size = new Size(470, 70);
            this.grbP1.Text = "1. Общая численность работников";
            // label5
            this.label5.Location = new Point(10, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(85, 15);
            this.label5.Text = "всего";
            // txtP1Total_Count
            this.txtP1Total_Count.Location = new Point(10, 40);
            this.txtP1Total_Count.Name = "txtP1Total_Count";
            this.txtP1Total_Count.Size = new Size(70, 20);
            this.txtP1Total_Count.TabIndex = 0;
            this.txtP1Total_Count.DataBindings.Add(new Binding("Text", this.bsP1Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP1.Controls.Add(this.label5);
            this.grbP1.Controls.Add(this.txtP1Total_Count);
            // label7
            this.label7.Location = new Point(100, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(85, 15);
            this.label7.Text = "женщин";
            // txtP1Woman_Count
            this.txtP1Woman_Count.Location = new Point(100, 40);
            this.txtP1Woman_Count.Name = "txtP1Woman_Count";
            this.txtP1Woman_Count.Size = new Size(70, 20);
            this.txtP1Woman_Count.TabIndex = 1;
            this.txtP1Woman_Count.DataBindings.Add(new Binding("Text", this.bsP1Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP1.Controls.Add(this.label7);
            this.grbP1.Controls.Add(this.txtP1Woman_Count);
            // lblP1_YangerPersonCount
            this.lblP1_YangerPersonCount.Location = new Point(190, 20);
            this.lblP1_YangerPersonCount.Name = "lblP1_YangerPersonCount";
            this.lblP1_YangerPersonCount.Size = new Size(165, 15);
            this.lblP1_YangerPersonCount.Text = "";
            // txtP1Under21_Count
            this.txtP1Under21_Count.Location = new Point(190, 40);
            this.txtP1Under21_Count.Name = "txtP1Under21_Count";
            this.txtP1Under21_Count.Size = new Size(70, 20);
            this.txtP1Under21_Count.TabIndex = 2;
            this.txtP1Under21_Count.DataBindings.Add(new Binding("Text", this.bsP1Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP1.Controls.Add(this.lblP1_YangerPersonCount);
            this.grbP1.Controls.Add(this.txtP1Under21_Count);
            // label9
            this.label9.Location = new Point(360, 20);
            this.label9.Name = "label9";
            this.label9.Size = new Size(100, 15);
            this.label9.Text = "инвалидов";
            // txtP1Disabled_Count
            this.txtP1Disabled_Count.Location = new Point(360, 40);
            this.txtP1Disabled_Count.Name = "txtP1Disabled_Count";
            this.txtP1Disabled_Count.Size = new Size(70, 20);
            this.txtP1Disabled_Count.TabIndex = 3;
            this.txtP1Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP1Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP1.Controls.Add(this.label9);
            this.grbP1.Controls.Add(this.txtP1Disabled_Count);
            // grbP2
            this.grbP2.Location = new Point(486, 8);
            this.grbP2.Name = "grbP2";
            this.grbP2.Size = new Size(470, 70);
            this.grbP2.Text = "2. Занятых на работах с вредными и (или) опасными условиями труда";
            // label13
            this.label13.Location = new Point(10, 20);
            this.label13.Name = "label13";
            this.label13.Size = new Size(85, 15);
            this.label13.Text = "всего";
            // txtP2Total_Count
            this.txtP2Total_Count.Location = new Point(10, 40);
            this.txtP2Total_Count.Name = "txtP2Total_Count";
            this.txtP2Total_Count.Size = new Size(70, 20);
            this.txtP2Total_Count.TabIndex = 0;
            this.txtP2Total_Count.DataBindings.Add(new Binding("Text", this.bsP2Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP2.Controls.Add(this.label13);
            this.grbP2.Controls.Add(this.txtP2Total_Count);
            // label12
            this.label12.Location = new Point(100, 20);
            this.label12.Name = "label12";
            this.label12.Size = new Size(85, 15);
            this.label12.Text = "женщин";
            // txtP2Woman_Count
            this.txtP2Woman_Count.Location = new Point(100, 40);
            this.txtP2Woman_Count.Name = "txtP2Woman_Count";
            this.txtP2Woman_Count.Size = new Size(70, 20);
            this.txtP2Woman_Count.TabIndex = 1;
            this.txtP2Woman_Count.DataBindings.Add(new Binding("Text", this.bsP2Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP2.Controls.Add(this.label12);
            this.grbP2.Controls.Add(this.txtP2Woman_Count);
            // lblP2_YangerPersonCount
            this.lblP2_YangerPersonCount.Location = new Point(190, 20);
            this.lblP2_YangerPersonCount.Name = "lblP2_YangerPersonCount";
            this.lblP2_YangerPersonCount.Size = new Size(165, 15);
            this.lblP2_YangerPersonCount.Text = "";
            // txtP2Under21_Count
            this.txtP2Under21_Count.Location = new Point(190, 40);
            this.txtP2Under21_Count.Name = "txtP2Under21_Count";
            this.txtP2Under21_Count.Size = new Size(70, 20);
            this.txtP2Under21_Count.TabIndex = 2;
            this.txtP2Under21_Count.DataBindings.Add(new Binding("Text", this.bsP2Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP2.Controls.Add(this.lblP2_YangerPersonCount);
            this.grbP2.Controls.Add(this.txtP2Under21_Count);
            // label10
            this.label10.Location = new Point(360, 20);
            this.label10.Name = "label10";
            this.label10.Size = new Size(100, 15);
            this.label10.Text = "инвалидов";
            // txtP2Disabled_Count
            this.txtP2Disabled_Count.Location = new Point(360, 40);
            this.txtP2Disabled_Count.Name = "txtP2Disabled_Count";
            this.txtP2Disabled_Count.Size = new Size(70, 20);
            this.txtP2Disabled_Count.TabIndex = 3;
            this.txtP2Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP2Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP2.Controls.Add(this.label10);
            this.grbP2.Controls.Add(this.txtP2Disabled_Count);
            // grbP3
            this.grbP3.Location = new Point(8, 84);
            this.grbP3.Name = "grbP3";
            this.grbP3.Size = new Size(470, 70);
            this.grbP3.Text = "3. Занятых на работах, при которых обязателен периодический осмотр";
            // label18
            this.label18.Location = new Point(10, 20);
            this.label18.Name = "label18";
            this.label18.Size = new Size(85, 15);
            this.label18.Text = "всего";
            // txtP3Total_Count
            this.txtP3Total_Count.Location = new Point(10, 40);
            this.txtP3Total_Count.Name = "txtP3Total_Count";
            this.txtP3Total_Count.Size = new Size(70, 20);
            this.txtP3Total_Count.TabIndex = 0;
            this.txtP3Total_Count.DataBindings.Add(new Binding("Text", this.bsP3Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP3.Controls.Add(this.label18);
            this.grbP3.Controls.Add(this.txtP3Total_Count);
            // label17
            this.label17.Location = new Point(100, 20);
            this.label17.Name = "label17";
            this.label17.Size = new Size(85, 15);
            this.label17.Text = "женщин";
            // txtP3Woman_Count
            this.txtP3Woman_Count.Location = new Point(100, 40);
            this.txtP3Woman_Count.Name = "txtP3Woman_Count";
            this.txtP3Woman_Count.Size = new Size(70, 20);
            this.txtP3Woman_Count.TabIndex = 1;
            this.txtP3Woman_Count.DataBindings.Add(new Binding("Text", this.bsP3Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP3.Controls.Add(this.label17);
            this.grbP3.Controls.Add(this.txtP3Woman_Count);
            // lblP3_YangerPersonCount
            this.lblP3_YangerPersonCount.Location = new Point(190, 20);
            this.lblP3_YangerPersonCount.Name = "lblP3_YangerPersonCount";
            this.lblP3_YangerPersonCount.Size = new Size(165, 15);
            this.lblP3_YangerPersonCount.Text = "";
            // txtP3Under21_Count
            this.txtP3Under21_Count.Location = new Point(190, 40);
            this.txtP3Under21_Count.Name = "txtP3Under21_Count";
            this.txtP3Under21_Count.Size = new Size(70, 20);
            this.txtP3Under21_Count.TabIndex = 2;
            this.txtP3Under21_Count.DataBindings.Add(new Binding("Text", this.bsP3Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP3.Controls.Add(this.lblP3_YangerPersonCount);
            this.grbP3.Controls.Add(this.txtP3Under21_Count);
            // label14
            this.label14.Location = new Point(360, 20);
            this.label14.Name = "label14";
            this.label14.Size = new Size(100, 15);
            this.label14.Text = "инвалидов";
            // txtP3Disabled_Count
            this.txtP3Disabled_Count.Location = new Point(360, 40);
            this.txtP3Disabled_Count.Name = "txtP3Disabled_Count";
            this.txtP3Disabled_Count.Size = new Size(70, 20);
            this.txtP3Disabled_Count.TabIndex = 3;
            this.txtP3Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP3Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP3.Controls.Add(this.label14);
            this.grbP3.Controls.Add(this.txtP3Disabled_Count);
            // grbP4
            this.grbP4.Location = new Point(486, 84);
            this.grbP4.Name = "grbP4";
            this.grbP4.Size = new Size(470, 70);
            this.grbP4.Text = "4. Подлежащих периодическому медицинскому осмотру";
            // label22
            this.label22.Location = new Point(10, 20);
            this.label22.Name = "label22";
            this.label22.Size = new Size(85, 15);
            this.label22.Text = "всего";
            // txtP4Total_Count
            this.txtP4Total_Count.Location = new Point(10, 40);
            this.txtP4Total_Count.Name = "txtP4Total_Count";
            this.txtP4Total_Count.Size = new Size(70, 20);
            this.txtP4Total_Count.TabIndex = 0;
            this.txtP4Total_Count.DataBindings.Add(new Binding("Text", this.bsP4Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP4.Controls.Add(this.label22);
            this.grbP4.Controls.Add(this.txtP4Total_Count);
            // label21
            this.label21.Location = new Point(100, 20);
            this.label21.Name = "label21";
            this.label21.Size = new Size(85, 15);
            this.label21.Text = "женщин";
            // txtP4Woman_Count
            this.txtP4Woman_Count.Location = new Point(100, 40);
            this.txtP4Woman_Count.Name = "txtP4Woman_Count";
            this.txtP4Woman_Count.Size = new Size(70, 20);
            this.txtP4Woman_Count.TabIndex = 1;
            this.txtP4Woman_Count.DataBindings.Add(new Binding("Text", this.bsP4Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP4.Controls.Add(this.label21);
            this.grbP4.Controls.Add(this.txtP4Woman_Count);
            // lblP4_YangerPersonCount
            this.lblP4_YangerPersonCount.Location = new Point(190, 20);
            this.lblP4_YangerPersonCount.Name = "lblP4_YangerPersonCount";
            this.lblP4_YangerPersonCount.Size = new Size(165, 15);
            this.lblP4_YangerPersonCount.Text = "";
            // txtP4Under21_Count
            this.txtP4Under21_Count.Location = new Point(190, 40);
            this.txtP4Under21_Count.Name = "txtP4Under21_Count";
            this.txtP4Under21_Count.Size = new Size(70, 20);
            this.txtP4Under21_Count.TabIndex = 2;
            this.txtP4Under21_Count.DataBindings.Add(new Binding("Text", this.bsP4Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP4.Controls.Add(this.lblP4_YangerPersonCount);
            this.grbP4.Controls.Add(this.txtP4Under21_Count);
            // label19
            this.label19.Location = new Point(360, 20);
            this.label19.Name = "label19";
            this.label19.Size = new Size(100, 15);
            this.label19.Text = "инвалидов";
            // txtP4Disabled_Count
            this.txtP4Disabled_Count.Location = new Point(360, 40);
            this.txtP4Disabled_Count.Name = "txtP4Disabled_Count";
            this.txtP4Disabled_Count.Size = new Size(70, 20);
            this.txtP4Disabled_Count.TabIndex = 3;
            this.txtP4Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP4Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP4.Controls.Add(this.label19);
            this.grbP4.Controls.Add(this.txtP4Disabled_Count);
            // grbP5
            this.grbP5.Location = new Point(8, 160);
            this.grbP5.Name = "grbP5";
            this.grbP5.Size = new Size(470, 70);
            this.grbP5.Text = "5. Прошедших периодический медицинский осмотр";
            // label26
            this.label26.Location = new Point(10, 20);
            this.label26.Name = "label26";
            this.label26.Size = new Size(85, 15);
            this.label26.Text = "всего";
            // txtP5Total_Count
            this.txtP5Total_Count.Location = new Point(10, 40);
            this.txtP5Total_Count.Name = "txtP5Total_Count";
            this.txtP5Total_Count.Size = new Size(70, 20);
            this.txtP5Total_Count.TabIndex = 0;
            this.txtP5Total_Count.DataBindings.Add(new Binding("Text", this.bsP5Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP5.Controls.Add(this.label26);
            this.grbP5.Controls.Add(this.txtP5Total_Count);
            // label25
            this.label25.Location = new Point(100, 20);
            this.label25.Name = "label25";
            this.label25.Size = new Size(85, 15);
            this.label25.Text = "женщин";
            // txtP5Woman_Count
            this.txtP5Woman_Count.Location = new Point(100, 40);
            this.txtP5Woman_Count.Name = "txtP5Woman_Count";
            this.txtP5Woman_Count.Size = new Size(70, 20);
            this.txtP5Woman_Count.TabIndex = 1;
            this.txtP5Woman_Count.DataBindings.Add(new Binding("Text", this.bsP5Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP5.Controls.Add(this.label25);
            this.grbP5.Controls.Add(this.txtP5Woman_Count);
            // lblP5_YangerPersonCount
            this.lblP5_YangerPersonCount.Location = new Point(190, 20);
            this.lblP5_YangerPersonCount.Name = "lblP5_YangerPersonCount";
            this.lblP5_YangerPersonCount.Size = new Size(165, 15);
            this.lblP5_YangerPersonCount.Text = "";
            // txtP5Under21_Count
            this.txtP5Under21_Count.Location = new Point(190, 40);
            this.txtP5Under21_Count.Name = "txtP5Under21_Count";
            this.txtP5Under21_Count.Size = new Size(70, 20);
            this.txtP5Under21_Count.TabIndex = 2;
            this.txtP5Under21_Count.DataBindings.Add(new Binding("Text", this.bsP5Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP5.Controls.Add(this.lblP5_YangerPersonCount);
            this.grbP5.Controls.Add(this.txtP5Under21_Count);
            // label23
            this.label23.Location = new Point(360, 20);
            this.label23.Name = "label23";
            this.label23.Size = new Size(100, 15);
            this.label23.Text = "инвалидов";
            // txtP5Disabled_Count
            this.txtP5Disabled_Count.Location = new Point(360, 40);
            this.txtP5Disabled_Count.Name = "txtP5Disabled_Count";
            this.txtP5Disabled_Count.Size = new Size(70, 20);
            this.txtP5Disabled_Count.TabIndex = 3;
            this.txtP5Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP5Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP5.Controls.Add(this.label23);
            this.grbP5.Controls.Add(this.txtP5Disabled_Count);
            // grbP6
            this.grbP6.Location = new Point(486, 160);
            this.grbP6.Name = "grbP6";
            this.grbP6.Size = new Size(470, 70);
            this.grbP6.Text = "6. Процент охвата периодическим медицинским осмотром";
            // label30
            this.label30.Location = new Point(10, 20);
            this.label30.Name = "label30";
            this.label30.Size = new Size(85, 15);
            this.label30.Text = "всего";
            // txtP6Total_Count
            this.txtP6Total_Count.Location = new Point(10, 40);
            this.txtP6Total_Count.Name = "txtP6Total_Count";
            this.txtP6Total_Count.Size = new Size(70, 20);
            this.txtP6Total_Count.TabIndex = 0;
            this.txtP6Total_Count.DataBindings.Add(new Binding("Text", this.bsP6Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP6.Controls.Add(this.label30);
            this.grbP6.Controls.Add(this.txtP6Total_Count);
            // label29
            this.label29.Location = new Point(100, 20);
            this.label29.Name = "label29";
            this.label29.Size = new Size(85, 15);
            this.label29.Text = "женщин";
            // txtP6Woman_Count
            this.txtP6Woman_Count.Location = new Point(100, 40);
            this.txtP6Woman_Count.Name = "txtP6Woman_Count";
            this.txtP6Woman_Count.Size = new Size(70, 20);
            this.txtP6Woman_Count.TabIndex = 1;
            this.txtP6Woman_Count.DataBindings.Add(new Binding("Text", this.bsP6Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP6.Controls.Add(this.label29);
            this.grbP6.Controls.Add(this.txtP6Woman_Count);
            // lblP6_YangerPersonCount
            this.lblP6_YangerPersonCount.Location = new Point(190, 20);
            this.lblP6_YangerPersonCount.Name = "lblP6_YangerPersonCount";
            this.lblP6_YangerPersonCount.Size = new Size(165, 15);
            this.lblP6_YangerPersonCount.Text = "";
            // txtP6Under21_Count
            this.txtP6Under21_Count.Location = new Point(190, 40);
            this.txtP6Under21_Count.Name = "txtP6Under21_Count";
            this.txtP6Under21_Count.Size = new Size(70, 20);
            this.txtP6Under21_Count.TabIndex = 2;
            this.txtP6Under21_Count.DataBindings.Add(new Binding("Text", this.bsP6Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP6.Controls.Add(this.lblP6_YangerPersonCount);
            this.grbP6.Controls.Add(this.txtP6Under21_Count);
            // label27
            this.label27.Location = new Point(360, 20);
            this.label27.Name = "label27";
            this.label27.Size = new Size(100, 15);
            this.label27.Text = "инвалидов";
            // txtP6Disabled_Count
            this.txtP6Disabled_Count.Location = new Point(360, 40);
            this.txtP6Disabled_Count.Name = "txtP6Disabled_Count";
            this.txtP6Disabled_Count.Size = new Size(70, 20);
            this.txtP6Disabled_Count.TabIndex = 3;
            this.txtP6Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP6Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP6.Controls.Add(this.label27);
            this.grbP6.Controls.Add(this.txtP6Disabled_Count);
            // grbP8
            this.grbP8.Name = "grbP8";
            this.grbP8.Size = new Size(470, 70);
            this.grbP8.Text = "8. Не завершивших периодический медицинский осмотр";
            this.grbP8.Dock = DockStyle.Top;
            // label35
            this.label35.Location = new Point(10, 20);
            this.label35.Name = "label35";
            this.label35.Size = new Size(85, 15);
            this.label35.Text = "всего";
            // txtP8Total_Count
            this.txtP8Total_Count.Location = new Point(10, 40);
            this.txtP8Total_Count.Name = "txtP8Total_Count";
            this.txtP8Total_Count.Size = new Size(70, 20);
            this.txtP8Total_Count.TabIndex = 0;
            this.txtP8Total_Count.DataBindings.Add(new Binding("Text", this.bsP8Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP8.Controls.Add(this.label35);
            this.grbP8.Controls.Add(this.txtP8Total_Count);
            // label34
            this.label34.Location = new Point(100, 20);
            this.label34.Name = "label34";
            this.label34.Size = new Size(85, 15);
            this.label34.Text = "женщин";
            // txtP8Woman_Count
            this.txtP8Woman_Count.Location = new Point(100, 40);
            this.txtP8Woman_Count.Name = "txtP8Woman_Count";
            this.txtP8Woman_Count.Size = new Size(70, 20);
            this.txtP8Woman_Count.TabIndex = 1;
            this.txtP8Woman_Count.DataBindings.Add(new Binding("Text", this.bsP8Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP8.Controls.Add(this.label34);
            this.grbP8.Controls.Add(this.txtP8Woman_Count);
            // lblP8_YangerPersonCount
            this.lblP8_YangerPersonCount.Location = new Point(190, 20);
            this.lblP8_YangerPersonCount.Name = "lblP8_YangerPersonCount";
            this.lblP8_YangerPersonCount.Size = new Size(165, 15);
            this.lblP8_YangerPersonCount.Text = "";
            // txtP8Under21_Count
            this.txtP8Under21_Count.Location = new Point(190, 40);
            this.txtP8Under21_Count.Name = "txtP8Under21_Count";
            this.txtP8Under21_Count.Size = new Size(70, 20);
            this.txtP8Under21_Count.TabIndex = 2;
            this.txtP8Under21_Count.DataBindings.Add(new Binding("Text", this.bsP8Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP8.Controls.Add(this.lblP8_YangerPersonCount);
            this.grbP8.Controls.Add(this.txtP8Under21_Count);
            // label32
            this.label32.Location = new Point(360, 20);
            this.label32.Name = "label32";
            this.label32.Size = new Size(100, 15);
            this.label32.Text = "инвалидов";
            // txtP8Disabled_Count
            this.txtP8Disabled_Count.Location = new Point(360, 40);
            this.txtP8Disabled_Count.Name = "txtP8Disabled_Count";
            this.txtP8Disabled_Count.Size = new Size(70, 20);
            this.txtP8Disabled_Count.TabIndex = 3;
            this.txtP8Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP8Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP8.Controls.Add(this.label32);
            this.grbP8.Controls.Add(this.txtP8Disabled_Count);
            // grbP10
            this.grbP10.Name = "grbP10";
            this.grbP10.Size = new Size(470, 70);
            this.grbP10.Text = "10. Не прошедших периодический медицинский осмотр";
            this.grbP10.Dock = DockStyle.Top;
            // label39
            this.label39.Location = new Point(10, 20);
            this.label39.Name = "label39";
            this.label39.Size = new Size(85, 15);
            this.label39.Text = "всего";
            // txtP10Total_Count
            this.txtP10Total_Count.Location = new Point(10, 40);
            this.txtP10Total_Count.Name = "txtP10Total_Count";
            this.txtP10Total_Count.Size = new Size(70, 20);
            this.txtP10Total_Count.TabIndex = 0;
            this.txtP10Total_Count.DataBindings.Add(new Binding("Text", this.bsP10Data, "TOTAL_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP10.Controls.Add(this.label39);
            this.grbP10.Controls.Add(this.txtP10Total_Count);
            // label38
            this.label38.Location = new Point(100, 20);
            this.label38.Name = "label38";
            this.label38.Size = new Size(85, 15);
            this.label38.Text = "женщин";
            // txtP10Woman_Count
            this.txtP10Woman_Count.Location = new Point(100, 40);
            this.txtP10Woman_Count.Name = "txtP10Woman_Count";
            this.txtP10Woman_Count.Size = new Size(70, 20);
            this.txtP10Woman_Count.TabIndex = 1;
            this.txtP10Woman_Count.DataBindings.Add(new Binding("Text", this.bsP10Data, "WOMAN_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP10.Controls.Add(this.label38);
            this.grbP10.Controls.Add(this.txtP10Woman_Count);
            // lblP10_YangerPersonCount
            this.lblP10_YangerPersonCount.Location = new Point(190, 20);
            this.lblP10_YangerPersonCount.Name = "lblP10_YangerPersonCount";
            this.lblP10_YangerPersonCount.Size = new Size(165, 15);
            this.lblP10_YangerPersonCount.Text = "";
            // txtP10Under21_Count
            this.txtP10Under21_Count.Location = new Point(190, 40);
            this.txtP10Under21_Count.Name = "txtP10Under21_Count";
            this.txtP10Under21_Count.Size = new Size(70, 20);
            this.txtP10Under21_Count.TabIndex = 2;
            this.txtP10Under21_Count.DataBindings.Add(new Binding("Text", this.bsP10Data, "UNDER21_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP10.Controls.Add(this.lblP10_YangerPersonCount);
            this.grbP10.Controls.Add(this.txtP10Under21_Count);
            // label36
            this.label36.Location = new Point(360, 20);
            this.label36.Name = "label36";
            this.label36.Size = new Size(100, 15);
            this.label36.Text = "инвалидов";
            // txtP10Disabled_Count
            this.txtP10Disabled_Count.Location = new Point(360, 40);
            this.txtP10Disabled_Count.Name = "txtP10Disabled_Count";
            this.txtP10Disabled_Count.Size = new Size(70, 20);
            this.txtP10Disabled_Count.TabIndex = 3;
            this.txtP10Disabled_Count.DataBindings.Add(new Binding("Text", this.bsP10Data, "DISABLED_COUNT", true, DataSourceUpdateMode.OnValidation, ""));
            this.grbP10.Controls.Add(this.label36);
            this.grbP10.Controls.Add(this.txtP10Disabled_Count);
            // label31
            this.label31.Location = new Point(8, 244);
            this.label31.Name = "label31";
            this.label31.Text = "Предыдущий заключительный акт:";
            this.label31.AutoSize = true;
            // rdbPrevActState1
            this.rdbPrevActState1.Location = new Point(220, 242);
            this.rdbPrevActState1.Name = "rdbPrevActState1";
            this.rdbPrevActState1.Size = new Size(100, 17);
            this.rdbPrevActState1.Text = "отсутствует";
            this.rdbPrevActState1.TabIndex = 6;
            this.rdbPrevActState1.Checked = true;
            this.rdbPrevActState1.CheckedChanged += new System.EventHandler(this.rdbPrevActState1_CheckedChanged);
            // rdbPrevActState2
            this.rdbPrevActState2.Location = new Point(325, 242);
            this.rdbPrevActState2.Name = "rdbPrevActState2";
            this.rdbPrevActState2.Size = new Size(40, 17);
            this.rdbPrevActState2.Text = "№";
            this.rdbPrevActState2.TabIndex = 7;
            // txtPrevActNumber
            this.txtPrevActNumber.Location = new Point(368, 241);
            this.txtPrevActNumber.Name = "txtPrevActNumber";
            this.txtPrevActNumber.Size = new Size(80, 20);
            this.txtPrevActNumber.TabIndex = 8;
            this.txtPrevActNumber.DataBindings.Add(new Binding("Text", this.bsFinalActHeader, "Act_PrevActNumber", true));
            // label8
            this.label8.Location = new Point(455, 244);
            this.label8.Name = "label8";
            this.label8.Text = "от";
            this.label8.AutoSize = true;
            // dtpPrevActDate
            this.dtpPrevActDate.Location = new Point(480, 241);
            this.dtpPrevActDate.Name = "dtpPrevActDate";
            this.dtpPrevActDate.Size = new Size(120, 20);
            this.dtpPrevActDate.TabIndex = 9;
            this.dtpPrevActDate.Format = DateTimePickerFormat.Short;
            this.dtpPrevActDate.DataBindings.Add(new Binding("Value", this.bsFinalActHeader, "Act_PrevActDate", true, DataSourceUpdateMode.OnValidation, System.DateTime.Today));
            // label40
            this.label40.Location = new Point(8, 274);
            this.label40.Name = "label40";
            this.label40.Text = "Председатель врачебной комиссии:";
            this.label40.AutoSize = true;
            // txtChairman
            this.txtChairman.Location = new Point(220, 271);
            this.txtChairman.Name = "txtChairman";
            this.txtChairman.Size = new Size(380, 20);
            this.txtChairman.TabIndex = 10;
            this.txtChairman.DataBindings.Add(new Binding("Text", this.bsFinalActHeader, "Act_Chairman", true));
            // label41
            this.label41.Location = new Point(8, 304);
            this.label41.Name = "label41";
            this.label41.Text = "Получатель акта:";
            this.label41.AutoSize = true;
            // txtFinaActReceiver
            this.txtFinaActReceiver.Location = new Point(220, 301);
            this.txtFinaActReceiver.Name = "txtFinaActReceiver";
            this.txtFinaActReceiver.Size = new Size(380, 20);
            this.txtFinaActReceiver.TabIndex = 11;
            this.txtFinaActReceiver.DataBindings.Add(new Binding("Text", this.bsFinalActHeader, "Act_Receiver", true));
            // lblP7
            this.lblP7.Name = "lblP7";
            this.lblP7.Size = new Size(900, 22);
            this.lblP7.Text = "7. Список лиц, прошедших периодический медицинский осмотр";
            this.lblP7.Dock = DockStyle.Top;
            this.lblP7.TextAlign = ContentAlignment.MiddleLeft;
            // lblP9
            this.lblP9.Name = "lblP9";
            this.lblP9.Size = new Size(900, 22);
            this.lblP9.Text = "9. Список лиц, не завершивших периодический медицинский осмотр";
            this.lblP9.Dock = DockStyle.Top;
            this.lblP9.TextAlign = ContentAlignment.MiddleLeft;
            // lblP11
            this.lblP11.Name = "lblP11";
            this.lblP11.Size = new Size(900, 22);
            this.lblP11.Text = "11. Список лиц, не прошедших периодический медицинский осмотр";
            this.lblP11.Dock = DockStyle.Top;
            this.lblP11.TextAlign = ContentAlignment.MiddleLeft;
            // label15
            this.label15.Name = "label15";
            this.label15.Size = new Size(900, 22);
            this.label15.Text = "Причины непрохождения периодического медицинского осмотра";
            this.label15.Dock = DockStyle.Bottom;
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            this.grdMedInspRejectionReasons.Dock = DockStyle.Bottom;
            this.grdMedInspRejectionReasons.Height = 130;
            // lblP12
            this.lblP12.Name = "lblP12";
            this.lblP12.Size = new Size(900, 22);
            this.lblP12.Text = "12. Заключение по результатам данного периодического медицинского осмотра";
            this.lblP12.Dock = DockStyle.Top;
            this.lblP12.TextAlign = ContentAlignment.MiddleLeft;
            // btnP12Refresh
            this.btnP12Refresh.Name = "btnP12Refresh";
            this.btnP12Refresh.Size = new Size(900, 25);
            this.btnP12Refresh.Text = "Пересчитать таблицу 12 по спискам и приложениям";
            this.btnP12Refresh.TabIndex = 1;
            this.btnP12Refresh.UseVisualStyleBackColor = true;
            this.btnP12Refresh.Click += new System.EventHandler(this.btnP12Refresh_Click);
            this.btnP12Refresh.Dock = DockStyle.Top;
            // lblP13
            this.lblP13.Name = "lblP13";
            this.lblP13.Size = new Size(900, 22);
            this.lblP13.Text = "13. Список лиц с установленным предварительным диагнозом профессионального заболевания";
            this.lblP13.Dock = DockStyle.Top;
            this.lblP13.TextAlign = ContentAlignment.MiddleLeft;
            // lblP14
            this.lblP14.Name = "lblP14";
            this.lblP14.Size = new Size(900, 22);
            this.lblP14.Text = "14. Перечень впервые установленных хронических соматических заболеваний";
            this.lblP14.Dock = DockStyle.Top;
            this.lblP14.TextAlign = ContentAlignment.MiddleLeft;
            // lblP15
            this.lblP15.Name = "lblP15";
            this.lblP15.Size = new Size(900, 22);
            this.lblP15.Text = "15. Перечень впервые установленных профессиональных заболеваний";
            this.lblP15.Dock = DockStyle.Top;
            this.lblP15.TextAlign = ContentAlignment.MiddleLeft;
            // lblP16
            this.lblP16.Name = "lblP16";
            this.lblP16.Size = new Size(900, 22);
            this.lblP16.Text = "16. Результаты выполнения рекомендаций предыдущего заключительного акта";
            this.lblP16.Dock = DockStyle.Top;
            this.lblP16.TextAlign = ContentAlignment.MiddleLeft;
            // lblP17
            this.lblP17.Name = "lblP17";
            this.lblP17.Size = new Size(900, 22);
            this.lblP17.Text = "17. Рекомендации работодателю по реализации комплекса оздоровительных мероприятий";
            this.lblP17.Dock = DockStyle.Top;
            this.lblP17.TextAlign = ContentAlignment.MiddleLeft;
            // lplP18
            this.lplP18.Name = "lplP18";
            this.lplP18.Size = new Size(900, 22);
            this.lplP18.Text = "18. Мероприятия работодателя по результатам периодического медицинского осмотра";
            this.lplP18.Dock = DockStyle.Top;
            this.lplP18.TextAlign = ContentAlignment.MiddleLeft;
            // lblAnnex1
            this.lblAnnex1.Name = "lblAnnex1";
            this.lblAnnex1.Size = new Size(900, 22);
            this.lblAnnex1.Text = "";
            this.lblAnnex1.Dock = DockStyle.Top;
            this.lblAnnex1.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex1
            this.chkPrintAnnex1.Name = "chkPrintAnnex1";
            this.chkPrintAnnex1.Size = new Size(900, 22);
            this.chkPrintAnnex1.Text = "Печатать приложение";
            this.chkPrintAnnex1.TabIndex = 1;
            this.chkPrintAnnex1.Dock = DockStyle.Top;
            this.chkPrintAnnex1.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex1", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex2
            this.lblAnnex2.Name = "lblAnnex2";
            this.lblAnnex2.Size = new Size(900, 22);
            this.lblAnnex2.Text = "";
            this.lblAnnex2.Dock = DockStyle.Top;
            this.lblAnnex2.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex2
            this.chkPrintAnnex2.Name = "chkPrintAnnex2";
            this.chkPrintAnnex2.Size = new Size(900, 22);
            this.chkPrintAnnex2.Text = "Печатать приложение";
            this.chkPrintAnnex2.TabIndex = 1;
            this.chkPrintAnnex2.Dock = DockStyle.Top;
            this.chkPrintAnnex2.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex2", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex3
            this.lblAnnex3.Name = "lblAnnex3";
            this.lblAnnex3.Size = new Size(900, 22);
            this.lblAnnex3.Text = "";
            this.lblAnnex3.Dock = DockStyle.Top;
            this.lblAnnex3.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex3
            this.chkPrintAnnex3.Name = "chkPrintAnnex3";
            this.chkPrintAnnex3.Size = new Size(900, 22);
            this.chkPrintAnnex3.Text = "Печатать приложение";
            this.chkPrintAnnex3.TabIndex = 1;
            this.chkPrintAnnex3.Dock = DockStyle.Top;
            this.chkPrintAnnex3.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex3", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex4
            this.lblAnnex4.Name = "lblAnnex4";
            this.lblAnnex4.Size = new Size(900, 22);
            this.lblAnnex4.Text = "";
            this.lblAnnex4.Dock = DockStyle.Top;
            this.lblAnnex4.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex4
            this.chkPrintAnnex4.Name = "chkPrintAnnex4";
            this.chkPrintAnnex4.Size = new Size(900, 22);
            this.chkPrintAnnex4.Text = "Печатать приложение";
            this.chkPrintAnnex4.TabIndex = 1;
            this.chkPrintAnnex4.Dock = DockStyle.Top;
            this.chkPrintAnnex4.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex4", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex5
            this.lblAnnex5.Name = "lblAnnex5";
            this.lblAnnex5.Size = new Size(900, 22);
            this.lblAnnex5.Text = "";
            this.lblAnnex5.Dock = DockStyle.Top;
            this.lblAnnex5.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex5
            this.chkPrintAnnex5.Name = "chkPrintAnnex5";
            this.chkPrintAnnex5.Size = new Size(900, 22);
            this.chkPrintAnnex5.Text = "Печатать приложение";
            this.chkPrintAnnex5.TabIndex = 1;
            this.chkPrintAnnex5.Dock = DockStyle.Top;
            this.chkPrintAnnex5.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex5", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex6
            this.lblAnnex6.Name = "lblAnnex6";
            this.lblAnnex6.Size = new Size(900, 22);
            this.lblAnnex6.Text = "";
            this.lblAnnex6.Dock = DockStyle.Top;
            this.lblAnnex6.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex6
            this.chkPrintAnnex6.Name = "chkPrintAnnex6";
            this.chkPrintAnnex6.Size = new Size(900, 22);
            this.chkPrintAnnex6.Text = "Печатать приложение";
            this.chkPrintAnnex6.TabIndex = 1;
            this.chkPrintAnnex6.Dock = DockStyle.Top;
            this.chkPrintAnnex6.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex6", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex7
            this.lblAnnex7.Name = "lblAnnex7";
            this.lblAnnex7.Size = new Size(900, 22);
            this.lblAnnex7.Text = "";
            this.lblAnnex7.Dock = DockStyle.Top;
            this.lblAnnex7.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex7
            this.chkPrintAnnex7.Name = "chkPrintAnnex7";
            this.chkPrintAnnex7.Size = new Size(900, 22);
            this.chkPrintAnnex7.Text = "Печатать приложение";
            this.chkPrintAnnex7.TabIndex = 1;
            this.chkPrintAnnex7.Dock = DockStyle.Top;
            this.chkPrintAnnex7.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex7", true, DataSourceUpdateMode.OnValidation, false));
            // lblAnnex8
            this.lblAnnex8.Name = "lblAnnex8";
            this.lblAnnex8.Size = new Size(900, 22);
            this.lblAnnex8.Text = "";
            this.lblAnnex8.Dock = DockStyle.Top;
            this.lblAnnex8.TextAlign = ContentAlignment.MiddleLeft;
            // chkPrintAnnex8
            this.chkPrintAnnex8.Name = "chkPrintAnnex8";
            this.chkPrintAnnex8.Size = new Size(900, 22);
            this.chkPrintAnnex8.Text = "Печатать приложение";
            this.chkPrintAnnex8.TabIndex = 1;
            this.chkPrintAnnex8.Dock = DockStyle.Top;
            this.chkPrintAnnex8.DataBindings.Add(new Binding("Checked", this.bsFinalActHeader, "Print_Annex8", true, DataSourceUpdateMode.OnValidation, false));
            this.lblAnnex1.Text = "Приложение 1. Список лиц, нуждающихся в дообследовании (заключение не дано)";
            this.lblAnnex2.Text = "Приложение 2. Список лиц, нуждающихся в обследовании в центре профпатологии";
            this.lblAnnex3.Text = "Приложение 3. Список лиц, нуждающихся в амбулаторном обследовании и лечении";
            this.lblAnnex4.Text = "Приложение 4. Список лиц, нуждающихся в стационарном обследовании и лечении";
            this.lblAnnex5.Text = "Приложение 5. Список лиц, нуждающихся в санаторно-курортном лечении";
            this.lblAnnex6.Text = "Приложение 6. Список лиц, нуждающихся в лечебно-профилактическом питании";
            this.lblAnnex7.Text = "Приложение 7. Список лиц, нуждающихся в диспансерном наблюдении";
            this.lblAnnex8.Text = "Приложение 8. Список лиц, нуждающихся в направлении на медико-социальную экспертизу";
            // tpgGeneral
            this.tpgGeneral.Name = "tpgGeneral";
            this.tpgGeneral.Text = "Общие сведения";
            this.tpgGeneral.Padding = new Padding(3);
            this.tpgGeneral.UseVisualStyleBackColor = true;
            this.tpgGeneral.AutoScroll = true;
            this.tpgGeneral.Controls.Add(this.grbP1);
            this.tpgGeneral.Controls.Add(this.grbP2);
            this.tpgGeneral.Controls.Add(this.grbP3);
            this.tpgGeneral.Controls.Add(this.grbP4);
            this.tpgGeneral.Controls.Add(this.grbP5);
            this.tpgGeneral.Controls.Add(this.grbP6);
            this.tpgGeneral.Controls.Add(this.label31);
            this.tpgGeneral.Controls.Add(this.rdbPrevActState1);
            this.tpgGeneral.Controls.Add(this.rdbPrevActState2);
            this.tpgGeneral.Controls.Add(this.txtPrevActNumber);
            this.tpgGeneral.Controls.Add(this.label8);
            this.tpgGeneral.Controls.Add(this.dtpPrevActDate);
            this.tpgGeneral.Controls.Add(this.label40);
            this.tpgGeneral.Controls.Add(this.txtChairman);
            this.tpgGeneral.Controls.Add(this.label41);
            this.tpgGeneral.Controls.Add(this.txtFinaActReceiver);
            // tpgMedInspectionFinished
            this.tpgMedInspectionFinished.Name = "tpgMedInspectionFinished";
            this.tpgMedInspectionFinished.Text = "7. Прошедшие";
            this.tpgMedInspectionFinished.Padding = new Padding(3);
            this.tpgMedInspectionFinished.UseVisualStyleBackColor = true;
            this.tpgMedInspectionFinished.Controls.Add(this.grdMedInspectionFinished);
            this.tpgMedInspectionFinished.Controls.Add(this.lblP7);
            // tpgMedInspectionNotFinished
            this.tpgMedInspectionNotFinished.Name = "tpgMedInspectionNotFinished";
            this.tpgMedInspectionNotFinished.Text = "8-9. Не завершившие";
            this.tpgMedInspectionNotFinished.Padding = new Padding(3);
            this.tpgMedInspectionNotFinished.UseVisualStyleBackColor = true;
            this.tpgMedInspectionNotFinished.Controls.Add(this.grdMedInspectionNotFinished);
            this.tpgMedInspectionNotFinished.Controls.Add(this.lblP9);
            this.tpgMedInspectionNotFinished.Controls.Add(this.grbP8);
            // tpgMedInspectionNotExist
            this.tpgMedInspectionNotExist.Name = "tpgMedInspectionNotExist";
            this.tpgMedInspectionNotExist.Text = "10-11. Не прошедшие";
            this.tpgMedInspectionNotExist.Padding = new Padding(3);
            this.tpgMedInspectionNotExist.UseVisualStyleBackColor = true;
            this.tpgMedInspectionNotExist.Controls.Add(this.grdMedInspectionNotExist);
            this.tpgMedInspectionNotExist.Controls.Add(this.lblP11);
            this.tpgMedInspectionNotExist.Controls.Add(this.grbP10);
            this.tpgMedInspectionNotExist.Controls.Add(this.label15);
            this.tpgMedInspectionNotExist.Controls.Add(this.grdMedInspRejectionReasons);
            // tpgMedInspectionResult
            this.tpgMedInspectionResult.Name = "tpgMedInspectionResult";
            this.tpgMedInspectionResult.Text = "12. Заключение";
            this.tpgMedInspectionResult.Padding = new Padding(3);
            this.tpgMedInspectionResult.UseVisualStyleBackColor = true;
            this.tpgMedInspectionResult.Controls.Add(this.grdMedInspectionResults);
            this.tpgMedInspectionResult.Controls.Add(this.btnP12Refresh);
            this.tpgMedInspectionResult.Controls.Add(this.lblP12);
            // tpgP13
            this.tpgP13.Name = "tpgP13";
            this.tpgP13.Text = "13. Профзаболевания";
            this.tpgP13.Padding = new Padding(3);
            this.tpgP13.UseVisualStyleBackColor = true;
            this.tpgP13.Controls.Add(this.grdWorkersWithProfIllness);
            this.tpgP13.Controls.Add(this.lblP13);
            // tpg14
            this.tpg14.Name = "tpg14";
            this.tpg14.Text = "14. Соматические";
            this.tpg14.Padding = new Padding(3);
            this.tpg14.UseVisualStyleBackColor = true;
            this.tpg14.Controls.Add(this.grdChroniComaticIllness);
            this.tpg14.Controls.Add(this.lblP14);
            // tpgP15
            this.tpgP15.Name = "tpgP15";
            this.tpgP15.Text = "15. Профессиональные";
            this.tpgP15.Padding = new Padding(3);
            this.tpgP15.UseVisualStyleBackColor = true;
            this.tpgP15.Controls.Add(this.grdProfIllness);
            this.tpgP15.Controls.Add(this.lblP15);
            // tpgP16
            this.tpgP16.Name = "tpgP16";
            this.tpgP16.Text = "16. Предыдущий акт";
            this.tpgP16.Padding = new Padding(3);
            this.tpgP16.UseVisualStyleBackColor = true;
            this.tpgP16.Controls.Add(this.grdP16Data);
            this.tpgP16.Controls.Add(this.lblP16);
            // tpgP17
            this.tpgP17.Name = "tpgP17";
            this.tpgP17.Text = "17. Рекомендации";
            this.tpgP17.Padding = new Padding(3);
            this.tpgP17.UseVisualStyleBackColor = true;
            this.tpgP17.Controls.Add(this.grdP17Data);
            this.tpgP17.Controls.Add(this.lblP17);
            // tpgP18
            this.tpgP18.Name = "tpgP18";
            this.tpgP18.Text = "18. Мероприятия";
            this.tpgP18.Padding = new Padding(3);
            this.tpgP18.UseVisualStyleBackColor = true;
            this.tpgP18.Controls.Add(this.grdP18Data);
            this.tpgP18.Controls.Add(this.lplP18);
            // tpgCommission
            this.tpgCommission.Name = "tpgCommission";
            this.tpgCommission.Text = "Комиссия";
            this.tpgCommission.Padding = new Padding(3);
            this.tpgCommission.UseVisualStyleBackColor = true;
            this.tpgCommission.Controls.Add(this.grdCommission);
            // tpgAnnex1
            this.tpgAnnex1.Name = "tpgAnnex1";
            this.tpgAnnex1.Text = "Прил. 1";
            this.tpgAnnex1.Padding = new Padding(3);
            this.tpgAnnex1.UseVisualStyleBackColor = true;
            this.tpgAnnex1.Controls.Add(this.grdAnnex1);
            this.tpgAnnex1.Controls.Add(this.chkPrintAnnex1);
            this.tpgAnnex1.Controls.Add(this.lblAnnex1);
            // tpgAnnex2
            this.tpgAnnex2.Name = "tpgAnnex2";
            this.tpgAnnex2.Text = "Прил. 2";
            this.tpgAnnex2.Padding = new Padding(3);
            this.tpgAnnex2.UseVisualStyleBackColor = true;
            this.tpgAnnex2.Controls.Add(this.grdAnnex2);
            this.tpgAnnex2.Controls.Add(this.chkPrintAnnex2);
            this.tpgAnnex2.Controls.Add(this.lblAnnex2);
            // tpgAnnex3
            this.tpgAnnex3.Name = "tpgAnnex3";
            this.tpgAnnex3.Text = "Прил. 3";
            this.tpgAnnex3.Padding = new Padding(3);
            this.tpgAnnex3.UseVisualStyleBackColor = true;
            this.tpgAnnex3.Controls.Add(this.grdAnnex3);
            this.tpgAnnex3.Controls.Add(this.chkPrintAnnex3);
            this.tpgAnnex3.Controls.Add(this.lblAnnex3);
            // tpgAnnex4
            this.tpgAnnex4.Name = "tpgAnnex4";
            this.tpgAnnex4.Text = "Прил. 4";
            this.tpgAnnex4.Padding = new Padding(3);
            this.tpgAnnex4.UseVisualStyleBackColor = true;
            this.tpgAnnex4.Controls.Add(this.grdAnnex4);
            this.tpgAnnex4.Controls.Add(this.chkPrintAnnex4);
            this.tpgAnnex4.Controls.Add(this.lblAnnex4);
            // tpgAnnex5
            this.tpgAnnex5.Name = "tpgAnnex5";
            this.tpgAnnex5.Text = "Прил. 5";
            this.tpgAnnex5.Padding = new Padding(3);
            this.tpgAnnex5.UseVisualStyleBackColor = true;
            this.tpgAnnex5.Controls.Add(this.grdAnnex5);
            this.tpgAnnex5.Controls.Add(this.chkPrintAnnex5);
            this.tpgAnnex5.Controls.Add(this.lblAnnex5);
            // tpgAnnex6
            this.tpgAnnex6.Name = "tpgAnnex6";
            this.tpgAnnex6.Text = "Прил. 6";
            this.tpgAnnex6.Padding = new Padding(3);
            this.tpgAnnex6.UseVisualStyleBackColor = true;
            this.tpgAnnex6.Controls.Add(this.grdAnnex6);
            this.tpgAnnex6.Controls.Add(this.chkPrintAnnex6);
            this.tpgAnnex6.Controls.Add(this.lblAnnex6);
            // tpgAnnex7
            this.tpgAnnex7.Name = "tpgAnnex7";
            this.tpgAnnex7.Text = "Прил. 7";
            this.tpgAnnex7.Padding = new Padding(3);
            this.tpgAnnex7.UseVisualStyleBackColor = true;
            this.tpgAnnex7.Controls.Add(this.grdAnnex7);
            this.tpgAnnex7.Controls.Add(this.chkPrintAnnex7);
            this.tpgAnnex7.Controls.Add(this.lblAnnex7);
            // tpgAnnex8
            this.tpgAnnex8.Name = "tpgAnnex8";
            this.tpgAnnex8.Text = "Прил. 8";
            this.tpgAnnex8.Padding = new Padding(3);
            this.tpgAnnex8.UseVisualStyleBackColor = true;
            this.tpgAnnex8.Controls.Add(this.grdAnnex8);
            this.tpgAnnex8.Controls.Add(this.chkPrintAnnex8);
            this.tpgAnnex8.Controls.Add(this.lblAnnex8);
            // tbcAnnex
            this.tbcAnnex.Name = "tbcAnnex";
            this.tbcAnnex.Dock = DockStyle.Fill;
            this.tbcAnnex.Controls.Add(this.tpgAnnex1);
            this.tbcAnnex.Controls.Add(this.tpgAnnex2);
            this.tbcAnnex.Controls.Add(this.tpgAnnex3);
            this.tbcAnnex.Controls.Add(this.tpgAnnex4);
            this.tbcAnnex.Controls.Add(this.tpgAnnex5);
            this.tbcAnnex.Controls.Add(this.tpgAnnex6);
            this.tbcAnnex.Controls.Add(this.tpgAnnex7);
            this.tbcAnnex.Controls.Add(this.tpgAnnex8);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Приложения";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.tbcAnnex);
            // tbcFinalAct
            this.tbcFinalAct.Name = "tbcFinalAct";
            this.tbcFinalAct.TabIndex = 1;
            this.tbcFinalAct.Dock = DockStyle.Fill;
            this.tbcFinalAct.Controls.Add(this.tpgGeneral);
            this.tbcFinalAct.Controls.Add(this.tpgMedInspectionFinished);
            this.tbcFinalAct.Controls.Add(this.tpgMedInspectionNotFinished);
            this.tbcFinalAct.Controls.Add(this.tpgMedInspectionNotExist);
            this.tbcFinalAct.Controls.Add(this.tpgMedInspectionResult);
            this.tbcFinalAct.Controls.Add(this.tpgP13);
            this.tbcFinalAct.Controls.Add(this.tpg14);
            this.tbcFinalAct.Controls.Add(this.tpgP15);
            this.tbcFinalAct.Controls.Add(this.tpgP16);
            this.tbcFinalAct.Controls.Add(this.tpgP17);
            this.tbcFinalAct.Controls.Add(this.tpgP18);
            this.tbcFinalAct.Controls.Add(this.tpgCommission);
            this.tbcFinalAct.Controls.Add(this.tabPage1);
            // ccmPersonActions
            this.ccmPersonActions.Items.AddRange(new ToolStripItem[] {
            this.miPersonActionsMove,
            this.miPersonActionsCopy});
            this.ccmPersonActions.Name = "ccmPersonActions";
            // miPersonActionsMove
            this.miPersonActionsMove.Name = "miPersonActionsMove";
            this.miPersonActionsMove.Text = "Переместить в";
            // miPersonActionsCopy
            this.miPersonActionsCopy.Name = "miPersonActionsCopy";
            this.miPersonActionsCopy.Text = "Копировать в";
            // errorProvider
            this.errorProvider.ContainerControl = this;
            // bsP1Data
            this.bsP1Data.Filter = "P_ID = 1";
            // bsP2Data
            this.bsP2Data.Filter = "P_ID = 2";
            // bsP3Data
            this.bsP3Data.Filter = "P_ID = 3";
            // bsP4Data
            this.bsP4Data.Filter = "P_ID = 4";
            // bsP5Data
            this.bsP5Data.Filter = "P_ID = 5";
            // bsP6Data
            this.bsP6Data.Filter = "P_ID = 6";
            // bsP8Data
            this.bsP8Data.Filter = "P_ID = 8";
            // bsP10Data
            this.bsP10Data.Filter = "P_ID = 10";
            // bsAnnex1
            this.bsAnnex1.Filter = "ANNEX_ID = 1";
            // bsAnnex2
            this.bsAnnex2.Filter = "ANNEX_ID = 2";
            // bsAnnex3
            this.bsAnnex3.Filter = "ANNEX_ID = 3";
            // bsAnnex4
            this.bsAnnex4.Filter = "ANNEX_ID = 4";
            // bsAnnex5
            this.bsAnnex5.Filter = "ANNEX_ID = 5";
            // bsAnnex6
            this.bsAnnex6.Filter = "ANNEX_ID = 6";
            // bsAnnex7
            this.bsAnnex7.Filter = "ANNEX_ID = 7";
            // bsAnnex8
            this.bsAnnex8.Filter = "ANNEX_ID = 8";
            // FormFinalAct
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tbcFinalAct);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripPanel);
            this.KeyPreview = true;
            this.MinimumSize = new Size(800, 600);
            this.Name = "FormFinalAct";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Заключительный акт";
            this.Load += new System.EventHandler(this.FormFinalAct_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormFinalAct_KeyPress);
            ((ISupportInitialize)(this.bsFinalActHeader)).EndInit();
            ((ISupportInitialize)(this.bsMedOrganization)).EndInit();
            ((ISupportInitialize)(this.bsOrganizations)).EndInit();
            ((ISupportInitialize)(this.bsOrganization)).EndInit();
            ((ISupportInitialize)(this.bsMedInspectionFinished)).EndInit();
            ((ISupportInitialize)(this.bsMedInspectionNotFinished)).EndInit();
            ((ISupportInitialize)(this.bsMedInspectionNotExist)).EndInit();
            ((ISupportInitialize)(this.bsWorkersWithProfIllness)).EndInit();
            ((ISupportInitialize)(this.bsMedInspectionResult)).EndInit();
            ((ISupportInitialize)(this.bsMedInspRejectionReason)).EndInit();
            ((ISupportInitialize)(this.bsMedInspRejectionData)).EndInit();
            ((ISupportInitialize)(this.bsDispensaryGroup)).EndInit();
            ((ISupportInitialize)(this.bsP1Data)).EndInit();
            ((ISupportInitialize)(this.bsP2Data)).EndInit();
            ((ISupportInitialize)(this.bsP3Data)).EndInit();
            ((ISupportInitialize)(this.bsP4Data)).EndInit();
            ((ISupportInitialize)(this.bsP5Data)).EndInit();
            ((ISupportInitialize)(this.bsP6Data)).EndInit();
            ((ISupportInitialize)(this.bsP8Data)).EndInit();
            ((ISupportInitialize)(this.bsP10Data)).EndInit();
            ((ISupportInitialize)(this.bsP12RowTypes)).EndInit();
            ((ISupportInitialize)(this.bsP12RowData)).EndInit();
            ((ISupportInitialize)(this.bsP16RowTypes)).EndInit();
            ((ISupportInitialize)(this.bsP16RowData)).EndInit();
            ((ISupportInitialize)(this.bsP17RowData)).EndInit();
            ((ISupportInitialize)(this.bsP18RowData)).EndInit();
            ((ISupportInitialize)(this.bsChronicSomaticIllness)).EndInit();
            ((ISupportInitialize)(this.bsProfIllness)).EndInit();
            ((ISupportInitialize)(this.bsAnnex1)).EndInit();
            ((ISupportInitialize)(this.bsAnnex2)).EndInit();
            ((ISupportInitialize)(this.bsAnnex3)).EndInit();
            ((ISupportInitialize)(this.bsAnnex4)).EndInit();
            ((ISupportInitialize)(this.bsAnnex5)).EndInit();
            ((ISupportInitialize)(this.bsAnnex6)).EndInit();
            ((ISupportInitialize)(this.bsAnnex7)).EndInit();
            ((ISupportInitialize)(this.bsAnnex8)).EndInit();
            ((ISupportInitialize)(this.bsCommission)).EndInit();
            ((ISupportInitialize)(this.grdMedInspectionFinished)).EndInit();
            ((ISupportInitialize)(this.grdMedInspectionNotFinished)).EndInit();
            ((ISupportInitialize)(this.grdMedInspectionNotExist)).EndInit();
            ((ISupportInitialize)(this.grdMedInspRejectionReasons)).EndInit();
            ((ISupportInitialize)(this.grdMedInspectionResults)).EndInit();
            ((ISupportInitialize)(this.grdWorkersWithProfIllness)).EndInit();
            ((ISupportInitialize)(this.grdChroniComaticIllness)).EndInit();
            ((ISupportInitialize)(this.grdProfIllness)).EndInit();
            ((ISupportInitialize)(this.grdP16Data)).EndInit();
            ((ISupportInitialize)(this.grdP17Data)).EndInit();
            ((ISupportInitialize)(this.grdP18Data)).EndInit();
            ((ISupportInitialize)(this.grdCommission)).EndInit();
            ((ISupportInitialize)(this.grdAnnex1)).EndInit();
            ((ISupportInitialize)(this.grdAnnex2)).EndInit();
            ((ISupportInitialize)(this.grdAnnex3)).EndInit();
            ((ISupportInitialize)(this.grdAnnex4)).EndInit();
            ((ISupportInitialize)(this.grdAnnex5)).EndInit();
            ((ISupportInitialize)(this.grdAnnex6)).EndInit();
            ((ISupportInitialize)(this.grdAnnex7)).EndInit();
            ((ISupportInitialize)(this.grdAnnex8)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ccmPersonActions.ResumeLayout(false);
            this.ccmPersonActions.PerformLayout();
            this.tbcAnnex.ResumeLayout(false);
            this.tbcAnnex.PerformLayout();
            this.tbcFinalAct.ResumeLayout(false);
            this.tbcFinalAct.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlRequestInfo.ResumeLayout(false);
            this.pnlRequestInfo.PerformLayout();
            this.pnlPeriodInfo.ResumeLayout(false);
            this.pnlPeriodInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
