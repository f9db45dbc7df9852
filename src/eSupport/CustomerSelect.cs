using System;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Lists the P21 TS customers as "name (key)" and lets the user pick one.
	/// </summary>
	public partial class CustomerSelect : System.Windows.Forms.Form
	{
		public string[] sP21tskey = new string[2000];
		public string[] sP21tsName = new string[2000];

		public CustomerSelect()
		{
			InitializeComponent();
		}

		private void CustomerSelect_Load(object sender, System.EventArgs e)
		{
			lbCustomers.Items.Clear();
			for ( int i = 0; i < sP21tskey.Length && sP21tskey[i] != null; i++ ) {
				lbCustomers.Items.Add ( sP21tsName[i] + " (" + sP21tskey[i] + ")" );
			}
		}

		private void lbCustomers_DoubleClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}
