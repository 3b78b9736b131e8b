namespace ZenviLor.Forms
{
    partial class frmItemSearchICPS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnBarcode;
        private System.Windows.Forms.Button btnSearchName;
        public System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearchName;
        private System.Windows.Forms.DataGridView grItems;
        private System.Windows.Forms.Button btnBarCodeSearch;
        public System.Windows.Forms.TextBox txtEan;
        private System.Windows.Forms.Label lblSearchEan;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_code;
        private System.Windows.Forms.DataGridViewCheckBoxColumn itm_label;
        private System.Windows.Forms.Button btnBarIcpsSearch;
        public System.Windows.Forms.TextBox txtICPS;
        private System.Windows.Forms.Label lblSearchICPS;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemSearchICPS));
            this.pnBarcode = new System.Windows.Forms.Panel();
            this.btnBarCodeSearch = new System.Windows.Forms.Button();
            this.txtEan = new System.Windows.Forms.TextBox();
            this.lblSearchEan = new System.Windows.Forms.Label();
            this.btnSearchName = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearchName = new System.Windows.Forms.Label();
            this.grItems = new System.Windows.Forms.DataGridView();
            this.itm_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_label = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnBarIcpsSearch = new System.Windows.Forms.Button();
            this.txtICPS = new System.Windows.Forms.TextBox();
            this.lblSearchICPS = new System.Windows.Forms.Label();
            this.pnBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBarcode
            // 
            this.pnBarcode.Controls.Add(this.btnBarIcpsSearch);
            this.pnBarcode.Controls.Add(this.txtICPS);
            this.pnBarcode.Controls.Add(this.lblSearchICPS);
            this.pnBarcode.Controls.Add(this.btnBarCodeSearch);
            this.pnBarcode.Controls.Add(this.txtEan);
            this.pnBarcode.Controls.Add(this.lblSearchEan);
            this.pnBarcode.Controls.Add(this.btnSearchName);
            this.pnBarcode.Controls.Add(this.txtSearch);
            this.pnBarcode.Controls.Add(this.lblSearchName);
            this.pnBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBarcode.Location = new System.Drawing.Point(0, 0);
            this.pnBarcode.Name = "pnBarcode";
            this.pnBarcode.Size = new System.Drawing.Size(709, 96);
            this.pnBarcode.TabIndex = 2;
            // 
            // btnBarCodeSearch
            // 
            this.btnBarCodeSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnBarCodeSearch.Image")));
            this.btnBarCodeSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBarCodeSearch.Location = new System.Drawing.Point(539, 41);
            this.btnBarCodeSearch.Name = "btnBarCodeSearch";
            this.btnBarCodeSearch.Size = new System.Drawing.Size(157, 20);
            this.btnBarCodeSearch.TabIndex = 3;
            this.btnBarCodeSearch.Text = "Qidirish";
            this.btnBarCodeSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBarCodeSearch.UseVisualStyleBackColor = true;
            this.btnBarCodeSearch.Click += new System.EventHandler(this.btnBarCodeSearch_Click);
            // 
            // txtEan
            // 
            this.txtEan.Location = new System.Drawing.Point(101, 40);
            this.txtEan.MaxLength = 15;
            this.txtEan.Name = "txtEan";
            this.txtEan.Size = new System.Drawing.Size(432, 20);
            this.txtEan.TabIndex = 2;
            this.txtEan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEan_KeyPress);
            // 
            // lblSearchEan
            // 
            this.lblSearchEan.AutoSize = true;
            this.lblSearchEan.Location = new System.Drawing.Point(9, 44);
            this.lblSearchEan.Name = "lblSearchEan";
            this.lblSearchEan.Size = new System.Drawing.Size(59, 13);
            this.lblSearchEan.TabIndex = 14;
            this.lblSearchEan.Text = "Barcode:";
            // 
            // btnSearchName
            // 
            this.btnSearchName.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchName.Image")));
            this.btnSearchName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchName.Location = new System.Drawing.Point(539, 14);
            this.btnSearchName.Name = "btnSearchName";
            this.btnSearchName.Size = new System.Drawing.Size(157, 20);
            this.btnSearchName.TabIndex = 1;
            this.btnSearchName.Text = "Qidirish";
            this.btnSearchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchName.UseVisualStyleBackColor = true;
            this.btnSearchName.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(101, 14);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(432, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(9, 17);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(86, 13);
            this.lblSearchName.TabIndex = 11;
            this.lblSearchName.Text = "Qidirish nomi:";
            // 
            // grItems
            // 
            this.grItems.AllowUserToAddRows = false;
            this.grItems.AllowUserToDeleteRows = false;
            this.grItems.AllowUserToOrderColumns = true;
            this.grItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itm_name,
            this.itm_barcode,
            this.itm_code,
            this.itm_label});
            this.grItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grItems.Location = new System.Drawing.Point(0, 96);
            this.grItems.MultiSelect = false;
            this.grItems.Name = "grItems";
            this.grItems.ReadOnly = true;
            this.grItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grItems.Size = new System.Drawing.Size(709, 328);
            this.grItems.TabIndex = 5;
            this.grItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grItems_CellDoubleClick);
            // 
            // itm_name
            // 
            this.itm_name.DataPropertyName = "name";
            this.itm_name.HeaderText = "Nomi";
            this.itm_name.Name = "name";
            this.itm_name.ReadOnly = true;
            // 
            // itm_barcode
            // 
            this.itm_barcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itm_barcode.DataPropertyName = "barcode";
            this.itm_barcode.HeaderText = "Shtrix kod";
            this.itm_barcode.Name = "barcode";
            this.itm_barcode.ReadOnly = true;
            // 
            // itm_code
            // 
            this.itm_code.DataPropertyName = "itemCode";
            this.itm_code.HeaderText = "ICPS";
            this.itm_code.Name = "itemCode";
            this.itm_code.ReadOnly = true;
            // 
            // itm_label
            // 
            this.itm_label.DataPropertyName = "label";
            this.itm_label.HeaderText = "Label";
            this.itm_label.Name = "label";
            this.itm_label.ReadOnly = true;
            this.itm_label.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.itm_label.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHelp.Location = new System.Drawing.Point(0, 380);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(709, 44);
            this.lblHelp.TabIndex = 12;
            this.lblHelp.Text = "* Qidirish funksiyasi - bu kasbga oshirish uchun yordam beradi.";
            // 
            // btnBarIcpsSearch
            // 
            this.btnBarIcpsSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnBarIcpsSearch.Image")));
            this.btnBarIcpsSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBarIcpsSearch.Location = new System.Drawing.Point(539, 66);
            this.btnBarIcpsSearch.Name = "btnBarIcpsSearch";
            this.btnBarIcpsSearch.Size = new System.Drawing.Size(157, 20);
            this.btnBarIcpsSearch.TabIndex = 5;
            this.btnBarIcpsSearch.Text = "Qidirish";
            this.btnBarIcpsSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBarIcpsSearch.UseVisualStyleBackColor = true;
            this.btnBarIcpsSearch.Click += new System.EventHandler(this.btnBarIcpsSearch_Click);
            // 
            // txtICPS
            // 
            this.txtICPS.Location = new System.Drawing.Point(101, 66);
            this.txtICPS.MaxLength = 17;
            this.txtICPS.Name = "txtICPS";
            this.txtICPS.Size = new System.Drawing.Size(432, 20);
            this.txtICPS.TabIndex = 4;
            this.txtICPS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICPS_KeyPress);
            // 
            // lblSearchICPS
            // 
            this.lblSearchICPS.AutoSize = true;
            this.lblSearchICPS.Location = new System.Drawing.Point(9, 69);
            this.lblSearchICPS.Name = "lblSearchICPS";
            this.lblSearchICPS.Size = new System.Drawing.Size(41, 13);
            this.lblSearchICPS.TabIndex = 17;
            this.lblSearchICPS.Text = "ICPS:";
            // 
            // frmItemSearchICPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 424);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.grItems);
            this.Controls.Add(this.pnBarcode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemSearchICPS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ICPS bo\'yicha tovarlar qidirish";
            this.Shown += new System.EventHandler(this.frmItemSearchICPS_Shown);
            this.pnBarcode.ResumeLayout(false);
            this.pnBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
