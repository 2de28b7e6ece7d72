namespace NorbeZa.Clinic.GUI
{
    partial class FormLegalRepPerson
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLegalRepPerson));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSurname = new System.Windows.Forms.TextBox();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.dtsPersons = new dtsPersons();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtPatronimic = new System.Windows.Forms.TextBox();
            this.grbPassData = new System.Windows.Forms.GroupBox();
            this.txtPasDate = new System.Windows.Forms.MaskedTextBox();
            this.txtPasOrg = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_PersonPerPasOrg = new System.Windows.Forms.BindingSource(this.components);
            this.dtsAutoComplete = new dtsAutoComplete();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPasNumber = new System.Windows.Forms.MaskedTextBox();
            this.txtPasSerial = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grbPerDoc = new System.Windows.Forms.GroupBox();
            this.txtPerDocNumber = new System.Windows.Forms.TextBox();
            this.txtPerDocSerial = new System.Windows.Forms.TextBox();
            this.txtPerDocDate = new System.Windows.Forms.MaskedTextBox();
            this.txtPerDocOrg = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tcPersonInfo = new System.Windows.Forms.TabControl();
            this.tpgAddress = new System.Windows.Forms.TabPage();
            this.grbLiveAddress = new System.Windows.Forms.GroupBox();
            this.txtLivePhone = new System.Windows.Forms.TextBox();
            this.bsLiveAddress = new System.Windows.Forms.BindingSource(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.txtLiveIndex = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtLiveFlat = new System.Windows.Forms.TextBox();
            this.txtLiveCorps = new System.Windows.Forms.TextBox();
            this.txtLiveHouse = new System.Windows.Forms.TextBox();
            this.txtLiveStreet = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_AddressAddrStreet = new System.Windows.Forms.BindingSource(this.components);
            this.txtLiveTown = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_AddressAddrTown = new System.Windows.Forms.BindingSource(this.components);
            this.txtLiveArea = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_AddressAddrArea = new System.Windows.Forms.BindingSource(this.components);
            this.txtLiveRegion = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_AddressAddrRegion = new System.Windows.Forms.BindingSource(this.components);
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.chkRegAddressTheSame = new System.Windows.Forms.CheckBox();
            this.grbRegAddress = new System.Windows.Forms.GroupBox();
            this.txtRegIndex = new System.Windows.Forms.TextBox();
            this.bsRegAddress = new System.Windows.Forms.BindingSource(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.txtRegFlat = new System.Windows.Forms.TextBox();
            this.txtRegCorps = new System.Windows.Forms.TextBox();
            this.txtRegHouse = new System.Windows.Forms.TextBox();
            this.txtRegStreet = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.txtRegTown = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.txtRegArea = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.txtRegRegion = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tpgWork = new System.Windows.Forms.TabPage();
            this.btnChooseOrganization = new System.Windows.Forms.Button();
            this.txtPostPhone = new System.Windows.Forms.TextBox();
            this.bsPost = new System.Windows.Forms.BindingSource(this.components);
            this.label39 = new System.Windows.Forms.Label();
            this.txtPostDepartment = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_PostPostDepartment = new System.Windows.Forms.BindingSource(this.components);
            this.label38 = new System.Windows.Forms.Label();
            this.cmbPostOrganization = new System.Windows.Forms.ComboBox();
            this.bsOrganization = new System.Windows.Forms.BindingSource(this.components);
            this.dtsOrganization = new dtsOrganization();
            this.txtPostName = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_PostPostName = new System.Windows.Forms.BindingSource(this.components);
            this.label37 = new System.Windows.Forms.Label();
            this.txtProfession = new NorbeZa.Clinic.GUI.CustomControls.DBAutoCompleteTextBox();
            this.bsAutoComplete_PersonPerProfession = new System.Windows.Forms.BindingSource(this.components);
            this.label36 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tpgDiscountCard = new System.Windows.Forms.TabPage();
            this.grdDiscountCard = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewEx();
            this.DIS_CARD_TYPE_ID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsDiscountCardType = new System.Windows.Forms.BindingSource(this.components);
            this.dtsDictionaries = new dtsDictionaries();
            this.DIS_CARD_NUMBER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dISCIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsDiscount = new System.Windows.Forms.BindingSource(this.components);
            this.btnAddDiscountCard = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewImageButtonColumn();
            this.btnDeleteDiscountCard = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewImageButtonColumn();
            this.bsPersonsDiscountCardsDataRelation = new System.Windows.Forms.BindingSource(this.components);
            this.tpgDMSPolicy = new System.Windows.Forms.TabPage();
            this.grdDMSPolicy = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewEx();
            this.iNSORGNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMSPOLDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dMSPOLENDDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddDMSPolicy = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewImageButtonColumn();
            this.btnDeleteDMSPolicy = new NorbeZa.Clinic.GUI.CustomControls.DataGridViewImageButtonColumn();
            this.bsPersonDMSPolicyDataRelation = new System.Windows.Forms.BindingSource(this.components);
            this.txtBornDate = new System.Windows.Forms.MaskedTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbPersonDocType = new System.Windows.Forms.ComboBox();
            this.bsPersonDocType = new System.Windows.Forms.BindingSource(this.components);
            this.dtsCodificators = new dtsCodificators();
            this.chmHelpProvider = new System.Windows.Forms.HelpProvider();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblParentPersonInfo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbLegalRepRole = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsPersons)).BeginInit();
            this.grbPassData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PersonPerPasOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsAutoComplete)).BeginInit();
            this.grbPerDoc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcPersonInfo.SuspendLayout();
            this.tpgAddress.SuspendLayout();
            this.grbLiveAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrRegion)).BeginInit();
            this.grbRegAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsRegAddress)).BeginInit();
            this.tpgWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PostPostDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PostPostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PersonPerProfession)).BeginInit();
            this.tpgDiscountCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDiscountCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscountCardType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsDictionaries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonsDiscountCardsDataRelation)).BeginInit();
            this.tpgDMSPolicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDMSPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonDMSPolicyDataRelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsCodificators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Фамилия";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Имя";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(422, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Отчество";
            //
            // txtSurname
            //
            this.txtSurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_SURNAME", true));
            this.txtSurname.Location = new System.Drawing.Point(83, 80);
            this.txtSurname.MaxLength = 40;
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new System.Drawing.Size(132, 20);
            this.txtSurname.TabIndex = 1;
            this.txtSurname.Text = "Смирнов";
            //
            // bsPerson
            //
            this.bsPerson.DataMember = "PERSON";
            this.bsPerson.DataSource = this.dtsPersons;
            //
            // dtsPersons
            //
            this.dtsPersons.DataSetName = "dtsPersons";
            this.dtsPersons.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // txtName
            //
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_NAME", true));
            this.txtName.Location = new System.Drawing.Point(271, 80);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(132, 20);
            this.txtName.TabIndex = 2;
            this.txtName.Text = "Олег";
            //
            // txtPatronimic
            //
            this.txtPatronimic.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PATRONIMIC", true));
            this.txtPatronimic.Location = new System.Drawing.Point(482, 80);
            this.txtPatronimic.MaxLength = 40;
            this.txtPatronimic.Name = "txtPatronimic";
            this.txtPatronimic.Size = new System.Drawing.Size(132, 20);
            this.txtPatronimic.TabIndex = 3;
            this.txtPatronimic.Text = "Олег";
            //
            // grbPassData
            //
            this.grbPassData.Controls.Add(this.txtPasDate);
            this.grbPassData.Controls.Add(this.txtPasOrg);
            this.grbPassData.Controls.Add(this.label9);
            this.grbPassData.Controls.Add(this.label8);
            this.grbPassData.Controls.Add(this.txtPasNumber);
            this.grbPassData.Controls.Add(this.txtPasSerial);
            this.grbPassData.Controls.Add(this.label7);
            this.grbPassData.Controls.Add(this.label6);
            this.grbPassData.Location = new System.Drawing.Point(24, 159);
            this.grbPassData.Name = "grbPassData";
            this.grbPassData.Size = new System.Drawing.Size(590, 70);
            this.grbPassData.TabIndex = 7;
            this.grbPassData.TabStop = false;
            this.grbPassData.Text = "Паспортные данные";
            //
            // txtPasDate
            //
            this.txtPasDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PAS_DATE", true));
            this.txtPasDate.Location = new System.Drawing.Point(285, 18);
            this.txtPasDate.Mask = "00/00/0000";
            this.txtPasDate.Name = "txtPasDate";
            this.txtPasDate.Size = new System.Drawing.Size(94, 20);
            this.txtPasDate.TabIndex = 3;
            this.txtPasDate.ValidatingType = typeof(System.DateTime);
            this.txtPasDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtPasDate_Validating);
            //
            // txtPasOrg
            //
            this.txtPasOrg.AutoCompleteDataSource = this.bsAutoComplete_PersonPerPasOrg;
            this.txtPasOrg.AutoCompleteFieldName = "PER_PAS_ORG";
            this.txtPasOrg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPasOrg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtPasOrg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PAS_ORG", true));
            this.txtPasOrg.Location = new System.Drawing.Point(85, 43);
            this.txtPasOrg.MaxLength = 200;
            this.txtPasOrg.Name = "txtPasOrg";
            this.txtPasOrg.Size = new System.Drawing.Size(492, 20);
            this.txtPasOrg.TabIndex = 4;
            this.txtPasOrg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_PersonPerPasOrg
            //
            this.bsAutoComplete_PersonPerPasOrg.DataMember = "PERSON_PER_PAS_ORG";
            this.bsAutoComplete_PersonPerPasOrg.DataSource = this.dtsAutoComplete;
            //
            // dtsAutoComplete
            //
            this.dtsAutoComplete.DataSetName = "dtsAutoComplete";
            this.dtsAutoComplete.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Кем выдан";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(206, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Дата выдачи";
            //
            // txtPasNumber
            //
            this.txtPasNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PAS_NUMBER", true));
            this.txtPasNumber.Location = new System.Drawing.Point(136, 18);
            this.txtPasNumber.Mask = "######";
            this.txtPasNumber.Name = "txtPasNumber";
            this.txtPasNumber.Size = new System.Drawing.Size(55, 20);
            this.txtPasNumber.TabIndex = 2;
            //
            // txtPasSerial
            //
            this.txtPasSerial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PAS_SERIAL", true));
            this.txtPasSerial.Location = new System.Drawing.Point(50, 18);
            this.txtPasSerial.Mask = "## ##";
            this.txtPasSerial.Name = "txtPasSerial";
            this.txtPasSerial.Size = new System.Drawing.Size(33, 20);
            this.txtPasSerial.TabIndex = 1;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(89, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Номер";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Серия";
            //
            // grbPerDoc
            //
            this.grbPerDoc.Controls.Add(this.txtPerDocNumber);
            this.grbPerDoc.Controls.Add(this.txtPerDocSerial);
            this.grbPerDoc.Controls.Add(this.txtPerDocDate);
            this.grbPerDoc.Controls.Add(this.txtPerDocOrg);
            this.grbPerDoc.Controls.Add(this.label42);
            this.grbPerDoc.Controls.Add(this.label43);
            this.grbPerDoc.Controls.Add(this.label44);
            this.grbPerDoc.Controls.Add(this.label45);
            this.grbPerDoc.Location = new System.Drawing.Point(24, 159);
            this.grbPerDoc.Name = "grbPerDoc";
            this.grbPerDoc.Size = new System.Drawing.Size(590, 70);
            this.grbPerDoc.TabIndex = 7;
            this.grbPerDoc.TabStop = false;
            this.grbPerDoc.Text = "Дополнительный документ";
            //
            // txtPerDocNumber
            //
            this.txtPerDocNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_DOC_NUMBER", true));
            this.txtPerDocNumber.Location = new System.Drawing.Point(247, 18);
            this.txtPerDocNumber.MaxLength = 10;
            this.txtPerDocNumber.Name = "txtPerDocNumber";
            this.txtPerDocNumber.Size = new System.Drawing.Size(132, 20);
            this.txtPerDocNumber.TabIndex = 6;
            //
            // txtPerDocSerial
            //
            this.txtPerDocSerial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_DOC_SERIAL", true));
            this.txtPerDocSerial.Location = new System.Drawing.Point(85, 18);
            this.txtPerDocSerial.MaxLength = 10;
            this.txtPerDocSerial.Name = "txtPerDocSerial";
            this.txtPerDocSerial.Size = new System.Drawing.Size(106, 20);
            this.txtPerDocSerial.TabIndex = 5;
            //
            // txtPerDocDate
            //
            this.txtPerDocDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_DOC_DATE", true));
            this.txtPerDocDate.Location = new System.Drawing.Point(458, 18);
            this.txtPerDocDate.Mask = "00/00/0000";
            this.txtPerDocDate.Name = "txtPerDocDate";
            this.txtPerDocDate.Size = new System.Drawing.Size(119, 20);
            this.txtPerDocDate.TabIndex = 7;
            this.txtPerDocDate.ValidatingType = typeof(System.DateTime);
            this.txtPerDocDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtPerDocDate_Validating);
            //
            // txtPerDocOrg
            //
            this.txtPerDocOrg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_DOC_ORG", true));
            this.txtPerDocOrg.Location = new System.Drawing.Point(85, 43);
            this.txtPerDocOrg.MaxLength = 200;
            this.txtPerDocOrg.Name = "txtPerDocOrg";
            this.txtPerDocOrg.Size = new System.Drawing.Size(492, 20);
            this.txtPerDocOrg.TabIndex = 8;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 46);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(63, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "Кем выдан";
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(379, 22);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(73, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "Дата выдачи";
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(197, 22);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 13);
            this.label44.TabIndex = 1;
            this.label44.Text = "Номер";
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(31, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(38, 13);
            this.label45.TabIndex = 0;
            this.label45.Text = "Серия";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Пол";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(217, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Дата рождения";
            //
            // cmbSex
            //
            this.cmbSex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_SEX", true));
            this.cmbSex.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.bsPerson, "PER_SEX", true));
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Items.AddRange(new object[] {
            "Муж",
            "Жен"});
            this.cmbSex.Location = new System.Drawing.Point(83, 109);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(132, 21);
            this.cmbSex.TabIndex = 4;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 573);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 40);
            this.panel1.TabIndex = 13;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(403, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(160, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // tcPersonInfo
            //
            this.tcPersonInfo.Controls.Add(this.tpgAddress);
            this.tcPersonInfo.Controls.Add(this.tpgWork);
            this.tcPersonInfo.Controls.Add(this.tpgDiscountCard);
            this.tcPersonInfo.Controls.Add(this.tpgDMSPolicy);
            this.tcPersonInfo.Location = new System.Drawing.Point(24, 235);
            this.tcPersonInfo.Name = "tcPersonInfo";
            this.tcPersonInfo.SelectedIndex = 0;
            this.tcPersonInfo.Size = new System.Drawing.Size(590, 329);
            this.tcPersonInfo.TabIndex = 12;
            //
            // tpgAddress
            //
            this.tpgAddress.Controls.Add(this.grbLiveAddress);
            this.tpgAddress.Controls.Add(this.chkRegAddressTheSame);
            this.tpgAddress.Controls.Add(this.grbRegAddress);
            this.chmHelpProvider.SetHelpKeyword(this.tpgAddress, "11178");
            this.chmHelpProvider.SetHelpNavigator(this.tpgAddress, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgAddress.Location = new System.Drawing.Point(4, 22);
            this.tpgAddress.Name = "tpgAddress";
            this.tpgAddress.Padding = new System.Windows.Forms.Padding(3);
            this.chmHelpProvider.SetShowHelp(this.tpgAddress, true);
            this.tpgAddress.Size = new System.Drawing.Size(582, 303);
            this.tpgAddress.TabIndex = 1;
            this.tpgAddress.Text = "Место жительства";
            this.tpgAddress.UseVisualStyleBackColor = true;
            //
            // grbLiveAddress
            //
            this.grbLiveAddress.Controls.Add(this.txtLivePhone);
            this.grbLiveAddress.Controls.Add(this.label27);
            this.grbLiveAddress.Controls.Add(this.txtLiveIndex);
            this.grbLiveAddress.Controls.Add(this.label28);
            this.grbLiveAddress.Controls.Add(this.txtLiveFlat);
            this.grbLiveAddress.Controls.Add(this.txtLiveCorps);
            this.grbLiveAddress.Controls.Add(this.txtLiveHouse);
            this.grbLiveAddress.Controls.Add(this.txtLiveStreet);
            this.grbLiveAddress.Controls.Add(this.txtLiveTown);
            this.grbLiveAddress.Controls.Add(this.txtLiveArea);
            this.grbLiveAddress.Controls.Add(this.txtLiveRegion);
            this.grbLiveAddress.Controls.Add(this.label29);
            this.grbLiveAddress.Controls.Add(this.label30);
            this.grbLiveAddress.Controls.Add(this.label31);
            this.grbLiveAddress.Controls.Add(this.label32);
            this.grbLiveAddress.Controls.Add(this.label33);
            this.grbLiveAddress.Controls.Add(this.label34);
            this.grbLiveAddress.Controls.Add(this.label35);
            this.grbLiveAddress.Location = new System.Drawing.Point(6, 3);
            this.grbLiveAddress.Name = "grbLiveAddress";
            this.grbLiveAddress.Size = new System.Drawing.Size(474, 152);
            this.grbLiveAddress.TabIndex = 0;
            this.grbLiveAddress.TabStop = false;
            this.grbLiveAddress.Text = "Место жительства";
            //
            // txtLivePhone
            //
            this.txtLivePhone.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_PHONE", true));
            this.txtLivePhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_PHONE", true));
            this.txtLivePhone.Location = new System.Drawing.Point(63, 124);
            this.txtLivePhone.Name = "txtLivePhone";
            this.txtLivePhone.Size = new System.Drawing.Size(392, 20);
            this.txtLivePhone.TabIndex = 8;
            //
            // bsLiveAddress
            //
            this.bsLiveAddress.DataMember = "ADDRESS";
            this.bsLiveAddress.DataSource = this.dtsPersons;
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 127);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.TabIndex = 17;
            this.label27.Text = "Телефоны";
            //
            // txtLiveIndex
            //
            this.txtLiveIndex.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_INDEX", true));
            this.txtLiveIndex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_INDEX", true));
            this.txtLiveIndex.Location = new System.Drawing.Point(400, 98);
            this.txtLiveIndex.MaxLength = 6;
            this.txtLiveIndex.Name = "txtLiveIndex";
            this.txtLiveIndex.Size = new System.Drawing.Size(55, 20);
            this.txtLiveIndex.TabIndex = 7;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(349, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(45, 13);
            this.label28.TabIndex = 16;
            this.label28.Text = "Индекс";
            //
            // txtLiveFlat
            //
            this.txtLiveFlat.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_FLAT", true));
            this.txtLiveFlat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_FLAT", true));
            this.txtLiveFlat.Location = new System.Drawing.Point(297, 98);
            this.txtLiveFlat.MaxLength = 12;
            this.txtLiveFlat.Name = "txtLiveFlat";
            this.txtLiveFlat.Size = new System.Drawing.Size(51, 20);
            this.txtLiveFlat.TabIndex = 6;
            //
            // txtLiveCorps
            //
            this.txtLiveCorps.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_CORPS", true));
            this.txtLiveCorps.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_CORPS", true));
            this.txtLiveCorps.Location = new System.Drawing.Point(175, 98);
            this.txtLiveCorps.MaxLength = 12;
            this.txtLiveCorps.Name = "txtLiveCorps";
            this.txtLiveCorps.Size = new System.Drawing.Size(51, 20);
            this.txtLiveCorps.TabIndex = 5;
            //
            // txtLiveHouse
            //
            this.txtLiveHouse.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_HOUSE", true));
            this.txtLiveHouse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_HOUSE", true));
            this.txtLiveHouse.Location = new System.Drawing.Point(63, 98);
            this.txtLiveHouse.MaxLength = 12;
            this.txtLiveHouse.Name = "txtLiveHouse";
            this.txtLiveHouse.Size = new System.Drawing.Size(51, 20);
            this.txtLiveHouse.TabIndex = 4;
            //
            // txtLiveStreet
            //
            this.txtLiveStreet.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrStreet;
            this.txtLiveStreet.AutoCompleteFieldName = "ADDR_STREET";
            this.txtLiveStreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLiveStreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLiveStreet.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_STREET", true));
            this.txtLiveStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_STREET", true));
            this.txtLiveStreet.Location = new System.Drawing.Point(63, 71);
            this.txtLiveStreet.Name = "txtLiveStreet";
            this.txtLiveStreet.Size = new System.Drawing.Size(392, 20);
            this.txtLiveStreet.TabIndex = 3;
            this.txtLiveStreet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_AddressAddrStreet
            //
            this.bsAutoComplete_AddressAddrStreet.DataMember = "ADDRESS_ADDR_STREET";
            this.bsAutoComplete_AddressAddrStreet.DataSource = this.dtsAutoComplete;
            //
            // txtLiveTown
            //
            this.txtLiveTown.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrTown;
            this.txtLiveTown.AutoCompleteFieldName = "ADDR_TOWN";
            this.txtLiveTown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLiveTown.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLiveTown.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_TOWN", true));
            this.txtLiveTown.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_TOWN", true));
            this.txtLiveTown.Location = new System.Drawing.Point(294, 45);
            this.txtLiveTown.Name = "txtLiveTown";
            this.txtLiveTown.Size = new System.Drawing.Size(161, 20);
            this.txtLiveTown.TabIndex = 2;
            this.txtLiveTown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_AddressAddrTown
            //
            this.bsAutoComplete_AddressAddrTown.DataMember = "ADDRESS_ADDR_TOWN";
            this.bsAutoComplete_AddressAddrTown.DataSource = this.dtsAutoComplete;
            //
            // txtLiveArea
            //
            this.txtLiveArea.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrArea;
            this.txtLiveArea.AutoCompleteFieldName = "ADDR_AREA";
            this.txtLiveArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLiveArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLiveArea.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_AREA", true));
            this.txtLiveArea.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_AREA", true));
            this.txtLiveArea.Location = new System.Drawing.Point(63, 45);
            this.txtLiveArea.Name = "txtLiveArea";
            this.txtLiveArea.Size = new System.Drawing.Size(163, 20);
            this.txtLiveArea.TabIndex = 1;
            this.txtLiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_AddressAddrArea
            //
            this.bsAutoComplete_AddressAddrArea.DataMember = "ADDRESS_ADDR_AREA";
            this.bsAutoComplete_AddressAddrArea.DataSource = this.dtsAutoComplete;
            //
            // txtLiveRegion
            //
            this.txtLiveRegion.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrRegion;
            this.txtLiveRegion.AutoCompleteFieldName = "ADDR_REGION";
            this.txtLiveRegion.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLiveRegion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLiveRegion.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsLiveAddress, "ADDR_REGION", true));
            this.txtLiveRegion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLiveAddress, "ADDR_REGION", true));
            this.txtLiveRegion.Location = new System.Drawing.Point(63, 19);
            this.txtLiveRegion.Name = "txtLiveRegion";
            this.txtLiveRegion.Size = new System.Drawing.Size(392, 20);
            this.txtLiveRegion.TabIndex = 0;
            this.txtLiveRegion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_AddressAddrRegion
            //
            this.bsAutoComplete_AddressAddrRegion.DataMember = "ADDRESS_ADDR_REGION";
            this.bsAutoComplete_AddressAddrRegion.DataSource = this.dtsAutoComplete;
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(238, 101);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 13);
            this.label29.TabIndex = 7;
            this.label29.Text = "Квартира";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(128, 101);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(43, 13);
            this.label30.TabIndex = 6;
            this.label30.Text = "Корпус";
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 101);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(30, 13);
            this.label31.TabIndex = 5;
            this.label31.Text = "Дом";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 74);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(39, 13);
            this.label32.TabIndex = 4;
            this.label32.Text = "Улица";
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(232, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(58, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "Нас.пункт";
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 48);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(38, 13);
            this.label34.TabIndex = 2;
            this.label34.Text = "Район";
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 22);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(50, 13);
            this.label35.TabIndex = 1;
            this.label35.Text = "Область";
            //
            // chkRegAddressTheSame
            //
            this.chkRegAddressTheSame.AutoSize = true;
            this.chkRegAddressTheSame.Location = new System.Drawing.Point(234, 158);
            this.chkRegAddressTheSame.Name = "chkRegAddressTheSame";
            this.chkRegAddressTheSame.Size = new System.Drawing.Size(226, 17);
            this.chkRegAddressTheSame.TabIndex = 1;
            this.chkRegAddressTheSame.Text = "Зарегистрирован по месту жительства";
            this.chkRegAddressTheSame.UseVisualStyleBackColor = true;
            this.chkRegAddressTheSame.CheckedChanged += new System.EventHandler(this.chkRegAddressTheSame_CheckedChanged);
            //
            // grbRegAddress
            //
            this.grbRegAddress.Controls.Add(this.txtRegIndex);
            this.grbRegAddress.Controls.Add(this.label22);
            this.grbRegAddress.Controls.Add(this.txtRegFlat);
            this.grbRegAddress.Controls.Add(this.txtRegCorps);
            this.grbRegAddress.Controls.Add(this.txtRegHouse);
            this.grbRegAddress.Controls.Add(this.txtRegStreet);
            this.grbRegAddress.Controls.Add(this.txtRegTown);
            this.grbRegAddress.Controls.Add(this.txtRegArea);
            this.grbRegAddress.Controls.Add(this.txtRegRegion);
            this.grbRegAddress.Controls.Add(this.label18);
            this.grbRegAddress.Controls.Add(this.label19);
            this.grbRegAddress.Controls.Add(this.label20);
            this.grbRegAddress.Controls.Add(this.label21);
            this.grbRegAddress.Controls.Add(this.label23);
            this.grbRegAddress.Controls.Add(this.label25);
            this.grbRegAddress.Controls.Add(this.label26);
            this.grbRegAddress.Location = new System.Drawing.Point(9, 169);
            this.grbRegAddress.Name = "grbRegAddress";
            this.grbRegAddress.Size = new System.Drawing.Size(471, 127);
            this.grbRegAddress.TabIndex = 2;
            this.grbRegAddress.TabStop = false;
            this.grbRegAddress.Text = "Место регистрации";
            //
            // txtRegIndex
            //
            this.txtRegIndex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_INDEX", true));
            this.txtRegIndex.Location = new System.Drawing.Point(400, 98);
            this.txtRegIndex.MaxLength = 6;
            this.txtRegIndex.Name = "txtRegIndex";
            this.txtRegIndex.Size = new System.Drawing.Size(55, 20);
            this.txtRegIndex.TabIndex = 7;
            //
            // bsRegAddress
            //
            this.bsRegAddress.DataMember = "ADDRESS";
            this.bsRegAddress.DataSource = this.dtsPersons;
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(349, 101);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 8;
            this.label22.Text = "Индекс";
            //
            // txtRegFlat
            //
            this.txtRegFlat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_FLAT", true));
            this.txtRegFlat.Location = new System.Drawing.Point(294, 98);
            this.txtRegFlat.MaxLength = 12;
            this.txtRegFlat.Name = "txtRegFlat";
            this.txtRegFlat.Size = new System.Drawing.Size(51, 20);
            this.txtRegFlat.TabIndex = 6;
            //
            // txtRegCorps
            //
            this.txtRegCorps.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_CORPS", true));
            this.txtRegCorps.Location = new System.Drawing.Point(175, 98);
            this.txtRegCorps.MaxLength = 12;
            this.txtRegCorps.Name = "txtRegCorps";
            this.txtRegCorps.Size = new System.Drawing.Size(51, 20);
            this.txtRegCorps.TabIndex = 5;
            //
            // txtRegHouse
            //
            this.txtRegHouse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_HOUSE", true));
            this.txtRegHouse.Location = new System.Drawing.Point(63, 98);
            this.txtRegHouse.MaxLength = 12;
            this.txtRegHouse.Name = "txtRegHouse";
            this.txtRegHouse.Size = new System.Drawing.Size(51, 20);
            this.txtRegHouse.TabIndex = 4;
            //
            // txtRegStreet
            //
            this.txtRegStreet.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrStreet;
            this.txtRegStreet.AutoCompleteFieldName = "ADDR_STREET";
            this.txtRegStreet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRegStreet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRegStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_STREET", true));
            this.txtRegStreet.Location = new System.Drawing.Point(63, 71);
            this.txtRegStreet.Name = "txtRegStreet";
            this.txtRegStreet.Size = new System.Drawing.Size(392, 20);
            this.txtRegStreet.TabIndex = 3;
            this.txtRegStreet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // txtRegTown
            //
            this.txtRegTown.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrTown;
            this.txtRegTown.AutoCompleteFieldName = "ADDR_TOWN";
            this.txtRegTown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRegTown.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRegTown.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_TOWN", true));
            this.txtRegTown.Location = new System.Drawing.Point(294, 45);
            this.txtRegTown.Name = "txtRegTown";
            this.txtRegTown.Size = new System.Drawing.Size(161, 20);
            this.txtRegTown.TabIndex = 2;
            this.txtRegTown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // txtRegArea
            //
            this.txtRegArea.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrArea;
            this.txtRegArea.AutoCompleteFieldName = "ADDR_AREA";
            this.txtRegArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRegArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRegArea.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_AREA", true));
            this.txtRegArea.Location = new System.Drawing.Point(63, 45);
            this.txtRegArea.Name = "txtRegArea";
            this.txtRegArea.Size = new System.Drawing.Size(163, 20);
            this.txtRegArea.TabIndex = 1;
            this.txtRegArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // txtRegRegion
            //
            this.txtRegRegion.AutoCompleteDataSource = this.bsAutoComplete_AddressAddrRegion;
            this.txtRegRegion.AutoCompleteFieldName = "ADDR_REGION";
            this.txtRegRegion.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRegRegion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRegRegion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsRegAddress, "ADDR_REGION", true));
            this.txtRegRegion.Location = new System.Drawing.Point(63, 19);
            this.txtRegRegion.Name = "txtRegRegion";
            this.txtRegRegion.Size = new System.Drawing.Size(392, 20);
            this.txtRegRegion.TabIndex = 0;
            this.txtRegRegion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(235, 101);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 7;
            this.label18.Text = "Квартира";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(128, 101);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Корпус";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Дом";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 74);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Улица";
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(232, 48);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Нас.пункт";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 48);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Район";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "Область";
            //
            // tpgWork
            //
            this.tpgWork.Controls.Add(this.btnChooseOrganization);
            this.tpgWork.Controls.Add(this.txtPostPhone);
            this.tpgWork.Controls.Add(this.label39);
            this.tpgWork.Controls.Add(this.txtPostDepartment);
            this.tpgWork.Controls.Add(this.label38);
            this.tpgWork.Controls.Add(this.cmbPostOrganization);
            this.tpgWork.Controls.Add(this.txtPostName);
            this.tpgWork.Controls.Add(this.label37);
            this.tpgWork.Controls.Add(this.txtProfession);
            this.tpgWork.Controls.Add(this.label36);
            this.tpgWork.Controls.Add(this.label24);
            this.chmHelpProvider.SetHelpKeyword(this.tpgWork, "11240");
            this.chmHelpProvider.SetHelpNavigator(this.tpgWork, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgWork.Location = new System.Drawing.Point(4, 22);
            this.tpgWork.Name = "tpgWork";
            this.tpgWork.Padding = new System.Windows.Forms.Padding(3);
            this.chmHelpProvider.SetShowHelp(this.tpgWork, true);
            this.tpgWork.Size = new System.Drawing.Size(582, 303);
            this.tpgWork.TabIndex = 2;
            this.tpgWork.Text = "Место работы";
            this.tpgWork.UseVisualStyleBackColor = true;
            //
            // btnChooseOrganization
            //
            this.btnChooseOrganization.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnChooseOrganization.Location = new System.Drawing.Point(549, 16);
            this.btnChooseOrganization.Name = "btnChooseOrganization";
            this.btnChooseOrganization.Size = new System.Drawing.Size(27, 23);
            this.btnChooseOrganization.TabIndex = 11;
            this.btnChooseOrganization.TabStop = false;
            this.toolTip.SetToolTip(this.btnChooseOrganization, "Выбрать место работы...");
            this.btnChooseOrganization.UseVisualStyleBackColor = true;
            this.btnChooseOrganization.Click += new System.EventHandler(this.btnChooseOrganization_Click);
            //
            // txtPostPhone
            //
            this.txtPostPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPost, "POST_PHONE", true));
            this.txtPostPhone.Location = new System.Drawing.Point(128, 100);
            this.txtPostPhone.MaxLength = 20;
            this.txtPostPhone.Name = "txtPostPhone";
            this.txtPostPhone.Size = new System.Drawing.Size(448, 20);
            this.txtPostPhone.TabIndex = 3;
            //
            // bsPost
            //
            this.bsPost.DataMember = "POST";
            this.bsPost.DataSource = this.dtsPersons;
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 103);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 13);
            this.label39.TabIndex = 6;
            this.label39.Text = "Телефон служебный";
            //
            // txtPostDepartment
            //
            this.txtPostDepartment.AutoCompleteDataSource = this.bsAutoComplete_PostPostDepartment;
            this.txtPostDepartment.AutoCompleteFieldName = "POST_DEPARTMENT";
            this.txtPostDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPostDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtPostDepartment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPost, "POST_DEPARTMENT", true));
            this.txtPostDepartment.Location = new System.Drawing.Point(128, 44);
            this.txtPostDepartment.MaxLength = 200;
            this.txtPostDepartment.Name = "txtPostDepartment";
            this.txtPostDepartment.Size = new System.Drawing.Size(448, 20);
            this.txtPostDepartment.TabIndex = 1;
            this.txtPostDepartment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_PostPostDepartment
            //
            this.bsAutoComplete_PostPostDepartment.DataMember = "POST_POST_DEPARTMENT";
            this.bsAutoComplete_PostPostDepartment.DataSource = this.dtsAutoComplete;
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 47);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(87, 13);
            this.label38.TabIndex = 4;
            this.label38.Text = "Подразделение";
            //
            // cmbPostOrganization
            //
            this.cmbPostOrganization.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsPost, "ORG_ID", true));
            this.cmbPostOrganization.DataSource = this.bsOrganization;
            this.cmbPostOrganization.DisplayMember = "ORG_NAME";
            this.cmbPostOrganization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPostOrganization.FormattingEnabled = true;
            this.cmbPostOrganization.Location = new System.Drawing.Point(128, 17);
            this.cmbPostOrganization.Name = "cmbPostOrganization";
            this.cmbPostOrganization.Size = new System.Drawing.Size(415, 21);
            this.cmbPostOrganization.TabIndex = 0;
            this.cmbPostOrganization.ValueMember = "ORG_ID";
            //
            // bsOrganization
            //
            this.bsOrganization.DataMember = "ORGANIZATION";
            this.bsOrganization.DataSource = this.dtsOrganization;
            //
            // dtsOrganization
            //
            this.dtsOrganization.DataSetName = "dtsOrganization";
            this.dtsOrganization.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // txtPostName
            //
            this.txtPostName.AutoCompleteDataSource = this.bsAutoComplete_PostPostName;
            this.txtPostName.AutoCompleteFieldName = "POST_NAME";
            this.txtPostName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPostName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtPostName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPost, "POST_NAME", true));
            this.txtPostName.Location = new System.Drawing.Point(128, 71);
            this.txtPostName.MaxLength = 200;
            this.txtPostName.Name = "txtPostName";
            this.txtPostName.Size = new System.Drawing.Size(448, 20);
            this.txtPostName.TabIndex = 2;
            this.txtPostName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_PostPostName
            //
            this.bsAutoComplete_PostPostName.DataMember = "POST_POST_NAME";
            this.bsAutoComplete_PostPostName.DataSource = this.dtsAutoComplete;
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 74);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "Должность";
            //
            // txtProfession
            //
            this.txtProfession.AutoCompleteDataSource = this.bsAutoComplete_PersonPerProfession;
            this.txtProfession.AutoCompleteFieldName = "PER_PROFESSION";
            this.txtProfession.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtProfession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtProfession.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_PROFESSION", true));
            this.txtProfession.Location = new System.Drawing.Point(128, 125);
            this.txtProfession.MaxLength = 100;
            this.txtProfession.Name = "txtProfession";
            this.txtProfession.Size = new System.Drawing.Size(448, 20);
            this.txtProfession.TabIndex = 10;
            this.txtProfession.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasOrg_KeyDown);
            //
            // bsAutoComplete_PersonPerProfession
            //
            this.bsAutoComplete_PersonPerProfession.DataMember = "PERSON_PER_PROFESSION";
            this.bsAutoComplete_PersonPerProfession.DataSource = this.dtsAutoComplete;
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Организация";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 128);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 24;
            this.label24.Text = "Профессия";
            //
            // tpgDiscountCard
            //
            this.tpgDiscountCard.Controls.Add(this.grdDiscountCard);
            this.chmHelpProvider.SetHelpKeyword(this.tpgDiscountCard, "8347");
            this.chmHelpProvider.SetHelpNavigator(this.tpgDiscountCard, System.Windows.Forms.HelpNavigator.TopicId);
            this.tpgDiscountCard.Location = new System.Drawing.Point(4, 22);
            this.tpgDiscountCard.Name = "tpgDiscountCard";
            this.tpgDiscountCard.Padding = new System.Windows.Forms.Padding(3);
            this.chmHelpProvider.SetShowHelp(this.tpgDiscountCard, true);
            this.tpgDiscountCard.Size = new System.Drawing.Size(582, 303);
            this.tpgDiscountCard.TabIndex = 5;
            this.tpgDiscountCard.Text = "Дисконтные карты";
            this.tpgDiscountCard.UseVisualStyleBackColor = true;
            //
            // grdDiscountCard
            //
            this.grdDiscountCard.AllowUserToDeleteRows = false;
            this.grdDiscountCard.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.grdDiscountCard.AutoGenerateColumns = false;
            this.grdDiscountCard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDiscountCard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DIS_CARD_TYPE_ID,
            this.DIS_CARD_NUMBER,
            this.dISCIDDataGridViewTextBoxColumn,
            this.btnAddDiscountCard,
            this.btnDeleteDiscountCard});
            this.grdDiscountCard.DataSource = this.bsPersonsDiscountCardsDataRelation;
            this.grdDiscountCard.Location = new System.Drawing.Point(11, 6);
            this.grdDiscountCard.Name = "grdDiscountCard";
            this.grdDiscountCard.Size = new System.Drawing.Size(560, 294);
            this.grdDiscountCard.TabIndex = 7;
            this.grdDiscountCard.ButtonCellClick += new NorbeZa.Clinic.GUI.CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdDiscountCard_ButtonCellClick);
            this.grdDiscountCard.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdDiscountCard_RowValidating);
            //
            // DIS_CARD_TYPE_ID
            //
            this.DIS_CARD_TYPE_ID.DataPropertyName = "DIS_CARD_TYPE_ID";
            this.DIS_CARD_TYPE_ID.DataSource = this.bsDiscountCardType;
            this.DIS_CARD_TYPE_ID.DisplayMember = "DIS_CARD_TYPE_NAME";
            this.DIS_CARD_TYPE_ID.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.DIS_CARD_TYPE_ID.DisplayStyleForCurrentCellOnly = true;
            this.DIS_CARD_TYPE_ID.HeaderText = "Тип карты";
            this.DIS_CARD_TYPE_ID.Name = "DIS_CARD_TYPE_ID";
            this.DIS_CARD_TYPE_ID.ReadOnly = true;
            this.DIS_CARD_TYPE_ID.ValueMember = "DIS_CARD_TYPE_ID";
            this.DIS_CARD_TYPE_ID.Width = 150;
            //
            // bsDiscountCardType
            //
            this.bsDiscountCardType.DataMember = "DISCOUNT_CARD_TYPE";
            this.bsDiscountCardType.DataSource = this.dtsDictionaries;
            //
            // dtsDictionaries
            //
            this.dtsDictionaries.DataSetName = "dtsDictionaries";
            this.dtsDictionaries.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // DIS_CARD_NUMBER
            //
            this.DIS_CARD_NUMBER.DataPropertyName = "DIS_CARD_NUMBER";
            this.DIS_CARD_NUMBER.HeaderText = "Номер";
            this.DIS_CARD_NUMBER.Name = "DIS_CARD_NUMBER";
            this.DIS_CARD_NUMBER.ReadOnly = true;
            this.DIS_CARD_NUMBER.Width = 140;
            //
            // dISCIDDataGridViewTextBoxColumn
            //
            this.dISCIDDataGridViewTextBoxColumn.DataPropertyName = "DISC_ID";
            this.dISCIDDataGridViewTextBoxColumn.DataSource = this.bsDiscount;
            this.dISCIDDataGridViewTextBoxColumn.DisplayMember = "DISC_NAME";
            this.dISCIDDataGridViewTextBoxColumn.DisplayStyleForCurrentCellOnly = true;
            this.dISCIDDataGridViewTextBoxColumn.HeaderText = "Текущая скидка";
            this.dISCIDDataGridViewTextBoxColumn.Name = "dISCIDDataGridViewTextBoxColumn";
            this.dISCIDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dISCIDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dISCIDDataGridViewTextBoxColumn.ValueMember = "DISC_ID";
            this.dISCIDDataGridViewTextBoxColumn.Width = 150;
            //
            // bsDiscount
            //
            this.bsDiscount.DataMember = "DISCOUNT";
            this.bsDiscount.DataSource = this.dtsDictionaries;
            //
            // btnAddDiscountCard
            //
            this.btnAddDiscountCard.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnAddDiscountCard.DisabledImage")));
            this.btnAddDiscountCard.HeaderText = "...";
            this.btnAddDiscountCard.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAddDiscountCard.Name = "btnAddDiscountCard";
            this.btnAddDiscountCard.NullRowButtonEnabled = true;
            this.btnAddDiscountCard.ReadOnly = true;
            this.btnAddDiscountCard.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAddDiscountCard.Width = 25;
            //
            // btnDeleteDiscountCard
            //
            this.btnDeleteDiscountCard.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteDiscountCard.DisabledImage")));
            this.btnDeleteDiscountCard.HeaderText = "";
            this.btnDeleteDiscountCard.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnDeleteDiscountCard.Name = "btnDeleteDiscountCard";
            this.btnDeleteDiscountCard.ReadOnly = true;
            this.btnDeleteDiscountCard.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDeleteDiscountCard.Width = 25;
            //
            // bsPersonsDiscountCardsDataRelation
            //
            this.bsPersonsDiscountCardsDataRelation.DataSource = this.bsPerson;
            this.bsPersonsDiscountCardsDataRelation.DataMember = "FK_DISCOUNT_PERSON_DI_PERSON";
            //
            // tpgDMSPolicy
            //
            this.tpgDMSPolicy.Controls.Add(this.grdDMSPolicy);
            this.tpgDMSPolicy.Location = new System.Drawing.Point(4, 22);
            this.tpgDMSPolicy.Name = "tpgDMSPolicy";
            this.tpgDMSPolicy.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDMSPolicy.Size = new System.Drawing.Size(582, 303);
            this.tpgDMSPolicy.TabIndex = 6;
            this.tpgDMSPolicy.Text = "Полисы ДМС";
            this.tpgDMSPolicy.UseVisualStyleBackColor = true;
            //
            // grdDMSPolicy
            //
            this.grdDMSPolicy.AllowUserToDeleteRows = false;
            this.grdDMSPolicy.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.grdDMSPolicy.AutoGenerateColumns = false;
            this.grdDMSPolicy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDMSPolicy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iNSORGNAMEDataGridViewTextBoxColumn,
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn,
            this.dMSPOLDATEDataGridViewTextBoxColumn,
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn,
            this.dMSPOLENDDATEDataGridViewTextBoxColumn,
            this.btnAddDMSPolicy,
            this.btnDeleteDMSPolicy});
            this.grdDMSPolicy.DataSource = this.bsPersonDMSPolicyDataRelation;
            this.grdDMSPolicy.Location = new System.Drawing.Point(11, 6);
            this.grdDMSPolicy.Name = "grdDMSPolicy";
            this.grdDMSPolicy.ReadOnly = true;
            this.grdDMSPolicy.Size = new System.Drawing.Size(560, 294);
            this.grdDMSPolicy.TabIndex = 1;
            this.grdDMSPolicy.ButtonCellClick += new NorbeZa.Clinic.GUI.CustomControls.DataGridViewEx.DataGridViewButtonCellEventHandler(this.grdDMSPolicy_ButtonCellClick);
            //
            // iNSORGNAMEDataGridViewTextBoxColumn
            //
            this.iNSORGNAMEDataGridViewTextBoxColumn.DataPropertyName = "INSORG_NAME";
            this.iNSORGNAMEDataGridViewTextBoxColumn.HeaderText = "Страх.организация";
            this.iNSORGNAMEDataGridViewTextBoxColumn.Name = "iNSORGNAMEDataGridViewTextBoxColumn";
            this.iNSORGNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.iNSORGNAMEDataGridViewTextBoxColumn.Width = 130;
            //
            // dMSPOLSERIALNUMBERDataGridViewTextBoxColumn
            //
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn.DataPropertyName = "DMS_POL_SERIAL_NUMBER";
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn.HeaderText = "Серия и номер ";
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn.Name = "dMSPOLSERIALNUMBERDataGridViewTextBoxColumn";
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMSPOLSERIALNUMBERDataGridViewTextBoxColumn.Width = 110;
            //
            // dMSPOLDATEDataGridViewTextBoxColumn
            //
            this.dMSPOLDATEDataGridViewTextBoxColumn.DataPropertyName = "DMS_POL_DATE";
            this.dMSPOLDATEDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.dMSPOLDATEDataGridViewTextBoxColumn.Name = "dMSPOLDATEDataGridViewTextBoxColumn";
            this.dMSPOLDATEDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMSPOLDATEDataGridViewTextBoxColumn.Width = 70;
            //
            // dMSPOLBEGINDATEDataGridViewTextBoxColumn
            //
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn.DataPropertyName = "DMS_POL_BEGIN_DATE";
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn.HeaderText = "Нач.дата";
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn.Name = "dMSPOLBEGINDATEDataGridViewTextBoxColumn";
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMSPOLBEGINDATEDataGridViewTextBoxColumn.Width = 70;
            //
            // dMSPOLENDDATEDataGridViewTextBoxColumn
            //
            this.dMSPOLENDDATEDataGridViewTextBoxColumn.DataPropertyName = "DMS_POL_END_DATE";
            this.dMSPOLENDDATEDataGridViewTextBoxColumn.HeaderText = "Кон.дата";
            this.dMSPOLENDDATEDataGridViewTextBoxColumn.Name = "dMSPOLENDDATEDataGridViewTextBoxColumn";
            this.dMSPOLENDDATEDataGridViewTextBoxColumn.ReadOnly = true;
            this.dMSPOLENDDATEDataGridViewTextBoxColumn.Width = 70;
            //
            // btnAddDMSPolicy
            //
            this.btnAddDMSPolicy.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnAddDMSPolicy.DisabledImage")));
            this.btnAddDMSPolicy.HeaderText = "...";
            this.btnAddDMSPolicy.Image = global::NorbeZa.Clinic.Properties.Resources.ThreePoint;
            this.btnAddDMSPolicy.Name = "btnAddDMSPolicy";
            this.btnAddDMSPolicy.NullRowButtonEnabled = true;
            this.btnAddDMSPolicy.ReadOnly = true;
            this.btnAddDMSPolicy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAddDMSPolicy.UseColumnTextForButtonValue = true;
            this.btnAddDMSPolicy.Width = 25;
            //
            // btnDeleteDMSPolicy
            //
            this.btnDeleteDMSPolicy.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteDMSPolicy.DisabledImage")));
            this.btnDeleteDMSPolicy.HeaderText = "";
            this.btnDeleteDMSPolicy.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnDeleteDMSPolicy.Name = "btnDeleteDMSPolicy";
            this.btnDeleteDMSPolicy.ReadOnly = true;
            this.btnDeleteDMSPolicy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDeleteDMSPolicy.UseColumnTextForButtonValue = true;
            this.btnDeleteDMSPolicy.Width = 25;
            //
            // bsPersonDMSPolicyDataRelation
            //
            this.bsPersonDMSPolicyDataRelation.DataSource = this.bsPerson;
            this.bsPersonDMSPolicyDataRelation.DataMember = "FK_DMS_POLI_PER_ID5_PERSON";
            //
            // txtBornDate
            //
            this.txtBornDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPerson, "PER_BORN_DATE", true));
            this.txtBornDate.Location = new System.Drawing.Point(309, 110);
            this.txtBornDate.Mask = "00/00/0000";
            this.txtBornDate.Name = "txtBornDate";
            this.txtBornDate.Size = new System.Drawing.Size(94, 20);
            this.txtBornDate.TabIndex = 5;
            this.txtBornDate.ValidatingType = typeof(System.DateTime);
            this.txtBornDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtBornDate_Validating);
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(21, 138);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(148, 13);
            this.label41.TabIndex = 26;
            this.label41.Text = "Удостоверяющий документ";
            //
            // cmbPersonDocType
            //
            this.cmbPersonDocType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsPerson, "PERSON_DOC_TYPE_ID", true));
            this.cmbPersonDocType.DataSource = this.bsPersonDocType;
            this.cmbPersonDocType.DisplayMember = "PERSON_DOC_TYPE_NAME";
            this.cmbPersonDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPersonDocType.FormattingEnabled = true;
            this.cmbPersonDocType.Location = new System.Drawing.Point(182, 135);
            this.cmbPersonDocType.Name = "cmbPersonDocType";
            this.cmbPersonDocType.Size = new System.Drawing.Size(432, 21);
            this.cmbPersonDocType.TabIndex = 6;
            this.cmbPersonDocType.ValueMember = "PERSON_DOC_TYPE_ID";
            this.cmbPersonDocType.SelectedValueChanged += new System.EventHandler(this.cmbPersonDocType_SelectedValueChanged);
            //
            // bsPersonDocType
            //
            this.bsPersonDocType.DataMember = "PERSON_DOC_TYPE";
            this.bsPersonDocType.DataSource = this.dtsCodificators;
            //
            // dtsCodificators
            //
            this.dtsCodificators.DataSetName = "dtsCodificators";
            this.dtsCodificators.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // chmHelpProvider
            //
            this.chmHelpProvider.HelpNamespace = "NorbeZaHelp.chm";
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // lblParentPersonInfo
            //
            this.lblParentPersonInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblParentPersonInfo.Location = new System.Drawing.Point(21, 9);
            this.lblParentPersonInfo.Name = "lblParentPersonInfo";
            this.lblParentPersonInfo.Size = new System.Drawing.Size(593, 33);
            this.lblParentPersonInfo.TabIndex = 27;
            this.lblParentPersonInfo.Text = "Законный представитель пациента: Иванов Иван Петрович";
            this.lblParentPersonInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Роль:";
            //
            // cmbLegalRepRole
            //
            this.cmbLegalRepRole.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLegalRepRole.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLegalRepRole.FormattingEnabled = true;
            this.cmbLegalRepRole.Items.AddRange(new object[] {
            "Мать",
            "Отец",
            "Бабушка",
            "Дедушка",
            "Опекун",
            ""});
            this.cmbLegalRepRole.Location = new System.Drawing.Point(84, 47);
            this.cmbLegalRepRole.Name = "cmbLegalRepRole";
            this.cmbLegalRepRole.Size = new System.Drawing.Size(319, 21);
            this.cmbLegalRepRole.TabIndex = 29;
            //
            // FormLegalRepPerson
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 613);
            this.Controls.Add(this.cmbLegalRepRole);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblParentPersonInfo);
            this.Controls.Add(this.cmbPersonDocType);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtBornDate);
            this.Controls.Add(this.tcPersonInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPatronimic);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtSurname);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grbPassData);
            this.Controls.Add(this.grbPerDoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.chmHelpProvider.SetHelpKeyword(this, "8891");
            this.chmHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormLegalRepPerson";
            this.chmHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormLegalRepPerson";
            this.Load += new System.EventHandler(this.FormLegalRepPerson_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormLegalRepPerson_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsPersons)).EndInit();
            this.grbPassData.ResumeLayout(false);
            this.grbPassData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PersonPerPasOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsAutoComplete)).EndInit();
            this.grbPerDoc.ResumeLayout(false);
            this.grbPerDoc.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tcPersonInfo.ResumeLayout(false);
            this.tpgAddress.ResumeLayout(false);
            this.tpgAddress.PerformLayout();
            this.grbLiveAddress.ResumeLayout(false);
            this.grbLiveAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_AddressAddrRegion)).EndInit();
            this.grbRegAddress.ResumeLayout(false);
            this.grbRegAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsRegAddress)).EndInit();
            this.tpgWork.ResumeLayout(false);
            this.tpgWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PostPostDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PostPostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoComplete_PersonPerProfession)).EndInit();
            this.tpgDiscountCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDiscountCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscountCardType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsDictionaries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonsDiscountCardsDataRelation)).EndInit();
            this.tpgDMSPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDMSPolicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonDMSPolicyDataRelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsCodificators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSurname;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtPatronimic;
        private System.Windows.Forms.GroupBox grbPassData;
        private CustomControls.DBAutoCompleteTextBox txtPasOrg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox txtPasNumber;
        private System.Windows.Forms.MaskedTextBox txtPasSerial;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tcPersonInfo;
        private System.Windows.Forms.TabPage tpgAddress;
        private System.Windows.Forms.TabPage tpgWork;
        private System.Windows.Forms.GroupBox grbRegAddress;
        private System.Windows.Forms.TextBox txtRegIndex;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtRegFlat;
        private System.Windows.Forms.TextBox txtRegCorps;
        private System.Windows.Forms.TextBox txtRegHouse;
        private CustomControls.DBAutoCompleteTextBox txtRegStreet;
        private CustomControls.DBAutoCompleteTextBox txtRegTown;
        private CustomControls.DBAutoCompleteTextBox txtRegArea;
        private CustomControls.DBAutoCompleteTextBox txtRegRegion;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox grbLiveAddress;
        private System.Windows.Forms.TextBox txtLivePhone;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtLiveIndex;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtLiveFlat;
        private System.Windows.Forms.TextBox txtLiveCorps;
        private System.Windows.Forms.TextBox txtLiveHouse;
        private CustomControls.DBAutoCompleteTextBox txtLiveStreet;
        private CustomControls.DBAutoCompleteTextBox txtLiveTown;
        private CustomControls.DBAutoCompleteTextBox txtLiveArea;
        private CustomControls.DBAutoCompleteTextBox txtLiveRegion;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.CheckBox chkRegAddressTheSame;
        private System.Windows.Forms.Label label24;
        private CustomControls.DBAutoCompleteTextBox txtProfession;
        private System.Windows.Forms.TextBox txtPostPhone;
        private System.Windows.Forms.Label label39;
        private CustomControls.DBAutoCompleteTextBox txtPostDepartment;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmbPostOrganization;
        private CustomControls.DBAutoCompleteTextBox txtPostName;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.BindingSource bsPost;
        private System.Windows.Forms.BindingSource bsOrganization;
        private System.Windows.Forms.MaskedTextBox txtPasDate;
        private System.Windows.Forms.MaskedTextBox txtBornDate;
        private System.Windows.Forms.Button btnChooseOrganization;
        private System.Windows.Forms.BindingSource bsPerson;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cmbPersonDocType;
        private System.Windows.Forms.GroupBox grbPerDoc;
        private System.Windows.Forms.MaskedTextBox txtPerDocDate;
        private System.Windows.Forms.TextBox txtPerDocOrg;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtPerDocNumber;
        private System.Windows.Forms.TextBox txtPerDocSerial;
        private System.Windows.Forms.HelpProvider chmHelpProvider;
        private System.Windows.Forms.BindingSource bsLiveAddress;
        private dtsDictionaries dtsDictionaries;
        private dtsOrganization dtsOrganization;
        private dtsPersons dtsPersons;
        private dtsCodificators dtsCodificators;
        private System.Windows.Forms.BindingSource bsPersonDocType;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TabPage tpgDiscountCard;
        private CustomControls.DataGridViewEx grdDiscountCard;
        private System.Windows.Forms.BindingSource bsPersonsDiscountCardsDataRelation;
        private System.Windows.Forms.BindingSource bsDiscountCardType;
        private System.Windows.Forms.BindingSource bsDiscount;
        private System.Windows.Forms.Label lblParentPersonInfo;
        private System.Windows.Forms.ComboBox cmbLegalRepRole;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.BindingSource bsAutoComplete_PersonPerPasOrg;
        private dtsAutoComplete dtsAutoComplete;
        private System.Windows.Forms.BindingSource bsAutoComplete_PersonPerProfession;
        private System.Windows.Forms.BindingSource bsAutoComplete_PostPostName;
        private System.Windows.Forms.BindingSource bsAutoComplete_PostPostDepartment;
        private System.Windows.Forms.BindingSource bsAutoComplete_AddressAddrRegion;
        private System.Windows.Forms.BindingSource bsAutoComplete_AddressAddrArea;
        private System.Windows.Forms.BindingSource bsAutoComplete_AddressAddrTown;
        private System.Windows.Forms.BindingSource bsAutoComplete_AddressAddrStreet;
        private System.Windows.Forms.TabPage tpgDMSPolicy;
        private CustomControls.DataGridViewEx grdDMSPolicy;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNSORGNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMSPOLSERIALNUMBERDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMSPOLDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMSPOLBEGINDATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dMSPOLENDDATEDataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnAddDMSPolicy;
        private CustomControls.DataGridViewImageButtonColumn btnDeleteDMSPolicy;
        private System.Windows.Forms.BindingSource bsPersonDMSPolicyDataRelation;
        private System.Windows.Forms.DataGridViewComboBoxColumn DIS_CARD_TYPE_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIS_CARD_NUMBER;
        private System.Windows.Forms.DataGridViewComboBoxColumn dISCIDDataGridViewTextBoxColumn;
        private CustomControls.DataGridViewImageButtonColumn btnAddDiscountCard;
        private CustomControls.DataGridViewImageButtonColumn btnDeleteDiscountCard;
        private System.Windows.Forms.BindingSource bsRegAddress;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
