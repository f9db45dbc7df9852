namespace eSupport
{
	partial class compareComments
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblCurrent = new System.Windows.Forms.Label();
			this.rtbCurrent = new System.Windows.Forms.RichTextBox();
			this.lblChanges = new System.Windows.Forms.Label();
			this.rtbChanges = new System.Windows.Forms.RichTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCurrent
			// 
			this.lblCurrent.Location = new System.Drawing.Point(12, 9);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(536, 16);
			this.lblCurrent.Text = "Current comments (changed by someone else while you were editing):";
			// 
			// rtbCurrent
			// 
			this.rtbCurrent.Location = new System.Drawing.Point(12, 28);
			this.rtbCurrent.Name = "rtbCurrent";
			this.rtbCurrent.ReadOnly = true;
			this.rtbCurrent.Size = new System.Drawing.Size(536, 150);
			this.rtbCurrent.TabIndex = 3;
			this.rtbCurrent.Text = "";
			// 
			// lblChanges
			// 
			this.lblChanges.Location = new System.Drawing.Point(12, 187);
			this.lblChanges.Name = "lblChanges";
			this.lblChanges.Size = new System.Drawing.Size(536, 16);
			this.lblChanges.Text = "Your changes (merge the current comments into here, OK saves this text):";
			// 
			// rtbChanges
			// 
			this.rtbChanges.Location = new System.Drawing.Point(12, 206);
			this.rtbChanges.Name = "rtbChanges";
			this.rtbChanges.Size = new System.Drawing.Size(536, 150);
			this.rtbChanges.TabIndex = 0;
			this.rtbChanges.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(392, 366);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(473, 366);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// compareComments
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 401);
			this.Controls.Add(this.lblCurrent);
			this.Controls.Add(this.rtbCurrent);
			this.Controls.Add(this.lblChanges);
			this.Controls.Add(this.rtbChanges);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "compareComments";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Comments Changed";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lblCurrent;
		public System.Windows.Forms.RichTextBox rtbCurrent;
		private System.Windows.Forms.Label lblChanges;
		public System.Windows.Forms.RichTextBox rtbChanges;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
