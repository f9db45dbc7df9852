namespace eSupport
{
    partial class SystemReviewReports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSystemReviewHeader = new System.Windows.Forms.Label();
            this.eSupportSystemReviewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.series5DataSet = new eSupport.Series5DataSet();
            this.eSupport_SystemReviewTableAdapter = new eSupport.Series5DataSetTableAdapters.eSupport_SystemReviewTableAdapter();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.SiteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtLastReview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reviewedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtAVExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.eSupportSystemReviewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.series5DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSystemReviewHeader
            // 
            this.lblSystemReviewHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSystemReviewHeader.AutoSize = true;
            this.lblSystemReviewHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemReviewHeader.ForeColor = System.Drawing.Color.Green;
            this.lblSystemReviewHeader.Location = new System.Drawing.Point(343, 4);
            this.lblSystemReviewHeader.Name = "lblSystemReviewHeader";
            this.lblSystemReviewHeader.Size = new System.Drawing.Size(261, 25);
            this.lblSystemReviewHeader.TabIndex = 26;
            this.lblSystemReviewHeader.Text = "System Review Reports";
            // 
            // eSupportSystemReviewBindingSource
            // 
            this.eSupportSystemReviewBindingSource.DataMember = "eSupport_SystemReview";
            this.eSupportSystemReviewBindingSource.DataSource = this.series5DataSet;
            // 
            // series5DataSet
            // 
            this.series5DataSet.DataSetName = "Series5DataSet";
            this.series5DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eSupport_SystemReviewTableAdapter
            // 
            this.eSupport_SystemReviewTableAdapter.ClearBeforeFill = true;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SiteID,
            this.Customer,
            this.dtLastReview,
            this.reviewedBy,
            this.dtAVExpiration});
            this.dataGrid.Location = new System.Drawing.Point(14, 41);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.Size = new System.Drawing.Size(859, 602);
            this.dataGrid.TabIndex = 27;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            // 
            // SiteID
            // 
            this.SiteID.HeaderText = "Site ID";
            this.SiteID.Name = "SiteID";
            this.SiteID.ReadOnly = true;
            // 
            // Customer
            // 
            this.Customer.FillWeight = 50F;
            this.Customer.HeaderText = "Customer";
            this.Customer.Name = "Customer";
            this.Customer.ReadOnly = true;
            this.Customer.Width = 300;
            // 
            // dtLastReview
            // 
            this.dtLastReview.HeaderText = "Last Reiview";
            this.dtLastReview.Name = "dtLastReview";
            this.dtLastReview.ReadOnly = true;
            this.dtLastReview.Width = 150;
            // 
            // reviewedBy
            // 
            this.reviewedBy.HeaderText = "Reviewed By";
            this.reviewedBy.Name = "reviewedBy";
            this.reviewedBy.ReadOnly = true;
            this.reviewedBy.Width = 125;
            // 
            // dtAVExpiration
            // 
            this.dtAVExpiration.HeaderText = "AV Expiration";
            this.dtAVExpiration.Name = "dtAVExpiration";
            this.dtAVExpiration.ReadOnly = true;
            this.dtAVExpiration.Width = 125;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(717, 13);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(80, 13);
            this.lblCount.TabIndex = 28;
            this.lblCount.Text = "Total Count = 0";
            // 
            // SystemReviewReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 654);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.lblSystemReviewHeader);
            this.Name = "SystemReviewReports";
            this.Text = "SystemReviewReports";
            this.Load += new System.EventHandler(this.SystemReviewReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.eSupportSystemReviewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.series5DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSystemReviewHeader;
        private System.Windows.Forms.BindingSource eSupportSystemReviewBindingSource;
        private Series5DataSet series5DataSet;
        private eSupport.Series5DataSetTableAdapters.eSupport_SystemReviewTableAdapter eSupport_SystemReviewTableAdapter;
        public System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn SiteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Customer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtLastReview;
        private System.Windows.Forms.DataGridViewTextBoxColumn reviewedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtAVExpiration;
        private System.Windows.Forms.Label lblCount;
    }
}
