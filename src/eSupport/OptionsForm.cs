/*
 * Dialog whose properties read and write its controls directly. The caller assigns them before
 * showing it and reads them after it closes, and the form keeps no copy of its own.
 */
using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Edits the user's browser and device auto login settings.
	/// </summary>
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		public OptionsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the box text exactly as typed, with no check on it here.
		/// </summary>
		public string browser { get { return txtboxBrowser.Text; } set { txtboxBrowser.Text = value; } }

		public bool RDPAutoLogin { get { return chkBoxRDPAutoLogin.Checked; } set { chkBoxRDPAutoLogin.Checked = value; } }

		public bool HttpAutoLogin { get { return chkBoxHttpAutoLogin.Checked; } set { chkBoxHttpAutoLogin.Checked = value; } }

		public bool TelnetAutoLogin { get { return chkBoxTelnetAutoLogin.Checked; } set { chkBoxTelnetAutoLogin.Checked = value; } }
	}
}
