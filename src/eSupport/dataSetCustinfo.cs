/*
 * Typed DataSet with a single three-column eSupport_custinfo table. The table overrides row
 * creation so that its rows are eSupport_custinfoRow, which lets callers read comments_rev as an
 * int.
 */
using System;
using System.Data;

namespace eSupport
{
	/// <summary>
	/// Typed DataSet holding the customer's comments (eSupport_custinfo).
	/// </summary>
	public class dataSetCustinfo : DataSet
	{
		private eSupport_custinfoDataTable tableCustinfo = new eSupport_custinfoDataTable();

		public dataSetCustinfo()
		{
			this.Tables.Add ( tableCustinfo );
		}

		public eSupport_custinfoDataTable eSupport_custinfo
		{
			get { return tableCustinfo; }
		}

		public class eSupport_custinfoDataTable : DataTable
		{
			public eSupport_custinfoDataTable() : base ( "eSupport_custinfo" )
			{
				this.Columns.Add ( "sitekey", typeof(int) );
				this.Columns.Add ( "comments", typeof(string) );
				this.Columns.Add ( "comments_rev", typeof(int) );
			}

			/// <summary>
			/// Must name the same class that NewRowFromBuilder creates, or typed rows will not
			/// match the table's row type.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(eSupport_custinfoRow);
			}

			protected override DataRow NewRowFromBuilder ( DataRowBuilder builder )
			{
				return new eSupport_custinfoRow ( builder );
			}
		}

		public class eSupport_custinfoRow : DataRow
		{
			internal eSupport_custinfoRow ( DataRowBuilder builder ) : base ( builder )
			{
			}

			public int comments_rev
			{
				// The cast throws InvalidCastException when the field holds DBNull.
				get { return (int) this["comments_rev"]; }
			}
		}
	}
}
