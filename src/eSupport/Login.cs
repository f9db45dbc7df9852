/*
 * Dialog that gathers a login and password, which the caller presets and reads back through the
 * two properties. If a login is already filled in at load, focus starts in the password box.
 */
using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Asks for the user's login and password.
	/// </summary>
	public partial class Login : System.Windows.Forms.Form
	{
		public Login()
		{
			InitializeComponent();
		}

		public string login { get { return txtboxLogin.Text; } set { txtboxLogin.Text = value; } }

		public string password { get { return txtboxPassword.Text; } set { txtboxPassword.Text = value; } }

		private void Login_Load(object sender, System.EventArgs e)
		{
			if ( txtboxLogin.Text.Length > 0 ) {
				this.ActiveControl = txtboxPassword;
			}
		}
	}
}
