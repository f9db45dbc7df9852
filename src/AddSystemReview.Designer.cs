namespace eSupport
{
    partial class AddSystemReview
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSQL = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSQLCopies = new System.Windows.Forms.TextBox();
            this.cbSQLeMon = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCompanions = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbServerBu = new System.Windows.Forms.TextBox();
            this.cbServereMon = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbOffSite = new System.Windows.Forms.TextBox();
            this.cbBDC = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtAvExpiration = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.tbAVInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Comments";
            // 
            // tbComments
            // 
            this.tbComments.Location = new System.Drawing.Point(170, 12);
            this.tbComments.Multiline = true;
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(400, 60);
            this.tbComments.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Text = "SQL Backup Info";
            // 
            // tbSQL
            // 
            this.tbSQL.Location = new System.Drawing.Point(170, 80);
            this.tbSQL.Multiline = true;
            this.tbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbSQL.Name = "tbSQL";
            this.tbSQL.Size = new System.Drawing.Size(400, 40);
            this.tbSQL.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 131);
            this.label3.Name = "label3";
            this.label3.Text = "SQL Copies";
            // 
            // tbSQLCopies
            // 
            this.tbSQLCopies.Location = new System.Drawing.Point(170, 128);
            this.tbSQLCopies.Name = "tbSQLCopies";
            this.tbSQLCopies.Size = new System.Drawing.Size(400, 20);
            this.tbSQLCopies.TabIndex = 2;
            // 
            // cbSQLeMon
            // 
            this.cbSQLeMon.Location = new System.Drawing.Point(170, 156);
            this.cbSQLeMon.Name = "cbSQLeMon";
            this.cbSQLeMon.Size = new System.Drawing.Size(400, 20);
            this.cbSQLeMon.TabIndex = 3;
            this.cbSQLeMon.Text = "SQL eMonitor Reviewed";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 185);
            this.label4.Name = "label4";
            this.label4.Text = "Companion Backups";
            // 
            // tbCompanions
            // 
            this.tbCompanions.Location = new System.Drawing.Point(170, 182);
            this.tbCompanions.Multiline = true;
            this.tbCompanions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbCompanions.Name = "tbCompanions";
            this.tbCompanions.Size = new System.Drawing.Size(400, 40);
            this.tbCompanions.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 233);
            this.label5.Name = "label5";
            this.label5.Text = "Server Backups";
            // 
            // tbServerBu
            // 
            this.tbServerBu.Location = new System.Drawing.Point(170, 230);
            this.tbServerBu.Multiline = true;
            this.tbServerBu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbServerBu.Name = "tbServerBu";
            this.tbServerBu.Size = new System.Drawing.Size(400, 40);
            this.tbServerBu.TabIndex = 5;
            // 
            // cbServereMon
            // 
            this.cbServereMon.Location = new System.Drawing.Point(170, 278);
            this.cbServereMon.Name = "cbServereMon";
            this.cbServereMon.Size = new System.Drawing.Size(400, 20);
            this.cbServereMon.TabIndex = 6;
            this.cbServereMon.Text = "Server eMonitor Reviewed";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 307);
            this.label6.Name = "label6";
            this.label6.Text = "Offsite Copies";
            // 
            // tbOffSite
            // 
            this.tbOffSite.Location = new System.Drawing.Point(170, 304);
            this.tbOffSite.Name = "tbOffSite";
            this.tbOffSite.Size = new System.Drawing.Size(400, 20);
            this.tbOffSite.TabIndex = 7;
            // 
            // cbBDC
            // 
            this.cbBDC.Location = new System.Drawing.Point(170, 332);
            this.cbBDC.Name = "cbBDC";
            this.cbBDC.Size = new System.Drawing.Size(400, 20);
            this.cbBDC.TabIndex = 8;
            this.cbBDC.Text = "DC Backed Up";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 361);
            this.label7.Name = "label7";
            this.label7.Text = "AV Expiration";
            // 
            // dtAvExpiration
            // 
            this.dtAvExpiration.Location = new System.Drawing.Point(170, 358);
            this.dtAvExpiration.Name = "dtAvExpiration";
            this.dtAvExpiration.Size = new System.Drawing.Size(200, 20);
            this.dtAvExpiration.TabIndex = 9;
            this.dtAvExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 389);
            this.label8.Name = "label8";
            this.label8.Text = "AV Comments";
            // 
            // tbAVInfo
            // 
            this.tbAVInfo.Location = new System.Drawing.Point(170, 386);
            this.tbAVInfo.Multiline = true;
            this.tbAVInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAVInfo.Name = "tbAVInfo";
            this.tbAVInfo.Size = new System.Drawing.Size(400, 40);
            this.tbAVInfo.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 440);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(495, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            // 
            // AddSystemReview
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 476);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSQL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSQLCopies);
            this.Controls.Add(this.cbSQLeMon);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCompanions);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbServerBu);
            this.Controls.Add(this.cbServereMon);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbOffSite);
            this.Controls.Add(this.cbBDC);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtAvExpiration);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbAVInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSystemReview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add System Review";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbSQL;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbSQLCopies;
        public System.Windows.Forms.CheckBox cbSQLeMon;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbCompanions;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbServerBu;
        public System.Windows.Forms.CheckBox cbServereMon;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbOffSite;
        public System.Windows.Forms.CheckBox cbBDC;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dtAvExpiration;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbAVInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
