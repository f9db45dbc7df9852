using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Shows comments changed by someone else next to the user's, to merge before saving.
	/// </summary>
	public partial class compareComments : System.Windows.Forms.Form
	{
		public compareComments()
		{
			InitializeComponent();
		}
	}
}
