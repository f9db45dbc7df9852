/*
 * Saves a new system review for one site from this dialog's fields. sSiteKey, sgblTablePrefix,
 * sUserLogin and myConnection must be set before OK is pressed. OK sends one batch inside a
 * transaction: it marks the site's existing rows inactive, then inserts the form's values as an
 * active row. The dialog closes with OK only after the commit; on a SqlException it stays open and
 * shows the error.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace eSupport
{
    public partial class AddSystemReview : Form
    {
        public string sSiteKey = "";
        public string sgblTablePrefix = "";
        public string sUserLogin = "";
        public SqlConnection myConnection;

        public AddSystemReview()
        {
            InitializeComponent();
            // the general date format, in which SystemReview hands over the last review's AV expiration as text
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            // In en-US this gives "M/d/yyyy h:mm:ss tt", so the time shows even though only the
            // date is saved.
            dtAvExpiration.CustomFormat = dtfi.ShortDatePattern + " " + dtfi.LongTimePattern;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A table name can't be a parameter, so the prefix goes into the SQL text while every
            // value goes through parameters.
            string sTable = sgblTablePrefix + "eSupport_SystemReview";
            // The UPDATE runs before the INSERT, so it clears the older rows but not the new one.
            String sQuery = "UPDATE " + sTable + " SET Active = '0' WHERE sitekey = @sitekey; ";
            sQuery += "INSERT INTO " + sTable + " (sitekey, dtLastReview, ReviewedBy, Comments, BackupSqlInfo, BackupSqlCopies, ";
            sQuery += "BackupSQLeMonReview, BackupCompanionReview, BackupServerReview, BackupServereMonReview, BackupOffsiteCopies, ";
            sQuery += "BackupDC, dtAVExpiration, AVComments, Active) VALUES (@sitekey, @dtLastReview, @ReviewedBy, @Comments, ";
            sQuery += "@BackupSqlInfo, @BackupSqlCopies, @BackupSQLeMonReview, @BackupCompanionReview, @BackupServerReview, ";
            sQuery += "@BackupServereMonReview, @BackupOffsiteCopies, @BackupDC, @dtAVExpiration, @AVComments, '1')";
            SqlCommand sCommand = new SqlCommand(sQuery, myConnection);
            sCommand.Parameters.AddWithValue("@sitekey", sSiteKey);
            sCommand.Parameters.AddWithValue("@dtLastReview", DateTime.Now);
            sCommand.Parameters.AddWithValue("@ReviewedBy", sUserLogin);
            sCommand.Parameters.AddWithValue("@Comments", tbComments.Text);
            sCommand.Parameters.AddWithValue("@BackupSqlInfo", tbSQL.Text);
            sCommand.Parameters.AddWithValue("@BackupSqlCopies", tbSQLCopies.Text);
            sCommand.Parameters.AddWithValue("@BackupSQLeMonReview", cbSQLeMon.Checked);
            sCommand.Parameters.AddWithValue("@BackupCompanionReview", tbCompanions.Text);
            sCommand.Parameters.AddWithValue("@BackupServerReview", tbServerBu.Text);
            sCommand.Parameters.AddWithValue("@BackupServereMonReview", cbServereMon.Checked);
            sCommand.Parameters.AddWithValue("@BackupOffsiteCopies", tbOffSite.Text);
            sCommand.Parameters.AddWithValue("@BackupDC", cbBDC.Checked);
            // .Date drops the time part, so the expiration is stored at midnight.
            sCommand.Parameters.AddWithValue("@dtAVExpiration", dtAvExpiration.Value.Date);
            sCommand.Parameters.AddWithValue("@AVComments", tbAVInfo.Text);
            try
            {
                myConnection.Open();
                // Both statements commit together; if ExecuteNonQuery throws, Commit is never
                // reached.
                sCommand.Transaction = myConnection.BeginTransaction();
                sCommand.ExecuteNonQuery();
                sCommand.Transaction.Commit();
                myConnection.Close();
                // btnOK has no DialogResult of its own, so the dialog closes only here, after a
                // successful save.
                this.DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                // Closing here lets the next OK press call Open again.
                myConnection.Close();
                MessageBox.Show("Unable to save the review: " + ex.Message);
            }
        }
    }
}
