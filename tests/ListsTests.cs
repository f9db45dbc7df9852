/*
 * Drives the main form through the Desk harness to check the per-login customer lists: favorites,
 * the last-20 list, the phone-support box and link, stored options and Refresh. Each test opens a
 * fresh Desk and works the form through control and handler names. It checks both what the form
 * shows and the dev_test rows, read back with Desk.Sql as columns joined by | and rows by newline.
 * Several tests call Open again to show the lists and options come back from the database, not
 * from memory.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class ListsTests
	{
		[Fact]
		public void FavoritesAddPickAndDelete()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				// Adding the same customer twice is refused with a message rather than a second
				// entry, so exactly one message is recorded.
				desk.Click ( "menuItemFavoritesAdd" );
				desk.Click ( "menuItemFavoritesAdd" );
				Assert.Equal ( new[] { "Favorite already exists." }, desk.Messages );
				desk.Search ( "acme", "Acme Tools" );
				desk.Click ( "menuItemFavoritesAdd" );
				ComboBox fav = desk.Get<ComboBox> ( "cbFavorites" );
				// Favorites keep the order they were added in.
				Assert.Equal ( new[] { "Acme Packaging", "Acme Tools" }, Desk.Items ( fav ) );

				desk.Pick ( "cbFavorites", "Acme Packaging" );
				Assert.Equal ( "Acme Packaging", desk.Form.txtBoxCustomerName.Text );

				// Index 1 is Acme Tools, so Delete on the box removes it and leaves only the
				// sitekey 1001 row for the login.
				fav.SelectedIndex = 1;
				desk.Call ( "cbFavorites_KeyDown", fav, new KeyEventArgs ( Keys.Delete ) );
				Assert.Equal ( "1001", Desk.Sql ( "SELECT sitekey FROM dev_test.eSupport_favorites WHERE login = 'jsmith'" ) );
				fav.SelectedIndex = 0;
				// The menu path removes the remaining favorite, leaving the box empty.
				desk.Click ( "menuItemFavoritesRemove" );
				Assert.Empty ( fav.Items );
			}
		}

		[Fact]
		public void Last20ListsFoundCustomersNewestFirstAcrossRuns()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.Search ( "acme", "Acme Tools" );
				// The last-20 box lists newest first, the reverse of the search order.
				Assert.Equal ( new[] { "Acme Tools", "Acme Packaging" }, Desk.Items ( desk.Get<ComboBox> ( "cbLast20" ) ) );
				// The row holds name and sitekey pairs in numbered slots, slot 0 newest; name2
				// reads empty because only two customers were found.
				Assert.Equal ( "Acme Tools|1002|Acme Packaging|1001|", Desk.Sql ( "SELECT name0, s0, name1, s1, name2 FROM dev_test.eSupport_last20 WHERE login = 'jsmith'" ) );

				// Reopening rebuilds the box from that stored row.
				desk.Open();
				Assert.Equal ( new[] { "Acme Tools", "Acme Packaging" }, Desk.Items ( desk.Get<ComboBox> ( "cbLast20" ) ) );
				desk.Pick ( "cbLast20", "Acme Packaging" );
				Assert.Equal ( "Acme Packaging", desk.Form.txtBoxCustomerName.Text );
			}
		}

		[Fact]
		public void Last20MovesAKnownNameToTheTopWithItsSitekeyAndKeepsTwenty()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				// Adds C0 to C20 with sitekeys 2000 to 2020. That is 21 entries, one past the
				// limit, so C0 drops off and the box runs from C20 down to C1.
				for ( int i = 0; i <= 20; i++ )
					desk.Call ( "last20Add", "C" + i, ( 2000 + i ).ToString() );
				ComboBox last20 = desk.Get<ComboBox> ( "cbLast20" );
				Assert.Equal ( 20, last20.Items.Count );
				Assert.Equal ( "C20", last20.Items[0] );
				Assert.Equal ( "C1", last20.Items[19] );

				// Re-adding a listed name moves it to the top instead of duplicating it, so the
				// count stays 20.
				desk.Call ( "last20Add", "C5", "2005" );
				Assert.Equal ( 20, last20.Items.Count );
				Assert.Equal ( "C5", last20.Items[0] );
				string[] keys = desk.Get<string[]> ( "sLast20Sitekey" );
				// The sitekey array must move in step with the names. For item C5 the expected key
				// is "20" plus "5" padded to "05", giving 2005; for C20 it is 2020.
				for ( int i = 0; i < 20; i++ )
					Assert.Equal ( "20" + last20.Items[i].ToString().Substring ( 1 ).PadLeft ( 2, '0' ), keys[i] );
			}
		}

		[Fact]
		public void PhoneSupportCustomersLoadFromTheBoxAndTheLink()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				// Picking a phone-support customer loads it as a search would, together with its
				// contact.
				desk.Pick ( "cbP21ts", "Coastal Distributors" );
				Assert.Equal ( "Coastal Distributors", desk.Form.txtBoxCustomerName.Text );
				Assert.Equal ( "Frank Fox", desk.Get<ComboBox> ( "cboxContact" ).Text );

				string[] listed = null;
				// Queued before the click; it records the dialog's list, picks index 1 and
				// confirms.
				desk.Answer<CustomerSelect> ( delegate ( CustomerSelect f ) {
					listed = f.lbCustomers.Items.Cast<object>().Select ( o => o.ToString() ).ToArray();
					f.lbCustomers.SelectedIndex = 1;
					Desk.Ok ( f );
				} );
				// The link handler is called by name, with an event whose link is null.
				desk.Call ( "linkLblP21TSCustomers_LinkClicked", desk.Get<LinkLabel> ( "linkLblP21TSCustomers" ), new LinkLabelLinkClickedEventArgs ( null ) );
				// Entries read "name (sitekey)" in name order, so index 1 picked Acme Tools.
				Assert.Equal ( new[] { "Acme Packaging (1001)", "Acme Tools (1002)", "Coastal Distributors (1004)" }, listed );
				Assert.Equal ( "Acme Tools", desk.Form.txtBoxCustomerName.Text );
			}
		}

		[Fact]
		public void OptionsAreKeptPerLogin()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				// Each queued answer fills its options dialog when the following menu click opens
				// it.
				desk.Answer<OptionsForm> ( delegate ( OptionsForm f ) { f.browser = "firefox"; f.HttpAutoLogin = true; Desk.Ok ( f ); } );
				desk.Click ( "menuOptionsSettings" );
				desk.Answer<OptionsRDPForm> ( delegate ( OptionsRDPForm f ) { f.screen = 4; f.drives = true; f.WindowsCredentialManager = true; Desk.Ok ( f ); } );
				desk.Click ( "menuOptionsRDP" );
				// Booleans come back as t or f; screen mode 4 and the drives flag match what the
				// RDP form was given.
				Assert.Equal ( "firefox|t|t|f|4|t|f", Desk.Sql ( "SELECT browser, rdpdevautologin, httpdevautologin, telnetdevautologin, "
					+ "rdpscreenmode, rdpdrives, rdpserial FROM dev_test.eSupport_useroptions WHERE login = 'jsmith'" ) );

				// After reopening, both dialogs must show the stored values; Cancel leaves them
				// unchanged.
				desk.Open();
				string sShown = null;
				desk.Answer<OptionsForm> ( delegate ( OptionsForm f ) { sShown = f.browser + " " + f.HttpAutoLogin; f.CancelButton.PerformClick(); } );
				desk.Click ( "menuOptionsSettings" );
				desk.Answer<OptionsRDPForm> ( delegate ( OptionsRDPForm f ) { sShown += " " + f.screen + " " + f.drives + " " + f.WindowsCredentialManager; f.CancelButton.PerformClick(); } );
				desk.Click ( "menuOptionsRDP" );
				Assert.Equal ( "firefox True 4 True True", sShown );
			}
		}

		[Fact]
		public void RefreshSavesPendingCommentsAndReloadsEverything()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.AddDevice ( "Router" );
				// Unsaved text in the customer comments box.
				desk.Get<RichTextBox> ( "rtbCustComments" ).Text = "pending note";
				// These changes go straight to the database behind the form, so Refresh must pick
				// up all three.
				Desk.Sql ( "INSERT INTO dev_test.eSupport_favorites VALUES ('jsmith', 'Acme Tools', 1002); "
					+ "UPDATE dev_test.eSupport_devinfo SET hostname = 'new.local'; "
					+ "INSERT INTO dev_test.eSupport_useroptions (login, browser) VALUES ('jsmith', 'chromium')" );
				// Refresh first saves the pending comment to sitekey 1001, then reloads the
				// selected device, its hostname, the favorites and the browser option.
				desk.Click ( "menuRefresh" );
				Assert.Equal ( "pending note", Desk.Sql ( "SELECT comments FROM dev_test.eSupport_custinfo WHERE sitekey = 1001" ) );
				Assert.Equal ( "Router", desk.Get<ComboBox> ( "cboxDevName" ).Text );
				Assert.Equal ( "new.local", desk.Get<TextBox> ( "txtboxDevHostname" ).Text );
				Assert.Equal ( new[] { "Acme Tools" }, Desk.Items ( desk.Get<ComboBox> ( "cbFavorites" ) ) );
				Assert.Equal ( "chromium", desk.Get<string> ( "sOptBrowser" ) );
			}
		}
	}
}
