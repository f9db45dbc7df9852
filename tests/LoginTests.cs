/*
 * Checks startup login. A remembered password skips the dialog, while a wrong password shows a
 * message and asks again. Ticking the remember box stores the password encrypted under the current
 * user's registry key. Cancel leaves the form disposed, and an update notice appears only when the
 * revision table asks for a newer version.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace eSupport.Tests
{
	public class LoginTests
	{
		[Fact]
		public void RememberedPasswordLogsInWithoutTheDialog()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				Assert.True ( desk.Get<bool> ( "bLoggedIn" ) );
				Assert.Empty ( desk.Messages );
				// A successful login also fills the phone-support box, in name order.
				Assert.Equal ( new[] { "Acme Packaging", "Acme Tools", "Coastal Distributors" }, Desk.Items ( desk.Get<ComboBox> ( "cbP21ts" ) ) );
			}
		}

		[Fact]
		public void WrongPasswordAsksAgainAndRememberPasswordIsKept()
		{
			// Desk(false) is used where the Login dialog must be answered. The two queued answers
			// are used in order, the first one failing.
			using ( Desk desk = new Desk ( false ) ) {
				desk.Answer<Login> ( delegate ( Login f ) { f.password = "wrong"; Desk.Ok ( f ); } );
				desk.Answer<Login> ( delegate ( Login f ) { f.password = "welcome1"; f.chkBoxRememberPasswd.Checked = true; Desk.Ok ( f ); } );
				desk.Open();
				Assert.True ( desk.Get<bool> ( "bLoggedIn" ) );
				Assert.Equal ( new[] { "Invalid Login, please try again and make sure you are entering in your Bravetix2 Login/password." }, desk.Messages );
				// Reads the stored value back and decrypts it with the form's own Decrypt, showing
				// it is the second, accepted password.
				string sStored = (string) Registry.CurrentUser.OpenSubKey ( @"Software\eSupport\Settings" ).GetValue ( "password" );
				Assert.Equal ( "welcome1", eSupportForm.Decrypt ( sStored, "ENCRYPTION_KEY_PLACEHOLDER", true ) );

				// File > User Login asks again, without the remembered password
				string sShown = null;
				// The login name is filled in, but the password box is left empty.
				desk.Answer<Login> ( delegate ( Login f ) { sShown = f.login + "/" + f.password; f.CancelButton.PerformClick(); } );
				desk.Click ( "menuUserLogin" );
				Assert.Equal ( "jsmith/", sShown );
			}
		}

		[Fact]
		public void CancelEndsTheProgram()
		{
			using ( Desk desk = new Desk ( false ) ) {
				desk.Answer<Login> ( delegate ( Login f ) { f.CancelButton.PerformClick(); } );
				// Open returns the form, already disposed once Cancel is pressed.
				Assert.True ( desk.Open().IsDisposed );
			}
		}

		[Fact]
		public void UpdateNoticeOnlyWhenTheDatabaseAsksForANewerVersion()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				Assert.Empty ( desk.Messages );
			}
			using ( Desk desk = new Desk() ) {
				// Raising cur_rev above the running version before Open makes startup show the
				// About form carrying the notice.
				Desk.Sql ( "UPDATE dev_test.eSupport_revision SET cur_rev = 999" );
				string sNotice = null;
				desk.Answer<AboutForm> ( delegate ( AboutForm f ) {
					sNotice = string.Join ( "|", f.Controls.OfType<Label>().Select ( l => l.Text ) );
					Desk.Ok ( f );
				} );
				desk.Open();
				Assert.Contains ( "There is a new version of eSupport available", sNotice );
			}
		}
	}
}
