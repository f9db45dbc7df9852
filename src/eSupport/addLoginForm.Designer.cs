namespace eSupport
{
	partial class addLoginForm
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
			this.txtboxLogin = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtboxPassword = new System.Windows.Forms.TextBox();
			this.cbDefault = new System.Windows.Forms.CheckBox();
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
			this.txtboxLogin.Size = new System.Drawing.Size(200, 20);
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
			this.txtboxPassword.Size = new System.Drawing.Size(200, 20);
			this.txtboxPassword.TabIndex = 1;
			// 
			// cbDefault
			// 
			this.cbDefault.Location = new System.Drawing.Point(80, 64);
			this.cbDefault.Name = "cbDefault";
			this.cbDefault.Size = new System.Drawing.Size(200, 20);
			this.cbDefault.TabIndex = 2;
			this.cbDefault.Text = "Default login";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(124, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(205, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// addLoginForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 131);
			this.Controls.Add(this.lblLogin);
			this.Controls.Add(this.txtboxLogin);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtboxPassword);
			this.Controls.Add(this.cbDefault);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "addLoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Login";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLogin;
		public System.Windows.Forms.TextBox txtboxLogin;
		private System.Windows.Forms.Label lblPassword;
		public System.Windows.Forms.TextBox txtboxPassword;
		public System.Windows.Forms.CheckBox cbDefault;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
