namespace eSupport
{
	partial class Login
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
			this.lblLogin = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtboxLogin = new System.Windows.Forms.TextBox();
			this.txtboxPassword = new System.Windows.Forms.TextBox();
			this.chkBoxRememberPasswd = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLogin
			// 
			this.lblLogin.Location = new System.Drawing.Point(12, 15);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(64, 16);
			this.lblLogin.Text = "Login";
			// 
			// txtboxLogin
			// 
			this.txtboxLogin.Location = new System.Drawing.Point(80, 12);
			this.txtboxLogin.Name = "txtboxLogin";
			this.txtboxLogin.Size = new System.Drawing.Size(160, 20);
			this.txtboxLogin.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(12, 41);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(64, 16);
			this.lblPassword.Text = "Password";
			// 
			// txtboxPassword
			// 
			this.txtboxPassword.Location = new System.Drawing.Point(80, 38);
			this.txtboxPassword.Name = "txtboxPassword";
			this.txtboxPassword.PasswordChar = '*';
			this.txtboxPassword.Size = new System.Drawing.Size(160, 20);
			this.txtboxPassword.TabIndex = 1;
			// 
			// chkBoxRememberPasswd
			// 
			this.chkBoxRememberPasswd.Location = new System.Drawing.Point(80, 64);
			this.chkBoxRememberPasswd.Name = "chkBoxRememberPasswd";
			this.chkBoxRememberPasswd.Size = new System.Drawing.Size(160, 20);
			this.chkBoxRememberPasswd.TabIndex = 2;
			this.chkBoxRememberPasswd.Text = "Remember password";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(84, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// Login
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(254, 131);
			this.Controls.Add(this.lblLogin);
			this.Controls.Add(this.txtboxLogin);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtboxPassword);
			this.Controls.Add(this.chkBoxRememberPasswd);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Login";
			this.Load += new System.EventHandler(this.Login_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtboxLogin;
		private System.Windows.Forms.TextBox txtboxPassword;
		public System.Windows.Forms.CheckBox chkBoxRememberPasswd;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
