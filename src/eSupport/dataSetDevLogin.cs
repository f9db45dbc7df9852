/*
 * Typed DataSet with a single eSupport_devlogin table, keyed by site, device and login numbers.
 * Its rows are built as eSupport_devloginRow so that the login text can be read as a string
 * property.
 */
using System;
using System.Data;

namespace eSupport
{
	/// <summary>
	/// Typed DataSet holding a device's logins (eSupport_devlogin).
	/// </summary>
	public class dataSetDevLogin : DataSet
	{
		private eSupport_devloginDataTable tableDevLogin = new eSupport_devloginDataTable();

		public dataSetDevLogin()
		{
			this.Tables.Add ( tableDevLogin );
		}

		public eSupport_devloginDataTable eSupport_devlogin
		{
			get { return tableDevLogin; }
		}

		public class eSupport_devloginDataTable : DataTable
		{
			public eSupport_devloginDataTable() : base ( "eSupport_devlogin" )
			{
				this.Columns.Add ( "sitekey", typeof(int) );
				this.Columns.Add ( "devicekey", typeof(int) );
				this.Columns.Add ( "loginkey", typeof(int) );
				this.Columns.Add ( "login", typeof(string) );
				this.Columns.Add ( "password", typeof(string) );
			}

			/// <summary>
			/// Must agree with NewRowFromBuilder so that the table creates typed rows.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(eSupport_devloginRow);
			}

			protected override DataRow NewRowFromBuilder ( DataRowBuilder builder )
			{
				return new eSupport_devloginRow ( builder );
			}
		}

		public class eSupport_devloginRow : DataRow
		{
			internal eSupport_devloginRow ( DataRowBuilder builder ) : base ( builder )
			{
			}

			public string login
			{
				// The cast throws InvalidCastException when login is DBNull; a null string
				// reference is returned as null.
				get { return (string) this["login"]; }
			}
		}
	}
}
