using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Asks for a device name (also used to rename a device or a login).
	/// </summary>
	public partial class addDeviceForm : System.Windows.Forms.Form
	{
		public addDeviceForm()
		{
			InitializeComponent();
		}
	}
}
