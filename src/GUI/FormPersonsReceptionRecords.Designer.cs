namespace NorbeZa.Clinic.GUI
{
    partial class FormPersonsReceptionRecords
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grdReceptionRecords = new System.Windows.Forms.DataGridView();
            this.rECRECTIMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOCTNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wORKFIODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sERVNAMESDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECRECPHONEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecRecStateNameTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REC_REC_AUTHOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsPersonsReceptionRecordsDataRelation = new System.Windows.Forms.BindingSource(this.components);
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.dtsPersons = new NorbeZa.Clinic.dtsPersons();
            this.chmHelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStripPanel = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCreateReceptionDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbReceptionRecordState = new System.Windows.Forms.ToolStripComboBox();
            this.btnClearReceptionRecordStateFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSearch = new System.Windows.Forms.ToolStripLabel();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnClearSearch = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceptionRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonsReceptionRecordsDataRelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsPersons)).BeginInit();
            this.toolStripPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 445);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 40);
            this.panel1.TabIndex = 14;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(400, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "ОК";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(521, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(278, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "Выбрать";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grdReceptionRecords
            // 
            this.grdReceptionRecords.AllowUserToAddRows = false;
            this.grdReceptionRecords.AllowUserToDeleteRows = false;
            this.grdReceptionRecords.AutoGenerateColumns = false;
            this.grdReceptionRecords.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdReceptionRecords.ColumnHeadersHeight = 34;
            this.grdReceptionRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rECRECTIMEDataGridViewTextBoxColumn,
            this.dOCTNAMEDataGridViewTextBoxColumn,
            this.wORKFIODataGridViewTextBoxColumn,
            this.sERVNAMESDataGridViewTextBoxColumn,
            this.rECRECPHONEDataGridViewTextBoxColumn,
            this.colRecRecStateNameTextBoxColumn,
            this.REC_REC_AUTHOR});
            this.grdReceptionRecords.DataSource = this.bsPersonsReceptionRecordsDataRelation;
            this.grdReceptionRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReceptionRecords.Location = new System.Drawing.Point(0, 39);
            this.grdReceptionRecords.MultiSelect = false;
            this.grdReceptionRecords.Name = "grdReceptionRecords";
            this.grdReceptionRecords.ReadOnly = true;
            this.grdReceptionRecords.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.grdReceptionRecords.Size = new System.Drawing.Size(875, 406);
            this.grdReceptionRecords.TabIndex = 16;
            this.grdReceptionRecords.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdReceptionRecords_CellFormatting);
            this.grdReceptionRecords.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdReceptionRecords_DataError);
            this.grdReceptionRecords.DoubleClick += new System.EventHandler(this.grdReceptionRecords_DoubleClick);
            // 
            // rECRECTIMEDataGridViewTextBoxColumn
            // 
            this.rECRECTIMEDataGridViewTextBoxColumn.DataPropertyName = "REC_REC_TIME";
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.rECRECTIMEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.rECRECTIMEDataGridViewTextBoxColumn.HeaderText = "Дата и время";
            this.rECRECTIMEDataGridViewTextBoxColumn.Name = "rECRECTIMEDataGridViewTextBoxColumn";
            this.rECRECTIMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.rECRECTIMEDataGridViewTextBoxColumn.Width = 105;
            // 
            // dOCTNAMEDataGridViewTextBoxColumn
            // 
            this.dOCTNAMEDataGridViewTextBoxColumn.DataPropertyName = "DOCT_NAME";
            this.dOCTNAMEDataGridViewTextBoxColumn.HeaderText = "Специалист";
            this.dOCTNAMEDataGridViewTextBoxColumn.Name = "dOCTNAMEDataGridViewTextBoxColumn";
            this.dOCTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wORKFIODataGridViewTextBoxColumn
            // 
            this.wORKFIODataGridViewTextBoxColumn.DataPropertyName = "WORK_FIO";
            this.wORKFIODataGridViewTextBoxColumn.HeaderText = "Фамилия, имя, отчество";
            this.wORKFIODataGridViewTextBoxColumn.Name = "wORKFIODataGridViewTextBoxColumn";
            this.wORKFIODataGridViewTextBoxColumn.ReadOnly = true;
            this.wORKFIODataGridViewTextBoxColumn.Width = 200;
            // 
            // sERVNAMESDataGridViewTextBoxColumn
            // 
            this.sERVNAMESDataGridViewTextBoxColumn.DataPropertyName = "SERV_NAMES";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sERVNAMESDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.sERVNAMESDataGridViewTextBoxColumn.HeaderText = "Перечень услуг";
            this.sERVNAMESDataGridViewTextBoxColumn.Name = "sERVNAMESDataGridViewTextBoxColumn";
            this.sERVNAMESDataGridViewTextBoxColumn.ReadOnly = true;
            this.sERVNAMESDataGridViewTextBoxColumn.Width = 120;
            // 
            // rECRECPHONEDataGridViewTextBoxColumn
            // 
            this.rECRECPHONEDataGridViewTextBoxColumn.DataPropertyName = "REC_REC_PHONE";
            this.rECRECPHONEDataGridViewTextBoxColumn.HeaderText = "Телефон";
            this.rECRECPHONEDataGridViewTextBoxColumn.Name = "rECRECPHONEDataGridViewTextBoxColumn";
            this.rECRECPHONEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colRecRecStateNameTextBoxColumn
            // 
            this.colRecRecStateNameTextBoxColumn.DataPropertyName = "REC_REC_STATE_NAME";
            this.colRecRecStateNameTextBoxColumn.HeaderText = "Статус записи";
            this.colRecRecStateNameTextBoxColumn.Name = "colRecRecStateNameTextBoxColumn";
            this.colRecRecStateNameTextBoxColumn.ReadOnly = true;
            this.colRecRecStateNameTextBoxColumn.Width = 120;
            // 
            // REC_REC_AUTHOR
            // 
            this.REC_REC_AUTHOR.DataPropertyName = "REC_REC_AUTHOR";
            this.REC_REC_AUTHOR.HeaderText = "Автор";
            this.REC_REC_AUTHOR.Name = "REC_REC_AUTHOR";
            this.REC_REC_AUTHOR.ReadOnly = true;
            // 
            // bsPerson (источник задается раньше члена и раньше связанного списка: Mono сбрасывает DataMember при смене DataSource)
            // 
            this.bsPerson.DataSource = this.dtsPersons;
            this.bsPerson.DataMember = "PERSON";
            // 
            // bsPersonsReceptionRecordsDataRelation
            // 
            this.bsPersonsReceptionRecordsDataRelation.DataSource = this.bsPerson;
            this.bsPersonsReceptionRecordsDataRelation.DataMember = "PERSON_RECEPTION_RECORDS";
            // 
            // dtsPersons
            // 
            this.dtsPersons.DataSetName = "dtsPersons";
            this.dtsPersons.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chmHelpProvider
            // 
            this.chmHelpProvider.HelpNamespace = "NorbeZaHelp.chm";
            // 
            // toolStripPanel
            // 
            this.toolStripPanel.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnRefresh,
            this.toolStripSeparator1,
            this.btnCreateReceptionDocument,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.cmbReceptionRecordState,
            this.btnClearReceptionRecordStateFilter,
            this.toolStripSeparator3,
            this.lblSearch,
            this.txtSearch,
            this.btnClearSearch});
            this.toolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.Size = new System.Drawing.Size(875, 39);
            this.toolStripPanel.TabIndex = 17;
            this.toolStripPanel.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = global::NorbeZa.Clinic.Properties.Resources.paper_48;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 36);
            this.btnAdd.Text = "toolStripButton1";
            this.btnAdd.ToolTipText = "Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = global::NorbeZa.Clinic.Properties.Resources.paper_pencil_48;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 36);
            this.btnEdit.Text = "toolStripButton1";
            this.btnEdit.ToolTipText = "Редактировать...";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = global::NorbeZa.Clinic.Properties.Resources.cross_48;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.Text = "toolStripButton2";
            this.btnDelete.ToolTipText = "Удалить...";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = global::NorbeZa.Clinic.Properties.Resources.refresh_48;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(36, 36);
            this.btnRefresh.Text = "Обновить список";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnCreateReceptionDocument
            // 
            this.btnCreateReceptionDocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateReceptionDocument.Image = global::NorbeZa.Clinic.Properties.Resources.CreateReceptionDocument_32;
            this.btnCreateReceptionDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateReceptionDocument.Name = "btnCreateReceptionDocument";
            this.btnCreateReceptionDocument.Size = new System.Drawing.Size(36, 36);
            this.btnCreateReceptionDocument.Text = "Оформить прием специалиста";
            this.btnCreateReceptionDocument.Click += new System.EventHandler(this.btnCreateReceptionDocument_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(43, 36);
            this.toolStripLabel1.Text = "Статус";
            // 
            // cmbReceptionRecordState
            // 
            this.cmbReceptionRecordState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReceptionRecordState.Name = "cmbReceptionRecordState";
            this.cmbReceptionRecordState.Size = new System.Drawing.Size(150, 39);
            this.cmbReceptionRecordState.DropDown += new System.EventHandler(this.cmbReceptionRecordState_DropDown);
            this.cmbReceptionRecordState.SelectedIndexChanged += new System.EventHandler(this.cmbReceptionRecordState_SelectedIndexChanged);
            // 
            // btnClearReceptionRecordStateFilter
            // 
            this.btnClearReceptionRecordStateFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearReceptionRecordStateFilter.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnClearReceptionRecordStateFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClearReceptionRecordStateFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearReceptionRecordStateFilter.Name = "btnClearReceptionRecordStateFilter";
            this.btnClearReceptionRecordStateFilter.Size = new System.Drawing.Size(23, 36);
            this.btnClearReceptionRecordStateFilter.Text = "Очистить фильтр по статусу направления";
            this.btnClearReceptionRecordStateFilter.Click += new System.EventHandler(this.btnClearReceptionRecordStateFilter_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(42, 36);
            this.lblSearch.Text = "Поиск";
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 39);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnClearSearch
            // 
            this.btnClearSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearSearch.Image = global::NorbeZa.Clinic.Properties.Resources.X;
            this.btnClearSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClearSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearSearch.Name = "btnClearSearch";
            this.btnClearSearch.Size = new System.Drawing.Size(23, 36);
            this.btnClearSearch.Text = "Очистить фильтр поиска";
            this.btnClearSearch.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "REC_REC_TIME";
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "Дата и время";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 105;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DOCT_NAME";
            this.dataGridViewTextBoxColumn2.HeaderText = "Специалист";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "WORK_FIO";
            this.dataGridViewTextBoxColumn3.HeaderText = "Фамилия, имя, отчество";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SERV_NAMES";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "Перечень услуг";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "REC_REC_PHONE";
            this.dataGridViewTextBoxColumn5.HeaderText = "Телефон";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "REC_REC_STATE_NAME";
            this.dataGridViewTextBoxColumn6.HeaderText = "Статус записи";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // FormPersonsReceptionRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 485);
            this.Controls.Add(this.grdReceptionRecords);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.panel1);
            this.chmHelpProvider.SetHelpKeyword(this, "12279");
            this.chmHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MinimumSize = new System.Drawing.Size(891, 524);
            this.Name = "FormPersonsReceptionRecords";
            this.chmHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Предварительные записи на прием пациента";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPersonsReceptionRecords_FormClosing);
            this.Load += new System.EventHandler(this.FormPersonsReceptionRecords_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReceptionRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonsReceptionRecordsDataRelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsPersons)).EndInit();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView grdReceptionRecords;
        private System.Windows.Forms.BindingSource bsPersonsReceptionRecordsDataRelation;
        private System.Windows.Forms.BindingSource bsPerson;
        private dtsPersons dtsPersons;
        private System.Windows.Forms.HelpProvider chmHelpProvider;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    
        private System.Windows.Forms.ToolStrip toolStripPanel;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnCreateReceptionDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbReceptionRecordState;
        private System.Windows.Forms.ToolStripButton btnClearReceptionRecordStateFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lblSearch;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripButton btnClearSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn rECRECTIMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dOCTNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wORKFIODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sERVNAMESDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rECRECPHONEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecRecStateNameTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn REC_REC_AUTHOR;
    }
}
