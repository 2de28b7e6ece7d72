namespace NorbeZa.Clinic.GUI
{
    partial class FormOrganizations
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
            this.grdOrganizations = new System.Windows.Forms.DataGridView();
            this.colOrgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrganizations)).BeginInit();
            this.SuspendLayout();
            // 
            // grdOrganizations
            // 
            this.grdOrganizations.AllowUserToAddRows = false;
            this.grdOrganizations.AllowUserToDeleteRows = false;
            this.grdOrganizations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOrganizations.AutoGenerateColumns = false;
            this.grdOrganizations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrgName});
            this.grdOrganizations.Location = new System.Drawing.Point(12, 12);
            this.grdOrganizations.MultiSelect = false;
            this.grdOrganizations.Name = "grdOrganizations";
            this.grdOrganizations.ReadOnly = true;
            this.grdOrganizations.RowHeadersVisible = false;
            this.grdOrganizations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOrganizations.Size = new System.Drawing.Size(460, 300);
            this.grdOrganizations.TabIndex = 0;
            this.grdOrganizations.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOrganizations_CellDoubleClick);
            // 
            // colOrgName
            // 
            this.colOrgName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOrgName.DataPropertyName = "ORG_NAME";
            this.colOrgName.HeaderText = "Наименование";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(316, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Выбрать";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // FormOrganizations
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.grdOrganizations);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FormOrganizations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormOrganizations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrganizations)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grdOrganizations;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrgName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
