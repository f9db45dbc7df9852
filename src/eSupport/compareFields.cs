using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Shows a device field changed by someone else next to the user's value, to merge before saving.
	/// </summary>
	public partial class compareFields : System.Windows.Forms.Form
	{
		public compareFields()
		{
			InitializeComponent();
		}
	}
}
