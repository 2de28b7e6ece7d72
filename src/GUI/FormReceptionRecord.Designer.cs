namespace NorbeZa.Clinic.GUI
{
    partial class FormReceptionRecord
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

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.chkUnscheduled = new System.Windows.Forms.CheckBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.updDuration = new System.Windows.Forms.NumericUpDown();
            this.lblState = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.updDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInformation
            // 
            this.lblInformation.Location = new System.Drawing.Point(12, 9);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(360, 32);
            this.lblInformation.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 50);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(110, 20);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Дата и время:";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(128, 47);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(244, 47);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(70, 20);
            this.dtpTime.TabIndex = 3;
            // 
            // chkUnscheduled
            // 
            this.chkUnscheduled.Location = new System.Drawing.Point(128, 73);
            this.chkUnscheduled.Name = "chkUnscheduled";
            this.chkUnscheduled.Size = new System.Drawing.Size(200, 20);
            this.chkUnscheduled.TabIndex = 4;
            this.chkUnscheduled.Text = "Вне расписания";
            // 
            // lblDuration
            // 
            this.lblDuration.Location = new System.Drawing.Point(12, 102);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(110, 20);
            this.lblDuration.TabIndex = 5;
            this.lblDuration.Text = "Длительность, мин:";
            // 
            // updDuration
            // 
            this.updDuration.Location = new System.Drawing.Point(128, 99);
            this.updDuration.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.updDuration.Name = "updDuration";
            this.updDuration.Size = new System.Drawing.Size(70, 20);
            this.updDuration.TabIndex = 6;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(12, 128);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(110, 20);
            this.lblState.TabIndex = 7;
            this.lblState.Text = "Состояние:";
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Location = new System.Drawing.Point(128, 125);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(244, 21);
            this.cmbState.TabIndex = 8;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(12, 155);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(110, 20);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.Text = "Телефон:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(128, 152);
            this.txtPhone.MaxLength = 20;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 20);
            this.txtPhone.TabIndex = 10;
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(12, 181);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(110, 20);
            this.lblComment.TabIndex = 11;
            this.lblComment.Text = "Жалобы:";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(128, 178);
            this.txtComment.MaxLength = 500;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(244, 60);
            this.txtComment.TabIndex = 12;
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(12, 248);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(200, 20);
            this.lblAuthor.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отмена";
            // 
            // FormReceptionRecord
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 280);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblInformation, this.lblDate, this.dtpDate, this.dtpTime, this.chkUnscheduled,
                this.lblDuration, this.updDuration, this.lblState, this.cmbState, this.lblPhone, this.txtPhone, this.lblComment, this.txtComment,
                this.lblAuthor, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReceptionRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запись на прием";
            this.Load += new System.EventHandler(this.FormReceptionRecord_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReceptionRecord_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.updDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.CheckBox chkUnscheduled;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.NumericUpDown updDuration;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
