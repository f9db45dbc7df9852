/*
 * Drives the customer comments box the way a user would, checking the Save and Discard buttons,
 * the text shown, and the comments and comments_rev columns that PostgreSQL stores. Each conflict
 * case first changes the stored row behind the window's back. It then queues the compare dialog's
 * answer before clicking Save, because that modal dialog is answered from Desk's timer while the
 * click runs.
 */
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class CommentsTests
	{
		[Fact]
		public void CustomerCommentsSaveAndDiscard()
		{
			// Desk's constructor empties the customer table, so every revision checked below comes
			// from this test's own saves.
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				RichTextBox rtb = desk.Get<RichTextBox> ( "rtbCustComments" );
				// Save is hidden before any edit; the edit below makes Discard appear.
				Assert.False ( desk.Get<Button> ( "btnCustSave" ).Visible );
				rtb.Text = "Call Bob first";
				Assert.True ( desk.Get<Button> ( "btnCustDiscard" ).Visible );
				desk.Click ( "btnCustSave" );
				Assert.Equal ( "Call Bob first|1", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo WHERE sitekey = 1001" ) );

				rtb.Text = "typo";
				// Discard puts back the last saved text and hides Save again.
				desk.Click ( "btnCustDiscard" );
				Assert.Equal ( "Call Bob first", rtb.Text );
				Assert.False ( desk.Get<Button> ( "btnCustSave" ).Visible );

				rtb.Text = "Call Bob or Alice";
				desk.Click ( "btnCustSave" );
				// A second save of the same row raises comments_rev from 1 to 2.
				Assert.Equal ( "Call Bob or Alice|2", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo WHERE sitekey = 1001" ) );

				// a customer without saved comments shows none, and saves only its own
				desk.Search ( "acme", "Acme Tools" );
				Assert.Equal ( "", rtb.Text );
				rtb.Text = "Call Carol";
				desk.Click ( "btnCustSave" );
				// The second customer gets its own row under site key 1002, starting again at
				// revision 1.
				Assert.Equal ( "Call Carol|1", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo WHERE sitekey = 1002" ) );
			}
		}

		[Fact]
		public void SomeoneElsesCommentsOpenTheCompareDialog()
		{
			using ( Desk desk = new Desk() ) {
				// The row is written before the customer is loaded, so the window starts from
				// 'mine' at revision 1.
				Desk.Sql ( "INSERT INTO dev_test.eSupport_custinfo VALUES (1001, 'mine', 1)" );
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				RichTextBox rtb = desk.Get<RichTextBox> ( "rtbCustComments" );

				// OK saves the merged text
				Desk.Sql ( "UPDATE dev_test.eSupport_custinfo SET comments = 'theirs', comments_rev = 2" );
				// Stays null unless the compare dialog opens, which would fail the check below.
				string sCurrent = null;
				desk.Answer<compareComments> ( delegate ( compareComments f ) {
					sCurrent = f.rtbCurrent.Text + "/" + f.rtbChanges.Text;
					f.rtbChanges.Text = "theirs and mine";
					Desk.Ok ( f );
				} );
				rtb.Text = "mine again";
				desk.Click ( "btnCustSave" );
				Assert.Equal ( "theirs/mine again", sCurrent );
				// The merged text is stored one above the stored revision 2, at 3.
				Assert.Equal ( "theirs and mine|3", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo" ) );

				// Cancel keeps theirs, and the window shows it
				Desk.Sql ( "UPDATE dev_test.eSupport_custinfo SET comments = 'theirs only', comments_rev = 4" );
				// Cancel writes nothing, so the row keeps its text and revision 4.
				desk.Answer<compareComments> ( delegate ( compareComments f ) { f.CancelButton.PerformClick(); } );
				rtb.Text = "lost";
				desk.Click ( "btnCustSave" );
				Assert.Equal ( "theirs only|4", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo" ) );
				Assert.Equal ( "theirs only", rtb.Text );

				// comments that someone else deleted are saved anew
				Desk.Sql ( "DELETE FROM dev_test.eSupport_custinfo" );
				// With no row left, the save starts over at revision 1; no compare answer is
				// queued, so a compare dialog here would stay unanswered and fail Dispose.
				rtb.Text = "mine after all";
				desk.Click ( "btnCustSave" );
				Assert.Equal ( "mine after all|1", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_custinfo" ) );
			}
		}
	}
}
