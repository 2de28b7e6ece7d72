namespace NorbeZa.Clinic.GUI
{
    partial class FormDocReception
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
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.grdServices = new System.Windows.Forms.DataGridView();
            this.colServName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSumm = new System.Windows.Forms.Label();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPerson
            // 
            this.lblPerson.Location = new System.Drawing.Point(12, 9);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(460, 20);
            this.lblPerson.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 35);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 20);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Дата приема:";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(118, 32);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // grdServices
            // 
            this.grdServices.AllowUserToAddRows = false;
            this.grdServices.AllowUserToDeleteRows = false;
            this.grdServices.AutoGenerateColumns = false;
            this.grdServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colServName,
            this.colCount,
            this.colCost});
            this.grdServices.Location = new System.Drawing.Point(12, 60);
            this.grdServices.Name = "grdServices";
            this.grdServices.ReadOnly = true;
            this.grdServices.RowHeadersVisible = false;
            this.grdServices.Size = new System.Drawing.Size(460, 180);
            this.grdServices.TabIndex = 3;
            // 
            // colServName
            // 
            this.colServName.DataPropertyName = "SERV_NAME";
            this.colServName.HeaderText = "Услуга";
            this.colServName.Name = "colServName";
            this.colServName.Width = 280;
            // 
            // colCount
            // 
            this.colCount.DataPropertyName = "REC_DOC_CONT_COUNT";
            this.colCount.HeaderText = "Кол-во";
            this.colCount.Name = "colCount";
            this.colCount.Width = 60;
            // 
            // colCost
            // 
            this.colCost.DataPropertyName = "REC_DOC_CONT_COST";
            this.colCost.HeaderText = "Цена";
            this.colCost.Name = "colCost";
            this.colCost.Width = 100;
            // 
            // lblSumm
            // 
            this.lblSumm.Location = new System.Drawing.Point(12, 246);
            this.lblSumm.Name = "lblSumm";
            this.lblSumm.Size = new System.Drawing.Size(460, 20);
            this.lblSumm.TabIndex = 4;
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(12, 275);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(280, 20);
            this.lblAuthor.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(316, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // FormDocReception
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 307);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPerson, this.lblDate, this.dtpDate, this.grdServices, this.lblSumm,
                this.lblAuthor, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocReception";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Прием специалиста";
            this.Load += new System.EventHandler(this.FormDocReception_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDocReception_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DataGridView grdServices;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCost;
        private System.Windows.Forms.Label lblSumm;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
