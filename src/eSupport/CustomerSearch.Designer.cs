namespace eSupport
{
	partial class CustomerSearch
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
			this.txtboxCustomerName = new System.Windows.Forms.TextBox();
			this.SearchType = new System.Windows.Forms.ComboBox();
			this.cbSearchEss = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.dgvCustomers = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEss = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).BeginInit();
			this.SuspendLayout();
			// 
			// txtboxCustomerName
			// 
			this.txtboxCustomerName.Location = new System.Drawing.Point(12, 12);
			this.txtboxCustomerName.Name = "txtboxCustomerName";
			this.txtboxCustomerName.Size = new System.Drawing.Size(200, 20);
			this.txtboxCustomerName.TabIndex = 0;
			// 
			// SearchType
			// 
			this.SearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SearchType.Items.AddRange(new object[] {
				"Begins With",
				"Contains"});
			this.SearchType.Location = new System.Drawing.Point(220, 12);
			this.SearchType.Name = "SearchType";
			this.SearchType.Size = new System.Drawing.Size(96, 21);
			this.SearchType.TabIndex = 1;
			// 
			// cbSearchEss
			// 
			this.cbSearchEss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSearchEss.Location = new System.Drawing.Point(324, 12);
			this.cbSearchEss.Name = "cbSearchEss";
			this.cbSearchEss.Size = new System.Drawing.Size(96, 21);
			this.cbSearchEss.TabIndex = 2;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(428, 11);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// dgvCustomers
			// 
			this.dgvCustomers.AllowUserToAddRows = false;
			this.dgvCustomers.AllowUserToDeleteRows = false;
			this.dgvCustomers.AutoGenerateColumns = false;
			this.dgvCustomers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colName,
				this.colEss,
				this.colPhone,
				this.colCity});
			this.dgvCustomers.Location = new System.Drawing.Point(12, 42);
			this.dgvCustomers.MultiSelect = false;
			this.dgvCustomers.Name = "dgvCustomers";
			this.dgvCustomers.ReadOnly = true;
			this.dgvCustomers.RowHeadersVisible = false;
			this.dgvCustomers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCustomers.Size = new System.Drawing.Size(576, 280);
			this.dgvCustomers.TabIndex = 4;
			this.dgvCustomers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomers_CellDoubleClick);
			// 
			// colName
			// 
			this.colName.DataPropertyName = "customer_name";
			this.colName.HeaderText = "Customer Name";
			this.colName.Name = "colName";
			this.colName.Width = 250;
			// 
			// colEss
			// 
			this.colEss.DataPropertyName = "ess_name";
			this.colEss.HeaderText = "ESS";
			this.colEss.Name = "colEss";
			this.colEss.Width = 80;
			// 
			// colPhone
			// 
			this.colPhone.DataPropertyName = "phone";
			this.colPhone.HeaderText = "Phone";
			this.colPhone.Name = "colPhone";
			this.colPhone.Width = 110;
			// 
			// colCity
			// 
			this.colCity.DataPropertyName = "address5";
			this.colCity.HeaderText = "City";
			this.colCity.Name = "colCity";
			this.colCity.Width = 114;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(432, 332);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(513, 332);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// CustomerSearch
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(600, 367);
			this.Controls.Add(this.txtboxCustomerName);
			this.Controls.Add(this.SearchType);
			this.Controls.Add(this.cbSearchEss);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.dgvCustomers);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomerSearch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Customer Search";
			this.Load += new System.EventHandler(this.CustomerSearch_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtboxCustomerName;
		public System.Windows.Forms.ComboBox SearchType;
		private System.Windows.Forms.ComboBox cbSearchEss;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.DataGridView dgvCustomers;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEss;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
