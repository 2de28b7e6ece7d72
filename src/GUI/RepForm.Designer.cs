namespace NorbeZa.Clinic.GUI
{
    partial class RepForm
    {
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource8 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepForm));
            this.repViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dsReports = new NorbeZa.Clinic.dtsReports();
            this.ambulatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ambulatorTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.AmbulatorTableAdapter();
            this.gunBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gunTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.GunTableAdapter();
            this.medicalProfOsmotrBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.medicalProfOsmotrTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.MedicalProfOsmotrTableAdapter();
            this.medicalProfOsmotrAmbulatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.medicalProfOsmotr_AmbulatorTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.MedicalProfOsmotr_AmbulatorTableAdapter();
            this.ProfOsmotrBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.passportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.passportTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.PassportTableAdapter();
            this.ProfOsmotrTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.ProfOsmotrTableAdapter();
            this.transportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.transportTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.TransportTableAdapter();
            this.m_dsRequests = new NorbeZa.Clinic.dtsRequests();
            this.Begunok1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Begunok2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Begunok1TableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.Begunok1TableAdapter();
            this.Begunok2TableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.Begunok2TableAdapter();
            this.profOsmotrHazardsTableAdapter = new NorbeZa.Clinic.dtsReportsTableAdapters.ProfOsmotrHazardsTableAdapter();
            this.ProfOsmotrHazardsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambulatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gunBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalProfOsmotrBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalProfOsmotrAmbulatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfOsmotrBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Begunok1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Begunok2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfOsmotrHazardsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // repViewer
            // 
            this.repViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource8.Name = "DataSet1";
            reportDataSource8.Value = this.ambulatorBindingSource;
            this.repViewer.LocalReport.DataSources.Add(reportDataSource8);
            this.repViewer.LocalReport.ReportEmbeddedResource = "NorbeZa.Clinic.Reports.MedicalProfOsmotr.rdlc";
            this.repViewer.Location = new System.Drawing.Point(0, 0);
            this.repViewer.Name = "repViewer";
            this.repViewer.ShowParameterPrompts = false;
            this.repViewer.ShowPromptAreaButton = false;
            this.repViewer.Size = new System.Drawing.Size(993, 717);
            this.repViewer.TabIndex = 0;
            this.repViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // dsReports
            // 
            this.dsReports.DataSetName = "dtsReports";
            this.dsReports.EnforceConstraints = false;
            this.dsReports.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ambulatorBindingSource
            // 
            this.ambulatorBindingSource.DataMember = "Ambulator";
            this.ambulatorBindingSource.DataSource = this.dsReports;
            // 
            // ambulatorTableAdapter
            // 
            this.ambulatorTableAdapter.ClearBeforeFill = true;
            // 
            // gunBindingSource
            // 
            this.gunBindingSource.DataMember = "Gun";
            this.gunBindingSource.DataSource = this.dsReports;
            // 
            // gunTableAdapter
            // 
            this.gunTableAdapter.ClearBeforeFill = true;
            // 
            // medicalProfOsmotrBindingSource
            // 
            this.medicalProfOsmotrBindingSource.DataMember = "MedicalProfOsmotr";
            this.medicalProfOsmotrBindingSource.DataSource = this.dsReports;
            // 
            // medicalProfOsmotrTableAdapter
            // 
            this.medicalProfOsmotrTableAdapter.ClearBeforeFill = true;
            // 
            // medicalProfOsmotrAmbulatorBindingSource
            // 
            this.medicalProfOsmotrAmbulatorBindingSource.DataMember = "MedicalProfOsmotr_Ambulator";
            this.medicalProfOsmotrAmbulatorBindingSource.DataSource = this.dsReports;
            // 
            // medicalProfOsmotr_AmbulatorTableAdapter
            // 
            this.medicalProfOsmotr_AmbulatorTableAdapter.ClearBeforeFill = true;
            // 
            // ProfOsmotrBindingSource
            // 
            this.ProfOsmotrBindingSource.DataMember = "ProfOsmotrs";
            this.ProfOsmotrBindingSource.DataSource = this.m_dsRequests;
            // 
            // passportBindingSource
            // 
            this.passportBindingSource.DataMember = "Passport";
            this.passportBindingSource.DataSource = this.dsReports;
            // 
            // passportTableAdapter
            // 
            this.passportTableAdapter.ClearBeforeFill = true;
            // 
            // ProfOsmotrTableAdapter
            // 
            this.ProfOsmotrTableAdapter.ClearBeforeFill = true;
            // 
            // transportBindingSource
            // 
            this.transportBindingSource.DataMember = "Transport";
            this.transportBindingSource.DataSource = this.dsReports;
            // 
            // transportTableAdapter
            // 
            this.transportTableAdapter.ClearBeforeFill = true;
            // 
            // m_dsRequests
            // 
            this.m_dsRequests.DataSetName = "dtsRequests";
            this.m_dsRequests.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Begunok1BindingSource
            // 
            this.Begunok1BindingSource.DataMember = "Begunok";
            this.Begunok1BindingSource.DataSource = this.dsReports;
            // 
            // Begunok2BindingSource
            // 
            this.Begunok2BindingSource.DataMember = "Begunok";
            this.Begunok2BindingSource.DataSource = this.dsReports;
            // 
            // Begunok1TableAdapter
            // 
            this.Begunok1TableAdapter.ClearBeforeFill = true;
            // 
            // Begunok2TableAdapter
            // 
            this.Begunok2TableAdapter.ClearBeforeFill = true;
            // 
            // profOsmotrHazardsTableAdapter
            // 
            this.profOsmotrHazardsTableAdapter.ClearBeforeFill = true;
            // 
            // ProfOsmotrHazardsBindingSource
            // 
            this.ProfOsmotrHazardsBindingSource.DataMember = "ProfOsmotr_Hazards";
            this.ProfOsmotrHazardsBindingSource.DataSource = this.dsReports;
            // 
            // RepForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 717);
            this.Controls.Add(this.repViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RepForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отчет";
            this.Load += new System.EventHandler(this.RepForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambulatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gunBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalProfOsmotrBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalProfOsmotrAmbulatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfOsmotrBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Begunok1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Begunok2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfOsmotrHazardsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer repViewer;
        private dtsReports dsReports;
        private System.Windows.Forms.BindingSource ambulatorBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.AmbulatorTableAdapter ambulatorTableAdapter;
        private System.Windows.Forms.BindingSource gunBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.GunTableAdapter gunTableAdapter;
        private System.Windows.Forms.BindingSource medicalProfOsmotrBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.MedicalProfOsmotrTableAdapter medicalProfOsmotrTableAdapter;
        private System.Windows.Forms.BindingSource medicalProfOsmotrAmbulatorBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.MedicalProfOsmotr_AmbulatorTableAdapter medicalProfOsmotr_AmbulatorTableAdapter;
        private System.Windows.Forms.BindingSource ProfOsmotrBindingSource;
        private System.Windows.Forms.BindingSource passportBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.PassportTableAdapter passportTableAdapter;
        private NorbeZa.Clinic.dtsReportsTableAdapters.ProfOsmotrTableAdapter ProfOsmotrTableAdapter;
        private System.Windows.Forms.BindingSource transportBindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.TransportTableAdapter transportTableAdapter;
        private System.Windows.Forms.BindingSource Begunok1BindingSource;
        private System.Windows.Forms.BindingSource Begunok2BindingSource;
        private NorbeZa.Clinic.dtsReportsTableAdapters.Begunok1TableAdapter Begunok1TableAdapter;
        private NorbeZa.Clinic.dtsReportsTableAdapters.Begunok2TableAdapter Begunok2TableAdapter;
        private NorbeZa.Clinic.dtsReportsTableAdapters.ProfOsmotrHazardsTableAdapter profOsmotrHazardsTableAdapter;
        private System.Windows.Forms.BindingSource ProfOsmotrHazardsBindingSource;
        private dtsRequests m_dsRequests;
    }
}
