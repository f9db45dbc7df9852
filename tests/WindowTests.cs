/*
 * Checks that About shows the product version and that the comment boxes' context menus copy and
 * paste. It also checks that the main form's location and size come back on the next Open and that
 * File > Exit disposes the form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class WindowTests
	{
		[Fact]
		public void AboutShowsTheVersion()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				string sShown = null;
				desk.Answer<AboutForm> ( delegate ( AboutForm f ) {
					sShown = string.Join ( "|", f.Controls.OfType<Label>().Select ( l => l.Text ) );
					Desk.Ok ( f );
				} );
				desk.Click ( "menuAbout" );
				Assert.Contains ( Application.ProductVersion, sShown );
			}
		}

		[Fact]
		public void CommentBoxesCopyAndPaste()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.AddDevice ( "Router" );
				RichTextBox cust = desk.Get<RichTextBox> ( "rtbCustComments" );
				cust.Text = "call before noon";
				// Selects "call", the first four characters, and copies it through the customer
				// box's menu.
				cust.Select ( 0, 4 );
				desk.Click ( "ctm1Copy" );
				RichTextBox dev = desk.Get<RichTextBox> ( "rtbDevComments" );
				dev.Text = "then ";
				// Puts the caret after "then " so the paste lands at the end.
				dev.Select ( 5, 0 );
				desk.Click ( "ctm2Paste" );
				Assert.Equal ( "then call", dev.Text.TrimEnd() );
				// Pasting counts as a change to device comments, so its save button appears.
				Assert.True ( desk.Get<Button> ( "btnDevSave" ).Visible );
			}
		}

		[Fact]
		public void LocationAndSizeAreKeptAcrossRunsAndExitEnds()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Form.Location = new Point ( 40, 30 );
				desk.Form.ClientSize = new Size ( 900, 700 );
				// Closing stores the position and size that the next Open restores.
				desk.Form.Close();
				desk.Open();
				Assert.Equal ( new Point ( 40, 30 ), desk.Form.Location );
				Assert.Equal ( new Size ( 900, 700 ), desk.Form.ClientSize );
				desk.Click ( "menuFileExit" );
				Assert.True ( desk.Form.IsDisposed );
			}
		}
	}
}
