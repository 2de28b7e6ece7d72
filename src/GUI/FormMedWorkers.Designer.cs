namespace NorbeZa.Clinic.GUI
{
    partial class FormMedWorkers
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
            this.components = new System.ComponentModel.Container();
            this.grdMedWorkers = new System.Windows.Forms.DataGridView();
            this.colWorkFIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoctName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsMedWorkers = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMedWorkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMedWorkers)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdMedWorkers
            // 
            this.grdMedWorkers.AllowUserToAddRows = false;
            this.grdMedWorkers.AllowUserToDeleteRows = false;
            this.grdMedWorkers.AutoGenerateColumns = false;
            this.grdMedWorkers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWorkFIO,
            this.colDoctName});
            this.grdMedWorkers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMedWorkers.Name = "grdMedWorkers";
            this.grdMedWorkers.ReadOnly = true;
            this.grdMedWorkers.RowHeadersVisible = false;
            this.grdMedWorkers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdMedWorkers.TabIndex = 0;
            this.grdMedWorkers.DoubleClick += new System.EventHandler(this.grdMedWorkers_DoubleClick);
            // 
            // colWorkFIO
            // 
            this.colWorkFIO.DataPropertyName = "WORK_FIO";
            this.colWorkFIO.HeaderText = "Сотрудник";
            this.colWorkFIO.Name = "colWorkFIO";
            this.colWorkFIO.Width = 250;
            // 
            // colDoctName
            // 
            this.colDoctName.DataPropertyName = "DOCT_NAME";
            this.colDoctName.HeaderText = "Специальность";
            this.colDoctName.Name = "colDoctName";
            this.colDoctName.Width = 200;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(316, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Выбрать";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // FormMedWorkers
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.grdMedWorkers);
            this.Controls.Add(this.panel1);
            this.Name = "FormMedWorkers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор врача";
            this.Load += new System.EventHandler(this.FormMedWorkers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMedWorkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMedWorkers)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grdMedWorkers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkFIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoctName;
        private System.Windows.Forms.BindingSource bsMedWorkers;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
