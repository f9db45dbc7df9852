namespace eSupport
{
    partial class SystemReview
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewSystemReview = new System.Windows.Forms.DataGridView();
            this.dtLastReviewDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reviewedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupSqlInfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupSqlCopiesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.backupCompanionReviewDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupServerReviewDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupServereMonReviewDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.backupOffsiteCopiesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backupDCDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtAVExpirationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aVCommentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eSupport_SystemReviewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.series5DataSet = new eSupport.Series5DataSet();
            this.eSupport_SystemReviewTableAdapter = new eSupport.Series5DataSetTableAdapters.eSupport_SystemReviewTableAdapter();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemReview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSupport_SystemReviewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.series5DataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSystemReview
            // 
            this.dataGridViewSystemReview.AllowUserToAddRows = false;
            this.dataGridViewSystemReview.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSystemReview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSystemReview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSystemReview.AutoGenerateColumns = false;
            this.dataGridViewSystemReview.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSystemReview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSystemReview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSystemReview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtLastReviewDataGridViewTextBoxColumn,
            this.reviewedByDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.backupSqlInfoDataGridViewTextBoxColumn,
            this.backupSqlCopiesDataGridViewTextBoxColumn,
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn,
            this.backupCompanionReviewDataGridViewTextBoxColumn,
            this.backupServerReviewDataGridViewTextBoxColumn,
            this.backupServereMonReviewDataGridViewCheckBoxColumn,
            this.backupOffsiteCopiesDataGridViewTextBoxColumn,
            this.backupDCDataGridViewCheckBoxColumn,
            this.dtAVExpirationDataGridViewTextBoxColumn,
            this.aVCommentsDataGridViewTextBoxColumn});
            this.dataGridViewSystemReview.DataSource = this.eSupport_SystemReviewBindingSource;
            this.dataGridViewSystemReview.Location = new System.Drawing.Point(6, 36);
            this.dataGridViewSystemReview.MultiSelect = false;
            this.dataGridViewSystemReview.Name = "dataGridViewSystemReview";
            this.dataGridViewSystemReview.ReadOnly = true;
            this.dataGridViewSystemReview.Size = new System.Drawing.Size(1121, 644);
            this.dataGridViewSystemReview.TabIndex = 5;
            // 
            // dtLastReviewDataGridViewTextBoxColumn
            // 
            this.dtLastReviewDataGridViewTextBoxColumn.DataPropertyName = "dtLastReview";
            this.dtLastReviewDataGridViewTextBoxColumn.HeaderText = "Last Review";
            this.dtLastReviewDataGridViewTextBoxColumn.Name = "dtLastReviewDataGridViewTextBoxColumn";
            this.dtLastReviewDataGridViewTextBoxColumn.ReadOnly = true;
            this.dtLastReviewDataGridViewTextBoxColumn.Width = 60;
            // 
            // reviewedByDataGridViewTextBoxColumn
            // 
            this.reviewedByDataGridViewTextBoxColumn.DataPropertyName = "ReviewedBy";
            this.reviewedByDataGridViewTextBoxColumn.HeaderText = "Review By";
            this.reviewedByDataGridViewTextBoxColumn.Name = "reviewedByDataGridViewTextBoxColumn";
            this.reviewedByDataGridViewTextBoxColumn.ReadOnly = true;
            this.reviewedByDataGridViewTextBoxColumn.Width = 50;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "Comments";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.commentsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.commentsDataGridViewTextBoxColumn.HeaderText = "Comments";
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.commentsDataGridViewTextBoxColumn.Width = 125;
            // 
            // backupSqlInfoDataGridViewTextBoxColumn
            // 
            this.backupSqlInfoDataGridViewTextBoxColumn.DataPropertyName = "BackupSqlInfo";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.backupSqlInfoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.backupSqlInfoDataGridViewTextBoxColumn.HeaderText = "SQL Backup Info";
            this.backupSqlInfoDataGridViewTextBoxColumn.Name = "backupSqlInfoDataGridViewTextBoxColumn";
            this.backupSqlInfoDataGridViewTextBoxColumn.ReadOnly = true;
            this.backupSqlInfoDataGridViewTextBoxColumn.ToolTipText = "Detailed info on the SQL backup like where files are saved";
            this.backupSqlInfoDataGridViewTextBoxColumn.Width = 125;
            // 
            // backupSqlCopiesDataGridViewTextBoxColumn
            // 
            this.backupSqlCopiesDataGridViewTextBoxColumn.DataPropertyName = "BackupSqlCopies";
            this.backupSqlCopiesDataGridViewTextBoxColumn.HeaderText = "# of SQL Cop ies";
            this.backupSqlCopiesDataGridViewTextBoxColumn.Name = "backupSqlCopiesDataGridViewTextBoxColumn";
            this.backupSqlCopiesDataGridViewTextBoxColumn.ReadOnly = true;
            this.backupSqlCopiesDataGridViewTextBoxColumn.ToolTipText = "# Of SQL Backup copies";
            this.backupSqlCopiesDataGridViewTextBoxColumn.Width = 40;
            // 
            // backupSQLeMonReviewDataGridViewCheckBoxColumn
            // 
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.DataPropertyName = "BackupSQLeMonReview";
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.HeaderText = "eMon SQL";
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.Name = "backupSQLeMonReviewDataGridViewCheckBoxColumn";
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.ReadOnly = true;
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.ToolTipText = "Reviewed eMonitor for SQL setup & Jobs";
            this.backupSQLeMonReviewDataGridViewCheckBoxColumn.Width = 40;
            // 
            // backupCompanionReviewDataGridViewTextBoxColumn
            // 
            this.backupCompanionReviewDataGridViewTextBoxColumn.DataPropertyName = "BackupCompanionReview";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.backupCompanionReviewDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.backupCompanionReviewDataGridViewTextBoxColumn.HeaderText = "Companion Server(s) Backup Review";
            this.backupCompanionReviewDataGridViewTextBoxColumn.Name = "backupCompanionReviewDataGridViewTextBoxColumn";
            this.backupCompanionReviewDataGridViewTextBoxColumn.ReadOnly = true;
            this.backupCompanionReviewDataGridViewTextBoxColumn.ToolTipText = "Review all companion server for backup process and how data is being backed up.";
            this.backupCompanionReviewDataGridViewTextBoxColumn.Width = 125;
            // 
            // backupServerReviewDataGridViewTextBoxColumn
            // 
            this.backupServerReviewDataGridViewTextBoxColumn.DataPropertyName = "BackupServerReview";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.backupServerReviewDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.backupServerReviewDataGridViewTextBoxColumn.HeaderText = "Server(s) backup detail";
            this.backupServerReviewDataGridViewTextBoxColumn.Name = "backupServerReviewDataGridViewTextBoxColumn";
            this.backupServerReviewDataGridViewTextBoxColumn.ReadOnly = true;
            this.backupServerReviewDataGridViewTextBoxColumn.ToolTipText = "Details on how all server are getting backed up.  Include how the SQL backups get copied";
            this.backupServerReviewDataGridViewTextBoxColumn.Width = 125;
            // 
            // backupServereMonReviewDataGridViewCheckBoxColumn
            // 
            this.backupServereMonReviewDataGridViewCheckBoxColumn.DataPropertyName = "BackupServereMonReview";
            this.backupServereMonReviewDataGridViewCheckBoxColumn.HeaderText = "eMon Backup";
            this.backupServereMonReviewDataGridViewCheckBoxColumn.Name = "backupServereMonReviewDataGridViewCheckBoxColumn";
            this.backupServereMonReviewDataGridViewCheckBoxColumn.ReadOnly = true;
            this.backupServereMonReviewDataGridViewCheckBoxColumn.ToolTipText = "Reviewed eMonitor for backup";
            this.backupServereMonReviewDataGridViewCheckBoxColumn.Width = 45;
            // 
            // backupOffsiteCopiesDataGridViewTextBoxColumn
            // 
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.DataPropertyName = "BackupOffsiteCopies";
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.HeaderText = "Offsite Copies";
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.Name = "backupOffsiteCopiesDataGridViewTextBoxColumn";
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.ReadOnly = true;
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.ToolTipText = "Details on on how offsite backup copies are done";
            this.backupOffsiteCopiesDataGridViewTextBoxColumn.Width = 125;
            // 
            // backupDCDataGridViewCheckBoxColumn
            // 
            this.backupDCDataGridViewCheckBoxColumn.DataPropertyName = "BackupDC";
            this.backupDCDataGridViewCheckBoxColumn.HeaderText = "BDC";
            this.backupDCDataGridViewCheckBoxColumn.Name = "backupDCDataGridViewCheckBoxColumn";
            this.backupDCDataGridViewCheckBoxColumn.ReadOnly = true;
            this.backupDCDataGridViewCheckBoxColumn.ToolTipText = "Are there backup Domain Controllers";
            this.backupDCDataGridViewCheckBoxColumn.Width = 30;
            // 
            // dtAVExpirationDataGridViewTextBoxColumn
            // 
            this.dtAVExpirationDataGridViewTextBoxColumn.DataPropertyName = "dtAVExpiration";
            this.dtAVExpirationDataGridViewTextBoxColumn.HeaderText = "AV Expiration";
            this.dtAVExpirationDataGridViewTextBoxColumn.Name = "dtAVExpirationDataGridViewTextBoxColumn";
            this.dtAVExpirationDataGridViewTextBoxColumn.ReadOnly = true;
            this.dtAVExpirationDataGridViewTextBoxColumn.Width = 60;
            // 
            // aVCommentsDataGridViewTextBoxColumn
            // 
            this.aVCommentsDataGridViewTextBoxColumn.DataPropertyName = "AVComments";
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.aVCommentsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.aVCommentsDataGridViewTextBoxColumn.HeaderText = "AV Comments";
            this.aVCommentsDataGridViewTextBoxColumn.Name = "aVCommentsDataGridViewTextBoxColumn";
            this.aVCommentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.aVCommentsDataGridViewTextBoxColumn.ToolTipText = "Details on what AV is being used";
            // 
            // eSupport_SystemReviewBindingSource
            // 
            this.eSupport_SystemReviewBindingSource.DataMember = "eSupport_SystemReview";
            this.eSupport_SystemReviewBindingSource.DataSource = this.series5DataSet;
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
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnAdd.Location = new System.Drawing.Point(483, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 29);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add Review";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // SystemReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 686);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dataGridViewSystemReview);
            this.Name = "SystemReview";
            this.Text = "0";
            this.Load += new System.EventHandler(this.SystemReview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSystemReview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSupport_SystemReviewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.series5DataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewSystemReview;
        private Series5DataSet series5DataSet;
        private System.Windows.Forms.BindingSource eSupport_SystemReviewBindingSource;
        private eSupport.Series5DataSetTableAdapters.eSupport_SystemReviewTableAdapter eSupport_SystemReviewTableAdapter;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtLastReviewDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reviewedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupSqlInfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupSqlCopiesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn backupSQLeMonReviewDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupCompanionReviewDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupServerReviewDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn backupServereMonReviewDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backupOffsiteCopiesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn backupDCDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtAVExpirationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aVCommentsDataGridViewTextBoxColumn;
    }
}
