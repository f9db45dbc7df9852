/*
 * Typed DataSet with a single eSupport_devinfo table of device fields for a site. The table
 * overrides row creation so that its rows are eSupport_devinfoRow, which exposes name as a string
 * property. Columns are declared here so the adapter fills matching names with these types.
 */
using System;
using System.Data;

namespace eSupport
{
	/// <summary>
	/// Typed DataSet holding the customer's devices (eSupport_devinfo).
	/// </summary>
	public class dataSetDevinfo : DataSet
	{
		private eSupport_devinfoDataTable tableDevinfo = new eSupport_devinfoDataTable();

		public dataSetDevinfo()
		{
			this.Tables.Add ( tableDevinfo );
		}

		public eSupport_devinfoDataTable eSupport_devinfo
		{
			get { return tableDevinfo; }
		}

		public class eSupport_devinfoDataTable : DataTable
		{
			public eSupport_devinfoDataTable() : base ( "eSupport_devinfo" )
			{
				this.Columns.Add ( "sitekey", typeof(int) );
				this.Columns.Add ( "devicekey", typeof(int) );
				this.Columns.Add ( "name", typeof(string) );
				this.Columns.Add ( "description", typeof(string) );
				this.Columns.Add ( "location", typeof(string) );
				this.Columns.Add ( "protocol", typeof(string) );
				this.Columns.Add ( "hostname", typeof(string) );
				// Port is stored as text, not as a number.
				this.Columns.Add ( "port", typeof(string) );
				this.Columns.Add ( "comments", typeof(string) );
				// An int revision counter for the device comments, like comments_rev in
				// eSupport_custinfo.
				this.Columns.Add ( "comments_rev", typeof(int) );
				this.Columns.Add ( "default_login", typeof(string) );
				this.Columns.Add ( "admin", typeof(bool) );
			}

			protected override Type GetRowType()
			{
				return typeof(eSupport_devinfoRow);
			}

			/// <summary>
			/// Pairs with GetRowType; both must name eSupport_devinfoRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder ( DataRowBuilder builder )
			{
				return new eSupport_devinfoRow ( builder );
			}
		}

		public class eSupport_devinfoRow : DataRow
		{
			internal eSupport_devinfoRow ( DataRowBuilder builder ) : base ( builder )
			{
			}

			public string name
			{
				// The cast throws InvalidCastException if name is DBNull.
				get { return (string) this["name"]; }
			}
		}
	}
}
