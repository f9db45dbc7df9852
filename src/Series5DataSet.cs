/*
 * Builds an in-memory table of site system review rows and an adapter that fills it from SQL
 * Server. The DataSet constructor registers its single table, which is created with a fixed column
 * schema, so the typed property and Tables return the same object. Each public query method builds
 * a command on the adapter's shared connection and hands it to the private Fill. That method
 * optionally clears the table and then lets SqlDataAdapter load the rows, returning how many were
 * added.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace eSupport
{
    /// <summary>
    /// Typed DataSet holding a site's System Reviews (eSupport_SystemReview).
    /// </summary>
    public class Series5DataSet : DataSet
    {
        /// <summary>
        /// Created along with the DataSet and added to Tables in the constructor, so there is only
        /// ever this one table.
        /// </summary>
        private eSupport_SystemReviewDataTable tableSystemReview = new eSupport_SystemReviewDataTable();

        public Series5DataSet()
        {
            this.Tables.Add(tableSystemReview);
        }

        public eSupport_SystemReviewDataTable eSupport_SystemReview
        {
            get { return tableSystemReview; }
        }

        public class eSupport_SystemReviewDataTable : DataTable
        {
            public eSupport_SystemReviewDataTable() : base("eSupport_SystemReview")
            {
                // SqlDataAdapter.Fill maps result columns to these by name; any column the SELECT
                // * returns that is not listed here is added by the adapter under its default
                // MissingSchemaAction.Add.
                this.Columns.Add("sitekey", typeof(int));
                this.Columns.Add("dtLastReview", typeof(DateTime));
                this.Columns.Add("ReviewedBy", typeof(string));
                this.Columns.Add("Comments", typeof(string));
                this.Columns.Add("BackupSqlInfo", typeof(string));
                this.Columns.Add("BackupSqlCopies", typeof(string));
                this.Columns.Add("BackupSQLeMonReview", typeof(bool));
                this.Columns.Add("BackupCompanionReview", typeof(string));
                this.Columns.Add("BackupServerReview", typeof(string));
                this.Columns.Add("BackupServereMonReview", typeof(bool));
                this.Columns.Add("BackupOffsiteCopies", typeof(string));
                this.Columns.Add("BackupDC", typeof(bool));
                this.Columns.Add("dtAVExpiration", typeof(DateTime));
                this.Columns.Add("AVComments", typeof(string));
                this.Columns.Add("Active", typeof(bool));
            }

            /// <summary>
            /// Rows.Count also counts rows marked deleted but not yet accepted.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }
        }
    }
}

namespace eSupport.Series5DataSetTableAdapters
{
    /// <summary>
    /// Fills Series5DataSet.eSupport_SystemReview from the database.
    /// </summary>
    public class eSupport_SystemReviewTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Every command built by this adapter runs on this connection.
        /// </summary>
        private SqlConnection connection = new SqlConnection("integrated security=SSPI;data source=SERVER2;" +
            "persist security info=False;initial catalog=Series5");
        /// <summary>
        /// Defaults to false, so unless it is set, each fill appends to the rows already in the
        /// table.
        /// </summary>
        private bool clearBeforeFill;

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }

        public SqlConnection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// The site's reviews, newest first.
        /// </summary>
        public int Fill(Series5DataSet.eSupport_SystemReviewDataTable dataTable, string sitekey)
        {
            // The site key is sent as a parameter and not spliced into the SQL text.
            SqlCommand sqlCmd = new SqlCommand("SELECT * FROM jane_doe.eSupport_SystemReview WHERE sitekey = @sitekey " +
                "ORDER BY dtLastReview DESC", connection);
            sqlCmd.Parameters.AddWithValue("@sitekey", sitekey);
            return Fill(dataTable, sqlCmd);
        }

        /// <summary>
        /// The active review of every site, newest first.
        /// </summary>
        public int FillBy(Series5DataSet.eSupport_SystemReviewDataTable dataTable)
        {
            return Fill(dataTable, new SqlCommand("SELECT * FROM jane_doe.eSupport_SystemReview WHERE Active = '1' " +
                "ORDER BY dtLastReview DESC", connection));
        }

        private int Fill(Series5DataSet.eSupport_SystemReviewDataTable dataTable, SqlCommand sqlCmd)
        {
            // The table has no primary key for the adapter to merge on, so a refill without
            // clearing duplicates rows.
            if (clearBeforeFill)
            {
                dataTable.Clear();
            }
            // SqlDataAdapter opens the connection if it is closed and restores it afterwards; the
            // result is the number of rows added.
            return new SqlDataAdapter(sqlCmd).Fill(dataTable);
        }
    }
}
