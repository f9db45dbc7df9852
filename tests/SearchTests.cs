/*
 * Checks customer search on the main form: the picked customer's details, contacts and devices,
 * the message for empty text, and how search type and ess filter choose matches. The found helper
 * sets the search fields and queues a handler for the CustomerSearch dialog that reads the
 * customer_name column from its grid and cancels. It then clicks Search and returns the names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class SearchTests
	{
		[Fact]
		public void SearchShowsThePickedCustomerWithContactsDevicesAndReviewButton()
		{
			using ( Desk desk = new Desk() ) {
				// Inserted before Open, so the device box lists it after the add-new entry.
				Desk.Sql ( "INSERT INTO dev_test.eSupport_devinfo (sitekey, name, hostname, comments_rev) VALUES (1001, 'Server', 'server.local', 0)" );
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				eSupportForm f = desk.Form;
				Assert.Equal ( "Acme Packaging", f.txtBoxCustomerName.Text );
				Assert.Equal ( "Turns", f.txtBoxEss.Text );
				Assert.Equal ( "555-0101", f.txtBoxPhone.Text );
				// Address lines are joined with " / ", and city and state with two spaces.
				Assert.Equal ( "1 Main St / Suite 100, Springfield  IL 62701", f.txtBoxAddress.Text );
				Assert.Equal ( new[] { "Alice Archer", "Bob Brown" }, Desk.Items ( desk.Get<ComboBox> ( "cboxContact" ) ) );
				Assert.Equal ( new[] { "<<Add New Device>>", "Server" }, Desk.Items ( desk.Get<ComboBox> ( "cboxDevName" ) ) );
				Assert.Equal ( "server.local", desk.Get<TextBox> ( "txtboxDevHostname" ).Text );
				Assert.True ( desk.Get<Button> ( "btnSystemReview" ).Visible );
			}
		}

		[Fact]
		public void EmptySearchTextAsksForSomething()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				// Whitespace only counts as empty.
				desk.Form.txtBoxSrchCustName.Text = "  ";
				desk.Click ( "btnSearch" );
				Assert.Equal ( new[] { "Please Enter Something to search for" }, desk.Messages );
			}
		}

		[Fact]
		public void SearchMatchesBeginningOrContainingTextWithinTheEss()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				// Type 0 matches names beginning with the text and type 1 names containing it,
				// case-insensitively. So "supply" finds Baker Supply only with type 1, and ess
				// Faspac narrows "ACME" to Acme Tools.
				Assert.Equal ( new[] { "Acme Packaging", "Acme Tools" }, found ( desk, "acme", 0, "ALL" ) );
				Assert.Equal ( new[] { "Acme Tools" }, found ( desk, "ACME", 0, "Faspac" ) );
				Assert.Equal ( new[] { "Baker Supply" }, found ( desk, "supply", 1, "ALL" ) );
				Assert.Empty ( found ( desk, "supply", 0, "ALL" ) );
				// Cancelling the dialog loads no customer.
				Assert.Equal ( "", desk.Form.txtBoxCustomerName.Text );
			}
		}

		private static string[] found ( Desk desk, string sText, int iType, string sEss )
		{
			List<string> names = new List<string>();
			desk.Form.txtBoxSrchCustName.Text = sText;
			desk.Get<ComboBox> ( "SearchType" ).SelectedIndex = iType;
			// Set by value, so sEss must be one of the box's items.
			desk.Get<ComboBox> ( "SearchEss" ).SelectedItem = sEss;
			desk.Answer<CustomerSearch> ( delegate ( CustomerSearch f ) {
				// Names are read through each row's bound DataRowView, so the grid must be
				// data-bound.
				foreach ( DataGridViewRow row in f.Controls.OfType<DataGridView>().First().Rows )
					names.Add ( ( (System.Data.DataRowView) row.DataBoundItem ) ["customer_name"].ToString() );
				f.CancelButton.PerformClick();
			} );
			desk.Click ( "btnSearch" );
			return names.ToArray();
		}

		[Fact]
		public void ContactsShowThePrimaryFirstAndThePickedOnesDetails()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				ComboBox cbox = desk.Get<ComboBox> ( "cboxContact" );
				// The primary contact is selected first even though it is listed second.
				Assert.Equal ( "Bob Brown", cbox.Text );
				Assert.Equal ( "bob@acme.example", desk.Form.txtBoxContactEmail.Text );
				// Choosing another contact refreshes the email, phone and address boxes.
				cbox.SelectedIndex = 0;
				Assert.Equal ( "alice@acme.example", desk.Form.txtBoxContactEmail.Text );
				Assert.Equal ( "555-1001", desk.Form.txtBoxContactPhone.Text );
				Assert.Equal ( "10 Elm St, Springfield  IL 62702", desk.Form.txtBoxContactAddress.Text );
			}
		}
	}
}
