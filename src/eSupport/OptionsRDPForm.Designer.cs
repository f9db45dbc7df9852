namespace eSupport
{
	partial class OptionsRDPForm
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
			this.lblScreen = new System.Windows.Forms.Label();
			this.cbScreen = new System.Windows.Forms.ComboBox();
			this.chkBoxDrives = new System.Windows.Forms.CheckBox();
			this.chkBoxPrinters = new System.Windows.Forms.CheckBox();
			this.chkBoxSerial = new System.Windows.Forms.CheckBox();
			this.chkBoxCredentialManager = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblScreen
			// 
			this.lblScreen.Location = new System.Drawing.Point(12, 15);
			this.lblScreen.Name = "lblScreen";
			this.lblScreen.Size = new System.Drawing.Size(72, 16);
			this.lblScreen.Text = "Screen size";
			// 
			// cbScreen
			// 
			this.cbScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScreen.Items.AddRange(new object[] {
				"640x480",
				"800x600",
				"1024x768",
				"1152x864",
				"1280x1024",
				"1600x1050",
				"Full Screen"});
			this.cbScreen.Location = new System.Drawing.Point(88, 12);
			this.cbScreen.Name = "cbScreen";
			this.cbScreen.Size = new System.Drawing.Size(120, 21);
			this.cbScreen.TabIndex = 0;
			// 
			// chkBoxDrives
			// 
			this.chkBoxDrives.Location = new System.Drawing.Point(88, 42);
			this.chkBoxDrives.Name = "chkBoxDrives";
			this.chkBoxDrives.Size = new System.Drawing.Size(200, 20);
			this.chkBoxDrives.TabIndex = 1;
			this.chkBoxDrives.Text = "Redirect drives";
			// 
			// chkBoxPrinters
			// 
			this.chkBoxPrinters.Location = new System.Drawing.Point(88, 64);
			this.chkBoxPrinters.Name = "chkBoxPrinters";
			this.chkBoxPrinters.Size = new System.Drawing.Size(200, 20);
			this.chkBoxPrinters.TabIndex = 2;
			this.chkBoxPrinters.Text = "Redirect printers";
			// 
			// chkBoxSerial
			// 
			this.chkBoxSerial.Location = new System.Drawing.Point(88, 86);
			this.chkBoxSerial.Name = "chkBoxSerial";
			this.chkBoxSerial.Size = new System.Drawing.Size(200, 20);
			this.chkBoxSerial.TabIndex = 3;
			this.chkBoxSerial.Text = "Redirect serial ports";
			// 
			// chkBoxCredentialManager
			// 
			this.chkBoxCredentialManager.Location = new System.Drawing.Point(88, 108);
			this.chkBoxCredentialManager.Name = "chkBoxCredentialManager";
			this.chkBoxCredentialManager.Size = new System.Drawing.Size(200, 20);
			this.chkBoxCredentialManager.TabIndex = 4;
			this.chkBoxCredentialManager.Text = "Use Windows credential manager";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(132, 140);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(213, 140);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// OptionsRDPForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 175);
			this.Controls.Add(this.lblScreen);
			this.Controls.Add(this.cbScreen);
			this.Controls.Add(this.chkBoxDrives);
			this.Controls.Add(this.chkBoxPrinters);
			this.Controls.Add(this.chkBoxSerial);
			this.Controls.Add(this.chkBoxCredentialManager);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsRDPForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RDP Settings";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lblScreen;
		private System.Windows.Forms.ComboBox cbScreen;
		private System.Windows.Forms.CheckBox chkBoxDrives;
		private System.Windows.Forms.CheckBox chkBoxPrinters;
		private System.Windows.Forms.CheckBox chkBoxSerial;
		private System.Windows.Forms.CheckBox chkBoxCredentialManager;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
