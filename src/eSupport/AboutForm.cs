using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Shows the program's name and version, and an optional notice.
	/// </summary>
	public partial class AboutForm : System.Windows.Forms.Form
	{
		public AboutForm()
		{
			InitializeComponent();
			lblProduct.Text = Application.ProductName;
			lblVersion.Text = "Version " + Application.ProductVersion;
		}

		public string setMessage { set { lblMessage.Text = value; } }
	}
}
