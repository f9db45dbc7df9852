/*
 * Checks the system review button and windows: the button's colour for the age and active flag of
 * a review, adding reviews from the review window, and the two reports. Tests seed
 * dev_test.eSupport_SystemReview directly and call setSystemReviewButton by name, so colours are
 * checked without opening windows. The queued answers are used in the order the dialogs open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class SystemReviewTests
	{
		private static DataGridView grid ( Form f )
		{
			return f.Controls.OfType<DataGridView>().First();
		}

		[Fact]
		public void AddedReviewIsTheActiveOneByTheLogin()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Pick ( "cbP21ts", "Acme Tools" );
				Button button = desk.Get<Button> ( "btnSystemReview" );
				// Red while the customer has no review.
				Assert.Equal ( Color.Red, button.BackColor );

				// no review yet: the window opens Add Review itself
				string sFirst = null, sFilled = null, sSecond = null;
				AddSystemReview added = null;
				// Used by the Add Review that the review window opens by itself; ticks the BDC box
				// and saves.
				desk.Answer<AddSystemReview> ( delegate ( AddSystemReview f ) { added = f; f.tbComments.Text = "First look"; f.cbBDC.Checked = true; Desk.Ok ( f ); } );
				desk.Answer<SystemReview> ( delegate ( SystemReview f ) {
					// One row, whose column 1 is the reviewer login.
					sFirst = grid ( f ).Rows.Count + " " + grid ( f ).Rows[0].Cells[1].Value;
					Button add = f.Controls.OfType<Button>().First();
					// The window's first button opens Add Review again, which comes up filled from
					// the active review.
					add.PerformClick();
				} );
				desk.Answer<AddSystemReview> ( delegate ( AddSystemReview f ) {
					sFilled = f.tbComments.Text + " " + f.cbBDC.Checked;
					f.tbComments.Text = "Second look";
					Desk.Ok ( f );
				} );
				desk.Answer<SystemReview> ( delegate ( SystemReview f ) {
					// Two rows now, newest first, with the new comment in column 2.
					sSecond = grid ( f ).Rows.Count + " " + grid ( f ).Rows[0].Cells[2].Value;
					f.Close();
				} );
				desk.Click ( "btnSystemReview" );
				Assert.Equal ( "1 jsmith", sFirst );
				Assert.Equal ( "First look True", sFilled );
				Assert.Equal ( "2 Second look", sSecond );
				Assert.True ( added.IsDisposed );
				// Only the newest review stays active; the earlier one is set false.
				Assert.Equal ( "First look|f\nSecond look|t", Desk.Sql ( "SELECT Comments, Active FROM dev_test.eSupport_SystemReview "
					+ "WHERE sitekey = 1002 AND ReviewedBy = 'jsmith' ORDER BY dtLastReview" ) );
				// After Refresh the fresh active review gives the default colour.
				desk.Click ( "menuRefresh" );
				Assert.Equal ( SystemColors.Control, button.BackColor );
			}
		}

		[Fact]
		public void ReviewButtonShowsForPhoneSupportInTheColourOfTheActiveReviewsAge()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "baker", "Baker Supply" );
				Button button = desk.Get<Button> ( "btnSystemReview" );
				// Hidden for a customer outside phone support.
				Assert.False ( button.Visible );
				desk.Pick ( "cbP21ts", "Acme Tools" );
				Assert.True ( button.Visible );
				// Inactive is red at any age. An active review shows the default colour at 11
				// months, yellow at 13 and red at 16.
				Assert.Equal ( Color.Red, colour ( desk, "11 months", "false" ) );
				Assert.Equal ( SystemColors.Control, colour ( desk, "11 months", "true" ) );
				Assert.Equal ( Color.Yellow, colour ( desk, "13 months", "true" ) );
				Assert.Equal ( Color.Red, colour ( desk, "16 months", "true" ) );
			}
		}

		private static Color colour ( Desk desk, string sAge, string sActive )
		{
			Desk.Sql ( "DELETE FROM dev_test.eSupport_SystemReview WHERE sitekey = 1002; "
				+ "INSERT INTO dev_test.eSupport_SystemReview (sitekey, dtLastReview, dtAVExpiration, Active) "
				+ "VALUES (1002, now() - interval '" + sAge + "', now(), " + sActive + ")" );
			desk.Call ( "setSystemReviewButton", "1002" );
			return desk.Get<Button> ( "btnSystemReview" ).BackColor;
		}

		[Fact]
		public void ReportsListEveryPhoneSupportCustomerSortedAndOpenTheSitesReviews()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Click ( "menuReportsLastReview" );
				SystemReviewReports report = desk.Get<SystemReviewReports> ( "formReport" );
				// The last-review report comes sorted on column 2.
				Assert.Equal ( 2, report.dataGrid.SortedColumn.Index );
				Assert.Equal ( "Total Count = 3", report.Controls.OfType<Label>().First ( l => l.Text.StartsWith ( "Total" ) ).Text );
				string[] rows = report.dataGrid.Rows.Cast<DataGridViewRow>().Select ( r => r.Cells[1].Value + " " + r.Cells[3].Value ).ToArray();
				// Acme Tools has no review, so its reviewer is blank; rows are sorted so the check
				// does not depend on grid order.
				Assert.Equal ( new[] { "Acme Packaging jsmith", "Acme Tools ", "Coastal Distributors jsmith" }, rows.OrderBy ( r => r ) );

				int iReviews = 0;
				desk.Answer<SystemReview> ( delegate ( SystemReview f ) { iReviews = grid ( f ).Rows.Count; f.Close(); } );
				// The private handler is invoked by reflection on the Acme Packaging row, which
				// opens its two reviews.
				typeof(SystemReviewReports).GetMethod ( "dataGrid_CellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic )
					.Invoke ( report, new object[] { report.dataGrid, new DataGridViewCellEventArgs ( 0, System.Array.IndexOf ( rows, "Acme Packaging jsmith" ) ) } );
				Assert.Equal ( 2, iReviews );

				report.Close();
				// Lets the closed report be processed before the next menu opens one.
				Application.DoEvents();
				desk.Click ( "menuReportsAVExpiration" );
				// The AV expiration report sorts on column 4 instead.
				Assert.Equal ( 4, desk.Get<SystemReviewReports> ( "formReport" ).dataGrid.SortedColumn.Index );

				// a database that cannot be reached is told, not shown as no customers
				desk.Get<SystemReviewReports> ( "formReport" ).Close();
				Application.DoEvents();
				// Port 1 on the local host with a one-second timeout makes the next connect fail
				// quickly.
				desk.Get<System.Data.SqlClient.SqlConnection> ( "myConnection" ).ConnectionString = "data source=127.0.0.1,1;Connect Timeout=1";
				desk.Click ( "menuReportsLastReview" );
				// The failure yields exactly one message.
				Assert.Single ( desk.Messages );
			}
		}
	}
}
