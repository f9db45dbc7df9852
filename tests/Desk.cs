using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eSupport.Tests
{
	/// <summary>
	/// The main window as a person at the desk sees it: logs in, answers the dialogs that open,
	/// records the message boxes, and reads what PostgreSQL holds.
	/// </summary>
	public class Desk : IDisposable
	{
		public eSupportForm Form;
		public List<string> Messages = new List<string>();
		public DialogResult MessageAnswer = DialogResult.OK;
		/// <summary>
		/// Only the head of the queue is tried, so answers must be queued in the order their
		/// dialogs open.
		/// </summary>
		private Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
		/// <summary>
		/// This timer ticks on the UI thread, also inside a modal dialog's loop, which is how open
		/// dialogs get answered.
		/// </summary>
		private Timer timer = new Timer();
		private Form waiting;
		private DateTime waitingSince;

		/// <summary>
		/// A clean database and registry, the sample login remembered (or not), and the main window shown.
		/// </summary>
		public Desk ( bool bRemember = true )
		{
			// Every test starts from empty tables and the same revision row.
			Sql ( "TRUNCATE dev_test.eSupport_custinfo, dev_test.eSupport_devinfo, dev_test.eSupport_devlogin, "
				+ "dev_test.eSupport_favorites, dev_test.eSupport_last20, dev_test.eSupport_useroptions; "
				+ "DELETE FROM dev_test.eSupport_SystemReview WHERE sitekey IN (1002, 1003); "
				+ "UPDATE dev_test.eSupport_revision SET cur_rev = 5, min_rev = 5" );
			// false: no error when the key is absent.
			Registry.CurrentUser.DeleteSubKeyTree ( @"Software\eSupport", false );
			using ( RegistryKey key = Registry.CurrentUser.CreateSubKey ( @"Software\eSupport\Settings" ) ) {
				key.SetValue ( "login", "jsmith" );
				// An empty password means the login is not remembered.
				key.SetValue ( "password", bRemember ? eSupportForm.Encrypt ( "welcome1", "ENCRYPTION_KEY_PLACEHOLDER", true ) : "" );
			}
			timer.Interval = 50;
			timer.Tick += delegate { answer(); };
			timer.Start();
		}

		/// <summary>
		/// Starts the program's main window (the login runs in its constructor).
		/// </summary>
		public eSupportForm Open()
		{
			Form = new eSupportForm();
			// The constructor runs the login and may dispose the form. Show on a disposed form
			// would throw.
			if ( ! Form.IsDisposed )
				Form.Show();
			Application.DoEvents();
			return Form;
		}

		/// <summary>
		/// The next dialog of type T that opens is handed to act, which fills it and closes it.
		/// </summary>
		public void Answer<T> ( Action<T> act ) where T : Form
		{
			answers.Enqueue ( new KeyValuePair<Type, Action<Form>> ( typeof(T), delegate ( Form f ) { act ( (T) f ); } ) );
		}

		public static void Ok ( Form f )
		{
			( (Button) f.AcceptButton ).PerformClick();
		}

		private void answer()
		{
			// Copied first, because answering closes forms and so changes OpenForms during the
			// loop.
			foreach ( Form f in Application.OpenForms.Cast<Form>().ToArray() ) {
				if ( ! f.Visible || ! f.Modal )
					continue;
				if ( f.GetType().Name == "MessageBoxForm" ) {
					Messages.Add ( (string) Get ( f, "msgbox_text" ) );
					// Setting DialogResult on a modal form closes it and becomes what ShowDialog
					// returns.
					f.DialogResult = MessageAnswer;
				} else if ( answers.Count > 0 && answers.Peek().Key.IsInstanceOfType ( f ) ) {
					// a timer does not tick again while its Tick runs: a dialog that act opens needs another
					using ( Timer nested = new Timer() ) {
						nested.Interval = 50;
						nested.Tick += delegate { answer(); };
						nested.Start();
						answers.Dequeue().Value ( f );
					}
				} else if ( f != waiting ) {
					waiting = f;
					waitingSince = DateTime.Now;
				} else if ( DateTime.Now - waitingSince > TimeSpan.FromSeconds ( 10 ) ) {
					Messages.Add ( "unanswered " + f.GetType().Name );
					f.DialogResult = DialogResult.Cancel;
				}
			}
		}

		/// <summary>
		/// Lets the window's own timers and events run for a while.
		/// </summary>
		public static void Wait ( int iMs )
		{
			DateTime end = DateTime.Now.AddMilliseconds ( iMs );
			while ( DateTime.Now < end ) {
				// DoEvents keeps the window's timers running, the answering one among them. Sleep
				// keeps the loop from spinning.
				Application.DoEvents();
				System.Threading.Thread.Sleep ( 10 );
			}
		}

		public static object Get ( object obj, string sName )
		{
			// Walks the base types, because GetField does not return private fields declared on a
			// base class.
			for ( Type t = obj.GetType(); t != null; t = t.BaseType ) {
				FieldInfo fi = t.GetField ( sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
				if ( fi != null )
					return fi.GetValue ( obj );
			}
			throw new MissingFieldException ( obj.GetType().Name, sName );
		}

		public T Get<T> ( string sName )
		{
			return (T) Get ( Form, sName );
		}

		/// <summary>
		/// Calls one of the window's own methods, e.g. an event handler the designer wires up.
		/// </summary>
		public object Call ( string sName, params object[] args )
		{
			MethodInfo mi = typeof(eSupportForm).GetMethods ( BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public )
				.First ( m => m.Name == sName && m.GetParameters().Length == args.Length );
			try {
				return mi.Invoke ( Form, args );
			} catch ( TargetInvocationException e ) {
				// Rethrows the handler's own exception so that asserts see its type.
				throw e.InnerException;
			}
		}

		public void Click ( string sName )
		{
			object control = Get ( Form, sName );
			// Menu items are not controls and need their own PerformClick.
			if ( control is MenuItem )
				( (MenuItem) control ).PerformClick();
			else
				( (Button) control ).PerformClick();
			// Lets what the click posted run before the test checks the result.
			Application.DoEvents();
		}

		/// <summary>
		/// Goes into a device field, changes it and leaves it, as a person does with the mouse.
		/// </summary>
		public void Edit ( string sField, object value, Action between = null )
		{
			Control c = Get<Control> ( sField );
			c.Focus();
			Application.DoEvents();
			// between runs while the field has focus, after it is entered and before the change,
			// so a test can change the stored row in the meantime.
			if ( between != null )
				between();
			if ( c is ComboBox )
				( (ComboBox) c ).SelectedItem = value;
			else if ( c is CheckBox )
				( (CheckBox) c ).Checked = (bool) value;
			else
				c.Text = (string) value;
			// Leaving the field is what makes the window save it.
			Get<Control> ( "cboxDevName" ).Focus();
			Application.DoEvents();
		}

		/// <summary>
		/// Picks an item of a combo box as a person does (SelectionChangeCommitted follows the change).
		/// </summary>
		public void Pick ( string sBox, string sItem )
		{
			ComboBox cb = Get<ComboBox> ( sBox );
			// IndexOf gives -1 for an unknown name, which clears the selection.
			cb.SelectedIndex = cb.Items.IndexOf ( sItem );
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so it is
			// raised here by hand.
			typeof(ComboBox).GetMethod ( "OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic )
				.Invoke ( cb, new object[] { EventArgs.Empty } );
			Application.DoEvents();
		}

		/// <summary>
		/// Loads a customer the way Search does, picking it by name in CustomerSearch.
		/// </summary>
		public void Search ( string sText, string sCustomer )
		{
			Form.txtBoxSrchCustName.Text = sText;
			Get<ComboBox> ( "SearchType" ).SelectedIndex = 1;
			Answer<CustomerSearch> ( delegate ( CustomerSearch f ) { PickRow ( f, sCustomer ); } );
			Click ( "btnSearch" );
		}

		/// <summary>
		/// Adds a device to the shown customer through <<Add New Device>>.
		/// </summary>
		public void AddDevice ( string sName )
		{
			Answer<addDeviceForm> ( delegate ( addDeviceForm f ) { f.txtBoxDevName.Text = sName; Ok ( f ); } );
			// Index 0 is the add entry, and choosing it opens addDeviceForm.
			Choose ( "cboxDevName", 0 );
		}

		/// <summary>
		/// Goes into a combo box and chooses an item by its index.
		/// </summary>
		public void Choose ( string sBox, int iIndex )
		{
			ComboBox cb = Get<ComboBox> ( sBox );
			cb.Focus();
			Application.DoEvents();
			cb.SelectedIndex = iIndex;
			Application.DoEvents();
		}

		public static void PickRow ( CustomerSearch f, string sCustomer )
		{
			DataGridView grid = f.Controls.OfType<DataGridView>().First();
			foreach ( DataGridViewRow row in grid.Rows )
				if ( ( (System.Data.DataRowView) row.DataBoundItem ) ["customer_name"].ToString() == sCustomer )
					grid.CurrentCell = row.Cells[0];
			Ok ( f );
		}

		public static string[] Items ( ComboBox cb )
		{
			return cb.Items.Cast<object>().Select ( o => o.ToString() ).ToArray();
		}

		/// <summary>
		/// What PostgreSQL answers (psql as its admin), rows on lines and columns split by '|'.
		/// </summary>
		public static string Sql ( string sql )
		{
			// -At prints unaligned rows without headers, one per line with '|' between columns.
			// ON_ERROR_STOP makes a failing statement end psql with a nonzero exit.
			ProcessStartInfo psi = new ProcessStartInfo ( "runuser", "-u postgres -- psql -d series5 -q -At -v ON_ERROR_STOP=1" );
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			using ( Process p = Process.Start ( psi ) ) {
				p.StandardInput.Write ( sql );
				// Closing stdin ends psql's input, so it runs the statements and exits.
				p.StandardInput.Close();
				string sOut = p.StandardOutput.ReadToEnd();
				string sErr = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if ( p.ExitCode != 0 )
					throw new Exception ( "psql: " + sErr );
				// Trim drops the final newline. No rows give an empty string.
				return sOut.Trim();
			}
		}

		public void Dispose()
		{
			// Stopped first so that no answer() runs over forms being disposed.
			timer.Stop();
			foreach ( Form f in Application.OpenForms.Cast<Form>().ToArray() )
				f.Dispose();
			timer.Dispose();
			// A test fails here if any dialog had to be cancelled for lack of an answer.
			Assert.DoesNotContain ( Messages, m => m.StartsWith ( "unanswered" ) );
		}
	}
}
