namespace eSupport
{
	partial class compareFields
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
			this.txtboxCurrent = new System.Windows.Forms.TextBox();
			this.lblChanges = new System.Windows.Forms.Label();
			this.txtboxChanges = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCurrent
			// 
			this.lblCurrent.Location = new System.Drawing.Point(12, 9);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(416, 16);
			this.lblCurrent.Text = "Current value (changed by someone else while you were editing):";
			// 
			// txtboxCurrent
			// 
			this.txtboxCurrent.Location = new System.Drawing.Point(12, 28);
			this.txtboxCurrent.Name = "txtboxCurrent";
			this.txtboxCurrent.ReadOnly = true;
			this.txtboxCurrent.Size = new System.Drawing.Size(416, 20);
			this.txtboxCurrent.TabIndex = 3;
			// 
			// lblChanges
			// 
			this.lblChanges.Location = new System.Drawing.Point(12, 58);
			this.lblChanges.Name = "lblChanges";
			this.lblChanges.Size = new System.Drawing.Size(416, 16);
			this.lblChanges.Text = "Your changes (merge the current value into here, OK saves this value):";
			// 
			// txtboxChanges
			// 
			this.txtboxChanges.Location = new System.Drawing.Point(12, 77);
			this.txtboxChanges.Name = "txtboxChanges";
			this.txtboxChanges.Size = new System.Drawing.Size(416, 20);
			this.txtboxChanges.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(272, 109);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(353, 109);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// compareFields
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 144);
			this.Controls.Add(this.lblCurrent);
			this.Controls.Add(this.txtboxCurrent);
			this.Controls.Add(this.lblChanges);
			this.Controls.Add(this.txtboxChanges);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "compareFields";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Data Changed";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblCurrent;
		public System.Windows.Forms.TextBox txtboxCurrent;
		private System.Windows.Forms.Label lblChanges;
		public System.Windows.Forms.TextBox txtboxChanges;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
