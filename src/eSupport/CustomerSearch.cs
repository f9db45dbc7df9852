/*
 * Searches active customer sites by name and an optional ESS, shows the results in a grid, and
 * lets the caller read back the chosen row. The caller sets sqlConnectionString, and optionally
 * the name and ESS list, before showing the form. search runs on load and on the Search button,
 * and each run binds a new DataTable to the grid. OK or a double-click on a row closes the dialog
 * with OK, after which CurrentDataRow returns the picked row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace eSupport
{
	/// <summary>
	/// Searches Series5 customer sites by name and ESS and lets the user pick one.
	/// </summary>
	public partial class CustomerSearch : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form loads, because Load runs the first search with it.
		/// </summary>
		public string sqlConnectionString = "";

		public CustomerSearch()
		{
			InitializeComponent();
		}

		public string CustomerName { get { return txtboxCustomerName.Text; } set { txtboxCustomerName.Text = value; } }

		/// <summary>
		/// Each assignment appends one item and does not replace the list.
		/// </summary>
		public string SearchEssAddName { set { cbSearchEss.Items.Add ( value ); } }

		/// <summary>
		/// Assign this after adding names so that the index exists.
		/// </summary>
		public int SearchEssIndex { set { cbSearchEss.SelectedIndex = value; } }

		public DataRowView CurrentDataRow
		{
			get {
				if ( dgvCustomers.CurrentRow == null ) {
					return null;
				}
				// Returns null if the grid row is not bound to a DataRowView.
				return dgvCustomers.CurrentRow.DataBoundItem as DataRowView;
			}
		}

		private void search()
		{
			string sName = txtboxCustomerName.Text;
			// Index 1 means "contains": "smith" becomes "%smith%". Any other index means "starts
			// with": "smith%". An empty name gives "%", which matches every active site.
			if ( SearchType.SelectedIndex == 1 ) {
				sName = "%" + sName + "%";
			} else {
				sName = sName + "%";
			}

			string sql = "SELECT customer_sites.sitekey, customer_sites.site_id, customer_sites.customer_name, "
				+ "ess.ess_name, customer_sites.phone, sti_address.address1, sti_address.address2, "
				+ "sti_address.address5, sti_address.address6, sti_address.address7 "
				+ "FROM Series5.dbo.customer_sites customer_sites, Series5.dbo.ess ess, Series5.dbo.sti_address sti_address "
				+ "WHERE customer_sites.sitekey = sti_address.sitekey AND ess.ess_id = customer_sites.ess_id "
				+ "AND customer_sites.active_flag='Y' AND UPPER(customer_sites.customer_name) LIKE UPPER(@name)";
			// An empty box or "ALL" leaves out the ESS filter.
			bool bEss = cbSearchEss.Text.Length > 0 && cbSearchEss.Text != "ALL";
			if ( bEss ) {
				sql += " AND ess.ess_name = @ess";
			}
			sql += " ORDER BY customer_sites.customer_name";

			DataTable dt = new DataTable();
			using ( SqlConnection conn = new SqlConnection ( sqlConnectionString ) ) {
				SqlDataAdapter da = new SqlDataAdapter ( sql, conn );
				da.SelectCommand.Parameters.AddWithValue ( "@name", sName );
				if ( bEss ) {
					da.SelectCommand.Parameters.AddWithValue ( "@ess", cbSearchEss.Text );
				}
				// On a SQL error only the message is shown, and the grid still gets the empty or
				// partly filled table.
				try {
					da.Fill ( dt );
				} catch ( SqlException e ) {
					MessageBox.Show ( e.Message );
				}
			}
			dgvCustomers.DataSource = dt;
		}

		private void CustomerSearch_Load(object sender, System.EventArgs e)
		{
			search();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			search();
			dgvCustomers.Focus();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Pressing OK with no row selected leaves the dialog open.
			if ( CurrentDataRow != null ) {
				this.DialogResult = DialogResult.OK;
			}
		}

		private void dgvCustomers_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A row index of -1 is the column header, so double-clicks on the header do not close
			// the dialog.
			if ( e.RowIndex >= 0 ) {
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
