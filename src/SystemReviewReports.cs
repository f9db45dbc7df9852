/*
 * Lists every site from the contract view with its active review's last review date, reviewer and
 * AV expiration. It fills the grid row by row from a SqlDataReader on the caller's shared
 * connection. Double-clicking a row opens SystemReview for that site and passes on this form's
 * connection settings and credentials.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using eSupport.Series5DataSetTableAdapters;


namespace eSupport
{
    public partial class SystemReviewReports : Form
    {
        public int cbDatabaseIndex;
        public string sSiteKey = "";
        public string sgblTablePrefix = "";
        public string sUserLogin = "";
        public string sUserPassword = "";
        public string sSort = "dtLastReview";
        public SqlConnection myConnection;

        public SystemReviewReports()
        {
            InitializeComponent();
        }

        private void SystemReviewReports_Load(object sender, EventArgs e)
        {
            // The LEFT JOIN keeps sites that have no active review. Their review columns come back
            // as DBNull, which ToString turns into empty cells.
            String sQuery = "select distinct site_id, customer, sr.dtLastReview, sr.ReviewedBy, sr.dtAVExpiration from  p21_conprod_view ";
            sQuery += "LEFT JOIN jane_doe.eSupport_SystemReview sr on p21_conprod_view.site_id = sitekey and sr.Active = '1' ";
            sQuery += "where product_id  = 4267  and contract_status = 'Active' and value = 'Phone Support'  ";
            SqlCommand sCommand = new SqlCommand(sQuery, myConnection);
            sCommand.CommandText = sQuery;
            try
            {
                int recCount = 0;
                // The shared connection is opened only for this read and is closed on both the
                // success path and the SqlException path.
                myConnection.Open();
                SqlDataReader sqlReader = sCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    recCount++;
                    dataGrid.Rows.Add(sqlReader["site_id"].ToString(), sqlReader["customer"].ToString(), sqlReader["dtLastReview"].ToString(), sqlReader["ReviewedBy"].ToString(), sqlReader["dtAVExpiration"].ToString());
                }
                sqlReader.Close();
                myConnection.Close();
            }
            catch (SqlException ex)
            {
                myConnection.Close();
                MessageBox.Show("Unable to read the report: " + ex.Message);
            }
            dataGrid.ClearSelection();
            // RowCount equals the number of rows read, because AllowUserToAddRows is off and no
            // placeholder row is counted.
            lblCount.Text = "Total Count = " + dataGrid.RowCount;
         }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and opens nothing.
            if (e.RowIndex < 0)
            {
                return;
            }

            SystemReview f = new SystemReview();
            f.Owner = this;
            // Column 0 holds site_id, which becomes the site key the review form fills its grid
            // with.
            f.sSiteKey = dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
            f.sgblTablePrefix = sgblTablePrefix;
            f.sUserLogin = sUserLogin;
            f.sUserPassword = sUserPassword;
            f.cbDatabaseIndex = cbDatabaseIndex;
            f.myConnection = myConnection;
            f.ShowDialog();

        }

    }
}
