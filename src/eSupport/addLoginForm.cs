using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Asks for a new device login and password.
	/// </summary>
	public partial class addLoginForm : System.Windows.Forms.Form
	{
		public addLoginForm()
		{
			InitializeComponent();
		}
	}
}
