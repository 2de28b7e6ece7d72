namespace NorbeZa.Clinic.GUI
{
    partial class FormPersons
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
            this.lblFIO = new System.Windows.Forms.Label();
            this.txtFIO = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.grdPersons = new System.Windows.Forms.DataGridView();
            this.colFIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBornDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersons)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFIO
            // 
            this.lblFIO.AutoSize = true;
            this.lblFIO.Location = new System.Drawing.Point(12, 15);
            this.lblFIO.Name = "lblFIO";
            this.lblFIO.Text = "ФИО";
            // 
            // txtFIO
            // 
            this.txtFIO.Location = new System.Drawing.Point(60, 12);
            this.txtFIO.Name = "txtFIO";
            this.txtFIO.Size = new System.Drawing.Size(400, 20);
            this.txtFIO.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(466, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(86, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Найти";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // grdPersons
            // 
            this.grdPersons.AllowUserToAddRows = false;
            this.grdPersons.AllowUserToDeleteRows = false;
            this.grdPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPersons.AutoGenerateColumns = false;
            this.grdPersons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFIO,
            this.colBornDate,
            this.colOrgName});
            this.grdPersons.Location = new System.Drawing.Point(12, 40);
            this.grdPersons.MultiSelect = false;
            this.grdPersons.Name = "grdPersons";
            this.grdPersons.ReadOnly = true;
            this.grdPersons.RowHeadersVisible = false;
            this.grdPersons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPersons.Size = new System.Drawing.Size(540, 300);
            this.grdPersons.TabIndex = 2;
            this.grdPersons.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPersons_CellDoubleClick);
            // 
            // colFIO
            // 
            this.colFIO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFIO.DataPropertyName = "PER_FIO";
            this.colFIO.HeaderText = "ФИО";
            this.colFIO.Name = "colFIO";
            // 
            // colBornDate
            // 
            this.colBornDate.DataPropertyName = "PER_BORN_DATE";
            this.colBornDate.DefaultCellStyle.Format = "d";
            this.colBornDate.HeaderText = "Дата рождения";
            this.colBornDate.Name = "colBornDate";
            // 
            // colOrgName
            // 
            this.colOrgName.DataPropertyName = "ORG_NAME";
            this.colOrgName.HeaderText = "Организация";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.Width = 150;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(396, 350);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Выбрать";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(477, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            // 
            // FormPersons
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(564, 385);
            this.Controls.Add(this.lblFIO);
            this.Controls.Add(this.txtFIO);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.grdPersons);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FormPersons";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор пациента";
            this.Load += new System.EventHandler(this.FormPersons_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFIO;
        private System.Windows.Forms.TextBox txtFIO;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridView grdPersons;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBornDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrgName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
