/*
 * Dialog for RDP screen and redirection choices. Each property is a direct view of one control, so
 * values are set before the form is shown and read after it closes.
 */
using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Edits the screen size and redirection settings used for RDP connections.
	/// </summary>
	public partial class OptionsRDPForm : System.Windows.Forms.Form
	{
		public OptionsRDPForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Index into the screen combo's items, -1 when nothing is selected. Assigning an index
		/// outside the item range throws ArgumentOutOfRangeException.
		/// </summary>
		public int screen { get { return cbScreen.SelectedIndex; } set { cbScreen.SelectedIndex = value; } }

		public bool drives { get { return chkBoxDrives.Checked; } set { chkBoxDrives.Checked = value; } }

		public bool printers { get { return chkBoxPrinters.Checked; } set { chkBoxPrinters.Checked = value; } }

		public bool serial { get { return chkBoxSerial.Checked; } set { chkBoxSerial.Checked = value; } }

		public bool WindowsCredentialManager { get { return chkBoxCredentialManager.Checked; } set { chkBoxCredentialManager.Checked = value; } }
	}
}
