namespace ZenviLor.Forms
{
    partial class frmItemSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnBarcode = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.grItems = new System.Windows.Forms.DataGridView();
            this.itm_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmn_unit_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_articul = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmn_icps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_label_value = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itm_vat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmn_itm_owner_type_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itm_producer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmn_itm_owner_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBarcode
            // 
            this.pnBarcode.Controls.Add(this.btnSearch);
            this.pnBarcode.Controls.Add(this.txtSearch);
            this.pnBarcode.Controls.Add(this.lblSearch);
            this.pnBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBarcode.Location = new System.Drawing.Point(0, 0);
            this.pnBarcode.Name = "pnBarcode";
            this.pnBarcode.Size = new System.Drawing.Size(709, 49);
            this.pnBarcode.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(631, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 20);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "Пошук";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(57, 14);
            this.txtSearch.MaxLength = 15;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(558, 20);
            this.txtSearch.TabIndex = 10;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(9, 17);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(42, 13);
            this.lblSearch.TabIndex = 11;
            this.lblSearch.Text = "Пошук";
            // 
            // grItems
            // 
            this.grItems.AllowUserToAddRows = false;
            this.grItems.AllowUserToDeleteRows = false;
            this.grItems.AllowUserToOrderColumns = true;
            this.grItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itm_id,
            this.itm_code,
            this.itm_name,
            this.clmn_unit_name,
            this.itm_articul,
            this.itm_barcode,
            this.clmn_icps,
            this.itm_label_value,
            this.itm_vat,
            this.itm_price,
            this.clmn_itm_owner_type_name,
            this.itm_brand,
            this.itm_producer,
            this.clmn_itm_owner_type});
            this.grItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grItems.Location = new System.Drawing.Point(0, 49);
            this.grItems.MultiSelect = false;
            this.grItems.Name = "grItems";
            this.grItems.ReadOnly = true;
            this.grItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grItems.Size = new System.Drawing.Size(709, 375);
            this.grItems.TabIndex = 5;
            this.grItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grItems_CellDoubleClick);
            // 
            // itm_id
            // 
            this.itm_id.DataPropertyName = "itm_id";
            this.itm_id.HeaderText = "ID";
            this.itm_id.Name = "itm_id";
            this.itm_id.ReadOnly = true;
            this.itm_id.Visible = false;
            this.itm_id.Width = 43;
            // 
            // itm_code
            // 
            this.itm_code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.itm_code.DataPropertyName = "itm_code";
            this.itm_code.HeaderText = "Код";
            this.itm_code.Name = "itm_code";
            this.itm_code.ReadOnly = true;
            this.itm_code.Width = 51;
            // 
            // itm_name
            // 
            this.itm_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.itm_name.DataPropertyName = "itm_name";
            this.itm_name.HeaderText = "Назва";
            this.itm_name.MinimumWidth = 200;
            this.itm_name.Name = "itm_name";
            this.itm_name.ReadOnly = true;
            this.itm_name.Width = 200;
            // 
            // clmn_unit_name
            // 
            this.clmn_unit_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmn_unit_name.DataPropertyName = "unit_name";
            this.clmn_unit_name.HeaderText = "Од.виміру";
            this.clmn_unit_name.MinimumWidth = 70;
            this.clmn_unit_name.Name = "clmn_unit_name";
            this.clmn_unit_name.ReadOnly = true;
            this.clmn_unit_name.Width = 96;
            // 
            // itm_articul
            // 
            this.itm_articul.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.itm_articul.DataPropertyName = "itm_articul";
            this.itm_articul.HeaderText = "Артикул";
            this.itm_articul.Name = "itm_articul";
            this.itm_articul.ReadOnly = true;
            this.itm_articul.Width = 73;
            // 
            // itm_barcode
            // 
            this.itm_barcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.itm_barcode.DataPropertyName = "itm_barcode";
            this.itm_barcode.HeaderText = "Штрихкод";
            this.itm_barcode.Name = "itm_barcode";
            this.itm_barcode.ReadOnly = true;
            this.itm_barcode.Width = 81;
            // 
            // clmn_icps
            // 
            this.clmn_icps.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmn_icps.DataPropertyName = "itm_sort";
            this.clmn_icps.HeaderText = "ІКПS";
            this.clmn_icps.Name = "clmn_icps";
            this.clmn_icps.ReadOnly = true;
            this.clmn_icps.Width = 63;
            // 
            // itm_label_value
            // 
            this.itm_label_value.DataPropertyName = "itm_label_value";
            this.itm_label_value.HeaderText = "Маркируемый";
            this.itm_label_value.Name = "clmn_itm_label_value";
            this.itm_label_value.ReadOnly = true;
            this.itm_label_value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.itm_label_value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.itm_label_value.Width = 95;
            // 
            // itm_vat
            // 
            this.itm_vat.DataPropertyName = "itm_vat";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.itm_vat.DefaultCellStyle = dataGridViewCellStyle1;
            this.itm_vat.HeaderText = "Ставка ПДВ";
            this.itm_vat.Name = "itm_vat";
            this.itm_vat.ReadOnly = true;
            this.itm_vat.Width = 87;
            // 
            // itm_price
            // 
            this.itm_price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.itm_price.DataPropertyName = "itm_price";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.itm_price.DefaultCellStyle = dataGridViewCellStyle2;
            this.itm_price.HeaderText = "Ціна";
            this.itm_price.Name = "itm_price";
            this.itm_price.ReadOnly = true;
            this.itm_price.Width = 58;
            // 
            // clmn_itm_owner_type_name
            // 
            this.clmn_itm_owner_type_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmn_itm_owner_type_name.DataPropertyName = "itm_owner_type_name";
            this.clmn_itm_owner_type_name.HeaderText = "Цінос-ть|тов-ру";
            this.clmn_itm_owner_type_name.Name = "clmn_owner_type_name";
            this.clmn_itm_owner_type_name.ReadOnly = true;
            this.clmn_itm_owner_type_name.Width = 113;
            // 
            // itm_brand
            // 
            this.itm_brand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.itm_brand.DataPropertyName = "itm_brand";
            this.itm_brand.HeaderText = "Бренд";
            this.itm_brand.Name = "itm_brand";
            this.itm_brand.ReadOnly = true;
            this.itm_brand.Width = 63;
            // 
            // itm_producer
            // 
            this.itm_producer.DataPropertyName = "itm_producer";
            this.itm_producer.HeaderText = "Виробник";
            this.itm_producer.Name = "itm_producer";
            this.itm_producer.ReadOnly = true;
            this.itm_producer.Width = 111;
            // 
            // clmn_itm_owner_type
            // 
            this.clmn_itm_owner_type.DataPropertyName = "itm_owner_type";
            this.clmn_itm_owner_type.HeaderText = "itm_owner_type";
            this.clmn_itm_owner_type.Name = "clmn_itm_owner_type";
            this.clmn_itm_owner_type.ReadOnly = true;
            this.clmn_itm_owner_type.Visible = false;
            this.clmn_itm_owner_type.Width = 106;
            // 
            // frmItemSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 424);
            this.Controls.Add(this.grItems);
            this.Controls.Add(this.pnBarcode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пошук товарів";
            this.Shown += new System.EventHandler(this.frmItemSearch_Shown);
            this.pnBarcode.ResumeLayout(false);
            this.pnBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnBarcode;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.DataGridView grItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_unit_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_articul;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_icps;
        private System.Windows.Forms.DataGridViewCheckBoxColumn itm_label_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_itm_owner_type_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn itm_producer;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmn_itm_owner_type;
    }
}
