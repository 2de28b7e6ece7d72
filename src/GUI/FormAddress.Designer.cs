namespace NorbeZa.Clinic.GUI
{
    partial class FormAddress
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
            this.bsAddress = new System.Windows.Forms.BindingSource(this.components);
            this.lblIndex = new System.Windows.Forms.Label();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.lblTown = new System.Windows.Forms.Label();
            this.txtTown = new System.Windows.Forms.TextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.lblHouse = new System.Windows.Forms.Label();
            this.txtHouse = new System.Windows.Forms.TextBox();
            this.lblCorps = new System.Windows.Forms.Label();
            this.txtCorps = new System.Windows.Forms.TextBox();
            this.lblFlat = new System.Windows.Forms.Label();
            this.txtFlat = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Location = new System.Drawing.Point(12, 18);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Text = "Индекс";
            // 
            // txtIndex
            // 
            this.txtIndex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_INDEX", true));
            this.txtIndex.Location = new System.Drawing.Point(130, 15);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(300, 20);
            this.txtIndex.TabIndex = 0;
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new System.Drawing.Point(12, 44);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Text = "Регион";
            // 
            // txtRegion
            // 
            this.txtRegion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_REGION", true));
            this.txtRegion.Location = new System.Drawing.Point(130, 41);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(300, 20);
            this.txtRegion.TabIndex = 1;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 70);
            this.lblArea.Name = "lblArea";
            this.lblArea.Text = "Район";
            // 
            // txtArea
            // 
            this.txtArea.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_AREA", true));
            this.txtArea.Location = new System.Drawing.Point(130, 67);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(300, 20);
            this.txtArea.TabIndex = 2;
            // 
            // lblTown
            // 
            this.lblTown.AutoSize = true;
            this.lblTown.Location = new System.Drawing.Point(12, 96);
            this.lblTown.Name = "lblTown";
            this.lblTown.Text = "Населенный пункт";
            // 
            // txtTown
            // 
            this.txtTown.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_TOWN", true));
            this.txtTown.Location = new System.Drawing.Point(130, 93);
            this.txtTown.Name = "txtTown";
            this.txtTown.Size = new System.Drawing.Size(300, 20);
            this.txtTown.TabIndex = 3;
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(12, 122);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Text = "Улица";
            // 
            // txtStreet
            // 
            this.txtStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_STREET", true));
            this.txtStreet.Location = new System.Drawing.Point(130, 119);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(300, 20);
            this.txtStreet.TabIndex = 4;
            // 
            // lblHouse
            // 
            this.lblHouse.AutoSize = true;
            this.lblHouse.Location = new System.Drawing.Point(12, 148);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Text = "Дом";
            // 
            // txtHouse
            // 
            this.txtHouse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_HOUSE", true));
            this.txtHouse.Location = new System.Drawing.Point(130, 145);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(300, 20);
            this.txtHouse.TabIndex = 5;
            // 
            // lblCorps
            // 
            this.lblCorps.AutoSize = true;
            this.lblCorps.Location = new System.Drawing.Point(12, 174);
            this.lblCorps.Name = "lblCorps";
            this.lblCorps.Text = "Корпус";
            // 
            // txtCorps
            // 
            this.txtCorps.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_CORPS", true));
            this.txtCorps.Location = new System.Drawing.Point(130, 171);
            this.txtCorps.Name = "txtCorps";
            this.txtCorps.Size = new System.Drawing.Size(300, 20);
            this.txtCorps.TabIndex = 6;
            // 
            // lblFlat
            // 
            this.lblFlat.AutoSize = true;
            this.lblFlat.Location = new System.Drawing.Point(12, 200);
            this.lblFlat.Name = "lblFlat";
            this.lblFlat.Text = "Квартира";
            // 
            // txtFlat
            // 
            this.txtFlat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_FLAT", true));
            this.txtFlat.Location = new System.Drawing.Point(130, 197);
            this.txtFlat.Name = "txtFlat";
            this.txtFlat.Size = new System.Drawing.Size(300, 20);
            this.txtFlat.TabIndex = 7;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 226);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "Телефон";
            // 
            // txtPhone
            // 
            this.txtPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAddress, "ADDR_PHONE", true));
            this.txtPhone.Location = new System.Drawing.Point(130, 223);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(300, 20);
            this.txtPhone.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(274, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(355, 259);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormAddress
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 294);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.txtRegion);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.lblTown);
            this.Controls.Add(this.txtTown);
            this.Controls.Add(this.lblStreet);
            this.Controls.Add(this.txtStreet);
            this.Controls.Add(this.lblHouse);
            this.Controls.Add(this.txtHouse);
            this.Controls.Add(this.lblCorps);
            this.Controls.Add(this.txtCorps);
            this.Controls.Add(this.lblFlat);
            this.Controls.Add(this.txtFlat);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormAddress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource bsAddress;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.Label lblTown;
        private System.Windows.Forms.TextBox txtTown;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.TextBox txtStreet;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.TextBox txtHouse;
        private System.Windows.Forms.Label lblCorps;
        private System.Windows.Forms.TextBox txtCorps;
        private System.Windows.Forms.Label lblFlat;
        private System.Windows.Forms.TextBox txtFlat;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
