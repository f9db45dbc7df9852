using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Borderless notice shown while Login() connects to the server.
	/// </summary>
	public partial class LoginSplashForm : System.Windows.Forms.Form
	{
		public LoginSplashForm()
		{
			InitializeComponent();
		}
	}
}
