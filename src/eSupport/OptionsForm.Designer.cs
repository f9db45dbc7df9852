namespace eSupport
{
	partial class OptionsForm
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
			this.lblBrowser = new System.Windows.Forms.Label();
			this.txtboxBrowser = new System.Windows.Forms.TextBox();
			this.chkBoxRDPAutoLogin = new System.Windows.Forms.CheckBox();
			this.chkBoxHttpAutoLogin = new System.Windows.Forms.CheckBox();
			this.chkBoxTelnetAutoLogin = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBrowser
			// 
			this.lblBrowser.Location = new System.Drawing.Point(12, 15);
			this.lblBrowser.Name = "lblBrowser";
			this.lblBrowser.Size = new System.Drawing.Size(64, 16);
			this.lblBrowser.Text = "Browser";
			// 
			// txtboxBrowser
			// 
			this.txtboxBrowser.Location = new System.Drawing.Point(80, 12);
			this.txtboxBrowser.Name = "txtboxBrowser";
			this.txtboxBrowser.Size = new System.Drawing.Size(240, 20);
			this.txtboxBrowser.TabIndex = 0;
			// 
			// chkBoxRDPAutoLogin
			// 
			this.chkBoxRDPAutoLogin.Location = new System.Drawing.Point(80, 40);
			this.chkBoxRDPAutoLogin.Name = "chkBoxRDPAutoLogin";
			this.chkBoxRDPAutoLogin.Size = new System.Drawing.Size(240, 20);
			this.chkBoxRDPAutoLogin.TabIndex = 1;
			this.chkBoxRDPAutoLogin.Text = "RDP auto login";
			// 
			// chkBoxHttpAutoLogin
			// 
			this.chkBoxHttpAutoLogin.Location = new System.Drawing.Point(80, 62);
			this.chkBoxHttpAutoLogin.Name = "chkBoxHttpAutoLogin";
			this.chkBoxHttpAutoLogin.Size = new System.Drawing.Size(240, 20);
			this.chkBoxHttpAutoLogin.TabIndex = 2;
			this.chkBoxHttpAutoLogin.Text = "Http auto login";
			// 
			// chkBoxTelnetAutoLogin
			// 
			this.chkBoxTelnetAutoLogin.Location = new System.Drawing.Point(80, 84);
			this.chkBoxTelnetAutoLogin.Name = "chkBoxTelnetAutoLogin";
			this.chkBoxTelnetAutoLogin.Size = new System.Drawing.Size(240, 20);
			this.chkBoxTelnetAutoLogin.TabIndex = 3;
			this.chkBoxTelnetAutoLogin.Text = "Telnet auto login";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(164, 116);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(245, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(332, 151);
			this.Controls.Add(this.lblBrowser);
			this.Controls.Add(this.txtboxBrowser);
			this.Controls.Add(this.chkBoxRDPAutoLogin);
			this.Controls.Add(this.chkBoxHttpAutoLogin);
			this.Controls.Add(this.chkBoxTelnetAutoLogin);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblBrowser;
		private System.Windows.Forms.TextBox txtboxBrowser;
		private System.Windows.Forms.CheckBox chkBoxRDPAutoLogin;
		private System.Windows.Forms.CheckBox chkBoxHttpAutoLogin;
		private System.Windows.Forms.CheckBox chkBoxTelnetAutoLogin;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
