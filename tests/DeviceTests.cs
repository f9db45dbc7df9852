/*
 * Exercises device and device-login handling in the main window against the dev_test tables. It
 * covers adding, renaming and deleting devices and logins, saving fields when focus leaves them,
 * and the compare dialog shown when the stored row changed meanwhile. Dialog answers are queued
 * through Desk.Answer before the action that opens them and are used in queue order. Message boxes
 * are recorded in desk.Messages and answered OK. Renames and deletes go through key, which calls a
 * combo box's KeyDown handler directly with a synthetic key.
 */
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class DeviceTests
	{
		private static void key ( Desk desk, string sBox, Keys k )
		{
			// Desk.Call finds the handler by the name sBox_KeyDown and two arguments, passing the
			// box as sender; an exception inside the handler reaches the test unwrapped.
			desk.Call ( sBox + "_KeyDown", desk.Get<ComboBox> ( sBox ), new KeyEventArgs ( k ) );
		}

		[Fact]
		public void AddRenameAndDeleteDevices()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				// AddDevice chooses item 0, the add entry, which opens the name dialog.
				desk.AddDevice ( "Router" );
				Assert.Equal ( "Router", desk.Get<ComboBox> ( "cboxDevName" ).Text );
				Assert.Equal ( "Router", Desk.Sql ( "SELECT name FROM dev_test.eSupport_devinfo WHERE sitekey = 1001" ) );

				// the Device menu, with a name that exists
				desk.Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.txtBoxDevName.Text = "Router"; Desk.Ok ( f ); } );
				// The duplicate name brings the dialog back, so this second queued answer cancels
				// it.
				desk.Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.CancelButton.PerformClick(); } );
				desk.Click ( "menuDeviceAdd" );
				Assert.Equal ( new[] { "Devicename already exists." }, desk.Messages );

				// renaming to a name that another device has fails, and says so
				Desk.Sql ( "INSERT INTO dev_test.eSupport_devinfo (sitekey, name) VALUES (1001, 'Switch')" );
				// The other device is inserted only in the database, not the list, yet renaming to
				// its name still fails.
				desk.Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.txtBoxDevName.Text = "Switch"; Desk.Ok ( f ); } );
				key ( desk, "cboxDevName", Keys.F2 );
				// Messages[0] holds the duplicate warning from the Device menu.
				Assert.StartsWith ( "Unable to rename device", desk.Messages[1] );
				Desk.Sql ( "DELETE FROM dev_test.eSupport_devinfo WHERE name = 'Switch'" );
				// After the cleanup, index 1 selects the first device again before renaming.
				desk.Choose ( "cboxDevName", 1 );

				desk.Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.txtBoxDevName.Text = "Gateway"; Desk.Ok ( f ); } );
				key ( desk, "cboxDevName", Keys.F2 );
				Assert.Equal ( "Gateway", desk.Get<ComboBox> ( "cboxDevName" ).Text );
				Assert.Equal ( "Gateway", Desk.Sql ( "SELECT name FROM dev_test.eSupport_devinfo" ) );

				// Gives the device a login row, so the delete below shows that its logins go too.
				Desk.Sql ( "INSERT INTO dev_test.eSupport_devlogin (sitekey, devicekey, login) SELECT 1001, devicekey, 'admin' FROM dev_test.eSupport_devinfo" );
				key ( desk, "cboxDevName", Keys.Delete );
				// The confirmation box is answered OK by Desk's default MessageAnswer.
				Assert.Equal ( "Delete device Gateway ?", desk.Messages[2] );
				Assert.Equal ( "0|0", Desk.Sql ( "SELECT (SELECT count(*) FROM dev_test.eSupport_devinfo), (SELECT count(*) FROM dev_test.eSupport_devlogin)" ) );
				Assert.Equal ( new[] { "<<Add New Device>>" }, Desk.Items ( desk.Get<ComboBox> ( "cboxDevName" ) ) );
			}
		}

		[Fact]
		public void DeviceFieldsAndCommentsAreSavedOnLeaving()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.AddDevice ( "Router" );
				// Each Edit leaves the field by focusing the device name box, and the value is
				// saved on leaving.
				desk.Edit ( "txtboxDevDescription", "Main router" );
				desk.Edit ( "txtboxDevLocation", "Closet" );
				desk.Edit ( "txtboxDevHostname", "router.local" );
				desk.Edit ( "txtboxDevPort", "8443" );
				desk.Edit ( "cboxDevProtocol", "RDP" );
				desk.Edit ( "chkboxAdmin", true );
				CheckBox admin = desk.Get<CheckBox> ( "chkboxAdmin" );
				// psql prints a true boolean as t and joins columns with '|'.
				Assert.Equal ( "Main router|Closet|router.local|8443|RDP|t",
					Desk.Sql ( "SELECT description, location, hostname, port, protocol, admin FROM dev_test.eSupport_devinfo" ) );
				Assert.True ( admin.Checked );
				Assert.Equal ( "router.local", desk.Get<TextBox> ( "txtboxDevHostname" ).Text );

				RichTextBox rtb = desk.Get<RichTextBox> ( "rtbDevComments" );
				rtb.Text = "Reboot on Fridays";
				desk.Click ( "btnDevSave" );
				rtb.Text = "typo";
				// Discard restores the saved comment, which is stored at revision 1.
				desk.Click ( "btnDevDiscard" );
				Assert.Equal ( "Reboot on Fridays", rtb.Text );
				Assert.Equal ( "Reboot on Fridays|1", Desk.Sql ( "SELECT comments, comments_rev FROM dev_test.eSupport_devinfo" ) );
			}
		}

		[Fact]
		public void SomeoneElsesFieldChangeOpensTheCompareDialog()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.AddDevice ( "Router" );
				// Stores a.local first, so the later edits start from a saved value.
				desk.Edit ( "txtboxDevHostname", "a.local" );

				// OK saves the merged value
				string sShown = null;
				desk.Answer<compareFields> ( delegate ( compareFields f ) {
					sShown = f.txtboxCurrent.Text + "/" + f.txtboxChanges.Text;
					f.txtboxChanges.Text = "c.local";
					Desk.Ok ( f );
				} );
				// The row changes after the field is entered and before it is left, so at leaving
				// the stored value differs from the window's and the compare dialog opens.
				desk.Edit ( "txtboxDevHostname", "mine.local", delegate { Desk.Sql ( "UPDATE dev_test.eSupport_devinfo SET hostname = 'b.local'" ); } );
				// The dialog shows the stored value next to the user's, and OK saves the edited
				// merge c.local.
				Assert.Equal ( "b.local/mine.local", sShown );
				Assert.Equal ( "c.local", Desk.Sql ( "SELECT hostname FROM dev_test.eSupport_devinfo" ) );

				// Cancel keeps theirs
				desk.Answer<compareFields> ( delegate ( compareFields f ) { f.CancelButton.PerformClick(); } );
				desk.Edit ( "txtboxDevHostname", "lost.local", delegate { Desk.Sql ( "UPDATE dev_test.eSupport_devinfo SET hostname = 'd.local'" ); } );
				// Cancel keeps the stored d.local and puts it back in the field.
				Assert.Equal ( "d.local", Desk.Sql ( "SELECT hostname FROM dev_test.eSupport_devinfo" ) );
				Assert.Equal ( "d.local", desk.Get<TextBox> ( "txtboxDevHostname" ).Text );

				// a device that someone else deleted is told as such
				desk.Edit ( "txtboxDevHostname", "gone.local", delegate { Desk.Sql ( "DELETE FROM dev_test.eSupport_devinfo" ); } );
				// No compare answer is queued; a deleted row yields only this message.
				Assert.Equal ( new[] { "Apparently this device has been delete by someone else." }, desk.Messages );
			}
		}

		[Fact]
		public void DeviceLoginsAddRenamePasswordDefaultAndDelete()
		{
			using ( Desk desk = new Desk() ) {
				desk.Open();
				desk.Search ( "acme", "Acme Packaging" );
				desk.AddDevice ( "Router" );
				ComboBox logins = desk.Get<ComboBox> ( "cboxDevLogin" );
				// Stays '\0' unless the login dialog opens.
				char cMask = '\0';
				desk.Answer<addLoginForm> ( delegate ( addLoginForm f ) {
					f.txtboxLogin.Text = "admin";
					f.txtboxPassword.Text = "pw1";
					cMask = f.txtboxPassword.PasswordChar;
					f.cbDefault.Checked = true;
					Desk.Ok ( f );
				} );
				// Item 0 of the login box is the add entry, which opens the login dialog.
				desk.Choose ( "cboxDevLogin", 0 );
				Assert.Equal ( '*', cMask );
				desk.Answer<addLoginForm> ( delegate ( addLoginForm f ) { f.txtboxLogin.Text = "guest"; f.txtboxPassword.Text = "pw2"; Desk.Ok ( f ); } );
				desk.Click ( "menuLoginAdd" );
				Assert.Equal ( "guest", logins.Text );
				// A login added without the default box ticked becomes the shown login but leaves
				// default_login at admin.
				Assert.Equal ( "admin", Desk.Sql ( "SELECT default_login FROM dev_test.eSupport_devinfo" ) );

				// The password field saves into the row of the login now shown.
				desk.Edit ( "txtboxDevPasswd", "secret" );
				Assert.Equal ( "secret", Desk.Sql ( "SELECT password FROM dev_test.eSupport_devlogin WHERE login = 'guest'" ) );

				// Renaming a login reuses the device-name dialog.
				desk.Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.txtBoxDevName.Text = "visitor"; Desk.Ok ( f ); } );
				key ( desk, "cboxDevLogin", Keys.F2 );
				Assert.Equal ( "visitor", logins.Text );

				// choosing the device chooses its default login
				desk.Choose ( "cboxDevName", -1 );
				// Clearing the selection first makes index 1 a real change that raises the change
				// event, even when that device was already selected.
				desk.Choose ( "cboxDevName", 1 );
				Assert.Equal ( new[] { "<<Add>>", "admin", "visitor" }, Desk.Items ( logins ) );
				// Loading the device shows its default login and that login's password.
				Assert.Equal ( "admin", logins.Text );
				Assert.Equal ( "pw1", desk.Get<TextBox> ( "txtboxDevPasswd" ).Text );

				// Index 2 is visitor, per the item list checked above.
				desk.Choose ( "cboxDevLogin", 2 );
				key ( desk, "cboxDevLogin", Keys.Delete );
				// Only admin remains after visitor is deleted.
				Assert.Equal ( "admin", Desk.Sql ( "SELECT string_agg(login, ',') FROM dev_test.eSupport_devlogin" ) );
			}
		}
	}
}
