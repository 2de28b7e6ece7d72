namespace NorbeZa.Clinic.GUI
{
    internal partial class FormImportCustomPrerequestRow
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
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblPostName = new System.Windows.Forms.Label();
            this.txtPostName = new System.Windows.Forms.TextBox();
            this.lblPostDepartment = new System.Windows.Forms.Label();
            this.txtPostDepartment = new System.Windows.Forms.TextBox();
            this.lblHazards = new System.Windows.Forms.Label();
            this.txtHazards = new System.Windows.Forms.TextBox();
            this.lblManCount = new System.Windows.Forms.Label();
            this.txtManCount = new System.Windows.Forms.TextBox();
            this.lblWomanCount = new System.Windows.Forms.Label();
            this.txtWomanCount = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(12, 15);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "№ п/п";
            this.txtNumber.Location = new System.Drawing.Point(140, 12);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(300, 20);
            this.txtNumber.Tag = "NUMBER";
            this.txtNumber.TabIndex = 0;
            this.lblPostName.AutoSize = true;
            this.lblPostName.Location = new System.Drawing.Point(12, 43);
            this.lblPostName.Name = "lblPostName";
            this.lblPostName.Text = "Должность";
            this.txtPostName.Location = new System.Drawing.Point(140, 40);
            this.txtPostName.Name = "txtPostName";
            this.txtPostName.Size = new System.Drawing.Size(300, 20);
            this.txtPostName.Tag = "POST_NAME";
            this.txtPostName.TabIndex = 1;
            this.lblPostDepartment.AutoSize = true;
            this.lblPostDepartment.Location = new System.Drawing.Point(12, 71);
            this.lblPostDepartment.Name = "lblPostDepartment";
            this.lblPostDepartment.Text = "Подразделение";
            this.txtPostDepartment.Location = new System.Drawing.Point(140, 68);
            this.txtPostDepartment.Name = "txtPostDepartment";
            this.txtPostDepartment.Size = new System.Drawing.Size(300, 20);
            this.txtPostDepartment.Tag = "POST_DEPARTMENT";
            this.txtPostDepartment.TabIndex = 2;
            this.lblHazards.AutoSize = true;
            this.lblHazards.Location = new System.Drawing.Point(12, 99);
            this.lblHazards.Name = "lblHazards";
            this.lblHazards.Text = "Вредные факторы";
            this.txtHazards.Location = new System.Drawing.Point(140, 96);
            this.txtHazards.Name = "txtHazards";
            this.txtHazards.Size = new System.Drawing.Size(300, 20);
            this.txtHazards.Tag = "WP_HAZARDS";
            this.txtHazards.TabIndex = 3;
            this.lblManCount.AutoSize = true;
            this.lblManCount.Location = new System.Drawing.Point(12, 127);
            this.lblManCount.Name = "lblManCount";
            this.lblManCount.Text = "Количество мужчин";
            this.txtManCount.Location = new System.Drawing.Point(140, 124);
            this.txtManCount.Name = "txtManCount";
            this.txtManCount.Size = new System.Drawing.Size(300, 20);
            this.txtManCount.Tag = "MAN_COUNT";
            this.txtManCount.TabIndex = 4;
            this.lblWomanCount.AutoSize = true;
            this.lblWomanCount.Location = new System.Drawing.Point(12, 155);
            this.lblWomanCount.Name = "lblWomanCount";
            this.lblWomanCount.Text = "Количество женщин";
            this.txtWomanCount.Location = new System.Drawing.Point(140, 152);
            this.txtWomanCount.Name = "txtWomanCount";
            this.txtWomanCount.Size = new System.Drawing.Size(300, 20);
            this.txtWomanCount.Tag = "WOMAN_COUNT";
            this.txtWomanCount.TabIndex = 5;
            this.btnOK.Location = new System.Drawing.Point(284, 184);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.errorProvider.ContainerControl = this;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(470, 219);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.lblPostName);
            this.Controls.Add(this.txtPostName);
            this.Controls.Add(this.lblPostDepartment);
            this.Controls.Add(this.txtPostDepartment);
            this.Controls.Add(this.lblHazards);
            this.Controls.Add(this.txtHazards);
            this.Controls.Add(this.lblManCount);
            this.Controls.Add(this.txtManCount);
            this.Controls.Add(this.lblWomanCount);
            this.Controls.Add(this.txtWomanCount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportCustomPrerequestRow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Рабочее место";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label lblPostName;
        private System.Windows.Forms.TextBox txtPostName;
        private System.Windows.Forms.Label lblPostDepartment;
        private System.Windows.Forms.TextBox txtPostDepartment;
        private System.Windows.Forms.Label lblHazards;
        private System.Windows.Forms.TextBox txtHazards;
        private System.Windows.Forms.Label lblManCount;
        private System.Windows.Forms.TextBox txtManCount;
        private System.Windows.Forms.Label lblWomanCount;
        private System.Windows.Forms.TextBox txtWomanCount;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
