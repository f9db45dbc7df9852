/*
 * Runs the main support window: a user signs in to a SQL Server database, finds a customer site,
 * and sees its contacts, shared comments and a list of remote devices with their logins, then
 * opens a browser, RDP or telnet session to a chosen device. Every query goes through the single
 * shared myConnection and the table prefix in sgblTablePrefix, both set by Login and the database
 * combo. Comment saves carry a revision number, and field edits are checked against the value held
 * when the field was entered; on a mismatch the user merges through a compare dialog and the write
 * is retried. Most edits end by reloading the device list and reselecting the device by name,
 * which reruns the selection handler and restores device-level state. Favorites, the last-20 list
 * and user options are stored per login in database tables, while window layout and some RDP
 * settings live in the current user's registry.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Microsoft.Win32;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace eSupport
{

	/// <summary>
	/// Provides a Remote Systems Support Information Interface.
	/// </summary>
	public class eSupportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls, typed data sets and adapters below are created and wired by
		/// InitializeComponent; the text boxes marked public can be read by the dialogs this form
		/// owns.
		/// </summary>
		private System.Windows.Forms.Button btnSearch;
		public  System.Windows.Forms.TextBox txtBoxSrchCustName;
		private System.Windows.Forms.ComboBox SearchType;
		private System.Windows.Forms.ComboBox SearchEss;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public  System.Windows.Forms.TextBox txtBoxCustomerName;
		public  System.Windows.Forms.TextBox txtBoxEss;
		public  System.Windows.Forms.TextBox txtBoxPhone;
		public  System.Windows.Forms.TextBox txtBoxAddress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cboxContact;
		public  System.Windows.Forms.TextBox txtBoxContactEmail;
		public  System.Windows.Forms.TextBox txtBoxContactAddress;
		public  System.Windows.Forms.TextBox txtBoxContactPhone;
		private System.Data.DataSet dataSetContacts;
		private System.Data.DataTable ContactInfo;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		public System.Windows.Forms.ComboBox cbDataBase;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuFileExit;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox cboxDevLogin;
		private System.Windows.Forms.TextBox txtboxDevPasswd;
		private System.Windows.Forms.TextBox txtboxDevLocation;
		private System.Windows.Forms.TextBox txtboxDevDescription;
		private System.Windows.Forms.TextBox txtboxDevPort;
		private System.Windows.Forms.TextBox txtboxDevHostname;
		private System.Windows.Forms.ComboBox cboxDevProtocol;
		/// <summary>
		/// The CommandText set by the designer on these commands is only a start:
		/// getCustCommentsInfo, getDevinfo and getLoginInfo replace the text and parameters before
		/// every Fill, so the current table prefix and site key apply.
		/// </summary>
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterCustinfo;
		private System.Windows.Forms.RichTextBox rtbCustComments;
		private System.Windows.Forms.GroupBox groupBoxCustinfo;
		private System.Windows.Forms.Button btnCustDiscard;
		private System.Windows.Forms.Button btnCustSave;
		private System.Windows.Forms.Label labelFavorites;
		private System.Windows.Forms.ComboBox cboxDevName;
		/// <summary>
		/// Typed data sets the comment boxes, device fields and login fields are bound to; each
		/// Fill refreshes the bound controls, and those refreshes can raise TextChanged.
		/// </summary>
		private eSupport.dataSetCustinfo dataSetCustinfo;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterDevinfo;
		private eSupport.dataSetDevinfo dataSetDevinfo;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		private System.Windows.Forms.RichTextBox rtbDevComments;
		private System.Windows.Forms.GroupBox groupBoxDevInfo;
		private System.Windows.Forms.CheckBox chkboxAdmin;
		private System.Windows.Forms.CheckBox chkboxLogin;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnDevDiscard;
		private System.Windows.Forms.Button btnDevSave;
		private System.Windows.Forms.GroupBox groupBoxDevComments;
		private System.Windows.Forms.GroupBox groupBoxCustComments;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterDevLogin;
		private eSupport.dataSetDevLogin dataSetDevLogin;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.ComboBox cbLast20;
		private System.Windows.Forms.ComboBox cbFavorites;
		private System.Windows.Forms.MenuItem menuItemFavorites;
		private System.Windows.Forms.MenuItem menuItemFavoritesAdd;
		private System.Windows.Forms.MenuItem menuItemFavoritesRemove;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.MenuItem menuLogin;
		private System.Windows.Forms.MenuItem menuLoginAdd;
		private System.Windows.Forms.MenuItem menuLoginDelete;
		private System.Windows.Forms.MenuItem menuDevice;
		private System.Windows.Forms.MenuItem menuDeviceAdd;
		private System.Windows.Forms.MenuItem menuDeviceRename;
		private System.Windows.Forms.MenuItem menuDeviceDelete;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuOptionsRDP;
		private System.Windows.Forms.MenuItem menuOptionsSettings;
		private System.Windows.Forms.MenuItem menuUserLogin;
		private System.Windows.Forms.MenuItem menuRefresh;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem contextPaste;
		private System.Windows.Forms.MenuItem ctm1Copy;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem ctm2Copy;
		private System.Windows.Forms.MenuItem ctm2Paste;
		private System.Windows.Forms.ContextMenu contextMenu3;
		private System.Windows.Forms.MenuItem menuItem3Rename;
		private System.Windows.Forms.MenuItem menuItem3Delete;
		private System.Windows.Forms.ContextMenu contextMenu4;
		private System.Windows.Forms.MenuItem menuItem4Rename;
		private System.Windows.Forms.MenuItem menuItem4Delete;
		private System.Windows.Forms.MenuItem menuLoginRename;
		private System.Windows.Forms.MenuItem menuItem4Add;
		private System.Windows.Forms.MenuItem menuItem3Add;
		private System.Windows.Forms.ComboBox cbP21ts;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuOptionsViewFav;
		private System.Windows.Forms.MenuItem menuOptionsViewLast20;
		private System.Windows.Forms.LinkLabel linkLblLast20;
		private System.Windows.Forms.LinkLabel linkLblFavorites;
		private System.Windows.Forms.Button btnSystemReview;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuReportsLastReview;
		private System.Windows.Forms.MenuItem menuReportsAVExpiration;
		private System.Windows.Forms.MenuItem menuItemSystemReview;
		private System.Windows.Forms.LinkLabel linkLblP21TSCustomers;
		/// <summary>
		/// Both binding sources read the eSupport_devinfo table; chkboxAdmin binds through the
		/// second one, while the device text boxes bind to dataSetDevinfo directly.
		/// </summary>
		private System.Windows.Forms.BindingSource eSupportdevinfoBindingSource;
		private System.Windows.Forms.BindingSource eSupportdevinfoBindingSource1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only after a successful test connection in Login; last20Save and the closing handler
		/// do nothing until it is true.
		/// </summary>
		private bool bLoggedIn = false;
		/// <summary>
		/// Key of the selected device row, or -1 when no device is selected; deleteDevice and
		/// contextMenu3_Popup test it before acting.
		/// </summary>
		private int iDeviceKey;
		/// <summary>
		/// Shared by nearly every query; each method opens it just before its command and closes it
		/// afterwards, so a method must close it before calling another method that opens it again.
		/// </summary>
		private System.Data.SqlClient.SqlConnection myConnection;
		/// <summary>
		/// comments_rev of the loaded customer comments; updateComments matches it in its WHERE
		/// clause and raises it by one on success.
		/// </summary>
		private int iCustinfoCommentsRev = 0;
		private int iDevCommentsRev = 0;
		/// <summary>
		/// True when no eSupport_custinfo row exists for the site, so saveCustomerComments inserts
		/// instead of updating.
		/// </summary>
		private bool bNewCustComments = false;
		/// <summary>
		/// loginkey of the login row selected in cboxDevLogin; renaming, password changes and
		/// deletes target this key.
		/// </summary>
		private int iDevLoginKey;
		/// <summary>
		/// Text a device field held when it gained focus; the Validating handlers compare against
		/// it and updateRecord uses it as the expected database value.
		/// </summary>
		private string sDeviceOrigValue;
		/// <summary>
		/// Protocol index held when cboxDevProtocol gained focus, so Validating writes only real
		/// changes.
		/// </summary>
		private int iDeviceOrigValue = 0;
		/// <summary>
		/// Admin checkbox state held on Enter, compared in chkboxAdmin_Validating.
		/// </summary>
		private bool bDeviceOrigValue = false;
		/// <summary>
		/// Credentials accepted by Login; passed on to the system review dialogs and used as the
		/// key for favorites, last-20 and option rows.
		/// </summary>
		private string sUserLogin;
		private string sUserPassword;
		/// <summary>
		/// Number of last20Add calls since the last save; once it passes 10 the list is written
		/// back to the database.
		/// </summary>
		private int iLast20Count = 0;
		/// <summary>
		/// User option defaults loaded by optionsLoad and edited in the Settings dialog; optionsSet
		/// copies them into the per-protocol flags below.
		/// </summary>
		private bool bOptHttpDevAutoLogin = false;
		private bool bOptTelnetDevAutoLogin = false;
		private bool bOptRDPUseWindowsCredentialManager = false;
		private bool bOptRDPDrives = false;
		private bool bOptRDPPrinters = false;
		private bool bOptRDPSerial = false;
		/// <summary>
		/// Session auto-login state for each protocol; checkLoginOptions shows it in chkboxLogin
		/// and chkboxLogin_CheckedChanged stores the user's changes here.
		/// </summary>
		private bool bRDPDevLogin = false;
		private bool bHttpDevLogin = false;
		private bool bTelnetDevLogin = false;
		/// <summary>
		/// Single open report window, or null; showSystemReviewReports reuses it and
		/// formReport_FormClosed clears it.
		/// </summary>
		private SystemReviewReports formReport = null;

		/// <summary>
		/// Values follow the Win32 CRED_TYPE constants expected by CredWrite.
		/// </summary>
		enum CRED_TYPE: uint
		{
			CRED_TYPE_GENERIC = 0x1,
			CRED_TYPE_DOMAIN_PASSWORD = 0x2,
			CRED_TYPE_DOMAIN_CERTIFICATE = 0x3,
			CRED_TYPE_DOMAIN_VISIBLE_PASSWORD = 0x4
		}

		/// <summary>
		/// Values follow the Win32 CRED_PERSIST constants that set how long a written credential
		/// lasts.
		/// </summary>
		enum CRED_PERSIST: uint
		{
			CRED_PERSIST_SESSION = 1,
			CRED_PERSIST_LOCAL_MACHINE = 2,
			CRED_PERSIST_ENTERPRISE = 3
		}

		/// <summary>
		/// Field order and types follow the Win32 CREDENTIALW structure, since CredWrite reads it
		/// by position; strings are marshalled as UTF-16 pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		private struct Credential
		{
			public uint flags;
			public uint type;
			[MarshalAs(UnmanagedType.LPWStr)] public String targetName;
			[MarshalAs(UnmanagedType.LPWStr)] public String comment;
			public System.Runtime.InteropServices.ComTypes.FILETIME lastWritten;
			public uint credentialBlobSize;
			public IntPtr credentialBlob;
			public uint persist;
			public uint attributeCount;
			public IntPtr credAttribute;
			[MarshalAs(UnmanagedType.LPWStr)] public String targetAlias;
			[MarshalAs(UnmanagedType.LPWStr)] public String userName;
		};

		/// <summary>
		/// SetLastError lets AddDomainUserCredential read the failure code with
		/// Marshal.GetLastWin32Error after a false return.
		/// </summary>
		[DllImport("Advapi32.dll", EntryPoint = "CredWriteW", SetLastError = true, CharSet = CharSet.Unicode)]
		static extern bool CredWrite([In] ref Credential userCredential,
									 [In] uint flags);

		/// <summary>
		/// Returns nonzero when the window was brought to the front; the connect methods only send
		/// keystrokes when this succeeds.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SetForegroundWindow(int hWnd);

		/// <summary>
		/// Site key of the customer on screen; set by displayCustinfo and used to build every
		/// device, login and comment query.
		/// </summary>
		private string sSiteKey = "";
		/// <summary>
		/// Connection string for the chosen database; Login builds it from the user's credentials
		/// and cbDataBase_SelectedIndexChanged copies it into the connections.
		/// </summary>
		private string myConnectionString = "";
		public int erkxx = 1234;
		/// <summary>
		/// Prefix put in front of every eSupport table name, empty or a schema name followed by a
		/// dot.
		/// </summary>
		public string sgblTablePrefix = "";
		/// <summary>
		/// Trimmed default_login of the selected device, or empty; getLoginInfo lists that login
		/// first and the login dialogs compare against it.
		/// </summary>
		private string sgblDefaultLogin = "";
		/// <summary>
		/// Maps cboxDevLogin positions to row positions in dataSetDevLogin, because the default
		/// login is moved to the top of the combo; entry k belongs to combo index k + 1.
		/// </summary>
		private System.Collections.ArrayList iLoginArray = new System.Collections.ArrayList();
		/// <summary>
		/// Site keys parallel to cbFavorites items, same index, room for 500 entries.
		/// </summary>
		private string[] sFavSitekey = new string[500];
		/// <summary>
		/// Site keys parallel to cbLast20 items; the 21st slot gives last20Add room to shift before
		/// the list is trimmed to 20.
		/// </summary>
		private string[] sLast20Sitekey = new string[21];
		/// <summary>
		/// Keys and names parallel to cbP21ts items, filled by p21TsLoad with room for 2000 rows.
		/// </summary>
		private string[] sP21tskey = new string[2000];
		private string[] sP21tsName = new string[2000];
		/// <summary>
		/// Program launched by connectHttp; the keystroke sequence for auto-login differs when it
		/// is exactly iexplore.exe.
		/// </summary>
		private string sOptBrowser = "iexplore.exe" ;
		private bool bOptRDPDevAutoLogin = true;
		/// <summary>
		/// Index into the size table in connectRDP; the default 2 gives a 1024x768 window.
		/// </summary>
		private int iOptRDPScreenmode = 2;

		/// <summary>
		/// Builds the window, fixes the combos to drop-down lists and keeps the customer and device
		/// panels disabled until a customer is shown.
		/// </summary>
		public eSupportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts searches as "Begins With" across all ESS values.
			SearchType.SelectedIndex = 0;
			SearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			SearchEss.SelectedIndex = 0;
			SearchEss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbDataBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboxContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboxDevName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboxDevProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboxDevLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbFavorites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbLast20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			
			// These stay off until getCustCommentsInfo and getDevinfo have loaded a customer.
			groupBoxCustinfo.Enabled = false;
			menuRefresh.Enabled = false;
			groupBoxDevInfo.Enabled = false;

			txtBoxContactEmail.Text = "";
			// Must come last: selecting index 1 raises cbDataBase_SelectedIndexChanged, which runs
			// Login and loads the favorites, last-20, customer and option lists into controls that
			// are already configured.
			this.cbDataBase.SelectedIndex = 1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eSupportForm));
			this.txtBoxSrchCustName = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SearchType = new System.Windows.Forms.ComboBox();
			this.SearchEss = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkLblP21TSCustomers = new System.Windows.Forms.LinkLabel();
			this.linkLblFavorites = new System.Windows.Forms.LinkLabel();
			this.linkLblLast20 = new System.Windows.Forms.LinkLabel();
			this.labelFavorites = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.cbDataBase = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbP21ts = new System.Windows.Forms.ComboBox();
			this.cbFavorites = new System.Windows.Forms.ComboBox();
			this.cbLast20 = new System.Windows.Forms.ComboBox();
			this.groupBoxCustinfo = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtBoxContactAddress = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.txtBoxContactPhone = new System.Windows.Forms.TextBox();
			this.ContactInfo = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.txtBoxContactEmail = new System.Windows.Forms.TextBox();
			this.cboxContact = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtBoxAddress = new System.Windows.Forms.TextBox();
			this.txtBoxPhone = new System.Windows.Forms.TextBox();
			this.txtBoxEss = new System.Windows.Forms.TextBox();
			this.txtBoxCustomerName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxCustComments = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.rtbCustComments = new System.Windows.Forms.RichTextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.ctm1Copy = new System.Windows.Forms.MenuItem();
			this.contextPaste = new System.Windows.Forms.MenuItem();
			this.btnCustDiscard = new System.Windows.Forms.Button();
			this.btnCustSave = new System.Windows.Forms.Button();
			this.groupBoxDevInfo = new System.Windows.Forms.GroupBox();
			this.btnSystemReview = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.chkboxAdmin = new System.Windows.Forms.CheckBox();
			this.chkboxLogin = new System.Windows.Forms.CheckBox();
			this.cboxDevLogin = new System.Windows.Forms.ComboBox();
			this.contextMenu4 = new System.Windows.Forms.ContextMenu();
			this.menuItem4Add = new System.Windows.Forms.MenuItem();
			this.menuItem4Rename = new System.Windows.Forms.MenuItem();
			this.menuItem4Delete = new System.Windows.Forms.MenuItem();
			this.txtboxDevPasswd = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txtboxDevPort = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtboxDevHostname = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cboxDevProtocol = new System.Windows.Forms.ComboBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.txtboxDevLocation = new System.Windows.Forms.TextBox();
			this.txtboxDevDescription = new System.Windows.Forms.TextBox();
			this.cboxDevName = new System.Windows.Forms.ComboBox();
			this.contextMenu3 = new System.Windows.Forms.ContextMenu();
			this.menuItem3Add = new System.Windows.Forms.MenuItem();
			this.menuItem3Rename = new System.Windows.Forms.MenuItem();
			this.menuItem3Delete = new System.Windows.Forms.MenuItem();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBoxDevComments = new System.Windows.Forms.GroupBox();
			this.btnDevDiscard = new System.Windows.Forms.Button();
			this.btnDevSave = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.rtbDevComments = new System.Windows.Forms.RichTextBox();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.ctm2Copy = new System.Windows.Forms.MenuItem();
			this.ctm2Paste = new System.Windows.Forms.MenuItem();
			this.dataSetContacts = new System.Data.DataSet();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuUserLogin = new System.Windows.Forms.MenuItem();
			this.menuFileExit = new System.Windows.Forms.MenuItem();
			this.menuDevice = new System.Windows.Forms.MenuItem();
			this.menuDeviceAdd = new System.Windows.Forms.MenuItem();
			this.menuDeviceRename = new System.Windows.Forms.MenuItem();
			this.menuDeviceDelete = new System.Windows.Forms.MenuItem();
			this.menuLogin = new System.Windows.Forms.MenuItem();
			this.menuLoginAdd = new System.Windows.Forms.MenuItem();
			this.menuLoginRename = new System.Windows.Forms.MenuItem();
			this.menuLoginDelete = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.menuOptionsRDP = new System.Windows.Forms.MenuItem();
			this.menuOptionsSettings = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuOptionsViewFav = new System.Windows.Forms.MenuItem();
			this.menuOptionsViewLast20 = new System.Windows.Forms.MenuItem();
			this.menuItemFavorites = new System.Windows.Forms.MenuItem();
			this.menuItemFavoritesAdd = new System.Windows.Forms.MenuItem();
			this.menuItemFavoritesRemove = new System.Windows.Forms.MenuItem();
			this.menuRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuReportsLastReview = new System.Windows.Forms.MenuItem();
			this.menuReportsAVExpiration = new System.Windows.Forms.MenuItem();
			this.menuItemSystemReview = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.sqlDataAdapterCustinfo = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlDataAdapterDevinfo = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDataAdapterDevLogin = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.eSupportdevinfoBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.dataSetDevinfo = new eSupport.dataSetDevinfo();
			this.dataSetDevLogin = new eSupport.dataSetDevLogin();
			this.dataSetCustinfo = new eSupport.dataSetCustinfo();
			this.eSupportdevinfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBoxCustinfo.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContactInfo)).BeginInit();
			this.groupBoxCustComments.SuspendLayout();
			this.groupBoxDevInfo.SuspendLayout();
			this.groupBoxDevComments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eSupportdevinfoBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDevinfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDevLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCustinfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eSupportdevinfoBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBoxSrchCustName
			// 
			this.txtBoxSrchCustName.Location = new System.Drawing.Point(72, 24);
			this.txtBoxSrchCustName.Name = "txtBoxSrchCustName";
			this.txtBoxSrchCustName.Size = new System.Drawing.Size(104, 20);
			this.txtBoxSrchCustName.TabIndex = 0;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(8, 22);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(56, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// SearchType
			//
			this.SearchType.Items.AddRange(new object[] {
															"Begins With",
															"Contains"});
			this.SearchType.Location = new System.Drawing.Point(184, 24);
			this.SearchType.Name = "SearchType";
			this.SearchType.Size = new System.Drawing.Size(96, 21);
			this.SearchType.TabIndex = 3;
			// 
			// SearchEss
			// 
			this.SearchEss.Items.AddRange(new object[] {
														   "ALL",
														   "Turns",
														   "Faspac",
														   "StanPack",
														   "Prophet 21",
														   "D2K"});
			this.SearchEss.Location = new System.Drawing.Point(288, 24);
			this.SearchEss.Name = "SearchEss";
			this.SearchEss.Size = new System.Drawing.Size(80, 21);
			this.SearchEss.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.groupBox1.Controls.Add(this.linkLblP21TSCustomers);
			this.groupBox1.Controls.Add(this.linkLblFavorites);
			this.groupBox1.Controls.Add(this.linkLblLast20);
			this.groupBox1.Controls.Add(this.labelFavorites);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.cbDataBase);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtBoxSrchCustName);
			this.groupBox1.Controls.Add(this.SearchEss);
			this.groupBox1.Controls.Add(this.SearchType);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.cbP21ts);
			this.groupBox1.Controls.Add(this.cbFavorites);
			this.groupBox1.Controls.Add(this.cbLast20);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(808, 56);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			this.groupBox1.Leave += new System.EventHandler(this.groupBox1_Leave);
			// 
			// linkLblP21TSCustomers
			// 
			this.linkLblP21TSCustomers.AutoSize = true;
			this.linkLblP21TSCustomers.Location = new System.Drawing.Point(644, 8);
			this.linkLblP21TSCustomers.Name = "linkLblP21TSCustomers";
			this.linkLblP21TSCustomers.Size = new System.Drawing.Size(146, 13);
			this.linkLblP21TSCustomers.TabIndex = 17;
			this.linkLblP21TSCustomers.TabStop = true;
			this.linkLblP21TSCustomers.Text = "P21 Tech Support Customers";
			this.linkLblP21TSCustomers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblP21TSCustomers_LinkClicked);
			// 
			// linkLblFavorites
			// 
			this.linkLblFavorites.AutoSize = true;
			this.linkLblFavorites.Location = new System.Drawing.Point(483, 8);
			this.linkLblFavorites.Name = "linkLblFavorites";
			this.linkLblFavorites.Size = new System.Drawing.Size(50, 13);
			this.linkLblFavorites.TabIndex = 16;
			this.linkLblFavorites.TabStop = true;
			this.linkLblFavorites.Text = "Favorites";
			this.linkLblFavorites.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblFavorites_LinkClicked);
			// 
			// linkLblLast20
			// 
			this.linkLblLast20.AutoSize = true;
			this.linkLblLast20.Location = new System.Drawing.Point(556, 8);
			this.linkLblLast20.Name = "linkLblLast20";
			this.linkLblLast20.Size = new System.Drawing.Size(45, 13);
			this.linkLblLast20.TabIndex = 15;
			this.linkLblLast20.TabStop = true;
			this.linkLblLast20.Text = "Last 20 ";
			this.linkLblLast20.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblLast20_LinkClicked);
			// 
			// labelFavorites
			// 
			this.labelFavorites.Location = new System.Drawing.Point(472, 8);
			this.labelFavorites.Name = "labelFavorites";
			this.labelFavorites.Size = new System.Drawing.Size(72, 16);
			this.labelFavorites.TabIndex = 11;
			this.labelFavorites.Text = "Favorites";
			this.labelFavorites.Visible = false;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(376, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 9;
			this.label14.Text = "Database";
			// 
			// cbDataBase
			//
			this.cbDataBase.Items.AddRange(new object[] {
															"Dev Test",
															"Bravetix2"});
			this.cbDataBase.Location = new System.Drawing.Point(376, 24);
			this.cbDataBase.Name = "cbDataBase";
			this.cbDataBase.Size = new System.Drawing.Size(80, 21);
			this.cbDataBase.TabIndex = 8;
			this.cbDataBase.SelectedIndexChanged += new System.EventHandler(this.cbDataBase_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(296, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "ESS";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(184, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Search Type";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(72, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Customer Name";
			// 
			// cbP21ts
			// 
			this.cbP21ts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbP21ts.Location = new System.Drawing.Point(638, 25);
			this.cbP21ts.MaxDropDownItems = 50;
			this.cbP21ts.Name = "cbP21ts";
			this.cbP21ts.Size = new System.Drawing.Size(160, 21);
			this.cbP21ts.TabIndex = 14;
			this.cbP21ts.SelectedIndexChanged += new System.EventHandler(this.cbP21Ts_SelectedIndexChanged);
			this.cbP21ts.SelectionChangeCommitted += new System.EventHandler(this.cbP21ts_SelectionChangeCommitted);
			// 
			// cbFavorites
			// 
			this.cbFavorites.BackColor = System.Drawing.SystemColors.Window;
			this.cbFavorites.Enabled = false;
			this.cbFavorites.Location = new System.Drawing.Point(472, 24);
			this.cbFavorites.MaxDropDownItems = 50;
			this.cbFavorites.Name = "cbFavorites";
			this.cbFavorites.Size = new System.Drawing.Size(160, 21);
			this.cbFavorites.TabIndex = 10;
			this.cbFavorites.SelectedIndexChanged += new System.EventHandler(this.cbFavorites_SelectedIndexChanged);
			this.cbFavorites.SelectionChangeCommitted += new System.EventHandler(this.cbFavorites_SelectionChangeCommitted);
			this.cbFavorites.DropDownClosed += new System.EventHandler(this.cbFavorites_DropDownClosed);
			this.cbFavorites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFavorites_KeyDown);
			// 
			// cbLast20
			// 
			this.cbLast20.Enabled = false;
			this.cbLast20.Location = new System.Drawing.Point(472, 24);
			this.cbLast20.MaxDropDownItems = 20;
			this.cbLast20.Name = "cbLast20";
			this.cbLast20.Size = new System.Drawing.Size(160, 21);
			this.cbLast20.TabIndex = 12;
			this.toolTip1.SetToolTip(this.cbLast20, "Displays last 20 cusotmers viewed that are not in listed in Favorites");
			this.cbLast20.Visible = false;
			this.cbLast20.SelectedIndexChanged += new System.EventHandler(this.cbLast20_SelectedIndexChanged);
			this.cbLast20.SelectionChangeCommitted += new System.EventHandler(this.cbLast20_SelectionChangeCommitted);
			this.cbLast20.DropDownClosed += new System.EventHandler(this.cbLast20_DropDownClosed);
			// 
			// groupBoxCustinfo
			// 
			this.groupBoxCustinfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.groupBoxCustinfo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.groupBoxCustinfo.Controls.Add(this.groupBox4);
			this.groupBoxCustinfo.Controls.Add(this.label7);
			this.groupBoxCustinfo.Controls.Add(this.label6);
			this.groupBoxCustinfo.Controls.Add(this.label5);
			this.groupBoxCustinfo.Controls.Add(this.txtBoxAddress);
			this.groupBoxCustinfo.Controls.Add(this.txtBoxPhone);
			this.groupBoxCustinfo.Controls.Add(this.txtBoxEss);
			this.groupBoxCustinfo.Controls.Add(this.txtBoxCustomerName);
			this.groupBoxCustinfo.Controls.Add(this.label4);
			this.groupBoxCustinfo.Controls.Add(this.groupBoxCustComments);
			this.groupBoxCustinfo.Location = new System.Drawing.Point(9, 72);
			this.groupBoxCustinfo.Name = "groupBoxCustinfo";
			this.groupBoxCustinfo.Size = new System.Drawing.Size(400, 581);
			this.groupBoxCustinfo.TabIndex = 6;
			this.groupBoxCustinfo.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.groupBox4.Controls.Add(this.txtBoxContactAddress);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.txtBoxContactPhone);
			this.groupBox4.Controls.Add(this.txtBoxContactEmail);
			this.groupBox4.Controls.Add(this.cboxContact);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Location = new System.Drawing.Point(8, 96);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(387, 80);
			this.groupBox4.TabIndex = 39;
			this.groupBox4.TabStop = false;
			// 
			// txtBoxContactAddress
			// 
			this.txtBoxContactAddress.Location = new System.Drawing.Point(8, 48);
			this.txtBoxContactAddress.Name = "txtBoxContactAddress";
			this.txtBoxContactAddress.ReadOnly = true;
			this.txtBoxContactAddress.Size = new System.Drawing.Size(368, 20);
			this.txtBoxContactAddress.TabIndex = 18;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(128, 8);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(74, 16);
			this.label11.TabIndex = 28;
			this.label11.Text = "Email";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(280, 8);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(48, 16);
			this.label24.TabIndex = 34;
			this.label24.Text = "Phone";
			// 
			// txtBoxContactPhone
			// 
			this.txtBoxContactPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ContactInfo, "phone", true));
			this.txtBoxContactPhone.Location = new System.Drawing.Point(280, 24);
			this.txtBoxContactPhone.Name = "txtBoxContactPhone";
			this.txtBoxContactPhone.ReadOnly = true;
			this.txtBoxContactPhone.Size = new System.Drawing.Size(96, 20);
			this.txtBoxContactPhone.TabIndex = 17;
			// 
			// ContactInfo
			// 
			this.ContactInfo.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dataColumn1,
																			   this.dataColumn2,
																			   this.dataColumn3,
																			   this.dataColumn4,
																			   this.dataColumn5,
																			   this.dataColumn6,
																			   this.dataColumn7,
																			   this.dataColumn8,
																			   this.dataColumn9,
																			   this.dataColumn10,
																			   this.dataColumn11,
																			   this.dataColumn12,
																			   this.dataColumn13});
			this.ContactInfo.TableName = "ContactInfo";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "firstname";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "email";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "phone";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "address1";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "city";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "state";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "zip";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "lastname";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "address2";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "address5";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "address6";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "address7";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "primary_flag";
			// 
			// txtBoxContactEmail
			// 
			this.txtBoxContactEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ContactInfo, "email", true));
			this.txtBoxContactEmail.Location = new System.Drawing.Point(128, 24);
			this.txtBoxContactEmail.Name = "txtBoxContactEmail";
			this.txtBoxContactEmail.ReadOnly = true;
			this.txtBoxContactEmail.Size = new System.Drawing.Size(144, 20);
			this.txtBoxContactEmail.TabIndex = 16;
			// 
			// cboxContact
			// 
			this.cboxContact.Location = new System.Drawing.Point(8, 24);
			this.cboxContact.MaxDropDownItems = 15;
			this.cboxContact.Name = "cboxContact";
			this.cboxContact.Size = new System.Drawing.Size(112, 21);
			this.cboxContact.TabIndex = 15;
			this.cboxContact.SelectedIndexChanged += new System.EventHandler(this.cboxContact_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(74, 16);
			this.label12.TabIndex = 29;
			this.label12.Text = "Contacts";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.TabIndex = 24;
			this.label7.Text = "Address";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(280, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 23;
			this.label6.Text = "Phone";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(200, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 22;
			this.label5.Text = "ESS";
			// 
			// txtBoxAddress
			// 
			this.txtBoxAddress.Location = new System.Drawing.Point(16, 64);
			this.txtBoxAddress.Name = "txtBoxAddress";
			this.txtBoxAddress.ReadOnly = true;
			this.txtBoxAddress.Size = new System.Drawing.Size(368, 20);
			this.txtBoxAddress.TabIndex = 11;
			// 
			// txtBoxPhone
			// 
			this.txtBoxPhone.Location = new System.Drawing.Point(280, 24);
			this.txtBoxPhone.Name = "txtBoxPhone";
			this.txtBoxPhone.ReadOnly = true;
			this.txtBoxPhone.Size = new System.Drawing.Size(104, 20);
			this.txtBoxPhone.TabIndex = 10;
			// 
			// txtBoxEss
			// 
			this.txtBoxEss.Location = new System.Drawing.Point(200, 24);
			this.txtBoxEss.Name = "txtBoxEss";
			this.txtBoxEss.ReadOnly = true;
			this.txtBoxEss.Size = new System.Drawing.Size(72, 20);
			this.txtBoxEss.TabIndex = 9;
			// 
			// txtBoxCustomerName
			// 
			this.txtBoxCustomerName.BackColor = System.Drawing.Color.MediumTurquoise;
			this.txtBoxCustomerName.Location = new System.Drawing.Point(16, 24);
			this.txtBoxCustomerName.Name = "txtBoxCustomerName";
			this.txtBoxCustomerName.ReadOnly = true;
			this.txtBoxCustomerName.Size = new System.Drawing.Size(176, 20);
			this.txtBoxCustomerName.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Customer Name";
			// 
			// groupBoxCustComments
			// 
			this.groupBoxCustComments.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			this.groupBoxCustComments.Controls.Add(this.label13);
			this.groupBoxCustComments.Controls.Add(this.rtbCustComments);
			this.groupBoxCustComments.Controls.Add(this.btnCustDiscard);
			this.groupBoxCustComments.Controls.Add(this.btnCustSave);
			this.groupBoxCustComments.Location = new System.Drawing.Point(8, 184);
			this.groupBoxCustComments.Name = "groupBoxCustComments";
			this.groupBoxCustComments.Size = new System.Drawing.Size(384, 386);
			this.groupBoxCustComments.TabIndex = 42;
			this.groupBoxCustComments.TabStop = false;
			this.groupBoxCustComments.Leave += new System.EventHandler(this.groupBoxCustComments_Leave);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(64, 16);
			this.label13.TabIndex = 31;
			this.label13.Text = "Comments";
			// 
			// rtbCustComments
			// 
			this.rtbCustComments.AcceptsTab = true;
			this.rtbCustComments.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.rtbCustComments.BackColor = System.Drawing.SystemColors.Window;
			this.rtbCustComments.ContextMenu = this.contextMenu1;
			this.rtbCustComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetCustinfo, "eSupport_custinfo.comments", true));
			this.rtbCustComments.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rtbCustComments.ForeColor = System.Drawing.Color.Black;
			this.rtbCustComments.Location = new System.Drawing.Point(8, 48);
			this.rtbCustComments.Name = "rtbCustComments";
			this.rtbCustComments.ReadOnly = true;
			this.rtbCustComments.Size = new System.Drawing.Size(364, 330);
			this.rtbCustComments.TabIndex = 30;
			this.rtbCustComments.Text = "";
			this.rtbCustComments.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbCustComments_LinkClicked);
			this.rtbCustComments.TextChanged += new System.EventHandler(this.rtbCustComments_TextChanged);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.ctm1Copy,
																						  this.contextPaste});
			// 
			// ctm1Copy
			// 
			this.ctm1Copy.Index = 0;
			this.ctm1Copy.Text = "Copy";
			this.ctm1Copy.Click += new System.EventHandler(this.ctm1Copy_Click);
			// 
			// contextPaste
			// 
			this.contextPaste.Index = 1;
			this.contextPaste.Text = "Paste";
			this.contextPaste.Click += new System.EventHandler(this.ctm1Paste_Click);
			// 
			// btnCustDiscard
			// 
			this.btnCustDiscard.Location = new System.Drawing.Point(200, 12);
			this.btnCustDiscard.Name = "btnCustDiscard";
			this.btnCustDiscard.Size = new System.Drawing.Size(104, 24);
			this.btnCustDiscard.TabIndex = 41;
			this.btnCustDiscard.Text = "Discard Changes";
			this.btnCustDiscard.Visible = false;
			this.btnCustDiscard.Click += new System.EventHandler(this.btnCustDiscard_Click);
			// 
			// btnCustSave
			// 
			this.btnCustSave.Location = new System.Drawing.Point(96, 12);
			this.btnCustSave.Name = "btnCustSave";
			this.btnCustSave.Size = new System.Drawing.Size(96, 24);
			this.btnCustSave.TabIndex = 40;
			this.btnCustSave.Text = "Save Changes";
			this.btnCustSave.Visible = false;
			this.btnCustSave.Click += new System.EventHandler(this.btnCustSave_Click);
			// 
			// groupBoxDevInfo
			// 
			this.groupBoxDevInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.groupBoxDevInfo.BackColor = System.Drawing.Color.PowderBlue;
			this.groupBoxDevInfo.Controls.Add(this.btnSystemReview);
			this.groupBoxDevInfo.Controls.Add(this.label8);
			this.groupBoxDevInfo.Controls.Add(this.label23);
			this.groupBoxDevInfo.Controls.Add(this.chkboxAdmin);
			this.groupBoxDevInfo.Controls.Add(this.chkboxLogin);
			this.groupBoxDevInfo.Controls.Add(this.cboxDevLogin);
			this.groupBoxDevInfo.Controls.Add(this.txtboxDevPasswd);
			this.groupBoxDevInfo.Controls.Add(this.label21);
			this.groupBoxDevInfo.Controls.Add(this.label20);
			this.groupBoxDevInfo.Controls.Add(this.txtboxDevPort);
			this.groupBoxDevInfo.Controls.Add(this.label19);
			this.groupBoxDevInfo.Controls.Add(this.txtboxDevHostname);
			this.groupBoxDevInfo.Controls.Add(this.label18);
			this.groupBoxDevInfo.Controls.Add(this.cboxDevProtocol);
			this.groupBoxDevInfo.Controls.Add(this.btnConnect);
			this.groupBoxDevInfo.Controls.Add(this.label17);
			this.groupBoxDevInfo.Controls.Add(this.txtboxDevLocation);
			this.groupBoxDevInfo.Controls.Add(this.txtboxDevDescription);
			this.groupBoxDevInfo.Controls.Add(this.cboxDevName);
			this.groupBoxDevInfo.Controls.Add(this.label16);
			this.groupBoxDevInfo.Controls.Add(this.groupBoxDevComments);
			this.groupBoxDevInfo.Location = new System.Drawing.Point(417, 72);
			this.groupBoxDevInfo.Name = "groupBoxDevInfo";
			this.groupBoxDevInfo.Size = new System.Drawing.Size(400, 581);
			this.groupBoxDevInfo.TabIndex = 7;
			this.groupBoxDevInfo.TabStop = false;
			// 
			// btnSystemReview
			// 
			this.btnSystemReview.Location = new System.Drawing.Point(16, 51);
			this.btnSystemReview.Name = "btnSystemReview";
			this.btnSystemReview.Size = new System.Drawing.Size(96, 23);
			this.btnSystemReview.TabIndex = 55;
			this.btnSystemReview.Text = "System Review";
			this.btnSystemReview.UseVisualStyleBackColor = true;
			this.btnSystemReview.Visible = false;
			this.btnSystemReview.Click += new System.EventHandler(this.btnSystemReview_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(149, 92);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 54;
			this.label8.Text = "Protocol";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 8);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(88, 16);
			this.label23.TabIndex = 52;
			this.label23.Text = "Device Name";
			// 
			// chkboxAdmin
			// 
			this.chkboxAdmin.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.eSupportdevinfoBindingSource1, "admin", true));
			this.chkboxAdmin.Location = new System.Drawing.Point(16, 96);
			this.chkboxAdmin.Name = "chkboxAdmin";
			this.chkboxAdmin.Size = new System.Drawing.Size(128, 16);
			this.chkboxAdmin.TabIndex = 51;
			this.chkboxAdmin.Text = "/admin";
			this.chkboxAdmin.Enter += new System.EventHandler(this.chkboxAdmin_Enter);
			this.chkboxAdmin.Validating += new System.ComponentModel.CancelEventHandler(this.chkboxAdmin_Validating);
			// 
			// chkboxLogin
			// 
			this.chkboxLogin.Location = new System.Drawing.Point(16, 112);
			this.chkboxLogin.Name = "chkboxLogin";
			this.chkboxLogin.Size = new System.Drawing.Size(96, 16);
			this.chkboxLogin.TabIndex = 50;
			this.chkboxLogin.Text = "Auto Login";
			this.chkboxLogin.CheckedChanged += new System.EventHandler(this.chkboxLogin_CheckedChanged);
			// 
			// cboxDevLogin
			// 
			this.cboxDevLogin.ContextMenu = this.contextMenu4;
			this.cboxDevLogin.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataSetDevLogin, "eSupport_devlogin.login", true));
			this.cboxDevLogin.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboxDevLogin.Location = new System.Drawing.Point(114, 152);
			this.cboxDevLogin.Name = "cboxDevLogin";
			this.cboxDevLogin.Size = new System.Drawing.Size(165, 19);
			this.cboxDevLogin.TabIndex = 47;
			this.toolTip1.SetToolTip(this.cboxDevLogin, "Press DEL to delete login");
			this.cboxDevLogin.SelectedIndexChanged += new System.EventHandler(this.cboxDevLogin_SelectedIndexChanged);
			this.cboxDevLogin.Enter += new System.EventHandler(this.cboxDevLogin_Enter);
			this.cboxDevLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboxDevLogin_KeyDown);
			// 
			// contextMenu4
			// 
			this.contextMenu4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem4Add,
																						 this.menuItem4Rename,
																						 this.menuItem4Delete});
			this.contextMenu4.Popup += new System.EventHandler(this.contextMenu4_Popup);
			// 
			// menuItem4Add
			// 
			this.menuItem4Add.Index = 0;
			this.menuItem4Add.Text = "Add";
			this.menuItem4Add.Click += new System.EventHandler(this.menuItem4Add_Click);
			// 
			// menuItem4Rename
			// 
			this.menuItem4Rename.Index = 1;
			this.menuItem4Rename.Text = "Rename";
			this.menuItem4Rename.Click += new System.EventHandler(this.menuItem4Rename_Click);
			// 
			// menuItem4Delete
			// 
			this.menuItem4Delete.Index = 2;
			this.menuItem4Delete.Text = "Delete";
			this.menuItem4Delete.Click += new System.EventHandler(this.menuItem4Delete_Click);
			// 
			// txtboxDevPasswd
			// 
			this.txtboxDevPasswd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevLogin, "eSupport_devlogin.password", true));
			this.txtboxDevPasswd.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtboxDevPasswd.Location = new System.Drawing.Point(285, 152);
			this.txtboxDevPasswd.Name = "txtboxDevPasswd";
			this.txtboxDevPasswd.Size = new System.Drawing.Size(103, 18);
			this.txtboxDevPasswd.TabIndex = 48;
			this.txtboxDevPasswd.Enter += new System.EventHandler(this.txtboxDevPasswd_Enter);
			this.txtboxDevPasswd.Validating += new System.ComponentModel.CancelEventHandler(this.txtboxDevPasswd_Validating);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(287, 136);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(88, 16);
			this.label21.TabIndex = 46;
			this.label21.Text = "Password";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(118, 136);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(40, 16);
			this.label20.TabIndex = 44;
			this.label20.Text = "Login";
			// 
			// txtboxDevPort
			// 
			this.txtboxDevPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevinfo, "eSupport_devinfo.port", true));
			this.txtboxDevPort.Location = new System.Drawing.Point(356, 108);
			this.txtboxDevPort.Name = "txtboxDevPort";
			this.txtboxDevPort.Size = new System.Drawing.Size(32, 20);
			this.txtboxDevPort.TabIndex = 41;
			this.txtboxDevPort.Enter += new System.EventHandler(this.txtboxDevPort_Enter);
			this.txtboxDevPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtboxDevPort_Validating);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(356, 92);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(40, 16);
			this.label19.TabIndex = 42;
			this.label19.Text = "Port";
			// 
			// txtboxDevHostname
			// 
			this.txtboxDevHostname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevinfo, "eSupport_devinfo.hostname", true));
			this.txtboxDevHostname.Location = new System.Drawing.Point(215, 108);
			this.txtboxDevHostname.Name = "txtboxDevHostname";
			this.txtboxDevHostname.Size = new System.Drawing.Size(133, 20);
			this.txtboxDevHostname.TabIndex = 39;
			this.txtboxDevHostname.TextChanged += new System.EventHandler(this.txtboxDevHostname_TextChanged);
			this.txtboxDevHostname.Enter += new System.EventHandler(this.txtboxDevHostname_Enter);
			this.txtboxDevHostname.Validating += new System.ComponentModel.CancelEventHandler(this.txtboxDevHostname_Validating);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(219, 92);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(88, 16);
			this.label18.TabIndex = 40;
			this.label18.Text = "Hostname/IP";
			// 
			// cboxDevProtocol
			// 
			this.cboxDevProtocol.Items.AddRange(new object[] {
																 "RDP",
																 "http",
																 "https",
																 "Telnet"});
			this.cboxDevProtocol.Location = new System.Drawing.Point(149, 108);
			this.cboxDevProtocol.Name = "cboxDevProtocol";
			this.cboxDevProtocol.Size = new System.Drawing.Size(56, 21);
			this.cboxDevProtocol.TabIndex = 38;
			this.cboxDevProtocol.SelectedIndexChanged += new System.EventHandler(this.cboxDevProtocol_SelectedIndexChanged);
			this.cboxDevProtocol.Enter += new System.EventHandler(this.cboxDevProtocol_Enter);
			this.cboxDevProtocol.Validating += new System.ComponentModel.CancelEventHandler(this.cboxDevProtocol_Validating);
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(16, 136);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(88, 32);
			this.btnConnect.TabIndex = 52;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(150, 48);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 16);
			this.label17.TabIndex = 36;
			this.label17.Text = "Location";
			// 
			// txtboxDevLocation
			// 
			this.txtboxDevLocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevinfo, "eSupport_devinfo.location", true));
			this.txtboxDevLocation.Location = new System.Drawing.Point(149, 64);
			this.txtboxDevLocation.Name = "txtboxDevLocation";
			this.txtboxDevLocation.Size = new System.Drawing.Size(239, 20);
			this.txtboxDevLocation.TabIndex = 35;
			this.txtboxDevLocation.Enter += new System.EventHandler(this.txtboxDevLocation_Enter);
			this.txtboxDevLocation.Validating += new System.ComponentModel.CancelEventHandler(this.txtboxDevLocation_Validating);
			// 
			// txtboxDevDescription
			// 
			this.txtboxDevDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevinfo, "eSupport_devinfo.description", true));
			this.txtboxDevDescription.Location = new System.Drawing.Point(149, 24);
			this.txtboxDevDescription.Name = "txtboxDevDescription";
			this.txtboxDevDescription.Size = new System.Drawing.Size(239, 20);
			this.txtboxDevDescription.TabIndex = 1;
			this.txtboxDevDescription.Enter += new System.EventHandler(this.txtboxDevDescription_Enter);
			this.txtboxDevDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtboxDevDescription_Validating);
			// 
			// cboxDevName
			// 
			this.cboxDevName.ContextMenu = this.contextMenu3;
			this.cboxDevName.Location = new System.Drawing.Point(8, 24);
			this.cboxDevName.MaxDropDownItems = 20;
			this.cboxDevName.Name = "cboxDevName";
			this.cboxDevName.Size = new System.Drawing.Size(135, 21);
			this.cboxDevName.TabIndex = 0;
			this.toolTip1.SetToolTip(this.cboxDevName, "Press DEL to delete device");
			this.cboxDevName.SelectedIndexChanged += new System.EventHandler(this.cboxDevName_SelectedIndexChanged);
			this.cboxDevName.Enter += new System.EventHandler(this.cboxDevName_Enter);
			this.cboxDevName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboxDevName_KeyDown);
			// 
			// contextMenu3
			// 
			this.contextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem3Add,
																						 this.menuItem3Rename,
																						 this.menuItem3Delete});
			this.contextMenu3.Popup += new System.EventHandler(this.contextMenu3_Popup);
			// 
			// menuItem3Add
			// 
			this.menuItem3Add.Index = 0;
			this.menuItem3Add.Text = "Add";
			this.menuItem3Add.Click += new System.EventHandler(this.menuItem3Add_Click);
			// 
			// menuItem3Rename
			// 
			this.menuItem3Rename.Index = 1;
			this.menuItem3Rename.Text = "Rename";
			this.menuItem3Rename.Click += new System.EventHandler(this.menuItemRename_Click);
			// 
			// menuItem3Delete
			// 
			this.menuItem3Delete.Index = 2;
			this.menuItem3Delete.Text = "Delete";
			this.menuItem3Delete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(150, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(88, 16);
			this.label16.TabIndex = 34;
			this.label16.Text = "Description";
			// 
			// groupBoxDevComments
			// 
			this.groupBoxDevComments.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.groupBoxDevComments.Controls.Add(this.btnDevDiscard);
			this.groupBoxDevComments.Controls.Add(this.btnDevSave);
			this.groupBoxDevComments.Controls.Add(this.label22);
			this.groupBoxDevComments.Controls.Add(this.rtbDevComments);
			this.groupBoxDevComments.Location = new System.Drawing.Point(8, 179);
			this.groupBoxDevComments.Name = "groupBoxDevComments";
			this.groupBoxDevComments.Size = new System.Drawing.Size(384, 391);
			this.groupBoxDevComments.TabIndex = 53;
			this.groupBoxDevComments.TabStop = false;
			this.groupBoxDevComments.Leave += new System.EventHandler(this.groupBoxDevComments_Leave);
			// 
			// btnDevDiscard
			// 
			this.btnDevDiscard.Location = new System.Drawing.Point(184, 13);
			this.btnDevDiscard.Name = "btnDevDiscard";
			this.btnDevDiscard.Size = new System.Drawing.Size(104, 24);
			this.btnDevDiscard.TabIndex = 43;
			this.btnDevDiscard.Text = "Discard Changes";
			this.btnDevDiscard.Visible = false;
			this.btnDevDiscard.Click += new System.EventHandler(this.btnDevDiscard_Click);
			// 
			// btnDevSave
			// 
			this.btnDevSave.Location = new System.Drawing.Point(80, 13);
			this.btnDevSave.Name = "btnDevSave";
			this.btnDevSave.Size = new System.Drawing.Size(96, 24);
			this.btnDevSave.TabIndex = 42;
			this.btnDevSave.Text = "Save Changes";
			this.btnDevSave.Visible = false;
			this.btnDevSave.Click += new System.EventHandler(this.btnDevSave_Click);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 16);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(64, 16);
			this.label22.TabIndex = 49;
			this.label22.Text = "Comments";
			// 
			// rtbDevComments
			// 
			this.rtbDevComments.AcceptsTab = true;
			this.rtbDevComments.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.rtbDevComments.ContextMenu = this.contextMenu2;
			this.rtbDevComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDevinfo, "eSupport_devinfo.comments", true));
			this.rtbDevComments.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rtbDevComments.ForeColor = System.Drawing.Color.Black;
			this.rtbDevComments.Location = new System.Drawing.Point(8, 48);
			this.rtbDevComments.Name = "rtbDevComments";
			this.rtbDevComments.Size = new System.Drawing.Size(364, 335);
			this.rtbDevComments.TabIndex = 48;
			this.rtbDevComments.Text = "";
			this.rtbDevComments.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbDevComments_LinkClicked);
			this.rtbDevComments.TextChanged += new System.EventHandler(this.rtbDevComments_TextChanged);
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.ctm2Copy,
																						 this.ctm2Paste});
			// 
			// ctm2Copy
			// 
			this.ctm2Copy.Index = 0;
			this.ctm2Copy.Text = "Copy";
			this.ctm2Copy.Click += new System.EventHandler(this.ctm2Copy_Click);
			// 
			// ctm2Paste
			// 
			this.ctm2Paste.Index = 1;
			this.ctm2Paste.Text = "Paste";
			this.ctm2Paste.Click += new System.EventHandler(this.ctm2Paste_Click);
			// 
			// dataSetContacts
			// 
			this.dataSetContacts.DataSetName = "NewDataSet";
			this.dataSetContacts.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSetContacts.Tables.AddRange(new System.Data.DataTable[] {
																				 this.ContactInfo});
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3,
																					  this.menuDevice,
																					  this.menuLogin,
																					  this.menuOptions,
																					  this.menuItemFavorites,
																					  this.menuRefresh,
																					  this.menuItem2,
																					  this.menuItem4});
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuUserLogin,
																					  this.menuFileExit});
			this.menuItem3.Text = "File";
			// 
			// menuUserLogin
			// 
			this.menuUserLogin.Index = 0;
			this.menuUserLogin.Text = "User Login";
			this.menuUserLogin.Click += new System.EventHandler(this.menuUserLogin_Click);
			// 
			// menuFileExit
			// 
			this.menuFileExit.Index = 1;
			this.menuFileExit.Text = "Exit";
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			// 
			// menuDevice
			// 
			this.menuDevice.Index = 1;
			this.menuDevice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuDeviceAdd,
																					   this.menuDeviceRename,
																					   this.menuDeviceDelete});
			this.menuDevice.Text = "Device";
			// 
			// menuDeviceAdd
			// 
			this.menuDeviceAdd.Index = 0;
			this.menuDeviceAdd.Text = "Add New Device";
			this.menuDeviceAdd.Click += new System.EventHandler(this.menuAddDevice_Click);
			// 
			// menuDeviceRename
			// 
			this.menuDeviceRename.Index = 1;
			this.menuDeviceRename.Text = "Rename Device";
			this.menuDeviceRename.Click += new System.EventHandler(this.menuRenameDevice_Click);
			// 
			// menuDeviceDelete
			// 
			this.menuDeviceDelete.Index = 2;
			this.menuDeviceDelete.Text = "Delete Device (DEL)";
			this.menuDeviceDelete.Click += new System.EventHandler(this.menuDeleteDevice_Click);
			// 
			// menuLogin
			// 
			this.menuLogin.Index = 2;
			this.menuLogin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuLoginAdd,
																					  this.menuLoginRename,
																					  this.menuLoginDelete});
			this.menuLogin.Text = "Device Login";
			// 
			// menuLoginAdd
			// 
			this.menuLoginAdd.Index = 0;
			this.menuLoginAdd.Text = "Add";
			this.menuLoginAdd.Click += new System.EventHandler(this.menuLoginAdd_Click);
			// 
			// menuLoginRename
			// 
			this.menuLoginRename.Index = 1;
			this.menuLoginRename.Text = "Rename";
			this.menuLoginRename.Click += new System.EventHandler(this.menuLoginRename_Click);
			// 
			// menuLoginDelete
			// 
			this.menuLoginDelete.Index = 2;
			this.menuLoginDelete.Text = "Delete (DEL)";
			this.menuLoginDelete.Click += new System.EventHandler(this.menuLoginDelete_Click);
			// 
			// menuOptions
			// 
			this.menuOptions.Index = 3;
			this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuOptionsRDP,
																						this.menuOptionsSettings,
																						this.menuItem1});
			this.menuOptions.Text = "Options";
			// 
			// menuOptionsRDP
			// 
			this.menuOptionsRDP.Index = 0;
			this.menuOptionsRDP.Text = "RDP Settings";
			this.menuOptionsRDP.Click += new System.EventHandler(this.menuOptionsRDP_Click);
			// 
			// menuOptionsSettings
			// 
			this.menuOptionsSettings.Index = 1;
			this.menuOptionsSettings.Text = "Settings";
			this.menuOptionsSettings.Click += new System.EventHandler(this.menuOptionsSettings_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuOptionsViewFav,
																					  this.menuOptionsViewLast20});
			this.menuItem1.Text = "View";
			this.menuItem1.Visible = false;
			// 
			// menuOptionsViewFav
			// 
			this.menuOptionsViewFav.Enabled = false;
			this.menuOptionsViewFav.Index = 0;
			this.menuOptionsViewFav.Text = "Favorites";
			this.menuOptionsViewFav.Click += new System.EventHandler(this.menuOptionsViewFav_Click);
			// 
			// menuOptionsViewLast20
			// 
			this.menuOptionsViewLast20.Index = 1;
			this.menuOptionsViewLast20.Text = "Last 20";
			this.menuOptionsViewLast20.Click += new System.EventHandler(this.menuOptionsViewLast20_Click);
			// 
			// menuItemFavorites
			// 
			this.menuItemFavorites.Enabled = false;
			this.menuItemFavorites.Index = 4;
			this.menuItemFavorites.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemFavoritesAdd,
																							  this.menuItemFavoritesRemove});
			this.menuItemFavorites.Text = "Favorites";
			// 
			// menuItemFavoritesAdd
			// 
			this.menuItemFavoritesAdd.Index = 0;
			this.menuItemFavoritesAdd.Text = "Add";
			this.menuItemFavoritesAdd.Click += new System.EventHandler(this.menuItemFavoritesAdd_Click);
			// 
			// menuItemFavoritesRemove
			// 
			this.menuItemFavoritesRemove.Index = 1;
			this.menuItemFavoritesRemove.Text = "Delete (DEL)";
			this.menuItemFavoritesRemove.Click += new System.EventHandler(this.menuItemFavoritesRemove_Click);
			// 
			// menuRefresh
			// 
			this.menuRefresh.Index = 5;
			this.menuRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuRefresh.Text = "Refresh";
			this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 6;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItemSystemReview});
			this.menuItem2.Text = "System Review";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuReportsLastReview,
																					  this.menuReportsAVExpiration});
			this.menuItem5.Text = "Reports";
			// 
			// menuReportsLastReview
			// 
			this.menuReportsLastReview.Index = 0;
			this.menuReportsLastReview.Text = "Last Reviews";
			this.menuReportsLastReview.Click += new System.EventHandler(this.menuReportsLastReview_Click);
			// 
			// menuReportsAVExpiration
			// 
			this.menuReportsAVExpiration.Index = 1;
			this.menuReportsAVExpiration.Text = "AV Expiration";
			this.menuReportsAVExpiration.Click += new System.EventHandler(this.menuReportsAVExpiration_Click);
			// 
			// menuItemSystemReview
			// 
			this.menuItemSystemReview.Enabled = false;
			this.menuItemSystemReview.Index = 1;
			this.menuItemSystemReview.Text = "Customer System Review";
			this.menuItemSystemReview.Click += new System.EventHandler(this.btnSystemReview_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 7;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.menuAbout});
			this.menuItem4.Text = "Help";
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 0;
			this.menuAbout.Text = "About eSupport";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// sqlDataAdapterCustinfo
			// 
			this.sqlDataAdapterCustinfo.SelectCommand = this.sqlSelectCommand1;
			this.sqlDataAdapterCustinfo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											 new System.Data.Common.DataTableMapping("Table", "eSupport_custinfo", new System.Data.Common.DataColumnMapping[] {
																																																								   new System.Data.Common.DataColumnMapping("sitekey", "sitekey"),
																																																								   new System.Data.Common.DataColumnMapping("comments", "comments"),
																																																								   new System.Data.Common.DataColumnMapping("comments_rev", "comments_rev")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT sitekey, comments, comments_rev FROM eSupport_custinfo";
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "workstation id=\"dev-pc.example\";packet size=4096;integrated security=SSPI;dat"+
				"a source=SERVER;persist security info=False;initial catalog=Series5";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlDataAdapterDevinfo
			// 
			this.sqlDataAdapterDevinfo.SelectCommand = this.sqlCommand1;
			this.sqlDataAdapterDevinfo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											 new System.Data.Common.DataTableMapping("Table", "eSupport_devinfo", new System.Data.Common.DataColumnMapping[] {
																																																								 new System.Data.Common.DataColumnMapping("sitekey", "sitekey"),
																																																								 new System.Data.Common.DataColumnMapping("devicekey", "devicekey"),
																																																								 new System.Data.Common.DataColumnMapping("name", "name"),
																																																								 new System.Data.Common.DataColumnMapping("description", "description"),
																																																								 new System.Data.Common.DataColumnMapping("location", "location"),
																																																								 new System.Data.Common.DataColumnMapping("protocol", "protocol"),
																																																								 new System.Data.Common.DataColumnMapping("hostname", "hostname"),
																																																								 new System.Data.Common.DataColumnMapping("port", "port"),
																																																								 new System.Data.Common.DataColumnMapping("comments", "comments"),
																																																								 new System.Data.Common.DataColumnMapping("comments_rev", "comments_rev")})});
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.Connection = this.sqlConnection1;
			// 
			// sqlDataAdapterDevLogin
			// 
			this.sqlDataAdapterDevLogin.SelectCommand = this.sqlSelectCommand2;
			this.sqlDataAdapterDevLogin.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											 new System.Data.Common.DataTableMapping("Table", "eSupport_devlogin", new System.Data.Common.DataColumnMapping[] {
																																																								   new System.Data.Common.DataColumnMapping("sitekey", "sitekey"),
																																																								   new System.Data.Common.DataColumnMapping("devicekey", "devicekey"),
																																																								   new System.Data.Common.DataColumnMapping("loginkey", "loginkey"),
																																																								   new System.Data.Common.DataColumnMapping("login", "login"),
																																																								   new System.Data.Common.DataColumnMapping("password", "password")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT sitekey, devicekey, loginkey, login, password FROM eSupport_devlogin";
			this.sqlSelectCommand2.Connection = this.sqlConnection1;
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 1000;
			this.toolTip1.ReshowDelay = 100;
			// 
			// eSupportdevinfoBindingSource1
			//             
			this.eSupportdevinfoBindingSource1.DataMember = "eSupport_devinfo";
			this.eSupportdevinfoBindingSource1.DataSource = this.dataSetDevinfo;
			// 
			// dataSetDevinfo
			// 
			this.dataSetDevinfo.DataSetName = "dataSetDevinfo";
			this.dataSetDevinfo.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSetDevinfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataSetDevLogin
			// 
			this.dataSetDevLogin.DataSetName = "dataSetDevLogin";
			this.dataSetDevLogin.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSetDevLogin.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataSetCustinfo
			// 
			this.dataSetCustinfo.DataSetName = "dataSetCustinfo";
			this.dataSetCustinfo.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSetCustinfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// eSupportdevinfoBindingSource
			// 
			this.eSupportdevinfoBindingSource.DataMember = "eSupport_devinfo";
			this.eSupportdevinfoBindingSource.DataSource = this.dataSetDevinfo;
			// 
			// eSupportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(850, 658);
			this.Controls.Add(this.groupBoxDevInfo);
			this.Controls.Add(this.groupBoxCustinfo);
			this.Controls.Add(this.groupBox1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "eSupportForm";
			this.Text = "Support";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.eSupportForm_Closing);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.eSupportForm_FormClosing);
			this.Load += new System.EventHandler(this.eSupportForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxCustinfo.ResumeLayout(false);
			this.groupBoxCustinfo.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContactInfo)).EndInit();
			this.groupBoxCustComments.ResumeLayout(false);
			this.groupBoxDevInfo.ResumeLayout(false);
			this.groupBoxDevInfo.PerformLayout();
			this.groupBoxDevComments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eSupportdevinfoBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDevinfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetDevLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCustinfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eSupportdevinfoBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// The constructor can close the form when the login dialog is cancelled, leaving a
			// disposed form for Application.Run; catching ObjectDisposedException lets the program
			// end quietly in that case.
			try{
				Application.Run(new eSupportForm());
			}catch (System.ObjectDisposedException){
				
			}

		}

		/// <summary>
		/// Opens CustomerSearch with the search text and filters, then shows the chosen row and
		/// records it in the last-20 list.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Only leading spaces are removed; a text of only spaces becomes empty and is refused
			// below.
			txtBoxSrchCustName.Text = txtBoxSrchCustName.Text.TrimStart();

			if (txtBoxSrchCustName.Text.Length == 0)
			{
				MessageBox.Show("Please Enter Something to search for");
				this.txtBoxSrchCustName.Focus();
				// Making Search the accept button means pressing Enter in the search box repeats
				// the search.
				this.AcceptButton = btnSearch;
				return;
			}

			// The dialog receives the name, search type, every ESS entry and its selected index,
			// plus the connection string, so it queries the same database.
			CustomerSearch searchForm1 = new CustomerSearch();

			searchForm1.Owner = this ;
			searchForm1.CustomerName = txtBoxSrchCustName.Text ;
			searchForm1.SearchType.SelectedIndex = SearchType.SelectedIndex;
			// SearchEssAddName is assigned once per item, passing the whole ESS list across in
			// order.
			foreach (string name in SearchEss.Items)
				searchForm1.SearchEssAddName = name;

			searchForm1.SearchEssIndex = SearchEss.SelectedIndex;

			searchForm1.sqlConnectionString = myConnectionString;

			// Any result other than OK, including closing the dialog, leaves the current customer
			// on screen.
			if  ( searchForm1.ShowDialog() != DialogResult.OK )
			{
				Console.WriteLine ( "Aborted Search");
				this.txtBoxSrchCustName.Focus();
				this.AcceptButton = btnSearch;
				return;
			}


			Console.WriteLine ( "After form show " + searchForm1.CustomerName + "<<<"  );
			
			DataRowView selRow;
			selRow = searchForm1.CurrentDataRow ;

			// The search row already carries every field displayCustinfo needs, so no second
			// lookup is made here, unlike getCustinfo.
			displayCustinfo ( 					  selRow["sitekey"].ToString() ,
				selRow["site_id"].ToString() ,
				selRow["customer_name"].ToString() ,
				selRow["ess_name"].ToString() ,
				selRow["phone"].ToString() ,
				selRow["address1"].ToString() ,
				selRow["address2"].ToString() ,
				selRow["address5"].ToString() ,
				selRow["address6"].ToString() ,
				selRow["address7"].ToString() );

			txtBoxSrchCustName.Text = "";
			// last20Update reloads the stored list first, so edits from other sessions of the same
			// login are kept before this customer is moved to the top.
			last20Update ( selRow["customer_name"].ToString() , selRow["sitekey"].ToString() );
			// Clearing the three quick-pick combos keeps them from showing a different customer
			// than the one displayed.
			cbFavorites.SelectedIndex = -1;
			cbLast20.SelectedIndex = -1;
			cbP21ts.SelectedIndex = -1;
		}

		/// <summary>
		/// Looks up one active site by key and passes its fields to displayCustinfo; used by
		/// favorites, last-20, the P21 list and Refresh.
		/// </summary>
		private void getCustinfo(string sKey)
		{
			string sqlCommand2 = "SELECT "
			                     + "customer_sites.sitekey, " 			                  
			                     + "customer_sites.site_id, " 				                                  			                 
			                     + "customer_sites.customer_no, " 			                  
			                     + "customer_sites.customer_name, " 			                  
			                     + "customer_sites.phone, " 			                  
			                     + "ess.ess_name, " 			                  
			                     + "sti_address.address1, " 			                  
			                     + "sti_address.address2, " 			                  
			                     + "sti_address.address3, " 			                  
			                     + "sti_address.address4, " 			                  
			                     + "sti_address.address5, " 			                  
			                     + "sti_address.address6, " 			                  
			                     + "sti_address.address7 "
			                     + " FROM "
			                     + "Series5.dbo.customer_sites customer_sites, " 			                  
			                     + "Series5.dbo.ess ess, " 			                  
			                     + "Series5.dbo.sti_address sti_address "
			                     + " WHERE "
			                     + "customer_sites.sitekey = sti_address.sitekey AND "			                   
			                     + "ess.ess_id = customer_sites.ess_id AND "			                     			                     
			                     + "(" 			                     
			                     + "(customer_sites.active_flag='Y') AND " 			                     
			                     + "( customer_sites.sitekey=@sitekey "
			                     + ")" 			                     
			                     + ")" ;

			// The site key is passed as a parameter; the active_flag test means an inactive site
			// reports "not found".
			SqlCommand myCommand2 = new SqlCommand(sqlCommand2, myConnection);
			myCommand2.CommandText = sqlCommand2;
			myCommand2.Parameters.Add ( "@sitekey", sKey );

			try
			{
				myConnection.Open();
				SqlDataReader myReader2 = myCommand2.ExecuteReader(System.Data.CommandBehavior.SingleResult);


				// Only the first row is used; the join can return one row per address, and the
				// first one decides what is shown.
				if ( myReader2.HasRows)
				{
					myReader2.Read();
					Console.Write("id="+ myReader2["site_id"].ToString());
					string sSiteId			 = myReader2["site_id"].ToString();
					string sCustName		=	myReader2["customer_name"].ToString();
					string sEss				=   myReader2["ess_name"].ToString();
					string sPhone	=					myReader2["phone"].ToString();
					string sAddr	=					myReader2["address1"].ToString();
					string sAddr2	=					myReader2["address2"].ToString();
					string sCity 	=					myReader2["address5"].ToString();
					string sState	=					myReader2["address6"].ToString();
					string sZip		=					myReader2["address7"].ToString();

					// The connection is closed before displayCustinfo because that method and its
					// helpers open the same shared connection themselves.
					myConnection.Close();

						displayCustinfo ( sKey, sSiteId, sCustName, sEss, sPhone, sAddr, sAddr2, sCity, sState, sZip );

				}
				else
				{
					// A missing or inactive site shows a message and leaves the previous customer
					// on screen.
					myConnection.Close();
					MessageBox.Show("Customer ID "+ sKey + " not found.");
					return;
				}

			}
			catch (SqlException err1)
			{
				myConnection.Close();
				MessageBox.Show("Error reading customer " + sKey + " err="
				                + err1.Number  + " " + err1.ToString() );
			}
			catch (Exception err1)
			{
				myConnection.Close();
				MessageBox.Show("Error reading customer " + sKey + " "
				                 + err1.ToString() );
			}
		}

		/// <summary>
		/// Fills the customer panel and loads everything tied to the site: contacts, comments,
		/// devices and the btnSystemReview state.
		/// </summary>
		private void displayCustinfo (  string sSiteKey,
		                                string sSiteId,
		                                string sCustName,
		                                string sEss,
		                                string sPhone,
		                                string sAddr,
		                                string sAddr2,
		                                string sCity,
		                                string sState,
		                                string sZip )
		{
			txtBoxCustomerName.Text	=	sCustName;
			txtBoxEss.Text			=   sEss;
			txtBoxPhone.Text		=					sPhone;
			txtBoxAddress.Text		=					sAddr;
			// The address line reads address1, then " / address2" when present, then ", city
			// state zip" with two spaces after the city.
			if ( sAddr2.Length > 0 )
				txtBoxAddress.Text  = txtBoxAddress.Text + " / " +  sAddr2;
			txtBoxAddress.Text      += ", " + sCity	+ "  "		+	sState + " "       + sZip;
			populateContacts ( sSiteId) ;
			// sSiteKey must be set before getDevinfo, which reads the field rather than taking a
			// parameter.
			this.sSiteKey		 =					  sSiteKey;
			getCustCommentsInfo ( sSiteKey );
			getDevinfo();
			// Index 0 of cboxDevName is the add entry, so 1 selects the first real device; with no
			// devices setDevNameIndex does nothing.
			setDevNameIndex( 1 );
			setSystemReviewButton ( sSiteKey );

		}


		/// <summary>
		/// Enables the System Review menu and shows btnSystemReview, colored by the age of
		/// dtLastReview, only for sites whose key appears in the cbP21ts list.
		/// </summary>
		void setSystemReviewButton ( string sKey )
		{
			bool bFound = false;
			// Only the first Items.Count entries of sP21tskey are searched, matching the rows
			// p21TsLoad put in the combo.
			for ( int i=0;i<cbP21ts.Items.Count;i++ ){
				if ( sP21tskey[i].CompareTo( sKey ) == 0 ){
					bFound = true;
					break;
				}
			} 


			// The menu entry is enabled for every displayed customer, even when the button stays
			// hidden.
			menuItemSystemReview.Enabled = true;
			
			if ( ! bFound ) {
				btnSystemReview.Visible = false;
				return;
			} 
			this.btnSystemReview.Visible = true;
			
			bool bYellow = false, bRed = false;
			
			
			// Database index 0 reads the table under a fixed schema prefix; any other index uses
			// sgblTablePrefix.
			string  sqlCommand2 = "SELECT "
			                      + "dtLastReview, Active, dtAVExpiration "
			                      + " FROM "
			                      + ( cbDataBase.SelectedIndex == 0 ? "Jane_Doe." : sgblTablePrefix ) + "eSupport_SystemReview "
			                      + " WHERE "
			                      + "sitekey = @sitekey AND Active = '1'";
			
			SqlCommand myCommand2 = new SqlCommand( sqlCommand2, myConnection );
			myCommand2.CommandText = sqlCommand2;
			myCommand2.Parameters.Add ( "@sitekey", sKey );

			try
			{
				myConnection.Open();
				SqlDataReader myReader2 = myCommand2.ExecuteReader(System.Data.CommandBehavior.SingleResult);
				

				// Only the first active row is read.
				if ( myReader2.HasRows)
				{
					myReader2.Read();
					
					DateTime dtLastReview = (DateTime) myReader2["dtLastReview"];
					DateTime dtAVExpiration = (DateTime) myReader2["dtAVExpiration"];
					
					// Thirteen months after dtLastReview, AddMonths(15) still lies ahead but
					// AddMonths(12) has passed, so the button turns yellow; after fifteen months
					// it is red.
					if ( (dtLastReview.AddMonths ( 15 )).CompareTo( DateTime.Now) < 0 )
						bRed = true;
					else if ( (dtLastReview.AddMonths ( 12 )).CompareTo( DateTime.Now ) < 0 )
						bYellow = true;
					
					myConnection.Close();
				}
				else
				{
					// A listed site with no active row is shown red.
					myConnection.Close();
					bRed = true;
				}
			}
			catch (SqlException err1)
			{
				// On a database error the method returns before the color block, so the button
				// keeps its previous color.
				myConnection.Close();
				MessageBox.Show("Error reading SystemReview " + sKey + " err="
				                + err1.Number  + " " + err1.ToString() );
				return;
			}

			if ( bRed )
				btnSystemReview.BackColor = System.Drawing.Color.Red;
			else if ( bYellow )
				btnSystemReview.BackColor = System.Drawing.Color.Yellow;
			else
				btnSystemReview.BackColor = SystemColors.Control ;

			
		}


		/// <summary>
		/// Loads every contact of a site into ContactInfo and fills cboxContact with first and last
		/// names in the same order, so a combo index is also the row's binding position.
		/// </summary>
		private void populateContacts ( string sSiteID )
		{
			cboxContact.Items.Clear();
			// Both the combo and the table are cleared first, so a site without contacts shows an
			// empty list.
			dataSetContacts.Tables["ContactInfo"].Clear();	
			
			
			String sqlCommand2 = 
				"SELECT "
				+ "customer_sites.site_id, "
				+ "customer_sites.customer_no, "
				+ "customer_sites.customer_name, "
				+ "sti_address.address1, "
				+ "sti_address.address2, "
				+ "sti_address.address3, "
				+ "sti_address.address4, "
				+ "sti_address.address5, "
				+ "sti_address.address6, "
				+ "sti_address.address7, "
				+ "users.email, "
				+ "users.firstname, "
				+ "users.lastname, "
				+ "users.primary_flag, "
				+ "users.phone "
				+ "FROM "
				+ "Series5.dbo.customer_sites customer_sites, "
				+ "Series5.dbo.sti_address sti_address, "
				+ "Series5.dbo.users users "
				+ "WHERE "
				+ "customer_sites.site_id = users.site_id AND "
				+ "users.userid = sti_address.userid AND "
				+ "("
				+ "(customer_sites.site_id=@siteid)"
				+ ") "
				+ "ORDER BY "
				+ "users.firstname, "
				+ "users.lastname";

			SqlDataAdapter ContactInfoCommand = null;
			int records ;
			try {
				ContactInfoCommand = new SqlDataAdapter(myConnection.CreateCommand());
				ContactInfoCommand.SelectCommand.CommandText = sqlCommand2;
				ContactInfoCommand.SelectCommand.Parameters.Add ( "@siteid", sSiteID );

				// Fill opens and closes the shared connection itself when it is closed, so no
				// explicit Open is needed here.
				records = ContactInfoCommand.Fill(dataSetContacts, "ContactInfo");

				if ( records < 0 )
					return;
			}catch(SqlException e){
				Console.WriteLine(" populateContacts Failed connecting to Bravetix Database");
				MessageBox.Show("Exception :" + e.Message + " toString=" + e.ToString());
				return ;
			}


			int i=0;
			String result;
			// Rows keep the query's first name, last name order, which keeps combo indexes and
			// table rows aligned.
			foreach ( DataRow row in dataSetContacts.Tables["ContactInfo"].Rows  )
			{
				result = row["firstname"].ToString() + " " + row["lastname"].ToString() ;
				cboxContact.Items.Add( result );
				// Selecting the primary contact raises cboxContact_SelectedIndexChanged and fills
				// the contact fields; if several rows are flagged, the last one wins.
				if ( String.Compare (row["primary_flag"].ToString(), "1") == 0 )
					cboxContact.SelectedIndex = i;
				
				++i;
			}

			return ;
		}

		/// <summary>
		/// Moves the ContactInfo binding to the chosen contact, which refreshes the bound email and
		/// phone boxes, and builds the address text by hand.
		/// </summary>
		private void cboxContact_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Binding EmailBinding;
			EmailBinding = this.txtBoxContactEmail.DataBindings["Text"];
			BindingManagerBase EmailManager;
			EmailManager = EmailBinding.BindingManagerBase;
			// This relies on cboxContact items and ContactInfo rows being in the same order, as
			// populateContacts builds them.
			EmailManager.Position = cboxContact.SelectedIndex ;
			DataRowView ContactCurrent = (DataRowView) EmailManager.Current;

			// Same layout as the customer address: address1, optional " / address2", then ",
			// address5  address6 address7".
			txtBoxContactAddress.Text = ContactCurrent["address1"].ToString();
			if ( ContactCurrent["address2"].ToString().Length >  0 )
				txtBoxContactAddress.Text += " / " + ContactCurrent["address2"].ToString();
			txtBoxContactAddress.Text += ", " + ContactCurrent["address5"].ToString() + "  "
			                               + ContactCurrent["address6"].ToString() + " "
			                               + ContactCurrent["address7"].ToString() ;

			return;
		}

		/// <summary>
		/// Chooses the database: index 0 uses a fixed integrated-security connection with no table
		/// prefix, any other index asks for a login through Login.
		/// </summary>
		private void cbDataBase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This branch never calls Login, so the favorites, last-20 and option lists keep
			// whatever was loaded before.
			if ( cbDataBase.SelectedIndex == 0 ) {
				myConnectionString = 
					"workstation id=\"dev-pc.example\";packet size=4096;"+
					"integrated security=SSPI;data source=SERVER2;"+
					"persist security info=False;initial catalog=Series5";

				sgblTablePrefix = "";
			} else {
				// The prefix must be set before Login, which uses it for the revision check and
				// the list loads.
				sgblTablePrefix = "dev_test.";
				if ( this.Login ( true ) != 0 ) {
					this.Close();
					return;
				}
			}
			// A new SqlConnection is built from the current string so later queries use the chosen
			// database; sqlConnection1 serves the designer adapters.
			myConnection = new SqlConnection ( myConnectionString );
			this.sqlConnection1.ConnectionString = myConnectionString;
		}	
 
		/// <summary>
		/// The save and discard buttons double as the unsaved-changes flag for customer comments;
		/// showing them is enough, and Leave, Refresh and closing save only when they are visible.
		/// </summary>
		private void rtbCustComments_TextChanged(object sender, System.EventArgs e)
		{
			if ( btnCustSave.Visible )
				return;
			btnCustSave.Visible	= true;
			btnCustDiscard.Visible = true;

		}

		/// <summary>
		/// Reloading after the save shows the stored text and the current revision, and hides the
		/// buttons again.
		/// </summary>
		private void btnCustSave_Click(object sender, System.EventArgs e)
		{
			saveCustomerComments();
			getCustCommentsInfo ( sSiteKey );
			this.rtbCustComments.Focus();
		}


		/// <summary>
		/// Discarding just reloads the stored comments, which overwrites the edited text through
		/// the binding.
		/// </summary>
		private void btnCustDiscard_Click(object sender, System.EventArgs e)
		{
			getCustCommentsInfo ( sSiteKey );

		}

		/// <summary>
		/// Loads the site's eSupport_custinfo row into the bound data set, records its revision,
		/// and clears the unsaved-changes state.
		/// </summary>
		private void getCustCommentsInfo (string sSiteKey)
		{
			this.rtbCustComments.ReadOnly = false;
			menuItemFavorites.Enabled = false;
			this.dataSetCustinfo.eSupport_custinfo.Clear();

			// The table name comes from sgblTablePrefix; the key goes in as a parameter, and the
			// old parameters are cleared first because the adapter command is reused.
			string sqlSelect = "SELECT * FROM " + sgblTablePrefix + 
				"eSupport_custinfo WHERE sitekey = @sitekey";

			try {
				sqlDataAdapterCustinfo.SelectCommand.CommandText = sqlSelect;
				sqlDataAdapterCustinfo.SelectCommand.Parameters.Clear();
				sqlDataAdapterCustinfo.SelectCommand.Parameters.Add ( "@sitekey", sSiteKey );
				// Fill returns the number of rows added; zero means the site has no comments row
				// yet.
				int iCnt = sqlDataAdapterCustinfo.Fill ( this.dataSetCustinfo, "eSupport_custinfo" );
				if ( iCnt > 0 ) {
					dataSetCustinfo.eSupport_custinfoRow
						row = (dataSetCustinfo.eSupport_custinfoRow)
						this.dataSetCustinfo.eSupport_custinfo.Rows[0] ;
					Console.WriteLine ( "rev=" + row.comments_rev ) ;
					// The stored revision is kept so the next save can test for edits made
					// elsewhere.
					iCustinfoCommentsRev = System.Convert.ToInt32(row.comments_rev) ;
					bNewCustComments = false;

				} else {
					// With no row, the box is emptied and the next save will insert.
					rtbCustComments.Text = "";
					bNewCustComments = true;
				}
			}catch(SqlException e){
				Console.WriteLine(" getCustCommentsInfo Failed connecting to Bravetix Database");
				MessageBox.Show("getCustCommentsInfo Exception :" + e.Message + " toString=" + e.ToString());
			}

			// Loading text fires rtbCustComments_TextChanged and shows the save buttons, so they
			// are hidden again as the last step.
			groupBoxCustinfo.Enabled = true;
			rtbCustComments.Enabled = false;
			rtbCustComments.Enabled = true;
			menuRefresh.Enabled = true;
			// Hiding the buttons here marks the freshly loaded comments as unchanged.
			btnCustSave.Visible = false;
			btnCustDiscard.Visible = false;
			menuItemFavorites.Enabled = true;
		}


		/// <summary>
		/// Saves the customer comments; returns true when the text was stored or the user chose to
		/// discard, false when the save failed or was abandoned.
		/// </summary>
		private bool saveCustomerComments()
		{
			// New comments are inserted with revision 1; if another user inserted the row first,
			// the duplicate-key error 2627 falls through to the revision-checked update below.
			if ( bNewCustComments ) {
				string sql = "INSERT into " + sgblTablePrefix
					+ "eSupport_Custinfo (sitekey, comments, comments_rev) "
					+ "VALUES (@sitekey, @comments , 1 );";

				SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
				sqlCmd.Parameters.Add ( "@sitekey", sSiteKey ) ;
				sqlCmd.Parameters.Add ( "@comments", rtbCustComments.Text ) ;

				// The connection is opened before the try, so any SqlException here comes only
				// from the insert.
				myConnection.Open();

				try {
					sqlCmd.ExecuteNonQuery();
					myConnection.Close();
					btnCustSave.Visible = false;
					btnCustDiscard.Visible = false;
					iCustinfoCommentsRev = 1;
					bNewCustComments = false;
					return true;
				} catch ( SqlException e )  {
					myConnection.Close();
					// Any other error keeps the buttons visible so the user can try again.
					if ( e.Number != 2627 ){
						 MessageBox.Show (
							 "Error Adding Comments:  Error Number="
							 + e.Number
							 + " Message=" +  e.Message
							 + " toString=" +  e.ToString());
						this.rtbCustComments.Focus();
						return false;
					}
				}
			}
			// The WHERE text holds the site key, and updateComments adds the revision test; the
			// cases follow its documented return codes.
			switch(  updateComments ( sgblTablePrefix +  "eSupport_Custinfo",
			                          "sitekey = " + this.sSiteKey,
			                          this.rtbCustComments.Text,
			                          iCustinfoCommentsRev) )
			{
				  case 0:
					  btnCustSave.Visible = false;
					  btnCustDiscard.Visible = false;
					  return true;
				  case 1:
					  this.rtbCustComments.Focus();
					  return false;
				  // The row has disappeared, so the method switches to insert mode and calls
				  // itself once more to add it.
				  case 2:
					  bNewCustComments = true;
					  return saveCustomerComments();
				  case 3:
					  getCustCommentsInfo ( sSiteKey );  // need to do this to refresh rev
					  return true;
				  case 4:
					  getCustCommentsInfo ( sSiteKey );  // need to do this to refresh
					  return true;
				  default:
					  MessageBox.Show ( "Invalid return code from updateComments");
					  break;
			} 
			return false;
		}

		/// <summary>
		/// Saves the selected device's comments through updateComments and reloads the device list
		/// so the data set and the stored revision match the database.
		/// </summary>
		private bool saveDeviceComments()
		{
			string devname;

			switch(  updateComments ( sgblTablePrefix + "eSupport_devinfo",
			                          "sitekey = " + this.sSiteKey + " AND devicekey=" + iDeviceKey,
			                          this.rtbDevComments.Text,
			                          iDevCommentsRev) )
			{
				  case 0:
					  btnDevSave.Visible = false;
					  btnDevDiscard.Visible = false;
					  // The device name is read before getDevinfo clears the combo, so the same
					  // device can be reselected afterwards.
					  devname = cboxDevName.SelectedItem.ToString();
					  getDevinfo();
					  setDevNameIndex(devname);
					  return true;
				  case 1:
					  this.rtbDevComments.Focus();
					  return false;
				  // The device row is gone; the list is reloaded and nothing is reselected.
				  case 2:
					  getDevinfo();
					  return false;
				  case 3: 
				  case 4:
					  devname = cboxDevName.SelectedItem.ToString();
					  getDevinfo();  
					  setDevNameIndex( devname );
					  return true;
				  default:
					  MessageBox.Show ( "Invalid return code from updateDeviceComments");
					  break;
				  }
			 return false;
		}
		/// <summary>
		/// Attempts to save the sComments to the sTable where sKey equals iRev.  If the update was
		/// successful a return code of 0 is sent to the called.
		/// If the customer comment revision number has changed, the user is presented with the option
		/// of displaying what the customer entered to what the current value is so that they can manuall
		/// merge the two copies.
		/// </summary>
		/// <param name="sTable">eSupport_custinfo|eSupport_devinfo</param>
		/// <param name="sKey">Sitekey=* AND iRev=*|Sitekey=* AND devicekey=* AND iRev=*</param>
		/// <param name="sComments">What the customer entered </param>
		/// <param name="iRev">The value of comments_rev on the record we are trying to update</param>
		/// <returns> 0=> update of record was successful
		///           1=> unable to update for sql error, user had opportunity to retry but said no.
		///           2=> User may have delete the key row, so user needs to verify if they want to add.
		///           3=> update was successful, user had to merge change, but update was sucessful.
		///           4=> user did not want to update,discard changes.   Records updated with texti
		///               in update string is discarded. </returns>
		private int updateComments ( string sTable, string sKey, string sComments, int iRev )
		{
			SqlCommand sqlCmd1 = new SqlCommand();
			sqlCmd1.Connection = myConnection;
			int iWarn = 0;

			string sqlUpdate1;
			int ok;

			// Each pass tries one conditional update; after a conflict it loops with the revision
			// just read and the text the user merged.
			while ( true ) {
				// The update only matches while comments_rev still equals the revision this copy
				// was loaded with; saving at revision 5 stores revision 6.
				sqlUpdate1 =  
					"UPDATE " + sTable +
					" SET comments=@comments, comments_rev=@newrev "
					+ "WHERE ( " +  sKey + " AND comments_rev=@rev)";
						
				myConnection.Open();
				sqlCmd1.CommandText = sqlUpdate1 ;
				sqlCmd1.Parameters.Clear() ;
				sqlCmd1.Parameters.Add ( "@comments", sComments );
				sqlCmd1.Parameters.Add ( "@newrev", (iRev + 1 ) );
				sqlCmd1.Parameters.Add ( "@rev", iRev );
				
				try { 
					ok = sqlCmd1.ExecuteNonQuery(); 
					myConnection.Close();
					// Exactly one row changed, so the new revision is stored in the field for this
					// table and the code tells the caller whether a merge came first.
					if ( ok == 1 ) {
						// The table name compared here must be built the same way
						// saveCustomerComments builds it, or the device revision field is updated
						// instead.
						if ( String.Compare ( sTable, sgblTablePrefix + "eSupport_Custinfo" ) == 0 )
							iCustinfoCommentsRev = iRev + 1;
						else 
							iDevCommentsRev = iRev + 1;
						if ( iWarn > 0 )
							return 3;
						else
							return 0;
					} else
						myConnection.Open();
					string sqlSelect;
					// No row changed: this check tells a deleted row (return 2) from a revision
					// conflict.
					sqlSelect = "SELECT 1 FROM " + sTable + " WHERE " + sKey;
					
					SqlCommand sqlCmd3 = new SqlCommand ( sqlSelect, myConnection );
					SqlDataReader reader = sqlCmd3.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
					// An empty result means the row was deleted, so the caller decides whether to
					// insert again.
					if ( ! reader.HasRows ) {
						myConnection.Close();
							
						return 2;
					}else {
						myConnection.Close();
					}
				}catch( SqlException e ){
					myConnection.Close();
					MessageBox.Show( "My test error=" + e.Number + "table=" +  sTable
					                 + "string=" + e.ToString());
					return 1;
				}
				string sCurrComments = "";
				bool bError = false;
				
				// Reads the text and revision another user saved; if they saved revision 6
				// meanwhile, the next pass updates from 6 to 7 and returns 3.
				string sqlSelect2 = "SELECT comments, comments_rev "
					+ " FROM " + sTable
					+ " WHERE " + sKey;
				sqlCmd1.CommandText = sqlSelect2;
				try {
					myConnection.Open();
					SqlDataReader reader2 = sqlCmd1.ExecuteReader(
						System.Data.CommandBehavior.SingleResult);
					if ( reader2.HasRows){
						reader2.Read();
						sCurrComments = reader2["comments"].ToString();
						iRev = (Int32) reader2["comments_rev"];
					} else {
						bError = true;
					}
					reader2.Close();
					myConnection.Close();
				} catch(Exception e) {
					bError = true;
					MessageBox.Show ( e.ToString() );
				}
				if ( bError ) {
					MessageBox.Show ( "Comment data has changed, " 
					                  + "but there has been an error trying to read the new data" ) ;
					return 1;
				}
				// The user sees the stored text beside their own and may edit their side; Cancel
				// drops their changes and returns 4.
				compareComments cmpDlg =  new compareComments();
				cmpDlg.Owner = this;
				cmpDlg.rtbCurrent.Text = sCurrComments;
				cmpDlg.rtbChanges.Text = sComments;
				if ( cmpDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ) {
					return 4;
				}
				// The edited text becomes the text for the next update, and iWarn makes a later
				// success report code 3.
				sComments = cmpDlg.rtbChanges.Text;
				++iWarn;
			}
		}

		/// <summary>
		/// While focus is inside the search group, Enter runs the search; leaving clears the accept
		/// button so Enter in other fields does not search.
		/// </summary>
		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.btnSearch;
		}

		private void groupBox1_Leave(object sender, System.EventArgs e)
		{
			this.AcceptButton = null;
		}

		private void menuAddDevice_Click(object sender, System.EventArgs e)
		{
			addDevice();			
		}

		/// <summary>
		/// Asks for a device name and inserts an empty device row, repeating the dialog until the
		/// insert works or the user cancels.
		/// </summary>
		private void addDevice()
		{
			
			addDeviceForm addDevForm = new addDeviceForm();

			addDevForm.Owner = this ;

			String devName;
			// The loop only repeats after a duplicate name; every other outcome returns or breaks.
			while ( true ) {

				// Cancel restores the first device, because choosing the add entry in cboxDevName
				// cleared the selection.
				if  ( addDevForm.ShowDialog() == DialogResult.Cancel ) {
					setDevNameIndex(1);
					return;
				}

				devName = addDevForm.txtBoxDevName.Text.Trim();
								
				if ( devName.Length == 0 ) {
					return;
				}

				// All text columns start empty and comments_rev starts at 0, which updateComments
				// then matches on the first save.
				string sql = "INSERT into "+ sgblTablePrefix +
					"eSupport_devinfo (sitekey, name, description, location, protocol, hostname, "
					+ "port, comments, comments_rev ) VALUES (@sitekey, @name, '', '', '', '', '', '', 0 );";

				SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
				sqlCmd.Parameters.Add ( "@sitekey", sSiteKey ) ;
				sqlCmd.Parameters.Add ( "@name",  devName ) ;

				myConnection.Open();
				try 
				{
					sqlCmd.ExecuteNonQuery();
					myConnection.Close();
				    break;
				} catch ( SqlException e ) {
					myConnection.Close();
					// Error 2627 marks a duplicate key, reported as an existing device name before
					// the dialog shows again.
					if ( e.Number != 2627 ) {
						MessageBox.Show ( "Error adding new device err="
							+ e.Number   + " "  + e.ToString() );
						return ;
					}
					MessageBox.Show ( "Devicename already exists.");
				}

			}

			// The new device is selected by name, raising cboxDevName_SelectedIndexChanged, and
			// focus moves to its description.
			getDevinfo();
			setDevNameIndex(devName);
			this.txtboxDevDescription.Focus();
		}


		/// <summary>
		/// sKey is a complete WHERE clause built by the caller; afterwards the first remaining
		/// device is selected.
		/// </summary>
		private void deleteDevice ( string sKey )
		{
			string sql = "DELETE FROM " + sgblTablePrefix + "eSupport_devinfo " + sKey;
			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );

			myConnection.Open();
			try 
			{
				sqlCmd.ExecuteNonQuery();
				myConnection.Close();
			 } catch ( SqlException e ) {
				myConnection.Close();
				MessageBox.Show ( "Error deleting device, key=" + sKey
				                  + "  err=" + e.Number   + " "  + e.ToString() );
			}

			getDevinfo();
			setDevNameIndex(1);
		}


		private void menuRenameDevice_Click(object sender, System.EventArgs e)
		{
			renameDevice();
		}


		/// <summary>
		/// Renames the selected device; the UPDATE also matches the old name, so if the name was
		/// changed elsewhere no row is touched.
		/// </summary>
		private void renameDevice()
		{
			
			addDeviceForm newDevForm = new addDeviceForm();

			newDevForm.Owner = this ;
			newDevForm.txtBoxDevName.Text = this.cboxDevName.Text.TrimEnd();
			newDevForm.Text = "Rename Device";

			if  ( newDevForm.ShowDialog() == DialogResult.Cancel )
				return;

			String devName = newDevForm.txtBoxDevName.Text.Trim();
							
			if ( devName.Length == 0 ) 
				return;

			

			// The site and device keys are written into the SQL text, while the old and new names
			// go in as parameters.
			string sKey = "sitekey=" + sSiteKey.ToString() + " AND devicekey=" + iDeviceKey.ToString() + " AND name=@oldname" ;
			
			string sql = "UPDATE " + sgblTablePrefix + "eSupport_devinfo SET name=@name WHERE " + sKey;

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );

			sqlCmd.Parameters.Clear () ;
			sqlCmd.Parameters.Add ( "@name",  devName ) ;
			sqlCmd.Parameters.Add ( "@oldname",  cboxDevName.Text ) ;


				myConnection.Open();
				try {
					sqlCmd.ExecuteNonQuery();
				} catch ( SqlException e ) {
					MessageBox.Show ( "Unable to rename device, error=" + e.Number + " " + e.Message );
				}
				myConnection.Close();


			// Selecting the new name looks it up in the reloaded list; if the update matched
			// nothing, no device ends up selected.
			getDevinfo();
			setDevNameIndex(devName);
	}

		/// <summary>
		/// Renames the selected login through the reused addDeviceForm, which also offers to make
		/// it the device's default login.
		/// </summary>
		private void renameDevLogin()
		{
			
			addDeviceForm newDevForm = new addDeviceForm();

			newDevForm.Owner = this ;
			newDevForm.txtBoxDevName.MaxLength = 75;
			newDevForm.txtBoxDevName.Text = this.cboxDevLogin.Text.TrimEnd();
			newDevForm.Text = "Rename Login";
			newDevForm.label1.Text = "New Login Name";
			newDevForm.lblDefault.Visible = true;
			newDevForm.cbDefault.Visible = true;
			// When the login being renamed is the current default, the box is checked and locked,
			// so the device's default_login follows the new name.
			if ( newDevForm.txtBoxDevName.Text.TrimEnd().Equals ( sgblDefaultLogin ) ) {
				newDevForm.cbDefault.Checked = true;
				newDevForm.cbDefault.Enabled = false;
			} else {
				newDevForm.cbDefault.Enabled = true;
			}
			
			if  ( newDevForm.ShowDialog() == DialogResult.Cancel )
				return;

			String devName = newDevForm.txtBoxDevName.Text.Trim();
							
			if ( devName.Length == 0 ) 
				return;

			

			// The row is picked by site, device and loginkey, so the rename works no matter what
			// the name currently holds.
			string sKey = "sitekey=" + sSiteKey.ToString() + " AND devicekey=" + iDeviceKey.ToString() + " AND loginkey='" + iDevLoginKey.ToString()  + "'" ;
			
			string sql = "UPDATE " + sgblTablePrefix + "eSupport_devlogin SET login=@login WHERE " + sKey;

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );

			sqlCmd.Parameters.Clear () ;
			sqlCmd.Parameters.Add ( "@login",  devName ) ;


				myConnection.Open();
				try {
					sqlCmd.ExecuteNonQuery();
					myConnection.Close();
					// sDeviceOrigValue is set to the current default first, because updateRecord
					// only changes default_login while it still holds that value or null.
					if ( newDevForm.cbDefault.Checked ) {
						sDeviceOrigValue = sgblDefaultLogin;
						updateDevice ( "default_login", devName, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
					}
				} catch ( SqlException e ) {
					myConnection.Close();
					MessageBox.Show ( "Unable to rename login, error=" + e.Number + " " + e.Message );
				}

			getLoginInfo();
			this.setDevLoginIndex(devName);
	}

		/// <summary>
		/// Reloads the site's devices in name order and rebuilds cboxDevName, with the add entry at
		/// index 0, so an item's index minus one is its row position.
		/// </summary>
		private void getDevinfo()
		{

			cboxDevName.Items.Clear();
			cboxDevLogin.Items.Clear();
			disableDevOptions();

			// The add entry and the device menu remain available even when the site has no
			// devices.
			cboxDevName.Items.Add ( "<<Add New Device>>");
			menuDevice.Enabled = true;
			menuDeviceAdd.Enabled = true;
			
			this.dataSetDevinfo.eSupport_devinfo.Clear();

			checkLoginOptions();
			this.rtbDevComments.ReadOnly = false;
			// Rows come back ordered by name, the order the combo is filled in below.
			string sqlSelect = "SELECT * FROM " + sgblTablePrefix +
				"eSupport_devinfo WHERE sitekey = @sitekey" +
				" ORDER BY name";

			try {
				sqlDataAdapterDevinfo.SelectCommand.CommandText = sqlSelect;
				sqlDataAdapterDevinfo.SelectCommand.Parameters.Clear();
				sqlDataAdapterDevinfo.SelectCommand.Parameters.Add ( "@sitekey", sSiteKey );
				int iCnt = sqlDataAdapterDevinfo.Fill ( this.dataSetDevinfo, "eSupport_devinfo" );
				Console.WriteLine ( "iCnt=" + iCnt );
				// The device fields are enabled only when the site has at least one device.
				if ( iCnt > 0 ) {
					enableDevOptions();
				}
			}catch(SqlException e){
				disableDevOptions();
				Console.WriteLine(" getdevinfo Failed connecting to Bravetix Database");
				MessageBox.Show("getdevinfo Exception :" + e.Message + " toString=" + e.ToString());
				return ;
			}
			groupBoxDevInfo.Enabled = true;
			// Rows marked deleted are skipped so combo items stay in step with the binding
			// positions.
			foreach ( dataSetDevinfo.eSupport_devinfoRow row in this.dataSetDevinfo.eSupport_devinfo.Rows ) {
				if ( ( row.RowState & DataRowState.Deleted ) != DataRowState.Deleted )
					cboxDevName.Items.Add( row.name ) ;
			}
		}

		/// <summary>
		/// Reloads the selected device's logins and rebuilds cboxDevLogin with
		/// "&lt;&lt;Add&gt;&gt;" first and the default login right after it.
		/// </summary>
		private void getLoginInfo()
		{
			cboxDevLogin.Items.Clear();
			txtboxDevPasswd.Text = "";
			txtboxDevPasswd.Enabled = false;
			menuLogin.Enabled = true;
			menuLoginAdd.Enabled = false;
			menuLoginDelete.Enabled = false;
			menuLoginRename.Enabled = false;
			// Index 0 is always the add entry, which cboxDevLogin_SelectedIndexChanged handles.
			cboxDevLogin.Items.Add ( "<<Add>>" );
			menuLoginAdd.Enabled = true;
			
			this.dataSetDevLogin.eSupport_devlogin.Clear();

			string sqlSelect = "SELECT * FROM " + sgblTablePrefix + "eSupport_devlogin WHERE sitekey = @sitekey" +
				" AND devicekey=@devicekey ORDER BY login";

			try {
				sqlDataAdapterDevLogin.SelectCommand.CommandText = sqlSelect;
				sqlDataAdapterDevLogin.SelectCommand.Parameters.Clear();
				sqlDataAdapterDevLogin.SelectCommand.Parameters.Add ( "@sitekey", sSiteKey );
				sqlDataAdapterDevLogin.SelectCommand.Parameters.Add ( "@devicekey", iDeviceKey );
				int iCnt = sqlDataAdapterDevLogin.Fill ( this.dataSetDevLogin, "eSupport_devlogin" );
				Console.WriteLine ( "iCnt=" + iCnt );
				if ( iCnt > 0 ) {
					menuLoginDelete.Enabled = true;
					menuLoginRename.Enabled = true;
				}
			}catch(SqlException e){
				Console.WriteLine(" getdevlogin Failed connecting to Bravetix Database");
				MessageBox.Show("getdevlogin Exception :" + e.Message + " toString=" + e.ToString());
				return ;
			}

 			int i = 0;
			iLoginArray.Clear();
			// iLoginArray records each row's position so a combo index can be turned back into a
			// binding position after the default login is moved.
			foreach ( dataSetDevLogin.eSupport_devloginRow row in this.dataSetDevLogin.eSupport_devlogin.Rows ) {
				if ( ( row.RowState & DataRowState.Deleted ) != DataRowState.Deleted ) { 
					// Logins admin, guest, root with default root give the combo <<Add>>, root,
					// admin, guest and iLoginArray 2, 0, 1, so combo index 1 reaches row 2.
					if ( row.login.TrimEnd().Equals ( sgblDefaultLogin ) ){
						cboxDevLogin.Items.Insert(1, row.login );
						iLoginArray.Insert(0,i++);
					} else {
						cboxDevLogin.Items.Add( row.login ) ;
						iLoginArray.Add(i++);
					}
				}
			}
			checkLoginOptions();
		}
		

		/// <summary>
		/// Empties and disables every device field and menu; getDevinfo calls it before loading and
		/// again when loading fails.
		/// </summary>
		private	void disableDevOptions()
		{
			txtboxDevDescription.Enabled = false; 
			txtboxDevDescription.Text = "";
			txtboxDevLocation.Enabled = false;
			txtboxDevLocation.Text = "";
			chkboxAdmin.Enabled = false;
			chkboxAdmin.Checked = false;
			chkboxLogin.Enabled = false;
			btnConnect.Enabled = false;
			cboxDevProtocol.Enabled = false;
			txtboxDevHostname.Enabled = false;
			txtboxDevHostname.Text = "";
			txtboxDevPort.Enabled = false;
			txtboxDevPort.Text = "";
			cboxDevLogin.Enabled = false;
			menuItem4Rename.Enabled = false;
			txtboxDevPasswd.Enabled = false;
			txtboxDevPasswd.Text = "";
			rtbDevComments.Enabled = false;
			rtbDevComments.Text = "";
			menuDevice.Enabled = false;
			menuDeviceAdd.Enabled = false;
			menuDeviceDelete.Enabled = false;
			menuDeviceRename.Enabled = false;
			menuLogin.Enabled = false;
			btnDevSave.Visible = false;
			btnDevDiscard.Visible = false;

		}

		/// <summary>
		/// Counterpart of disableDevOptions; it does not touch the save buttons or the Device Login
		/// menu, which other code manages.
		/// </summary>
		private void enableDevOptions()
		{
			txtboxDevDescription.Enabled = true; 
			txtboxDevLocation.Enabled = true;
			chkboxAdmin.Enabled = true;
			chkboxLogin.Enabled = true;
			btnConnect.Enabled = true;
			cboxDevProtocol.Enabled = true;
			txtboxDevHostname.Enabled = true;
			txtboxDevPort.Enabled = true;
			cboxDevLogin.Enabled = true;
			menuItem4Rename.Enabled = true;
			txtboxDevPasswd.Enabled = true;
			rtbDevComments.Enabled = true; 
			menuDevice.Enabled = true;
			menuDeviceAdd.Enabled = true;
			menuDeviceDelete.Enabled = true;
			menuDeviceRename.Enabled = true;
		}

		/// <summary>
		/// Index -1 clears the password, index 0 opens the add-login dialog, and any other index
		/// moves the login binding to the matching row and records its loginkey.
		/// </summary>
		private void cboxDevLogin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( this.cboxDevLogin.SelectedIndex == -1 ) {
				txtboxDevPasswd.Text = "";
				txtboxDevPasswd.Enabled = false;
				checkLoginOptions();
				return;
			} else if ( this.cboxDevLogin.SelectedIndex == 0 ) {
				this.cboxDevLogin.SelectedIndex = -1;
				txtboxDevPasswd.Text = "";
				txtboxDevPasswd.Enabled = false;
				addDevLogin();
				checkLoginOptions();
				return;
			}
			this.txtboxDevPasswd.Enabled = true;
			Binding loginBinding = this.txtboxDevPasswd.DataBindings["Text"];
			BindingManagerBase loginManager = loginBinding.BindingManagerBase;

			// iLoginArray turns the combo index into the row position, because the default login
			// was moved to the top of the combo.
			loginManager.Position = (int) iLoginArray[ cboxDevLogin.SelectedIndex - 1 ] ;
			DataRowView login = (DataRowView) loginManager.Current;
			
			iDevLoginKey = (int) login["loginkey"];
			checkLoginOptions();
			return;
		}

		/// <summary>
		/// Asks for a login and password, inserts them for the selected device, and can make the
		/// login the device default.
		/// </summary>
		private void addDevLogin()
		{
			addLoginForm addLoginDlg = new addLoginForm();
			addLoginDlg.Owner = this ;

			// Cancel falls back to the first listed login.
			if  ( addLoginDlg.ShowDialog() == DialogResult.Cancel ) {
				this.setDevLoginIndex(1);
				return;
			}

			String devLogin = addLoginDlg.txtboxLogin.Text.Trim();

			if ( devLogin.Length == 0 ) {
				return;
			}


			String devPasswd = addLoginDlg.txtboxPassword.Text.Trim();

			string sql = "INSERT into "+ sgblTablePrefix +
				"eSupport_devlogin (sitekey, devicekey, login, password) "
				+"VALUES (@sitekey, @devicekey, @login, @password );";

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
			sqlCmd.Parameters.Add ( "@sitekey", sSiteKey ) ;
			sqlCmd.Parameters.Add ( "@devicekey",  iDeviceKey.ToString() ) ;
			sqlCmd.Parameters.Add ( "@login",  devLogin ) ;
			sqlCmd.Parameters.Add ( "@password",  devPasswd ) ;

			myConnection.Open();
				try 
				{
					sqlCmd.ExecuteNonQuery();
					myConnection.Close();
				} catch ( SqlException e ) {
					myConnection.Close();
					MessageBox.Show ( "Error adding new login err="
						+ e.Number   + " "  + e.ToString());
					return ;
				}


			// Making it the default updates the device row, which reloads the devices and
			// reselects this one before the logins are reloaded.
			if ( addLoginDlg.cbDefault.Checked ) {
				sDeviceOrigValue = sgblDefaultLogin;
				updateDevice ( "default_login", devLogin, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			}

			this.getLoginInfo();
			this.setDevLoginIndex ( devLogin );

			return;
		}

		private void menuLoginAdd_Click(object sender, System.EventArgs e)
		{
			addDevLogin();
		}

		private void menuLoginDelete_Click(object sender, System.EventArgs e)
		{
			deleteDevLogin();
		}

		/// <summary>
		/// Asks for confirmation, deletes the selected login by its key and clears the device's
		/// default_login when that login was the default.
		/// </summary>
		private void deleteDevLogin()
		{

			if ( MessageBox.Show ( "Delete login " 
				+ this.cboxDevLogin.Text.TrimEnd() + " ?" , "Delete Login", 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk ) != DialogResult.OK ) {
				return;
			}
		
			String sKey = "WHERE sitekey=" + this.sSiteKey + " AND devicekey=" + this.iDeviceKey 
				+ " AND loginkey=" + this.iDevLoginKey.ToString() ;
				
				
			deleteDevLogin( sKey );
			// The combo still shows the deleted login's name here, because the list is reloaded
			// only afterwards.
			if ( this.cboxDevLogin.Text.TrimEnd().Equals ( sgblDefaultLogin ) ){
				sDeviceOrigValue = sgblDefaultLogin;
				updateDevice ( "default_login", "", cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			}
				

			getLoginInfo();
			this.setDevLoginIndex ( 1);
		}

		/// <summary>
		/// sKey is a full WHERE clause; deleteDevice passes one without a loginkey to remove all of
		/// a device's logins.
		/// </summary>
		private void deleteDevLogin ( string sKey )
		{
			string sql = "DELETE FROM " + sgblTablePrefix + "eSupport_devlogin " + sKey;
			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );

			myConnection.Open();
			try 
			{
				sqlCmd.ExecuteNonQuery();
				myConnection.Close();
			 } catch ( SqlException e ) {
				myConnection.Close();
				MessageBox.Show ( "Error deleting login, key=" + sKey
				                  + "  err=" + e.Number   + " "  + e.ToString() );
			}
		}

		/// <summary>
		/// Reloading the device list replaces the edited comments with the stored ones, and the
		/// same device is selected again by name.
		/// </summary>
		private void btnDevDiscard_Click(object sender, System.EventArgs e)
		{
			string devname;

			devname = cboxDevName.SelectedItem.ToString();
			getDevinfo();
			setDevNameIndex(devname);

		}

		private void btnDevSave_Click(object sender, System.EventArgs e)
		{
			saveDeviceComments();
			this.rtbDevComments.Focus();

		}

		/// <summary>
		/// Leaving the device comments saves them automatically when the save button shows there
		/// are unsaved changes.
		/// </summary>
		private void groupBoxDevComments_Leave(object sender, System.EventArgs e)
		{
			if ( ! btnDevSave.Visible )
				return;

			saveDeviceComments();
		}

		/// <summary>
		/// Same automatic save for customer comments, followed by a reload to pick up the new
		/// revision.
		/// </summary>
		private void groupBoxCustComments_Leave(object sender, System.EventArgs e)
		{
			Console.WriteLine ( "Leaving groupbox" );
			if ( ! btnCustSave.Visible )
				return;
			saveCustomerComments();
			getCustCommentsInfo ( sSiteKey );
		}

		/// <summary>
		/// Showing the buttons marks device comments as changed; reloads hide them again.
		/// </summary>
		private void rtbDevComments_TextChanged(object sender, System.EventArgs e)
		{
			if ( btnDevSave.Visible )
				return;
			btnDevSave.Visible	= true;
			btnDevDiscard.Visible = true;
		}

		/// <summary>
		/// Remembers the protocol index so Validating can skip writing when nothing changed.
		/// </summary>
		private void cboxDevProtocol_Enter(object sender, System.EventArgs e)
		{
			iDeviceOrigValue = this.cboxDevProtocol.SelectedIndex;	
		}

		/// <summary>
		/// Writes a changed protocol straight to the device row, without the compare-and-merge step
		/// the text fields use.
		/// </summary>
		private void cboxDevProtocol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.cboxDevProtocol.SelectedIndex == iDeviceOrigValue )
				return;

			String sKey = "sitekey=" + this.sSiteKey.ToString() + " AND devicekey=" + this.iDeviceKey.ToString();

			string sqlQuery = "UPDATE " + sgblTablePrefix + "eSupport_devinfo SET protocol=@protocol WHERE " + sKey;
			
			SqlCommand sqlCmd1 = new SqlCommand();

			sqlCmd1.Connection = myConnection;

			myConnection.Open();

			sqlCmd1.CommandText = sqlQuery;
			sqlCmd1.Parameters.Clear () ;

			// The selected item text, such as "RDP" or "https", is stored as the protocol.
			sqlCmd1.Parameters.Add ( "@protocol", this.cboxDevProtocol.SelectedItem );
            
			// execute query
			try
			{
				int ok = sqlCmd1.ExecuteNonQuery();
				myConnection.Close();

				// After the update the device is reselected so the bound fields and
				// checkLoginOptions show the new protocol.
				if ( ok == 1 ) {
					String devname = this.cboxDevName.SelectedItem.ToString();
					this.getDevinfo();  
					this.setDevNameIndex( devname );
					this.txtboxDevHostname.Focus();
					return;
				}

				// No row changed, so a count query checks whether the device still exists before
				// focus moves on.
				myConnection.Open(); // failed, see if that row still exists
				String sqlSelect = "SELECT COUNT(*) FROM " + sgblTablePrefix + 
					"eSupport_devinfo WHERE "	+ sKey ;

				SqlCommand sqlCmd2 = new SqlCommand ( sqlSelect, myConnection );
				SqlDataReader reader = sqlCmd2.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				if ( ! reader.HasRows ) {
					myConnection.Close();
					MessageBox.Show ( "Apparently this device has been delete by someone else.");
					this.getDevinfo();  
					this.setDevNameIndex( 1);
					this.txtboxDevHostname.Focus();
					return ;
				}

				myConnection.Close();
				this.txtboxDevHostname.Focus();
			}catch(SqlException exp) {
				myConnection.Close();
				MessageBox.Show ( "Unable to save changes, error=" + exp.Number
				                 + " table=eSupport_devinfo, string="
				                 + exp.ToString());
			}
		}

		/// <summary>
		/// Trailing spaces are trimmed before the text is remembered, so trailing padding alone
		/// never counts as a change.
		/// </summary>
		private void txtboxDevPort_Enter(object sender, System.EventArgs e)
		{
			txtboxDevPort.Text = this.txtboxDevPort.Text.TrimEnd();
			sDeviceOrigValue = txtboxDevPort.Text;
		}

		/// <summary>
		/// A changed port is written through updateDevice; focus then moves to the login combo.
		/// </summary>
		private void txtboxDevPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( String.Compare ( this.txtboxDevPort.Text, sDeviceOrigValue ) == 0 ) {
				return;
			}
			// Each field's Validating handler moves focus to a fixed next field: description,
			// location, protocol, hostname, port, then login.
			updateDevice ( "port", txtboxDevPort.Text, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			this.cboxDevLogin.Focus();
		}

		private void txtboxDevHostname_Enter(object sender, System.EventArgs e)
		{
			txtboxDevHostname.Text = this.txtboxDevHostname.Text.TrimEnd();
			sDeviceOrigValue = txtboxDevHostname.Text;	
		}

		private void txtboxDevHostname_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( String.Compare ( this.txtboxDevHostname.Text, sDeviceOrigValue ) == 0 ) {
				return;
			}
			updateDevice ( "hostname", txtboxDevHostname.Text, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			this.txtboxDevPort.Focus();
		}

		private void txtboxDevLocation_Enter(object sender, System.EventArgs e)
		{
			txtboxDevLocation.Text	= this.txtboxDevLocation.Text.TrimEnd();
			sDeviceOrigValue = txtboxDevLocation.Text;	
		}

		private void txtboxDevLocation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( String.Compare ( this.txtboxDevLocation.Text, sDeviceOrigValue ) == 0 ) {
				return;
			}
			updateDevice ( "location", txtboxDevLocation.Text, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			this.cboxDevProtocol.Focus();
		}

		private void txtboxDevDescription_Enter(object sender, System.EventArgs e)
		{
			txtboxDevDescription.Text = this.txtboxDevDescription.Text.TrimEnd();

			sDeviceOrigValue = txtboxDevDescription.Text;
		}

		private void txtboxDevDescription_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( String.Compare ( this.txtboxDevDescription.Text, sDeviceOrigValue ) == 0 ) {
				return;
			}
			updateDevice ( "description", txtboxDevDescription.Text, cboxDevName.Items[cboxDevName.SelectedIndex].ToString() );
			this.txtboxDevLocation.Focus();
		}

	
		/// <summary>
		/// Writes one device column through updateRecord, then reloads the devices and reselects
		/// sDevname so the bound fields and per-device state come back from the database.
		/// </summary>
		private void updateDevice ( string sField, string sData , string sDevname) 
		{
			string sKey = "sitekey=" + this.sSiteKey.ToString() + " AND devicekey=" + this.iDeviceKey.ToString();
			updateRecord ( sgblTablePrefix + "eSupport_devinfo", sKey, sField, sData );
			getDevinfo();
			setDevNameIndex(sDevname);
		}


		/// <summary>
		/// Updates one column only while it still holds sDeviceOrigValue or is null; on a mismatch
		/// shows the stored and new values for merging and retries, returning codes like
		/// updateComments.
		/// </summary>
		private int updateRecord ( string sTable, string sKey, string sField, string sData )
		{

			SqlCommand sqlCmd1 = new SqlCommand();
			sqlCmd1.Connection = myConnection;

			int iWarn = 0;  // sets the return code to 3 if we had a data miss match.

			string sqlUpdate1;
			int ok;

			while ( true ) {

				// sField goes into the SQL text both as the column name and as the parameter name,
				// so it must be a real column name.
				sqlUpdate1 = "UPDATE " + sTable + " SET " + sField + "=@" 
					+ sField + " WHERE " + sKey 
					+ " AND ( " + sField + "=@origvalue OR " + sField + " is null )" ;
					

				myConnection.Open();
				sqlCmd1.CommandText = sqlUpdate1 ;
				sqlCmd1.Parameters.Clear() ;
				sqlCmd1.Parameters.Add ( "@" + sField , sData );

				// The original value comes from the shared sDeviceOrigValue, which the field's
				// Enter handler or the caller sets beforehand.
				sqlCmd1.Parameters.Add ( "@origvalue" , sDeviceOrigValue );
				Console.WriteLine ( "len=" + sDeviceOrigValue.Length );
				
				try {

					ok = sqlCmd1.ExecuteNonQuery();
					myConnection.Close();

					// On success the expected value becomes the written value, so a second edit of
					// the same field without leaving it still matches.
					if ( ok == 1 ) {
						sDeviceOrigValue = sData;   // reset to current
						if ( iWarn > 0 ) {
							return 3;
						} else {
							return 0;
						}
					}
					else
						myConnection.Open();

					String sqlSelect;
					// No row changed: a missing row returns 2, otherwise the value was changed by
					// someone else.
					sqlSelect = "SELECT 1 FROM " + sTable + " WHERE " + sKey ;

					SqlCommand sqlCmd3 = new SqlCommand ( sqlSelect, myConnection );
					SqlDataReader reader = sqlCmd3.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
					if ( ! reader.HasRows ) {
						myConnection.Close();
						MessageBox.Show ( "Apparently this device has been delete by someone else.");
						return 2;
					}else
						myConnection.Close();
				} catch(SqlException exp) {
					myConnection.Close();
					MessageBox.Show ( "Unable to save changes error=" + exp.Number
					                  + " table=" + sTable + ", string="
					                  + exp.ToString());
					return 1;
				}

				string sData2 = "";
				bool bError = false;
				
				// Reads the value now stored so the user can see both versions.
				string sqlSelect2 = "SELECT " + sField 
					+ " FROM " + sTable
					+ " WHERE " + sKey ;


				sqlCmd1.CommandText = sqlSelect2;
				try {
					myConnection.Open();
					SqlDataReader reader2 = sqlCmd1.ExecuteReader(System.Data.CommandBehavior.SingleResult);
					if ( reader2.HasRows){
						reader2.Read();
						sData2 = reader2[sField].ToString();
						
					} else {
						bError = true;
					}
					reader2.Close();
					myConnection.Close();
				} catch(Exception e) {
					bError = true;
					MessageBox.Show ( e.ToString() );
				}
				if ( bError  ) {
					MessageBox.Show ( "Device data has changed, "
					                  + "but there has been an error trying to read the new data" ) ;
					return 1;
				}

				// Cancel drops the user's value and returns 4; OK retries with the edited text
				// against the value just read.
				compareFields cmpFields =  new compareFields();
				cmpFields.Owner = this;
				cmpFields.txtboxCurrent.Text = sData2;
				cmpFields.txtboxChanges.Text = sData;

				if ( cmpFields.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ) {
					return 4;
				}
				// The value just read becomes the expected value for the next pass.
				sDeviceOrigValue = sData2;
				sData = cmpFields.txtboxChanges.Text;
				++iWarn;
			}
		}

		/// <summary>
		/// Loads the chosen device into the form: revision, key, protocol, default login, admin
		/// flag and its logins; index 0 opens the add-device dialog.
		/// </summary>
		private void cboxDevName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Device state is reset first, so an empty selection leaves no key, no default login
			// and no logins.
			sgblDefaultLogin = "";
			cboxDevLogin.Items.Clear() ;
			iDeviceKey = -1;
			this.menuDeviceDelete.Enabled = false;
			menuDeviceRename.Enabled = false;
			if ( this.cboxDevName.SelectedIndex == -1 )
				return;
			else if ( this.cboxDevName.SelectedIndex == 0 ) {
				this.cboxDevName.SelectedIndex = -1;
				addDevice();
				return;
			}
			Binding devBinding = this.txtboxDevDescription.DataBindings["Text"];
			BindingManagerBase devManager = devBinding.BindingManagerBase;
			// Items are the add entry plus rows in name order, so the row position is the index
			// minus one.
			devManager.Position = this.cboxDevName.SelectedIndex - 1 ;
			DataRowView dev = (DataRowView) devManager.Current;
			
			// Keeping the revision here lets a later comment save test for edits made elsewhere.
			this.iDevCommentsRev =  System.Convert.ToInt32 ( dev["comments_rev"]);
			this.iDeviceKey = System.Convert.ToInt32 ( dev["devicekey"]);
			this.menuDeviceDelete.Enabled = true;
			menuDeviceRename.Enabled = true;			
			try 
			{
				// Trailing spaces are trimmed so the stored value matches a list entry exactly;
				// any error leaves no protocol selected.
				string sProtocol = dev["protocol"].ToString();
				this.cboxDevProtocol.SelectedIndex = -1;
				this.cboxDevProtocol.SelectedItem = sProtocol.TrimEnd();
			}			
			catch
			{
				this.cboxDevProtocol.SelectedIndex = -1;
			}
		
			btnDevSave.Visible	= false;
			btnDevDiscard.Visible = false;
			// A missing column or unreadable value falls back to no default login.
			try {
				string sDefaultLogin = dev["default_login"].ToString() ;
				if ( ! String.IsNullOrEmpty ( sDefaultLogin ) ) {
					sgblDefaultLogin = sDefaultLogin.TrimEnd();
				}
			} catch {
				sgblDefaultLogin = "";
			}
			// An empty value or "False" clears the admin box; any other value checks it.
			try {
				string sAdmin = dev["admin"].ToString() ;
				if ( String.IsNullOrEmpty ( sAdmin ) )
					this.chkboxAdmin.Checked = false;
				
				else if ( sAdmin.Equals( "False") )
					this.chkboxAdmin.Checked = false;
				else 
					this.chkboxAdmin.Checked = true;
			} catch {
				this.chkboxAdmin.Checked = false;
			}
			// Logins load after sgblDefaultLogin is set, so the default comes first and is then
			// selected, or index 1 when there is no default.
			getLoginInfo();
			setDevLoginIndex(sgblDefaultLogin);
		}

		/// <summary>
		/// Ignores the request when only the add entry exists or the index is outside 1 to Count-1,
		/// so the add entry is never chosen this way.
		/// </summary>
		private void setDevNameIndex ( int iIndex )
		{
			Console.WriteLine( "count=" + cboxDevName.Items.Count);
			Console.WriteLine ( "Index=" + cboxDevName.SelectedIndex );
			if ( cboxDevName.Items.Count == 1 || iIndex < 1 )
				return;
			if ( iIndex >= cboxDevName.Items.Count )
				return;


			cboxDevName.SelectedIndex = iIndex;
		
		}

		/// <summary>
		/// Selects the first item whose trimmed text equals the trimmed name; no match clears the
		/// selection.
		/// </summary>
		private void setDevNameIndex ( string sName )
		{
			Console.WriteLine( "count=" + cboxDevName.Items.Count);
			sName = sName.TrimEnd();
			
			for ( int i=0; i< cboxDevName.Items.Count; i++ ){
				Console.WriteLine ( "value=" + cboxDevName.Items[i].ToString() .TrimEnd() + "<<<" );
				if ( String.Compare ( cboxDevName.Items[i].ToString().TrimEnd(), sName ) == 0 ) {
					cboxDevName.SelectedIndex = i;
					return;
				}
			} 
			cboxDevName.SelectedIndex = -1;
		}


		/// <summary>
		/// Same limits as setDevNameIndex: index 0 (&lt;&lt;Add&gt;&gt;) and out-of-range indexes
		/// are ignored.
		/// </summary>
		private void setDevLoginIndex ( int iIndex )
		{
			if ( cboxDevLogin.Items.Count == 1 || iIndex < 1 )
				return;
			if ( iIndex >= cboxDevLogin.Items.Count )
				return;
			cboxDevLogin.SelectedIndex = iIndex;
		}


		private void cboxDevProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			checkLoginOptions();
		}


		/// <summary>
		/// Sets which login checkboxes show and what the auto-login box holds for the current
		/// protocol.
		/// </summary>
		private void checkLoginOptions() 
		{
			// The /admin option only shows for RDP, the only protocol that writes it into a
			// connection file.
			if ( cboxDevProtocol.Text.CompareTo ( "RDP") == 0 )
				chkboxAdmin.Visible = true;
			else 
				chkboxAdmin.Visible = false;

			// Auto login is offered only when both a login and a password are filled in.
			if ( this.txtboxDevPasswd.Text.Trim().Length > 0 && this.cboxDevLogin.Text.Trim().Length > 0 ) 
				chkboxLogin.Visible = true;
			else
				chkboxLogin.Visible = false;


			// The box is loaded from the session flag of the selected protocol; "http" also covers
			// "https".
			if ( (this.cboxDevProtocol.Text.StartsWith ( "http" )) ) {
				chkboxLogin.Checked = bHttpDevLogin;
			} else if  ( (this.cboxDevProtocol.Text.StartsWith ( "RDP" )) ) {
				chkboxLogin.Checked = bRDPDevLogin;
			} else if ( (this.cboxDevProtocol.Text.StartsWith ( "Telnet" )) ) {
				chkboxLogin.Checked = bTelnetDevLogin;
			}
		}

		/// <summary>
		/// Up and Left are swallowed on the first device so the keyboard never reaches the add
		/// entry at index 0; F2 renames and Delete deletes.
		/// </summary>
		private void cboxDevName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ) {
				if ( cboxDevName.SelectedIndex == 1 ) 
					e.Handled = true;
			}
			if ( e.KeyCode == Keys.F2 ){
				renameDevice();
				return;
			}
			if (  e.KeyCode != Keys.Delete )
				return;
			deleteDevice();
		}


		private void menuDeleteDevice_Click(object sender, System.EventArgs e)
		{
			deleteDevice();
		}


		/// <summary>
		/// Confirms and deletes the selected device and all of its logins, then selects the first
		/// remaining device.
		/// </summary>
		private void deleteDevice() 
		{
			if ( iDeviceKey < 0 ) 
				return;

			if ( MessageBox.Show ( "Delete device " 
				                   + this.cboxDevName.Text.TrimEnd() + " ?" , "Delete Device", 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk ) != DialogResult.OK ) {
				return;
			}
				
				
			// The same WHERE clause without a loginkey first removes every login of the device,
			// then the device row.
			String sKey = "WHERE sitekey=" + this.sSiteKey + " AND devicekey=" + this.iDeviceKey ;
			deleteDevLogin( sKey );
			deleteDevice( sKey );

			getDevinfo();  
			this.setDevNameIndex( 1 );
		}



		/// <summary>
		/// Up and Left stop at the first login; with no login selected any key opens the add
		/// dialog; F2 renames and Delete deletes.
		/// </summary>
		private void cboxDevLogin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ) {
				if ( cboxDevLogin.SelectedIndex == 1 ) 
					e.Handled = true;
			}

			if ( this.cboxDevLogin.SelectedIndex == -1 ) {
				this.addDevLogin();
				return;
			}

			if ( e.KeyCode == Keys.F2 ){
				renameDevLogin();
				return;
			}

			if (  e.KeyCode != Keys.Delete )
				return;

			deleteDevLogin();

		}

		/// <summary>
		/// Remembers the trimmed password so Validating writes only real changes.
		/// </summary>
		private void txtboxDevPasswd_Enter(object sender, System.EventArgs e)
		{
			txtboxDevPasswd.Text	= this.txtboxDevPasswd.Text.TrimEnd();
			sDeviceOrigValue = txtboxDevPasswd.Text;	
		}

		/// <summary>
		/// The login text is saved before getLoginInfo clears the combo, so the same login can be
		/// selected again.
		/// </summary>
		private void txtboxDevPasswd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( String.Compare ( this.txtboxDevPasswd.Text, sDeviceOrigValue ) == 0 ) {
				return;
			}

			string sData = this.cboxDevLogin.Text;

			updateDevLoginPasswd ();
			this.getLoginInfo();
			this.setDevLoginIndex ( sData );
		}

		/// <summary>
		/// Writes the password for the selected login key straight away, without the
		/// compare-and-merge step.
		/// </summary>
		private void updateDevLoginPasswd()
		{
			string sqlUpdate1 = "UPDATE " + this.sgblTablePrefix + "eSupport_devlogin SET password=@password WHERE sitekey=@sitekey and devicekey=@devicekey AND loginkey=@loginkey";

			SqlCommand sqlCmd1 = new SqlCommand();
			sqlCmd1.Connection = this.myConnection;

			myConnection.Open();

			sqlCmd1.CommandText = sqlUpdate1 ;

			sqlCmd1.Parameters.Clear() ;
			sqlCmd1.Parameters.Add ( "@password" , this.txtboxDevPasswd.Text );
			sqlCmd1.Parameters.Add ( "@sitekey"  , this.sSiteKey );
			sqlCmd1.Parameters.Add ( "@devicekey"  , this.iDeviceKey.ToString() );
			sqlCmd1.Parameters.Add ( "@loginkey"  , this.iDevLoginKey.ToString() );

			try {

				int ok = sqlCmd1.ExecuteNonQuery();
				myConnection.Close();

				// Exactly one row means the login still exists; any other count is reported as a
				// deleted or renamed login.
				if ( ok == 1 ) {
					return ; // everything is ok, password changed
				}

				// probibly the user has been deleted or renamed, bail
				MessageBox.Show ( "Apparently this login has been deleted or renamed by someone else.");
			}catch(SqlException exp) {
				myConnection.Close();
				MessageBox.Show ( "Unable to save changes to login error=" + exp.Number
					+ " table=eSupport_devlogin, string="
					+ exp.ToString());
			}

		}


		/// <summary>
		/// An empty name selects the first listed login; otherwise the first match on trimmed text
		/// is selected, or nothing.
		/// </summary>
		private void setDevLoginIndex ( string sName )
		{
			if ( String.IsNullOrEmpty ( sName ) ) {
				this.setDevLoginIndex (1);
				return;
			}

			sName = sName.TrimEnd();
			
			for ( int i=0; i< cboxDevLogin.Items.Count; i++ ){
				if ( String.Compare ( cboxDevLogin.Items[i].ToString().TrimEnd(), sName ) == 0 ) {
					cboxDevLogin.SelectedIndex = i;
					return;
				}
			} 
			cboxDevLogin.SelectedIndex = -1;
		}


		

		/// <summary>
		/// Records the customer in the last-20 list, then opens the device with the program for its
		/// protocol.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			// The customer is recorded even when the connection does not go ahead.
			last20Add ( this.txtBoxCustomerName.Text, sSiteKey );
			if ( this.txtboxDevHostname.Text.Trim().Length == 0 ) {
				MessageBox.Show ( "Please Enter a hostname/IP to connect to.") ;
				return;
			}
			
			// "http" matches both http and https; other values must start with RDP or Telnet.
			if ( (this.cboxDevProtocol.Text.StartsWith ( "http" )) ) {
				connectHttp();
			} else if  ( (this.cboxDevProtocol.Text.StartsWith ( "RDP" )) ) {
				connectRDP();
			} else if ( (this.cboxDevProtocol.Text.StartsWith ( "Telnet" )) ) {
				connectTelnet();
			} else 
				MessageBox.Show ( "Please Select a Protocol for this connection." );
		}

		private void connectHttp()
		{
			Process proc1 = new Process();

			try {
				// Launch errors are written to the console only, and the method returns before any
				// keystrokes are sent.
				proc1.StartInfo.FileName = sOptBrowser.Trim() ;
				string sParams = this.cboxDevProtocol.Text + "://"
				                 + this.txtboxDevHostname.Text.Trim();
				if ( this.txtboxDevPort.Text.Trim().Length > 0 )
					sParams += ":" + this.txtboxDevPort.Text.Trim();
				proc1.StartInfo.Arguments = sParams;

				proc1.Start();
			}catch(System.ComponentModel.Win32Exception ex){
				if (ex.NativeErrorCode == 2) {
					Console.WriteLine( ex.Message + ". Check the path." );
				} else if (ex.NativeErrorCode == 5) {
					Console.WriteLine( ex.Message + ". You do not have permission to execute this file.");
				}

				return;
			}


			// Keystrokes go to whichever window is in front, so the code waits for the browser to
			// become idle and brings its main window forward first.
			if ( this.txtboxDevPasswd.Text.Trim().Length > 0 && this.cboxDevLogin.Text.Trim().Length > 0 && this.chkboxLogin.Checked ) {
				proc1.WaitForInputIdle();
				System.Threading.Thread.Sleep(2000);


				// For https with iexplore.exe it first sends Y and Enter, waits, then types login,
				// Tab, password and Enter in one go.
				if ( this.cboxDevProtocol.Text.CompareTo ( "https") == 0 ){
					if ( this.sOptBrowser.CompareTo ("iexplore.exe" ) == 0 ) {
						// Flush makes the queued keys go out before the following Sleep starts.
						System.Windows.Forms.SendKeys.Send ( "Y{ENTER}" );
						System.Windows.Forms.SendKeys.Flush(  );
						System.Threading.Thread.Sleep(5000);
						proc1.WaitForInputIdle();
						if ( eSupportForm.SetForegroundWindow( (int)proc1.MainWindowHandle) > 0 ) {
							System.Threading.Thread.Sleep(2000);
							System.Windows.Forms.SendKeys.Send ( this.cboxDevLogin.Text.Trim() + "{TAB}"
								+ this.txtboxDevPasswd.Text.Trim() + "{ENTER}" ); 
						}
					} else {
						System.Threading.Thread.Sleep(1000);
						proc1.WaitForInputIdle();
						System.Windows.Forms.SendKeys.Send ( "{TAB}{ENTER}" );
						System.Windows.Forms.SendKeys.Flush(  );
						System.Threading.Thread.Sleep(2000);
						proc1.WaitForInputIdle();


						if ( eSupportForm.SetForegroundWindow( (int)proc1.MainWindowHandle) > 0) {
							System.Windows.Forms.SendKeys.Send( this.cboxDevLogin.Text.Trim()  );
							System.Windows.Forms.SendKeys.Flush(  );
							proc1.WaitForInputIdle();
							System.Threading.Thread.Sleep(2000);
							System.Windows.Forms.SendKeys.Send ( "{TAB}" + this.txtboxDevPasswd.Text.Trim() ); 
							System.Windows.Forms.SendKeys.Flush(  );
							proc1.WaitForInputIdle();
						}
					}
				} else {
					// For plain http, iexplore.exe receives the whole sequence at once, while
					// other browsers get each part with a flush in between.
					if ( this.sOptBrowser.CompareTo ("iexplore.exe" ) == 0 ) {
						if ( eSupportForm.SetForegroundWindow( (int)proc1.MainWindowHandle) > 0 ) {
							System.Windows.Forms.SendKeys.Send ( this.cboxDevLogin.Text.Trim() + "{TAB}"
								+ this.txtboxDevPasswd.Text.Trim() + "{ENTER}" ); 
						}
					}else{
						System.Threading.Thread.Sleep(2000);
						proc1.WaitForInputIdle();

						if ( eSupportForm.SetForegroundWindow( (int)proc1.MainWindowHandle) > 0 ) {
							System.Windows.Forms.SendKeys.Send ( this.cboxDevLogin.Text.Trim()  );						
							System.Windows.Forms.SendKeys.Flush(  );
							System.Windows.Forms.SendKeys.Send ( "{TAB}"  );
							System.Windows.Forms.SendKeys.Flush(  );
							System.Windows.Forms.SendKeys.Send ( this.txtboxDevPasswd.Text.Trim()  );							
							System.Windows.Forms.SendKeys.Flush(  );
							System.Windows.Forms.SendKeys.Send ( "{ENTER}"  );							
							System.Windows.Forms.SendKeys.Flush(  );
						}
					}

				}
			}

		}

		/// <summary>
		/// Writes a temporary .rdp file from the device and options, launches mstsc with it, then
		/// deletes the file.
		/// </summary>
		private void connectRDP()
		{
			// The file name comes from the customer and device names with slashes, backslashes,
			// quotes and dots turned into spaces: "A/B" and "srv.1" give "A B-srv 1.rdp".
			string rdpFileName = txtBoxCustomerName.Text.Trim() 
				+ "-" + cboxDevName.Text.Trim();
			rdpFileName = rdpFileName.Replace( '/', ' ' );
			rdpFileName = rdpFileName.Replace( '\\', ' ' );
			rdpFileName = rdpFileName.Replace( '\'', ' ' );
			rdpFileName = rdpFileName.Replace( '"', ' ' );
			rdpFileName = rdpFileName.Replace( '.', ' ' );
			
			// The file is put in the user's local application data folder.
			rdpFileName = Environment.GetFolderPath ( Environment.SpecialFolder.LocalApplicationData ) 
				+ "\\" + rdpFileName + ".rdp";
			Console.WriteLine ( "sFilename=" + rdpFileName ) ;
			StreamWriter sw = File.CreateText(rdpFileName);

			// Modes 0 to 5 open a window of the listed size; any other value writes screen mode 2
			// with 1600x1050.
			switch ( iOptRDPScreenmode ) {
				case 0:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:640");
					sw.WriteLine("desktopheight:i:480");
					break;
				case 1:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:800");
					sw.WriteLine("desktopheight:i:600");
					break;
				case 2:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:1024");
					sw.WriteLine("desktopheight:i:768");
					break;
				case 3:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:1152");
					sw.WriteLine("desktopheight:i:864");
					break;
				case 4:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:1280");
					sw.WriteLine("desktopheight:i:1024");
					break;
				case 5:
					sw.WriteLine("screen mode id:i:1");
					sw.WriteLine("desktopwidth:i:1600");
					sw.WriteLine("desktopheight:i:1050");
					break;
				default:
					sw.WriteLine("screen mode id:i:2");
					sw.WriteLine("desktopwidth:i:1600");
					sw.WriteLine("desktopheight:i:1050");
					break;
			}

			sw.WriteLine("session bpp:i:16");
			sw.WriteLine("winposstr:s:0,3,0,0,800,600");
			// The address is host, or host:port when a port is set; the same text names the
			// credential below.
			string strTemp = this.txtboxDevHostname.Text.Trim();
			if ( this.txtboxDevPort.Text.Trim().Length > 0 )
				strTemp = strTemp + ":" + this.txtboxDevPort.Text.Trim();
			sw.WriteLine("full address:s:" + strTemp);
			sw.WriteLine("compression:i:1");
			sw.WriteLine("keyboardhook:i:2");
			sw.WriteLine("audiomode:i:0");
			if ( this.bOptRDPDrives )
				sw.WriteLine("redirectdrives:i:1");
			else 
				sw.WriteLine("redirectdrives:i:0");
			if ( this.bOptRDPPrinters )
				sw.WriteLine("redirectprinters:i:1");
			else
				sw.WriteLine("redirectprinters:i:0");
			if ( this.bOptRDPSerial )
				sw.WriteLine("redirectcomports:i:1");
			else
				sw.WriteLine("redirectcomports:i:0");
			sw.WriteLine("redirectsmartcards:i:1");
			sw.WriteLine("displayconnectionbar:i:1");
			sw.WriteLine("autoreconnection enabled:i:1");
			sw.WriteLine("authentication level:i:0");
			sw.WriteLine("username:s:" + this.cboxDevLogin.Text.Trim()) ;
			// The password line is written only with auto login on; if encryption fails the line
			// is left out and the connection still starts.
			if ( this.txtboxDevPasswd.Text.Trim().Length > 0 && this.cboxDevLogin.Text.Trim().Length > 0 && this.chkboxLogin.Checked ) {
				try {
					sw.WriteLine ( "password 51:b:" + API_Encrypt.EncryptPasswd ( this.txtboxDevPasswd.Text.Trim() ) );
				}catch{
				}
			}
			// With the credential manager option, the login is stored for the TERMSRV target; on
			// failure the file is closed and deleted and the exception goes on to the caller.
			if ( this.bOptRDPUseWindowsCredentialManager ) {
				sw.WriteLine("enablecredsspsupport:i:1");
				try {
					AddDomainUserCredential("TERMSRV/"+strTemp,cboxDevLogin.Text.Trim(),txtboxDevPasswd.Text.Trim());
				}catch{
					sw.Close();
					File.Delete ( rdpFileName );
					throw;
				}
			}
			
			sw.WriteLine("domain:s:");
			sw.WriteLine("alternate shell:s:");
			sw.WriteLine("shell working directory:s:");
			sw.WriteLine("disable wallpaper:i:1");
			sw.WriteLine("disable full window drag:i:1");
			sw.WriteLine("disable menu anims:i:1");
			sw.WriteLine("disable themes:i:0");
			sw.WriteLine("disable cursor setting:i:0");
			sw.WriteLine("bitmapcachepersistenable:i:1");
			if ( this.chkboxAdmin.Checked )
				sw.WriteLine("administrative session:i:1");

			sw.Close();

			RegistryKey regKeyAppRoot;

			try {
				// Stores the DWORD 12 under the hostname in the user's LocalDevices key; a missing
				// key or any error is ignored.
				regKeyAppRoot = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Terminal Server Client\\LocalDevices",true);
				if ( regKeyAppRoot != null ) {
					regKeyAppRoot.SetValue ( this.txtboxDevHostname.Text.Trim(),  12, RegistryValueKind.DWord );	
					regKeyAppRoot.Close();
				}
			} catch {
			}



			Process proc1 = new Process();

			try {
				// The path is quoted because customer and device names can contain spaces.
				proc1.StartInfo.FileName = "mstsc.exe" ;
				proc1.StartInfo.Arguments = "\"" + rdpFileName + "\"";
				proc1.Start();
				proc1.WaitForInputIdle();
			}catch(System.ComponentModel.Win32Exception ex){
				if (ex.NativeErrorCode == 2) {
					Console.WriteLine( ex.Message + ". Check the path." );
					MessageBox.Show ( "Unable to start mstsc (RDP), Program not found");
				} else if (ex.NativeErrorCode == 5) {
					Console.WriteLine( ex.Message + ". Permission Denied print this file.");
					MessageBox.Show ( "Unable to start mstsc (RDP), Permission Denied");
				} else {
					MessageBox.Show ( "Unable to start mstsc (RDP), Error=" + ex.Message );
				}
			}
			// The file is deleted after WaitForInputIdle returns, so mstsc has started before its
			// settings file disappears; it is deleted even when the launch failed.
			File.Delete ( rdpFileName );

			
		}

		/// <summary>
		/// Starts telnet with "host port" and, with auto login on, types the login and password
		/// after fixed waits.
		/// </summary>
		private void connectTelnet()
		{
			
			Process proc1 = new Process();
			
			try {
				proc1.StartInfo.FileName = "telnet" ;
				// Telnet takes the port as a second argument separated by a space, not after a
				// colon.
				string sParams = this.txtboxDevHostname.Text.Trim();
				if ( this.txtboxDevPort.Text.Trim().Length > 0 )
					sParams += " " + this.txtboxDevPort.Text.Trim();
				proc1.StartInfo.Arguments = sParams;
				proc1.Start();
			}catch(System.ComponentModel.Win32Exception ex){
				if (ex.NativeErrorCode == 2) {
					Console.WriteLine( ex.Message + ". Check the path." );
				} else if (ex.NativeErrorCode == 5) {
					Console.WriteLine( ex.Message + ". You do not have permission to execute this file.");
				}

				return;
			}
			// Six seconds are allowed for the window to appear; then login and Enter, one second,
			// password and Enter, with every error ignored.
			if ( this.txtboxDevPasswd.Text.Trim().Length > 0 && this.cboxDevLogin.Text.Trim().Length > 0 && this.chkboxLogin.Checked ) {
				try {
					System.Threading.Thread.Sleep(6000);
					int i = eSupportForm.SetForegroundWindow( (int)proc1.MainWindowHandle);
					if ( i > 0 ) {
						Console.WriteLine ( "sending login" );
						System.Windows.Forms.SendKeys.Send( this.cboxDevLogin.Text.Trim()  + "{ENTER}" );
						System.Windows.Forms.SendKeys.Flush(  );
						System.Threading.Thread.Sleep(1000);
						Console.WriteLine ( "sending passwd" );
						System.Windows.Forms.SendKeys.Send ( this.txtboxDevPasswd.Text.Trim() + "{ENTER}" ); 
					} else {
						Console.WriteLine ( "Not sending, i=" + i );
					}
				} catch {
				}
			}

		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.Owner = this ;
			aboutForm.ShowDialog();
		}

		/// <summary>
		/// When a user is signed in, saves the window layout to the registry and stores any unsaved
		/// comments before the form closes.
		/// </summary>
		private void eSupportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ! this.bLoggedIn )
				return;
			string KeyName = @"Software\eSupport\Settings";

			using ( RegistryKey Key = Registry.CurrentUser.CreateSubKey(KeyName) ) {
				// The form is set back to Normal first so Location and ClientSize are the normal
				// bounds rather than a minimized or maximized size.
				FormWindowState curState = this.WindowState;
				this.WindowState = FormWindowState.Normal;
				Key.SetValue("MainForm.Location", this.ToString(this.Location));
				Key.SetValue("MainForm.ClientSize", this.ToString(this.ClientSize));
				Key.SetValue("MainForm.WindowState", this.ToString(curState));
			}		
			// The visible save buttons are the unsaved-changes flags.
			if ( this.btnCustSave.Visible ) {
				saveCustomerComments();	
			}
			if ( this.btnDevSave.Visible ) {
				saveDeviceComments();
			}

		
		}

		/// <summary>
		///     Returns a printable string for saving in a registry key, initialization
		///		file or any other place that to be easily de-serialized back into memory
		///		using the FromString()
		/// </summary>
		private String ToString(Object obj)
		{
			// Converts with the type's TypeConverter so FromString can turn the text back into the
			// same type.
			TypeConverter converter = TypeDescriptor.GetConverter(obj.GetType());
			return(converter.ConvertToString(obj));
		}

		/// <summary>
		/// Disables the device panel and restores the saved window position and size from the
		/// registry.
		/// </summary>
		private void eSupportForm_Load(object sender, System.EventArgs e)
		{
			disableDevOptions();
			
			string KeyName = @"Software\eSupport\Settings";
			using ( RegistryKey Key = Registry.CurrentUser.CreateSubKey(KeyName) ) {
				try {
					this.StartPosition = FormStartPosition.Manual;
					// On a first run GetValue returns null and the conversion throws; the catch
					// keeps the default layout.
					this.Location = (Point) this.FromString(Key.GetValue("MainForm.Location"), typeof(Point));
					this.ClientSize = (Size) this.FromString(Key.GetValue("MainForm.ClientSize"), typeof(Size));
				}
				catch {
					// We never want to fail on this, as it's just nice-to-have
				}
			}
		}

		/// <summary>
		///     Converts a string back into an object of type 'type'.  The string
		///		parameter 'obj' must be able to be converted back into the type
		///		'type'
		/// </summary>
		private Object FromString(Object obj, Type type)
		{
			// Converts obj's text back through the TypeConverter of type; a null obj throws, which
			// callers catch.
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			return(converter.ConvertFromString(obj.ToString()));
		}

		/// <summary>
		/// Signs the user in with SQL credentials, checks the client version, saves the login and
		/// optionally the encrypted password, and loads the user's lists; returns 0 on success and
		/// 1 when the dialog is cancelled.
		/// </summary>
		private int Login ( bool bAutoLogin ) 
		{
			string sPasswd = "";
			bool bRememberPassword = false;
			// The stored password is read only when bAutoLogin is true; the User Login menu passes
			// false so the dialog always appears.
			using ( RegistryKey registry = Registry.CurrentUser.CreateSubKey(@"Software\eSupport\Settings") ) {
				try {
					sUserLogin = (string) this.FromString(registry.GetValue("login"), typeof(string));
					if ( bAutoLogin  ) {  // when called from menu change user, we do not want autologin
						sPasswd = (string) this.FromString(registry.GetValue("password"), typeof(string));
					}
				}
				catch {
					// We never want to fail on this, as it's just nice-to-have
				}
				// A stored password that fails to decrypt is treated as absent.
				if ( sPasswd.Length > 0 ) {
					try {
						sPasswd = eSupportForm.Decrypt ( sPasswd,  "ENCRYPTION_KEY_PLACEHOLDER", true );
					} catch {
						sPasswd = "";
					}
				}
			}

			string sqlConnectionString = "";
			int count = 0;
			
			Login logindl = new Login();
			logindl.Owner = this ;
			logindl.login = sUserLogin;


			// Each pass tries one set of credentials; failures show a message and loop back to the
			// dialog.
			while ( true ) {

				// The stored password is used on the first pass only, because sPasswd is cleared
				// right after; later passes show the dialog.
				if ( sPasswd.Length == 0 )  {
					
					if ( logindl.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ) {
						return 1;
					}
				} else {
					// bRememberPassword stays true only while the stored password is in use, so a
					// working stored password leaves the registry as it is.
					logindl.password = sPasswd;
					sPasswd = "";  // this should be the first time through here
					bRememberPassword = true;  // since we read this from the registry
				}

				LoginSplashForm lsf = new LoginSplashForm() ;
				lsf.Owner = this;
				lsf.Show();

				// Pumping messages lets the splash window paint before the blocking connection
				// attempt.
				for ( int i=1 ;i < 1000; i++ )
					Application.DoEvents();

				// The connection string carries the user's SQL login and password; the Connect
				// Timeout of 20 limits how long a failed attempt takes.
				sqlConnectionString = "workstation id=\"" + SystemInformation.ComputerName +
					"\";packet size=4096;integrated security=false;user id=" + logindl.login +
					";password=" + logindl.password +
					";data source=bravetix2,4999;persist security info=False;" +
					"initial catalog=Series5;Connect Timeout=20";

				SqlConnection testConnection = new SqlConnection ( sqlConnectionString );
				this.sqlConnection1.ConnectionString = myConnectionString;
				try {
					// A successful Open counts as signed in, and the same connection then reads
					// the revision row.
					testConnection.Open();
					
					bLoggedIn = true;
					String sqlCommand2 = "SELECT * FROM "  + sgblTablePrefix + "eSupport_revision";

					SqlCommand myCommand2 = new SqlCommand(sqlCommand2, testConnection);
					myCommand2.CommandText = sqlCommand2;

					// When eSupport_revision has a row, its cur_rev and min_rev are passed to
					// checkRevision, which can stop the program.
					SqlDataReader reader = myCommand2.ExecuteReader();

					if ( reader.HasRows ) {
						reader.Read();
						int iCurr, iMin;
						
						iCurr = (int) reader["cur_rev"];
						iMin = (int) reader["min_rev"];
						checkRevision ( iCurr, iMin );
					}
					reader.Close();
					testConnection.Close();
					
				}catch(SqlException err1){
					testConnection.Close();
					lsf.Close();
					bLoggedIn = false;
					bRememberPassword = false;
					// Known error numbers get plain messages; every other number shows the full
					// exception text.
					switch ( err1.Number ) {
						case 17:
							MessageBox.Show ( "Unable to connect to Bravetix2 server");
							break;
						case 18456:
							// Error 18456 is counted; past three failures the form is asked to
							// close.
							if ( ++count > 3 )
							    this.Close();
							MessageBox.Show ( "Invalid Login, please try again and make sure you are entering in your Bravetix2 Login/password.");
							break;
						case 11001:
							MessageBox.Show ( "Error connecting to the Scopu2 server.  If working remote make sure VPN connection is up.\n\n\nError=" + err1.Message );
							break;
						default:
							MessageBox.Show ( "Error validating login, Error number=" + err1.Number + " error=" + err1.ToString() );
							break;
					}
					continue;
				}
				lsf.Close();
				break;
			}

			// The login is always written; the password is stored encrypted only when remember is
			// checked, otherwise an empty value replaces any earlier one.
			if ( ! bRememberPassword ) { // only update the registry if the user typed it.
				using ( RegistryKey registry = Registry.CurrentUser.CreateSubKey(@"Software\eSupport\Settings") ) {
					registry.SetValue ( "login", logindl.login );
					
					if ( logindl.chkBoxRememberPasswd.Checked ) 
						sPasswd = eSupportForm.Encrypt ( logindl.password  , "ENCRYPTION_KEY_PLACEHOLDER", true ) ;
					else
						sPasswd = "";
					
					registry.SetValue ( "password", sPasswd );
				}
			}

			sUserLogin = logindl.login ;
			sUserPassword = logindl.password;

			// The shared connection and string switch to the accepted credentials before the list
			// loads, which use them.
			this.myConnection = new SqlConnection ( sqlConnectionString );
			this.myConnectionString = sqlConnectionString;
			
			// The favorites, last-20, P21 and option lists are all keyed by the login just
			// accepted.
			favoritesLoad();
			last20Load();
			p21TsLoad();
			optionsLoad();
			
			return 0;
		}

		
		/// <summary>
		/// Encrypts UTF-8 text with TripleDES in ECB mode with PKCS7 padding and returns Base64; a
		/// 5-byte password pads to one 8-byte block and becomes 12 Base64 characters.
		/// </summary>
		public static string Encrypt(string toEncrypt, string key, bool useHashing) 
		{
			byte[] keyArray;
			byte[] toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);

			// With hashing the key is the 16-byte MD5 of the key text; without it the UTF-8 key
			// bytes must form a valid TripleDES key length or setting Key throws.
			if ( useHashing ){
				System.Security.Cryptography.MD5CryptoServiceProvider hashmd5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
				keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(key));
				hashmd5.Clear();
			} else {
				keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
			}

			System.Security.Cryptography.TripleDESCryptoServiceProvider tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			tdes.Key = keyArray;
			// Decrypt must use the same key, hashing choice, mode and padding to recover the text.
			tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
			tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

			System.Security.Cryptography.ICryptoTransform cTransform = tdes.CreateEncryptor();
			byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, 
				toEncryptArray.Length);
			tdes.Clear();
			return Convert.ToBase64String(resultArray, 0, resultArray.Length);
		}

		/// <summary>
		/// Reverses Encrypt: Base64 decode, TripleDES decrypt with the same key derivation, then
		/// UTF-8 decode; a wrong key or altered text throws, which Login catches.
		/// </summary>
		public static string Decrypt(string cipherString, string key, bool useHashing) 
		{
			byte[] keyArray;
			byte[] toEncryptArray = Convert.FromBase64String(cipherString);

			if ( useHashing ){
				System.Security.Cryptography.MD5CryptoServiceProvider hashmd5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
				keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(key));
				hashmd5.Clear();
			} else {
				keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
			}

			System.Security.Cryptography.TripleDESCryptoServiceProvider tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			tdes.Key = keyArray;
			tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
			tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

			System.Security.Cryptography.ICryptoTransform cTransform = tdes.CreateDecryptor();
			byte[] resultArray = 
				cTransform.TransformFinalBlock(toEncryptArray, 0, 
				toEncryptArray.Length);
			tdes.Clear();
			return System.Text.UTF8Encoding.UTF8.GetString(resultArray);
		}

		/// <summary>
		/// Fills cbFavorites with the user's saved customers in name order and keeps their site
		/// keys at the same indexes in sFavSitekey.
		/// </summary>
		private void favoritesLoad()
		{
			cbFavorites.Items.Clear();
			sFavSitekey.Initialize();
			int ix = 0;
			String sqlSelect;
			
			sqlSelect = "SELECT customer_name, sitekey FROM " + sgblTablePrefix + 
				"eSupport_favorites WHERE login=@login"
				+ " ORDER BY customer_name";

			SqlCommand myCommand2 = new SqlCommand(sqlSelect, myConnection);
			myCommand2.CommandText = sqlSelect;
			myCommand2.Parameters.Add ( "@login", this.sUserLogin );
			try
			{
				myConnection.Open();
				SqlDataReader reader = myCommand2.ExecuteReader();

				// Each site key is stored at the index of the item just added, so a combo index
				// finds its key.
				while (reader.Read())
				{
					cbFavorites.Items.Add( reader["customer_name"].ToString() );
					sFavSitekey[ix++] = reader["sitekey"].ToString() ;
				}
				reader.Close();
				myConnection.Close();
			} catch (SqlException){
				myConnection.Close();
			}
		}

		/// <summary>
		/// Inserts the displayed customer as a favorite for the signed-in user and reloads the
		/// list.
		/// </summary>
		private void favoritesAdd( string sCustomerName, string sSitekey ) 
		{
			string sql = "INSERT into "+ sgblTablePrefix +
				"eSupport_favorites (login, customer_name, sitekey) "
				+"VALUES (@login, @customer_name, @sitekey);";

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
			sqlCmd.Parameters.Add ( "@login", sUserLogin ) ;
			sqlCmd.Parameters.Add ( "@customer_name",  sCustomerName ) ;
			sqlCmd.Parameters.Add ( "@sitekey",  sSitekey ) ;

			myConnection.Open();
			try {
				sqlCmd.ExecuteNonQuery();
				myConnection.Close();
			} catch ( SqlException e ) {
				myConnection.Close();
				// A duplicate key reports an existing favorite and still reloads; other errors
				// return without reloading.
				if ( e.Number != 2627 ) {
					MessageBox.Show ( "Error adding new favorite err=" + e.Number   + " "  + e.ToString());
					return ;
				}
				MessageBox.Show ( "Favorite already exists.");
			}

			this.favoritesLoad();
		}

		private void menuItemFavoritesAdd_Click(object sender, System.EventArgs e)
		{
			favoritesAdd ( this.txtBoxCustomerName.Text , sSiteKey  );
		}

		private void cbFavorites_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads the customer at the chosen index, then disables the combo again;
		/// linkLblFavorites_LinkClicked enables it for the next pick.
		/// </summary>
		private void cbFavorites_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if ( cbFavorites.SelectedIndex >= 0 ) {
				getCustinfo ( sFavSitekey[ cbFavorites.SelectedIndex] );
				cbFavorites.Enabled = false;
				cbP21ts.SelectedIndex = -1;
				txtBoxSrchCustName.Focus();
			}
		}

		private void cbP21Ts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Loads the chosen site by the key stored at the same index by p21TsLoad and clears the
		/// other two pick lists.
		/// </summary>
		private void cbP21ts_SelectionChangeCommitted(object sender, System.EventArgs e)
		{

			if ( cbP21ts.SelectedIndex >= 0 ) {
				getCustinfo ( sP21tskey[ cbP21ts.SelectedIndex] );
				cbFavorites.SelectedIndex = -1;
				cbLast20.SelectedIndex = -1;
				txtBoxSrchCustName.Focus();
			}
		}

		/// <summary>
		/// Removes the selected favorite; does nothing when no favorite is selected.
		/// </summary>
		private void menuItemFavoritesRemove_Click(object sender, System.EventArgs e)
		{
			if ( cbFavorites.SelectedIndex < 0 )
				return;
			favoritesRemove( sFavSitekey[cbFavorites.SelectedIndex]);
		}

		private void cbFavorites_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			if ( e.KeyCode != Keys.Delete )
				return;

			if ( cbFavorites.SelectedIndex < 0 )
				return;

			favoritesRemove( sFavSitekey[cbFavorites.SelectedIndex]);
		}

		/// <summary>
		/// Deletes the favorite for this user and site key and reloads the list whether or not the
		/// delete worked.
		/// </summary>
		private void favoritesRemove( string sSitekey ) 
		{
			string sql = "DELETE from "+ sgblTablePrefix +
				"eSupport_favorites WHERE login=@login and sitekey=@sitekey;";

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
			sqlCmd.Parameters.Add ( "@login", sUserLogin ) ;
			sqlCmd.Parameters.Add ( "@sitekey",  sSitekey ) ;

			myConnection.Open();
			try {
				sqlCmd.ExecuteNonQuery();
			} catch ( SqlException e ) {
				MessageBox.Show ( "Error removing favorite err=" + e.Number   + " "  + e.ToString());
			}
			myConnection.Close();
			this.favoritesLoad();
		}

		private void menuFileExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit() ;
		}


		/// <summary>
		/// Reloads the stored list, moves this customer to the top and saves at once, so the stored
		/// list is kept current.
		/// </summary>
		private void last20Update ( string sCustName, string sSiteKey )
		{
			this.last20Load();
			this.last20Add ( sCustName, sSiteKey );
			this.last20Save();
		}

		/// <summary>
		/// Puts a customer at the top of cbLast20, moving an existing entry up or adding a new one
		/// and dropping anything past 20, with sLast20Sitekey shifted the same way.
		/// </summary>
		private void last20Add( string sCustName, string sSiteKey ) 
		{
			iLast20Count++;

			// Names are compared after trimming; an entry already at the top needs no change.
			for ( int i = 0 ; i < cbLast20.Items.Count ; i++ ) {
				if ( cbLast20.Items[i].ToString().Trim().CompareTo ( sCustName.Trim() ) == 0 ) {
					if ( i == 0 )
						return;
					// element was someplace else in the list and needs to
					// get moved to the top of the list
					
					cbLast20.Items.RemoveAt(i);
					cbLast20.Items.Insert(0,sCustName);
					// With keys ka, kb, kc and the third entry chosen, the loop copies down to kc,
					// ka, kb, and the new key then fills slot 0.
					while ( i > 0 ) {
						sLast20Sitekey[i] = sLast20Sitekey[--i];
					}
					sLast20Sitekey[0]= sSiteKey;
					
					if ( iLast20Count > 10 ) {
						this.last20Save();
					}
					return;
				}
				
			}

				// A new name goes in at the top, and the list is cut back to 20 entries.
				cbLast20.Items.Insert(0,sCustName );
				if ( cbLast20.Items.Count > 20 ) {
					cbLast20.Items.RemoveAt(20);
				}
					
				// Shifting runs from Count down to 1, so with 20 items slot 20 is written, which
				// the 21-slot array allows.
				for ( int j = cbLast20.Items.Count ; j > 0 ; j-- ) {
					sLast20Sitekey[j] = sLast20Sitekey[j-1];
				}
				sLast20Sitekey[0] = sSiteKey;

				// Saving every eleventh change limits database writes; last20Save resets the
				// count.
				if ( iLast20Count > 10 ) {
					this.last20Save();
				}
	}



		/// <summary>
		/// Replaces the user's stored last-20 row with the current list: one delete, then one
		/// insert of login plus 20 names and 20 site keys.
		/// </summary>
		private void last20Save()
		{
			if ( ! bLoggedIn ) 
				return;
			iLast20Count = 0;
			// The delete and insert run on one open connection; if the delete fails nothing is
			// inserted.
			string sqlDelete = "DELETE FROM " + sgblTablePrefix + "eSupport_last20 WHERE login=@login";
			
			SqlCommand sqlCmd = new SqlCommand ( sqlDelete, myConnection );
			sqlCmd.Parameters.Add ( "@login", sUserLogin ) ;

			myConnection.Open();
			try {
				sqlCmd.ExecuteNonQuery();
			} catch ( SqlException ) {
				myConnection.Close();
				return;
			}

			// The column list reads login, name0 to name19, then s0 to s19, matching the values
			// list built next.
			String sqlInsert =  "INSERT into " + sgblTablePrefix + "eSupport_last20 (login";
			
			for ( int ix = 0; ix < 20 ; ix++ ) {
				sqlInsert += ", name" + ix ;
			}
			for ( int ix = 0; ix < 20 ; ix++ ) {
				sqlInsert += ", s" + ix ;
			}
			sqlInsert += ") VALUES (@login";
			for ( int ix = 0 ; ix < 20 ; ix++ ) {
				sqlInsert += ", @name" + ix;
			}
			for ( int ix = 0 ; ix < 20 ; ix++ ) {
				sqlInsert += ", @s" + ix;
			}

			sqlInsert +=  ");";

			sqlCmd = new SqlCommand ( sqlInsert, myConnection );
			sqlCmd.Parameters.Clear () ;

			sqlCmd.Parameters.Add ( "@login", sUserLogin ) ;
			// Unused slots are stored as empty strings, which last20Load skips when refilling the
			// combo.
			for ( int ix = 0 ; ix < 20 ; ix++ ) {
				if ( ix < cbLast20.Items.Count ) {
					sqlCmd.Parameters.Add ( "@name" + ix, cbLast20.Items[ix].ToString() ) ;
					sqlCmd.Parameters.Add ( "@s" + ix, sLast20Sitekey[ix] ) ;
				} else { 
					sqlCmd.Parameters.Add ( "@name" + ix, "" ) ;
					sqlCmd.Parameters.Add ( "@s" + ix, "" ) ;
				}
			}

			 try {
				sqlCmd.ExecuteNonQuery();
			} catch ( SqlException e ) {
				myConnection.Close();

				MessageBox.Show ( "Error updating last20, err=" + e.Number   + " "  + e.ToString());
				return ;
			}

			myConnection.Close();
		}


		/// <summary>
		/// Fills cbLast20 from the user's stored row and returns true when a row was found; it
		/// keeps all 20 keys but adds only non-empty names.
		/// </summary>
		private bool last20Load()
		{
			cbLast20.Items.Clear();
			this.sLast20Sitekey.Initialize();
			
			String sqlSelect;
			
			sqlSelect = "SELECT * FROM " + sgblTablePrefix + 
				"eSupport_last20 WHERE login=@login";


			SqlCommand myCommand2 = new SqlCommand(sqlSelect, myConnection);
			
			myCommand2.CommandText = sqlSelect;
			myCommand2.Parameters.Add ( "@login", this.sUserLogin );
			string sCustName;
			try {
				myConnection.Open();
				SqlDataReader
					reader = myCommand2.ExecuteReader();
					
				if (reader.HasRows ){
					reader.Read();
					 // Combo index matches the slot index only while names fill the slots from 0
					 // without gaps, which last20Save keeps.
					 for ( int i = 0 ; i < 20 ; i++ ) {
						 this.sLast20Sitekey[i] = (reader["s"+i]).ToString().Trim() ;
						 sCustName  = reader["name" + i].ToString().Trim();
						 if ( sCustName.Length > 0 )
						 	this.cbLast20.Items.Add ( sCustName );
					 }

					reader.Close();
					myConnection.Close();
					return true;
				}
				myConnection.Close();
			} catch (SqlException) {
				myConnection.Close();
				return false;
			}
			return false;
		}

		private void cbLast20_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads the chosen customer by its stored key, then clears and disables the combo;
		/// selecting here does not reorder the list.
		/// </summary>
		private void cbLast20_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if ( cbLast20.SelectedIndex >= 0 ) {
				getCustinfo ( sLast20Sitekey[ cbLast20.SelectedIndex] );
				cbLast20.SelectedIndex = -1;
				cbLast20.Enabled = false;
				this.cbP21ts.SelectedIndex = -1;
				txtBoxSrchCustName.Focus();
			}
		}


		/// <summary>
		/// Fills cbP21ts with the distinct customers of a fixed product and contract query, keeping
		/// names and site_id values at matching indexes.
		/// </summary>
		private bool p21TsLoad()
		{
			cbP21ts.Items.Clear();
			this.sP21tskey.Initialize();
			String sqlSelect;

			sqlSelect = "select distinct customer, site_id from  p21_conprod_view where product_id  = 4267  and contract_status = 'Active' and value = 'Phone Support' order by customer";

			SqlDataReader
				reader;
			SqlCommand myCommand2 = new SqlCommand(sqlSelect, myConnection);
			myCommand2.CommandText = sqlSelect;
			try {
				myConnection.Open();
				reader = myCommand2.ExecuteReader();
				int i = 0;
				// Each row writes the combo item, the name and the key at the same index i.
				while ( reader.Read() ) {
					cbP21ts.Items.Add ( reader["customer"].ToString() );
					sP21tsName[i] = reader["customer"].ToString() ;
					sP21tskey[i++] = reader["site_id"].ToString() ;
				};
				reader.Close();
				myConnection.Close();
			} catch ( SqlException ) {
				myConnection.Close();
			}
			return false;
		}

		

		/// <summary>
		/// Passes the current RDP options to the dialog and, on OK, copies them back and saves
		/// them.
		/// </summary>
		private void menuOptionsRDP_Click(object sender, System.EventArgs e)
		{
			OptionsRDPForm optionsR = new OptionsRDPForm();
			optionsR.Owner = this ;
			optionsR.screen = iOptRDPScreenmode;
			optionsR.drives = bOptRDPDrives;
			optionsR.printers = bOptRDPPrinters;
			optionsR.serial = bOptRDPSerial;
			optionsR.WindowsCredentialManager = bOptRDPUseWindowsCredentialManager;
			if (  optionsR.ShowDialog() ==  DialogResult.Cancel )
				return;

			iOptRDPScreenmode = optionsR.screen;
			bOptRDPDrives = optionsR.drives;
			bOptRDPPrinters = optionsR.printers;
			bOptRDPSerial = optionsR.serial;
			bOptRDPUseWindowsCredentialManager = optionsR.WindowsCredentialManager;
			optionsSave();
		}

		/// <summary>
		/// Edits the browser and the auto-login defaults; after OK, optionsSet resets the session
		/// flags to the new defaults before saving.
		/// </summary>
		private void menuOptionsSettings_Click(object sender, System.EventArgs e)
		{
			OptionsForm optionsF = new OptionsForm();
			optionsF.Owner = this ;
			optionsF.browser = this.sOptBrowser;

			optionsF.RDPAutoLogin = this.bOptRDPDevAutoLogin;
			optionsF.HttpAutoLogin = this.bOptHttpDevAutoLogin;
			optionsF.TelnetAutoLogin = this.bOptTelnetDevAutoLogin;

			if ( optionsF.ShowDialog() == DialogResult.Cancel )
					return;
				this.sOptBrowser = optionsF.browser.Trim();

				this.bOptRDPDevAutoLogin = optionsF.RDPAutoLogin;
				this.bOptHttpDevAutoLogin = optionsF.HttpAutoLogin;
				this.bOptTelnetDevAutoLogin = optionsF.TelnetAutoLogin;
			// Any auto-login change made with the checkbox during the session is replaced by the
			// new defaults here.
			this.optionsSet();

			this.optionsSave();
		}

		/// <summary>
		/// Loads the user's options row from the database, then lets the registry override the
		/// screen mode and supply the credential manager flag.
		/// </summary>
		private void optionsLoad()
		{
			string sqlSelect;
			sqlSelect = "SELECT * FROM " + sgblTablePrefix + 
				"eSupport_useroptions WHERE login=@login";
			

			SqlCommand myCommand2 = new SqlCommand( sqlSelect, myConnection );
			myCommand2.CommandText = sqlSelect;
			myCommand2.Parameters.Add ( "@login", this.sUserLogin );
			try {
				myConnection.Open();
				SqlDataReader
					reader = myCommand2.ExecuteReader( System.Data.CommandBehavior.SingleResult );
					
				// With no row for the user, the values already in the fields stay in use.
				if (reader.HasRows ){
					reader.Read();
					this.sOptBrowser = reader["browser"].ToString().Trim();
					this.bOptRDPDevAutoLogin = (bool) reader["rdpdevautologin"];
					this.bOptHttpDevAutoLogin = (bool) reader["httpdevautologin"];
					this.bOptTelnetDevAutoLogin = (bool) reader["telnetdevautologin"];
					this.iOptRDPScreenmode = (int) reader["rdpscreenmode"];
					this.bOptRDPDrives = (bool) reader["rdpdrives"];
					this.bOptRDPPrinters = (bool) reader["rdpprinters"];
					this.bOptRDPSerial = (bool) reader["rdpserial"];
				}
				reader.Close();
				myConnection.Close();
			} catch (SqlException) {

				myConnection.Close();
			}
			RegistryKey regKeyAppRoot;

			// Both registry values are per machine and user, so they take precedence over the
			// database here.
			regKeyAppRoot = Registry.CurrentUser.OpenSubKey("Software\\eSupport\\Settings", false);
			if ( regKeyAppRoot != null ) {
				// The current value is the fallback when ScreenMode is absent; a DWORD comes back
				// as an int for the cast.
				this.iOptRDPScreenmode  = (int) regKeyAppRoot.GetValue ( "ScreenMode",  this.iOptRDPScreenmode );
				bOptRDPUseWindowsCredentialManager = 
					Convert.ToBoolean(regKeyAppRoot.GetValue ( "WindowsCredentialManager",  0 ));
			}
			optionsSet();
		}

		/// <summary>
		/// Writes the screen mode and credential flag to the registry and the rest of the options
		/// to the user's row, updating it or inserting it when none exists.
		/// </summary>
		private void optionsSave()
		{
			RegistryKey regKeyAppRoot;

			regKeyAppRoot = Registry.CurrentUser.OpenSubKey("Software\\eSupport\\Settings", true);
			// When the user key cannot be opened, a key under LocalMachine is created and written
			// instead.
			if ( regKeyAppRoot == null ) {
				try {
					regKeyAppRoot = Registry.LocalMachine.CreateSubKey("Software\\eSupport\\Settings" ) ;
				}catch {
					MessageBox.Show("Unable to access the registry to retrieve settings", "eSupport load Settings",MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
			}
			if ( regKeyAppRoot != null ) {
				regKeyAppRoot.SetValue ( "ScreenMode", this.iOptRDPScreenmode, RegistryValueKind.DWord ) ;
				regKeyAppRoot.SetValue ( "WindowsCredentialManager", this.bOptRDPUseWindowsCredentialManager, RegistryValueKind.DWord );
				regKeyAppRoot.Close();		
			}

			// Updating first and inserting only when no row changed gives one row per login.
			string sql = "UPDATE " + sgblTablePrefix + "eSupport_useroptions "
				+ "SET browser=@browser, rdpdevautologin=@rdpdevautologin, "
				+ "httpdevautologin=@httpdevautologin, telnetdevautologin=@telnetdevautologin, "
				+ "rdpscreenmode=@rdpscreenmode, rdpdrives=@rdpdrives, rdpprinters=@rdpprinters, rdpserial=@rdpserial "
				+ "WHERE login=@login";

			SqlCommand sqlCmd = new SqlCommand ( sql, myConnection );
			sqlCmd.Parameters.Add ( "@login", this.sUserLogin ) ;
			sqlCmd.Parameters.Add ( "@browser",  this.sOptBrowser ) ;
			sqlCmd.Parameters.Add ( "@rdpdevautologin",  this.bOptRDPDevAutoLogin ) ;
			sqlCmd.Parameters.Add ( "@httpdevautologin",  this.bOptHttpDevAutoLogin ) ;
			sqlCmd.Parameters.Add ( "@telnetdevautologin",  this.bOptTelnetDevAutoLogin ) ;
			sqlCmd.Parameters.Add ( "@rdpscreenmode",  this.iOptRDPScreenmode ) ;
			sqlCmd.Parameters.Add ( "@rdpdrives",  this.bOptRDPDrives ) ;
			sqlCmd.Parameters.Add ( "@rdpprinters",  this.bOptRDPPrinters ) ;
			sqlCmd.Parameters.Add ( "@rdpserial",  this.bOptRDPSerial ) ;

			myConnection.Open();

			try {
				int i = sqlCmd.ExecuteNonQuery();
				// Exactly one updated row means the row existed, so no insert is needed.
				if ( i == 1 ) {
					myConnection.Close();
					return;
				}
			}catch ( SqlException e ){
				myConnection.Close();
				MessageBox.Show ( "Error saving options: err=" + e.Number   + " "  + e.ToString());
				return ;
			}

			// The same command and parameters are reused with insert text for a user who has no
			// row yet.
			sql = "INSERT into "+ sgblTablePrefix +
				"eSupport_useroptions (login, browser, rdpdevautologin, httpdevautologin, telnetdevautologin, "
				+ "rdpscreenmode, rdpdrives, rdpprinters, rdpserial) "
				+"VALUES (@login, @browser, @rdpdevautologin, @httpdevautologin, @telnetdevautologin, "
				+ "@rdpscreenmode, @rdpdrives, @rdpprinters, @rdpserial);";

			sqlCmd.CommandText = sql;
			try {
				sqlCmd.ExecuteNonQuery();
			} catch ( SqlException e ) {
				MessageBox.Show ( "Error updating options:  err=" + e.Number   + " "  + e.ToString());
			}
			myConnection.Close();

		}

		/// <summary>
		/// Resets the per-protocol session auto-login flags to the saved defaults.
		/// </summary>
		private void optionsSet()
		{
			this.bRDPDevLogin = this.bOptRDPDevAutoLogin;
			this.bHttpDevLogin = this.bOptHttpDevAutoLogin;
			this.bTelnetDevLogin = this.bOptTelnetDevAutoLogin;
		}

		/// <summary>
		/// Keeps the user's choice for the current protocol only, so switching protocols restores
		/// each protocol's own setting.
		/// </summary>
		private void chkboxLogin_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( (this.cboxDevProtocol.Text.StartsWith ( "http" )) ) {
				this.bHttpDevLogin = this.chkboxLogin.Checked;
			} else if  ( (this.cboxDevProtocol.Text.StartsWith ( "RDP" )) ) {
				this.bRDPDevLogin = this.chkboxLogin.Checked;
			} else if ( (this.cboxDevProtocol.Text.StartsWith ( "Telnet" )) ) {
				this.bTelnetDevLogin = this.chkboxLogin.Checked;
			} 
		}

		/// <summary>
		/// Signs in again without the stored password; a cancelled dialog keeps the current
		/// session.
		/// </summary>
		private void menuUserLogin_Click(object sender, System.EventArgs e)
		{
			this.Login( false );
		}

		/// <summary>
		/// Saves pending comments, reloads the customer and reselects the previous device, then
		/// reloads favorites, last-20, the P21 list and options.
		/// </summary>
		private void menuRefresh_Click(object sender, System.EventArgs e)
		{
			string devname = "";
			try {
				devname = cboxDevName.SelectedItem.ToString();
			} catch { };
			// The Leave handlers save only when their save button shows unsaved changes.
			groupBoxDevComments_Leave(sender, e);
			groupBoxCustComments_Leave(sender, e);
			getCustinfo ( sSiteKey );
			// getCustinfo selects the first device, so the device chosen before the refresh is
			// selected again by name.
			this.setDevNameIndex ( devname );
			this.favoritesLoad();
			this.last20Load();
			this.p21TsLoad();
			this.optionsLoad();
		}

		private void cboxDevName_Enter(object sender, System.EventArgs e)
		{
		}

		private void cboxDevLogin_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Reads the number after the first dot of ProductVersion and compares it with the
		/// database's minimum and current revision.
		/// </summary>
		private void checkRevision ( Int32 iCurrent, Int32 iMinimum )
		{
			int minPos = Application.ProductVersion.IndexOf ( '.' ) + 1 ;
			int maxPos = minPos;
			while ( maxPos < Application.ProductVersion.Length &&
				Char.IsDigit( Application.ProductVersion[maxPos] ) ) maxPos++;
			
			int iVersion = Convert.ToInt32 ( Application.ProductVersion.Substring ( minPos, maxPos - minPos )) ;

			// Below the minimum, a message is shown and the process exits with code 1; below the
			// current revision, a notice is shown and the program carries on.
			if ( iVersion < iMinimum ) {
				AboutForm aboutForm = new AboutForm();
				aboutForm.setMessage="Please visit http://www.updates.example/esupport to download a newer version of the program.";
				aboutForm.Owner = this ;
				aboutForm.ShowDialog();
				System.Environment.Exit ( 1 );
			} else if ( iCurrent > iVersion ) {
				AboutForm aboutForm = new AboutForm();
				aboutForm.setMessage="There is a new version of eSupport available for download at http://www.updates.example/esupport";
				aboutForm.Owner = this ;
				aboutForm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the clicked link with the shell's default handler; failures show a short message.
		/// </summary>
		private void rtbDevComments_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try {
				System.Diagnostics.Process.Start ( e.LinkText );
			}catch{
				MessageBox.Show ( "Unable to connect to link");
			}
		}

		private void rtbCustComments_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try {
				System.Diagnostics.Process.Start ( e.LinkText );
			}catch{
				MessageBox.Show ( "Unable to connect to link");
			}
		}

		/// <summary>
		/// Paste errors are ignored, so an unsupported clipboard format just does nothing.
		/// </summary>
		private void ctm1Paste_Click(object sender, System.EventArgs e)
		{
			try {
				rtbCustComments.Paste();
			} catch {}
		}

		/// <summary>
		/// Copies only when text is selected, then clears the selection.
		/// </summary>
		private void ctm1Copy_Click(object sender, System.EventArgs e)
		{
			if ( this.rtbCustComments.SelectionLength > 0) {
				this.rtbCustComments.Copy();
				this.rtbCustComments.SelectionLength = 0;
			}
		}

		private void ctm2Copy_Click(object sender, System.EventArgs e)
		{
			if ( this.rtbDevComments.SelectionLength > 0) {
				this.rtbDevComments.Copy();
				this.rtbDevComments.SelectionLength = 0;
			}
		}

		private void ctm2Paste_Click(object sender, System.EventArgs e)
		{
			try {
				rtbDevComments.Paste();
			} catch {}
		}

		private void menuItemRename_Click(object sender, System.EventArgs e)
		{
			renameDevice();
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			deleteDevice();
		}

		/// <summary>
		/// Rename and Delete in the device context menu work only while a device is selected.
		/// </summary>
		private void contextMenu3_Popup(object sender, System.EventArgs e)
		{
			if ( iDeviceKey <= 0 ) {
				this.menuItem3Rename.Enabled = false;
				this.menuItem3Delete.Enabled = false;
			} else {
				this.menuItem3Rename.Enabled = true;
				this.menuItem3Delete.Enabled = true;
			}
		}

		/// <summary>
		/// The login context menu follows menuLoginDelete, which getLoginInfo enables only when the
		/// device has logins.
		/// </summary>
		private void contextMenu4_Popup(object sender, System.EventArgs e)
		{
			if ( ! this.menuLoginDelete.Enabled ) {
				this.menuItem4Rename.Enabled = false;
				this.menuItem4Delete.Enabled = false;
			} else {
				this.menuItem4Rename.Enabled = true;
				this.menuItem4Delete.Enabled = true;
			}
		}

		private void menuItem4Delete_Click(object sender, System.EventArgs e)
		{
			deleteDevLogin();
		}


		private void menuItem4Rename_Click(object sender, System.EventArgs e)
		{
			renameDevLogin();
		}

		private void menuLoginRename_Click(object sender, System.EventArgs e)
		{
			renameDevLogin();
		}

		private void menuItem4Add_Click(object sender, System.EventArgs e)
		{
			addDevLogin();
		}

		private void menuItem3Add_Click(object sender, System.EventArgs e)
		{
			addDevice();
		}

		/// <summary>
		/// Shows the favorites combo and hides the last-20 combo, swapping which View entry is
		/// enabled.
		/// </summary>
		private void menuOptionsViewFav_Click(object sender, System.EventArgs e)
		{
			this.linkLblLast20.Text = "Select Last 20  ";
			this.labelFavorites.Text = "Favorites";
			cbFavorites.Visible = true;
			cbLast20.Visible = false;
			menuOptionsViewLast20.Enabled = true;
			menuOptionsViewFav.Enabled = false;
			this.txtBoxSrchCustName.Focus();
		}

		private void menuOptionsViewLast20_Click(object sender, System.EventArgs e)
		{
			this.linkLblLast20.Text = "Select Favorites  ";
			this.labelFavorites.Text = "Last 20";
			cbFavorites.Visible = false;
			cbLast20.Visible = true;
			menuOptionsViewLast20.Enabled = false;
			menuOptionsViewFav.Enabled = true;
			this.txtBoxSrchCustName.Focus();
		}

		/// <summary>
		/// Writes the last-20 list on close; last20Save does nothing until a user has signed in.
		/// </summary>
		private void eSupportForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.last20Save();
		}

		/// <summary>
		/// Hostnames starting with a fixed address prefix turn the field and Connect button red and
		/// change the button caption; other hosts restore the normal look.
		/// </summary>
		private void txtboxDevHostname_TextChanged(object sender, System.EventArgs e)
		{
			if ( txtboxDevHostname.Text.StartsWith ( "192.168.198." ) ) {
				this.txtboxDevHostname.BackColor = Color.Red;
				this.btnConnect.BackColor = Color.Red;
				this.btnConnect.Text = "Connecting to Box at IDC";
			} else {
				this.txtboxDevHostname.BackColor = Color.White;
				this.btnConnect.BackColor = Color.PowderBlue;
				this.btnConnect.Text = "Connect";
			}
		}

		/// <summary>
		/// The link enables and drops down the combo; DropDownClosed disables it again, so the list
		/// only acts when opened from its link.
		/// </summary>
		private void linkLblLast20_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			cbLast20.Enabled = true;
			cbLast20.DroppedDown = true;
			cbFavorites.Visible = false;
			cbLast20.Visible = true;
		}

		private void linkLblFavorites_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			cbFavorites.Enabled = true;
			cbFavorites.DroppedDown = true;
			cbFavorites.Visible = true;
			cbLast20.Visible = false;
		}

		private void cbLast20_DropDownClosed(object sender, System.EventArgs e)
		{
			cbLast20.Enabled = false;
		}

		private void cbFavorites_DropDownClosed(object sender, System.EventArgs e)
		{
			cbFavorites.Enabled = false;
		}


		/// <summary>
		/// Stores a generic credential for the target and user in the Windows credential store,
		/// kept on this machine, and throws Win32Exception when CredWrite fails.
		/// </summary>
		void AddDomainUserCredential(string target, string userName, string password)
		{
			eSupportForm.Credential cred = new eSupportForm.Credential();
			cred.targetName = target;
			cred.type = (uint) eSupportForm.CRED_TYPE.CRED_TYPE_GENERIC;
			cred.userName = userName;
			cred.attributeCount = 0;

			// Set to CRED_PERSIST_SESSION if credentials are not to be persisted
			cred.persist = (uint) eSupportForm.CRED_PERSIST.CRED_PERSIST_LOCAL_MACHINE;

			// The blob size is the UTF-16 byte count, two per character: "abc" gives 6.
			byte[] byteArray = System.Text.Encoding.Unicode.GetBytes(password);
			cred.credentialBlobSize = (uint) byteArray.Length;
			cred.credentialBlob = Marshal.StringToCoTaskMemUni(password);

			// The unmanaged copy of the password is freed right after CredWrite, whether or not
			// the write worked.
			bool written = eSupportForm.CredWrite(ref cred, 0);
			Marshal.FreeCoTaskMem(cred.credentialBlob);
			if (!written)
			{
				throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		/// <summary>
		/// Opens the system review dialog for the displayed site with the same connection and
		/// prefix, and recolors btnSystemReview after OK.
		/// </summary>
		private void btnSystemReview_Click(object sender, System.EventArgs e)
		{
			SystemReview sysRev = new SystemReview();
			sysRev.Owner = this ;
			sysRev.sSiteKey = this.sSiteKey;
			sysRev.sgblTablePrefix = this.sgblTablePrefix;
			sysRev.sUserLogin = this.sUserLogin;
			sysRev.sUserPassword = this.sUserPassword;
			sysRev.cbDatabaseIndex = this.cbDataBase.SelectedIndex;
			sysRev.myConnection = this.myConnection;
			if  (  sysRev.ShowDialog() != DialogResult.OK )
			{
				Console.WriteLine ( "Aborted");
				this.AcceptButton = btnSearch;
				return;
			}
			this.setSystemReviewButton ( this.sSiteKey );
		}

		/// <summary>
		/// Opens or focuses the report window, then sorts its grid ascending by the column at index
		/// 2.
		/// </summary>
		private void menuReportsLastReview_Click(object sender, System.EventArgs e)
		{
			showSystemReviewReports();
			DataGridViewColumn newColumn = formReport.dataGrid.Columns[2];
			formReport.dataGrid.Sort(newColumn, ListSortDirection.Ascending);
			formReport.dataGrid.ClearSelection();
		}

		private void menuReportsAVExpiration_Click(object sender, System.EventArgs e)
		{
			showSystemReviewReports();
			DataGridViewColumn newColumn = formReport.dataGrid.Columns[4];
			formReport.dataGrid.Sort(newColumn, ListSortDirection.Ascending);
			formReport.dataGrid.ClearSelection();
		}

		/// <summary>
		/// Keeps a single report window; a second request brings the open one to the front instead
		/// of creating another.
		/// </summary>
		private void showSystemReviewReports()
		{
			if (formReport == null)
			{
				formReport = new SystemReviewReports();
				formReport.sSiteKey = this.sSiteKey;
				formReport.sgblTablePrefix = this.sgblTablePrefix;
				formReport.sUserLogin = this.sUserLogin;
				formReport.sUserPassword = this.sUserPassword;
				formReport.cbDatabaseIndex = this.cbDataBase.SelectedIndex;
				formReport.myConnection = this.myConnection;
				formReport.Show();
				formReport.FormClosed += new FormClosedEventHandler(formReport_FormClosed);
			}
			else
			{
				formReport.Focus();
			}
		}

		/// <summary>
		/// Clearing the field lets the next report request open a new window.
		/// </summary>
		private void formReport_FormClosed(object sender, FormClosedEventArgs e)
		{
			formReport = null;
			menuReportsAVExpiration.Enabled = true;
			menuReportsLastReview.Enabled = true;
		}

		/// <summary>
		/// Opens the customer list dialog and reads the site key from the selected text between the
		/// last "(" and the next ")".
		/// </summary>
		private void linkLblP21TSCustomers_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string str;
			string[] arrayStr;
			CustomerSelect ics = new CustomerSelect();
			ics.Owner = this;
			ics.sP21tskey = this.sP21tskey;
			ics.sP21tsName = this.sP21tsName;
			ics.StartPosition = FormStartPosition.CenterParent;
			if (ics.ShowDialog() != DialogResult.OK)
			{
				this.AcceptButton = btnSearch;
				return;
			}
			if ( ics.lbCustomers.SelectedIndex < 0 )
				return;
			str = ics.lbCustomers.SelectedItem.ToString();
			// "Name (123)" splits into "Name " and "123)", and the last part split at ")" gives
			// "123".
			arrayStr = str.Split('(');
			if ( arrayStr.Length < 1 )
				return;
			arrayStr = arrayStr[arrayStr.Length-1].Split(')');
			if ( arrayStr.Length < 1 )
				return;
			getCustinfo ( arrayStr[0] );
			cbFavorites.SelectedIndex = -1;
			cbLast20.SelectedIndex = -1;
			txtBoxSrchCustName.Focus();
		}

		/// <summary>
		/// Remembers the admin box state on entry so Validating writes only real changes.
		/// </summary>
		private void chkboxAdmin_Enter(object sender, System.EventArgs e)
		{
			bDeviceOrigValue = this.chkboxAdmin.Checked;
		}

		/// <summary>
		/// Writes a changed admin flag for the selected device and reloads it; errors are ignored.
		/// </summary>
		private void chkboxAdmin_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.chkboxAdmin.Checked == bDeviceOrigValue )
				return;

			String sKey = "sitekey=" + this.sSiteKey.ToString() + " AND devicekey=" + this.iDeviceKey.ToString();

			string sqlQuery = "UPDATE " + sgblTablePrefix + "eSupport_devinfo SET admin=@admin WHERE " + sKey;
			
			SqlCommand sqlCmd1 = new SqlCommand();

			sqlCmd1.Connection = myConnection;

			myConnection.Open();

			sqlCmd1.CommandText = sqlQuery;
			sqlCmd1.Parameters.Clear () ;

			// The flag is stored as "1" or "0"; cboxDevName_SelectedIndexChanged later reads it
			// back and treats only "False" or empty as unchecked.
			sqlCmd1.Parameters.Add ( "@admin", ( this.chkboxAdmin.Checked ? "1" : "0" ));
            
			// execute query
			try
			{
				int ok = sqlCmd1.ExecuteNonQuery();
				myConnection.Close();

				if ( ok == 1 ) {
					String devname = this.cboxDevName.SelectedItem.ToString();
					this.getDevinfo();  
					this.setDevNameIndex( devname );
					return;
				}

				myConnection.Close();
			}catch(SqlException ) {
				myConnection.Close();
				return;
			}
			this.cboxDevLogin.Focus();

		}

	}
}
