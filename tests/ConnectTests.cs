/*
 * Checks what the Connect button starts for each protocol without real clients. open puts small
 * shell scripts named like the browser, telnet and the RDP client first on PATH, and each script
 * appends its own name and arguments to a shared record file. started then waits for that file and
 * returns its text. Each test loads one sample device through open, clicks Connect and compares
 * the recorded command line. The RDP test also keeps the connection file the program writes and
 * checks the failure paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace eSupport.Tests
{
	public class ConnectTests
	{
		/// <summary>
		/// Working folder for the scripts, the record of started programs and the kept connection
		/// file.
		/// </summary>
		private const string sDir = "/tmp/esupport-tests";

		/// <summary>
		/// Acme Packaging loaded from the phone-support box, with one device and its default login,
		/// and the browser, telnet and mstsc.exe on PATH replaced by programs that note how they were started.
		/// </summary>
		private static Desk open ( string sProtocol, string sHost, string sPort )
		{
			Directory.CreateDirectory ( sDir + "/bin" );
			foreach ( string sName in new[] { "browser", "telnet", "mstsc.exe" } ) {
				// Each script appends one line to the record, its file name followed by its
				// arguments, and then runs for another second.
				File.WriteAllText ( sDir + "/bin/" + sName, "#!/bin/sh\necho \"$(basename \"$0\") $*\" >> " + sDir + "/started\nsleep 1\n" );
				Process.Start ( "chmod", "+x " + sDir + "/bin/" + sName ).WaitForExit();
			}
			// A record left by an earlier test would make started return at once with the wrong
			// command.
			File.Delete ( sDir + "/started" );
			// PATH is prepended only once per process, although each test calls open again.
			if ( ! Environment.GetEnvironmentVariable ( "PATH" ).StartsWith ( sDir ) )
				Environment.SetEnvironmentVariable ( "PATH", sDir + "/bin:" + Environment.GetEnvironmentVariable ( "PATH" ) );

			// The Desk is created before the inserts because its constructor truncates these
			// tables.
			Desk desk = new Desk();
			// One device row, then one login for every device row (here just that one), whose name
			// matches the device's default_login.
			Desk.Sql ( "INSERT INTO dev_test.eSupport_useroptions (login, browser) VALUES ('jsmith', '" + sDir + "/bin/browser'); "
				+ "INSERT INTO dev_test.eSupport_devinfo (sitekey, name, protocol, hostname, port, admin, default_login) "
				+ "VALUES (1001, 'Router', '" + sProtocol + "', '" + sHost + "', '" + sPort + "', true, 'administrator'); "
				+ "INSERT INTO dev_test.eSupport_devlogin (sitekey, devicekey, login, password) "
				+ "SELECT 1001, devicekey, 'administrator', 'pw' FROM dev_test.eSupport_devinfo" );
			desk.Open();
			desk.Pick ( "cbP21ts", "Acme Packaging" );
			return desk;
		}

		private static string started()
		{
			// Polls up to 50 times at 100 ms, about five seconds, pumping the window's events in
			// between; if the file never appears, ReadAllText throws and fails the test.
			for ( int i = 0; i < 50 && ! File.Exists ( sDir + "/started" ); i++ )
				Desk.Wait ( 100 );
			// Trim drops the newline that echo adds, so a single start compares as one line.
			return File.ReadAllText ( sDir + "/started" ).Trim();
		}

		[Fact]
		public void RdpWritesTheRdpFileAndStartsMstsc()
		{
			using ( Desk desk = open ( "RDP", "server.local", "" ) ) {
				// Loading the device selects its default login, as set up in open.
				Assert.Equal ( "administrator", desk.Get<ComboBox> ( "cboxDevLogin" ).Text );
				Assert.True ( desk.Get<CheckBox> ( "chkboxLogin" ).Checked );

				// the program deletes its .rdp file once mstsc.exe has started: keep what it writes through a link
				string sRdp = Environment.GetFolderPath ( Environment.SpecialFolder.LocalApplicationData ) + "\\Acme Packaging-Router.rdp";
				File.Delete ( sRdp );
				File.Delete ( sDir + "/last.rdp" );
				// The link stands where the program writes, so its writes land in last.rdp, which
				// survives when the program deletes the link.
				Process.Start ( "ln", "-s " + sDir + "/last.rdp \"" + sRdp + "\"" ).WaitForExit();
				desk.Click ( "btnConnect" );

				Assert.Equal ( "mstsc.exe " + sRdp, started() );
				string[] lines = File.ReadAllLines ( sDir + "/last.rdp" );
				Assert.Contains ( "desktopwidth:i:1024", lines );
				Assert.Contains ( "full address:s:server.local", lines );
				Assert.Contains ( "redirectdrives:i:0", lines );
				Assert.Contains ( "username:s:administrator", lines );
				Assert.Contains ( "administrative session:i:1", lines );
				// The password value must be one or more upper-case hex byte pairs.
				Assert.Matches ( "^password 51:b:([0-9A-F]{2})+$", Array.Find ( lines, l => l.StartsWith ( "password" ) ) );
				// A successful connect puts the customer first in the recent list.
				Assert.Equal ( "Acme Packaging", desk.Get<ComboBox> ( "cbLast20" ).Items[0] );

				// a credential that cannot be stored leaves no .rdp file behind
				desk.Answer<OptionsRDPForm> ( delegate ( OptionsRDPForm f ) { f.WindowsCredentialManager = true; Desk.Ok ( f ); } );
				desk.Click ( "menuOptionsRDP" );
				// With the credential store option on, Connect throws, and nothing is left at the
				// connection file's path.
				Assert.ThrowsAny<Exception> ( delegate { desk.Click ( "btnConnect" ); } );
				Assert.False ( File.Exists ( sRdp ) );

				// without mstsc.exe the user is told, and the .rdp file does not stay either
				desk.Answer<OptionsRDPForm> ( delegate ( OptionsRDPForm f ) { f.WindowsCredentialManager = false; Desk.Ok ( f ); } );
				desk.Click ( "menuOptionsRDP" );
				// Removing the script means the RDP client can no longer be found on PATH.
				File.Delete ( sDir + "/bin/mstsc.exe" );
				desk.Click ( "btnConnect" );
				// Exactly one message also shows that the earlier steps raised no message box.
				Assert.Equal ( new[] { "Unable to start mstsc (RDP), Program not found" }, desk.Messages );
				Assert.False ( File.Exists ( sRdp ) );
			}
		}

		[Fact]
		public void HttpStartsTheBrowserAtTheDevice()
		{
			using ( Desk desk = open ( "https", "printer.local", "8443" ) ) {
				desk.Click ( "btnConnect" );
				Assert.Equal ( "browser https://printer.local:8443", started() );
			}
		}

		[Fact]
		public void TelnetStartsTelnetWithHostAndPort()
		{
			using ( Desk desk = open ( "Telnet", "switch.local", "2323" ) ) {
				desk.Click ( "btnConnect" );
				// Host and port reach telnet as two separate arguments.
				Assert.Equal ( "telnet switch.local 2323", started() );
			}
		}

		[Fact]
		public void ConnectNeedsAHostnameAndAProtocol()
		{
			using ( Desk desk = open ( "", "switch.local", "" ) ) {
				desk.Click ( "btnConnect" );
				desk.Edit ( "txtboxDevHostname", "" );
				desk.Click ( "btnConnect" );
				// The first click, with only the protocol empty, reports the protocol. The second,
				// with both fields empty, adds only the hostname message, so the hostname is
				// checked first.
				Assert.Equal ( new[] { "Please Select a Protocol for this connection.", "Please Enter a hostname/IP to connect to." }, desk.Messages );
				// Neither click started any program.
				Assert.False ( File.Exists ( sDir + "/started" ) );
			}
		}
	}
}
