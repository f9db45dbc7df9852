namespace eSupport
{
	partial class addDeviceForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtBoxDevName = new System.Windows.Forms.TextBox();
			this.lblDefault = new System.Windows.Forms.Label();
			this.cbDefault = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.Text = "Device Name";
			// 
			// txtBoxDevName
			// 
			this.txtBoxDevName.Location = new System.Drawing.Point(112, 12);
			this.txtBoxDevName.Name = "txtBoxDevName";
			this.txtBoxDevName.Size = new System.Drawing.Size(200, 20);
			this.txtBoxDevName.TabIndex = 0;
			// 
			// lblDefault
			// 
			this.lblDefault.Location = new System.Drawing.Point(12, 41);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(96, 16);
			this.lblDefault.Text = "Default Login";
			this.lblDefault.Visible = false;
			// 
			// cbDefault
			// 
			this.cbDefault.Location = new System.Drawing.Point(112, 38);
			this.cbDefault.Name = "cbDefault";
			this.cbDefault.Size = new System.Drawing.Size(20, 20);
			this.cbDefault.TabIndex = 1;
			this.cbDefault.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(156, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(237, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// addDeviceForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 103);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtBoxDevName);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.cbDefault);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "addDeviceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add New Device";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtBoxDevName;
		public System.Windows.Forms.Label lblDefault;
		public System.Windows.Forms.CheckBox cbDefault;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
