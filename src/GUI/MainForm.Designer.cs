namespace NorbeZa.Clinic.GUI
{
    internal partial class MainForm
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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miDirectories = new System.Windows.Forms.ToolStripMenuItem();
            this.miInsOrganizations = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddInsOrganization = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditInsOrganization = new System.Windows.Forms.ToolStripMenuItem();
            this.miLegalReps = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddLegalRep = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditLegalRep = new System.Windows.Forms.ToolStripMenuItem();
            this.miMedInspections = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewFinalAct = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenFinalAct = new System.Windows.Forms.ToolStripMenuItem();
            this.miImportPrerequest = new System.Windows.Forms.ToolStripMenuItem();
            this.miReports = new System.Windows.Forms.ToolStripMenuItem();
            this.miReportMedInspection = new System.Windows.Forms.ToolStripMenuItem();
            this.miReception = new System.Windows.Forms.ToolStripMenuItem();
            this.miPersonsReceptionRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblActionName = new System.Windows.Forms.ToolStripStatusLabel();
            this.prgAction = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miDirectories,
            this.miMedInspections,
            this.miReports,
            this.miReception});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(800, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "Файл";
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "Выход";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miDirectories
            // 
            this.miDirectories.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miInsOrganizations,
            this.miLegalReps});
            this.miDirectories.Name = "miDirectories";
            this.miDirectories.Text = "Справочники";
            // 
            // miInsOrganizations
            // 
            this.miInsOrganizations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddInsOrganization,
            this.miEditInsOrganization});
            this.miInsOrganizations.Name = "miInsOrganizations";
            this.miInsOrganizations.Text = "Страховые организации";
            // 
            // miAddInsOrganization
            // 
            this.miAddInsOrganization.Name = "miAddInsOrganization";
            this.miAddInsOrganization.Text = "Добавить...";
            this.miAddInsOrganization.Click += new System.EventHandler(this.miAddInsOrganization_Click);
            // 
            // miEditInsOrganization
            // 
            this.miEditInsOrganization.Name = "miEditInsOrganization";
            this.miEditInsOrganization.Text = "Изменить...";
            this.miEditInsOrganization.Click += new System.EventHandler(this.miEditInsOrganization_Click);
            // 
            // miLegalReps
            // 
            this.miLegalReps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddLegalRep,
            this.miEditLegalRep});
            this.miLegalReps.Name = "miLegalReps";
            this.miLegalReps.Text = "Законные представители пациентов";
            // 
            // miAddLegalRep
            // 
            this.miAddLegalRep.Name = "miAddLegalRep";
            this.miAddLegalRep.Text = "Добавить...";
            this.miAddLegalRep.Click += new System.EventHandler(this.miAddLegalRep_Click);
            // 
            // miEditLegalRep
            // 
            this.miEditLegalRep.Name = "miEditLegalRep";
            this.miEditLegalRep.Text = "Изменить...";
            this.miEditLegalRep.Click += new System.EventHandler(this.miEditLegalRep_Click);
            // miMedInspections
            // 
            this.miMedInspections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImportPrerequest,
            this.miNewFinalAct,
            this.miOpenFinalAct});
            this.miMedInspections.Name = "miMedInspections";
            this.miMedInspections.Text = "Медосмотры";
            // 
            // miImportPrerequest
            // 
            this.miImportPrerequest.Name = "miImportPrerequest";
            this.miImportPrerequest.Text = "Импорт предварительной заявки из Excel...";
            this.miImportPrerequest.Click += new System.EventHandler(this.miImportPrerequest_Click);
            // 
            // miNewFinalAct
            // 
            this.miNewFinalAct.Name = "miNewFinalAct";
            this.miNewFinalAct.Text = "Новый заключительный акт...";
            this.miNewFinalAct.Click += new System.EventHandler(this.miNewFinalAct_Click);
            // 
            // miOpenFinalAct
            // 
            this.miOpenFinalAct.Name = "miOpenFinalAct";
            this.miOpenFinalAct.Text = "Открыть заключительный акт...";
            this.miOpenFinalAct.Click += new System.EventHandler(this.miOpenFinalAct_Click);
            // 
            // miReports
            // 
            this.miReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miReportMedInspection});
            this.miReports.Name = "miReports";
            this.miReports.Text = "Отчёты";
            // 
            // miReportMedInspection
            // 
            this.miReportMedInspection.Name = "miReportMedInspection";
            this.miReportMedInspection.Text = "Медосмотр...";
            this.miReportMedInspection.Click += new System.EventHandler(this.miReportMedInspection_Click);
            // 
            // miReception
            // 
            this.miReception.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPersonsReceptionRecords});
            this.miReception.Name = "miReception";
            this.miReception.Text = "Прием";
            // 
            // miPersonsReceptionRecords
            // 
            this.miPersonsReceptionRecords.Name = "miPersonsReceptionRecords";
            this.miPersonsReceptionRecords.Text = "Записи пациента на прием...";
            this.miPersonsReceptionRecords.Click += new System.EventHandler(this.miPersonsReceptionRecords_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblActionName,
            this.prgAction});
            this.stsMain.Location = new System.Drawing.Point(0, 428);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(800, 22);
            this.stsMain.TabIndex = 1;
            // 
            // lblActionName
            // 
            this.lblActionName.Name = "lblActionName";
            this.lblActionName.Size = new System.Drawing.Size(0, 17);
            // 
            // prgAction
            // 
            this.prgAction.Name = "prgAction";
            this.prgAction.Size = new System.Drawing.Size(150, 16);
            this.prgAction.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainForm";
            this.Text = "Поликлиника";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miDirectories;
        private System.Windows.Forms.ToolStripMenuItem miInsOrganizations;
        private System.Windows.Forms.ToolStripMenuItem miAddInsOrganization;
        private System.Windows.Forms.ToolStripMenuItem miEditInsOrganization;
        private System.Windows.Forms.ToolStripMenuItem miLegalReps;
        private System.Windows.Forms.ToolStripMenuItem miAddLegalRep;
        private System.Windows.Forms.ToolStripMenuItem miEditLegalRep;
        private System.Windows.Forms.ToolStripMenuItem miMedInspections;
        private System.Windows.Forms.ToolStripMenuItem miNewFinalAct;
        private System.Windows.Forms.ToolStripMenuItem miOpenFinalAct;
        private System.Windows.Forms.ToolStripMenuItem miImportPrerequest;
        private System.Windows.Forms.ToolStripMenuItem miReports;
        private System.Windows.Forms.ToolStripMenuItem miReportMedInspection;
        private System.Windows.Forms.ToolStripMenuItem miReception;
        private System.Windows.Forms.ToolStripMenuItem miPersonsReceptionRecords;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblActionName;
        private System.Windows.Forms.ToolStripProgressBar prgAction;
    }
}
