/*
 * Shows the review history for one site key in a read-only grid and lets the user add a new review
 * through a modal AddSystemReview dialog. The caller sets the public fields before showing the
 * form, because Load reads cbDatabaseIndex, the credentials and sSiteKey to fill the grid. A new
 * review is prefilled from grid row 0. An OK result refills the table so the grid shows the saved
 * row.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using eSupport.Series5DataSetTableAdapters;

namespace eSupport
{
    public partial class SystemReview : Form
    {
        /// <summary>
        /// Zero keeps the table adapter's built-in connection and gives the add dialog a fixed
        /// table prefix. Any positive value rebuilds the adapter connection from the login fields
        /// below.
        /// </summary>
        public int cbDatabaseIndex;
        public string sSiteKey = "";
        public string sgblTablePrefix = "";
        public string sUserLogin = "";
        public string sUserPassword = "";
        public SqlConnection myConnection;

        public SystemReview()
        {
            InitializeComponent();
        }

        private void SystemReview_Load(object sender, EventArgs e)
        {
            if (cbDatabaseIndex > 0)
            {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.DataSource = "sqlhost.example,4999";
                csb.InitialCatalog = "Series5";
                csb.IntegratedSecurity = false;
                // A null login or password becomes an empty string, so the builder always gets a
                // value.
                csb.UserID = sUserLogin ?? "";
                csb.Password = sUserPassword ?? "";
                eSupport_SystemReviewTableAdapter.Connection.ConnectionString = csb.ConnectionString;
            }
            // ClearBeforeFill is set on the adapter, so each fill replaces the table's rows with
            // those for sSiteKey.
            this.eSupport_SystemReviewTableAdapter.Fill(this.series5DataSet.eSupport_SystemReview, sSiteKey);

            foreach (DataGridViewColumn dgvc in dataGridViewSystemReview.Columns)
            {
                // With sorting off, row 0 stays the first row the adapter returned, which
                // btnAdd_Click copies into the dialog.
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            if (series5DataSet.eSupport_SystemReview.Count == 0)
            {
                // A site with no reviews opens the add dialog at once, and with zero rows no
                // fields are prefilled.
                this.btnAdd_Click(sender, e);
            }
            dataGridViewSystemReview.ClearSelection();
            btnAdd.Focus();
        }

        private void fillByToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.eSupport_SystemReviewTableAdapter.FillBy(this.series5DataSet.eSupport_SystemReview);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void fillByToolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.eSupport_SystemReviewTableAdapter.FillBy(this.series5DataSet.eSupport_SystemReview);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddSystemReview f = new AddSystemReview();
            f.Owner = this;
            f.sSiteKey = sSiteKey;
            f.sgblTablePrefix = sgblTablePrefix;
            if (cbDatabaseIndex == 0)
            {
                f.sgblTablePrefix = "Jane_Doe." ;
            }
            f.sUserLogin = sUserLogin;
            f.myConnection = myConnection;
            if (series5DataSet.eSupport_SystemReview.Count > 0)
            {
                // The cell indices follow the designer's column order: 2 Comments, 3 SQL info, 6
                // companion, 7 server, 9 offsite, 10 BDC, 11 AV expiration, 12 AV comments.
                // Reordering the columns changes what is copied.
                f.tbComments.Text = dataGridViewSystemReview.Rows[0].Cells[2].Value.ToString();
                f.tbSQL.Text = dataGridViewSystemReview.Rows[0].Cells[3].Value.ToString();
                f.tbCompanions.Text = dataGridViewSystemReview.Rows[0].Cells[6].Value.ToString();
                f.tbServerBu.Text = dataGridViewSystemReview.Rows[0].Cells[7].Value.ToString();
                f.tbOffSite.Text = dataGridViewSystemReview.Rows[0].Cells[9].Value.ToString();
                f.tbAVInfo.Text = dataGridViewSystemReview.Rows[0].Cells[12].Value.ToString();
                f.dtAvExpiration.Text = dataGridViewSystemReview.Rows[0].Cells[11].Value.ToString();
                f.cbBDC.Checked = (Boolean)dataGridViewSystemReview.Rows[0].Cells[10].Value;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                this.eSupport_SystemReviewTableAdapter.Fill(this.series5DataSet.eSupport_SystemReview, sSiteKey);
                dataGridViewSystemReview.ClearSelection();
                btnAdd.Focus();
            }
            else
            {
                System.Console.WriteLine("Aborted");
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here after its result is read.
            f.Dispose();
        }
    }
}
