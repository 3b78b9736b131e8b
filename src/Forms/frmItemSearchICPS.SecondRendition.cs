using ZenviLor.Forms.Default;
using ZenviLor.Global;
using ZenviLor.Global.Classes;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.OFD;
using ZenviLor.Persistents;
using ZenviLor.Persistents.OFD;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static ZenviLor.Forms.Default.frmItemSearch;

namespace ZenviLor.Forms
{
    public class frmItemSearchICPS : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnBarcode;
        private Button btnSearchName;
        public TextBox txtSearch;
        private Label lblSearchName;
        private DataGridView grItems;
        private Button btnBarCodeSearch;
        public TextBox txtEan;
        private Label lblSearchEan;
        private Label lblHelp;
        private DataGridViewTextBoxColumn itm_name;
        private DataGridViewTextBoxColumn itm_barcode;
        private DataGridViewTextBoxColumn itm_code;
        private DataGridViewCheckBoxColumn itm_label;

        /// <summary>
        /// packages may be null when the source returned none.
        /// </summary>
        public delegate void SearchCodeHandler(string icps, string name, bool label, string barcode, Package[] packages);
        public event SearchCodeHandler SelectNotify;
        public frmItemSearchICPS()
        {
            InitializeComponent();
        }

        private void SearchDataLocal(string search = "", string barcode = "")
        {
            // Keeps input from starting another search while the grid is rebuilt.
            this.Enabled = false;
            string sql = Welvobex.Items.ICPS.All.SELECT;
            // Name takes precedence over barcode. If both are blank, no WHERE is added, and only
            // LIMIT bounds the rows returned.
            if (!string.IsNullOrWhiteSpace(search))
            {
                sql += Welvobex.Items.ICPS.All.WHERE + Welvobex.Items.ICPS.ItemsColl.e_Name + Welvobex.Items.ICPS.Params.LIKE + search.Trim().EscapeStr() + Welvobex.Items.ICPS.Params.ESCAPE + search.Trim().EscapeStr() + Welvobex.Items.ICPS.Params.ANFLAG;
            }
            else if (!string.IsNullOrWhiteSpace(barcode))
            {
                sql += Welvobex.Items.ICPS.All.WHERE + Welvobex.Items.ICPS.ItemsColl.e_BarCode + Welvobex.Items.ICPS.Params.VLANUA + barcode.Trim().EscapeStr() + Welvobex.Items.ICPS.Params.FLAG;
            }
            sql += Welvobex.Items.ICPS.All.LIMIT;
            var icps = new List<ICPSDataTable>();
            var db = new DBConnect(Setting.db_name_icps);
            db.SQL = sql;
            DataTable dt = db.Select();

            if (dt != null && dt.Rows.Count > 0)
            {
                var persistent = new PackagesPersistent();
                foreach (DataRow row in dt.Rows)
                {
                    long id = row.Field<long>(Welvobex.Items.ICPS.ItemsColl.e_Id);
                    var item = new ICPSDataTable
                    {
                        name = row.Field<string>(Welvobex.Items.ICPS.ItemsColl.e_Name),
                        barcode = row.Field<string>(Welvobex.Items.ICPS.ItemsColl.e_BarCode),
                        icps = row.Field<string>(Welvobex.Items.ICPS.ItemsColl.e_Icps),
                        label = Convert.ToBoolean(row.Field<object>(Welvobex.Items.ICPS.ItemsColl.e_Label))
                    };
                    var packages = persistent.GetByItemIDiLocal(id);
                    // A null package list leaves item.packages unset, which reaches SelectNotify
                    // as null; a list with no valid entries gives an empty array instead.
                    if (packages != null)
                    {
                        List<Package> _packages = new List<Package>();
                        foreach (var package in packages)
                        {
                            // Skips rows with id 0 or a blank name_ru.
                            if (package.id != 0L && !string.IsNullOrWhiteSpace(package.name_ru))
                            {
                                // Local packages always get unit_id 1 and the unit name
                                // Translate.Translate.b, whatever the source row holds.
                                Package _package = new Package
                                {
                                    code = package.id.ToString(),
                                    name = package.name_ru,
                                    unit_id = 1L,
                                    unit_name = Translate.Translate.b
                                };
                                _packages.Add(_package);
                            }
                        }
                        item.packages = _packages.ToArray();
                    }
                    icps.Add(item);
                }
            }
            // Rebinding even an empty array clears earlier results.
            grItems.DataSource = icps.ToArray();
            this.Enabled = true;
        }

        private void SearchData(string search = "", string barcode = "")
        {
            this.Enabled = false;
            var persistent = new OFDPersistent();

            var icps = new List<ICPSDataTable>();

            var result = persistent.Search(search, barcode);
            if (result != null && result.Length > 0)
            {
                foreach (var _icps in result)
                {
                    var item = new ICPSDataTable
                    {
                        name = _icps.attributeName,
                        barcode = _icps.internationalCode,
                        icps = _icps.mxikCode,
                        label = _icps.label == 1
                    };
                    // Falls back to subPositionName when the service gives no attributeName.
                    if (string.IsNullOrWhiteSpace(_icps.attributeName))
                    {
                        item.name = _icps.subPositionName;
                    }
                    if (_icps.packages != null)
                    {
                        List<Package> packages = new List<Package>();
                        foreach (var package in _icps.packages)
                        {
                            // A package is kept only when all four fields are non-blank.
                            if (!string.IsNullOrWhiteSpace(package.code) && !string.IsNullOrWhiteSpace(package.name) && !string.IsNullOrWhiteSpace(package.unitid) && !string.IsNullOrWhiteSpace(package.unitName))
                            {
                                Package _package = new Package
                                {
                                    code = package.code,
                                    name = package.name,
                                    unit_id = package.unitid.ToInt64(),
                                    unit_name = package.unitName
                                };
                                packages.Add(_package);
                            }
                        }
                        item.packages = packages.ToArray();
                    }
                    icps.Add(item);
                }
            }
            grItems.DataSource = icps.ToArray();
            this.Enabled = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string search = txtSearch.Text.Trim();
            // Length counts after trimming, so " ab " gives "ab" (2) and is rejected.
            if (search.Length < 3)
            {
                MessageBox.Show(Translate.Translate.p, Translate.Translate.h, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearch.Focus();
                return;
            }

            // The setting chooses between the local SQLite copy and the online service.
            if (Setting.store_icps_database_locally)
            {
                // SearchDataLocal checks the name first, so this is a name search whatever the
                // second argument holds.
                this.SearchDataLocal(search, Translate.Translate.e);
            }
            else
            {
                this.SearchData(search, Translate.Translate.e);
            }
        }

        private void btnBarCodeSearch_Click(object sender, EventArgs e)
        {
            string search = txtEan.Text.Trim();
            if (search.Length < 3)
            {
                MessageBox.Show(Translate.Translate.q, Translate.Translate.h, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEan.Focus();
                return;
            }

            if (Setting.store_icps_database_locally)
            {
                // The barcode branch runs only when the first argument is blank or whitespace.
                this.SearchDataLocal(Translate.Translate.e, search);
            }
            else
            {
                this.SearchData(Translate.Translate.e, search);
            }
        }

        private void frmItemSearchICPS_Shown(object sender, EventArgs e)
        {
            // Shown fires only on first display, so the grid starts empty.
            grItems.DataSource = null;
        }

        private void grItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var currentRow = grItems.CurrentRow;
            if (currentRow == null)
            {
                return;
            }
            int index = currentRow.Index;
            // Packages are not shown in the grid, so they come from the bound ICPSDataTable rather
            // than from a cell.
            var item = (ICPSDataTable)currentRow.DataBoundItem;
            // A row with a blank code does nothing, and the dialog stays open.
            string icps = grItems[Translate.Translate.aE, index]?.Value?.ToString();
            if (string.IsNullOrWhiteSpace(icps))
            {
                return;
            }
            string name = grItems[Translate.Translate.ae, index].Value.ToString();
            bool label = (bool)grItems[Translate.Translate.aL, index].Value;
            string barcode = (string)grItems[Translate.Translate.af, index].Value;

            // Raised before closing, so subscribers get the values while the form still exists.
            // Without subscribers the caller still sees OK.
            if (SelectNotify != null)
            {
                SelectNotify(icps, name, label, barcode, item.packages);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Stops the Enter key from reaching the text box.
                e.Handled = true;
                this.btnSearch_Click(sender, null);
            }
        }

        private void txtEan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                this.btnBarCodeSearch_Click(sender, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemSearchICPS));
            this.pnBarcode = new Panel();
            this.btnBarCodeSearch = new Button();
            this.txtEan = new TextBox();
            this.lblSearchEan = new Label();
            this.btnSearchName = new Button();
            this.txtSearch = new TextBox();
            this.lblSearchName = new Label();
            this.grItems = new DataGridView();
            this.itm_name = new DataGridViewTextBoxColumn();
            this.itm_barcode = new DataGridViewTextBoxColumn();
            this.itm_code = new DataGridViewTextBoxColumn();
            this.itm_label = new DataGridViewCheckBoxColumn();
            this.lblHelp = new Label();
            this.pnBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBarcode
            // 
            this.pnBarcode.Controls.Add(this.btnBarCodeSearch);
            this.pnBarcode.Controls.Add(this.txtEan);
            this.pnBarcode.Controls.Add(this.lblSearchEan);
            this.pnBarcode.Controls.Add(this.btnSearchName);
            this.pnBarcode.Controls.Add(this.txtSearch);
            this.pnBarcode.Controls.Add(this.lblSearchName);
            this.pnBarcode.Dock = DockStyle.Top;
            this.pnBarcode.Location = new System.Drawing.Point(0, 0);
            this.pnBarcode.Name = "pnBarcode";
            this.pnBarcode.Size = new System.Drawing.Size(709, 75);
            this.pnBarcode.TabIndex = 2;
            // 
            // btnBarCodeSearch
            // 
            this.btnBarCodeSearch.Image = (System.Drawing.Image)resources.GetObject("btnBarCodeSearch.Image");
            this.btnBarCodeSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBarCodeSearch.Location = new System.Drawing.Point(539, 41);
            this.btnBarCodeSearch.Name = "btnBarCodeSearch";
            this.btnBarCodeSearch.Size = new System.Drawing.Size(157, 20);
            this.btnBarCodeSearch.TabIndex = 3;
            this.btnBarCodeSearch.Text = "";
            this.btnBarCodeSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBarCodeSearch.UseVisualStyleBackColor = true;
            this.btnBarCodeSearch.Click += new EventHandler(this.btnBarCodeSearch_Click);
            // 
            // txtEan
            // 
            this.txtEan.Location = new System.Drawing.Point(101, 41);
            this.txtEan.MaxLength = 15;
            this.txtEan.Name = "txtEan";
            this.txtEan.Size = new System.Drawing.Size(432, 20);
            this.txtEan.TabIndex = 2;
            this.txtEan.KeyPress += new KeyPressEventHandler(this.txtEan_KeyPress);
            // 
            // lblSearchEan
            // 
            this.lblSearchEan.AutoSize = true;
            this.lblSearchEan.Location = new System.Drawing.Point(9, 44);
            this.lblSearchEan.Name = "lblSearchEan";
            this.lblSearchEan.Size = new System.Drawing.Size(59, 13);
            this.lblSearchEan.TabIndex = 14;
            this.lblSearchEan.Text = "";
            // 
            // btnSearchName
            // 
            this.btnSearchName.Image = (System.Drawing.Image)resources.GetObject("btnSearchName.Image");
            this.btnSearchName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchName.Location = new System.Drawing.Point(539, 14);
            this.btnSearchName.Name = "btnSearchName";
            this.btnSearchName.Size = new System.Drawing.Size(157, 20);
            this.btnSearchName.TabIndex = 1;
            this.btnSearchName.Text = "";
            this.btnSearchName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchName.UseVisualStyleBackColor = true;
            this.btnSearchName.Click += new EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(101, 14);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(432, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyPress += new KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(9, 17);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(86, 13);
            this.lblSearchName.TabIndex = 11;
            this.lblSearchName.Text = "";
            // 
            // grItems
            // 
            this.grItems.AllowUserToAddRows = false;
            this.grItems.AllowUserToDeleteRows = false;
            this.grItems.AllowUserToOrderColumns = true;
            this.grItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grItems.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grItems.Columns.AddRange(new DataGridViewColumn[] {
            this.itm_name,
            this.itm_barcode,
            this.itm_code,
            this.itm_label});
            this.grItems.Dock = DockStyle.Fill;
            this.grItems.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.grItems.Location = new System.Drawing.Point(0, 75);
            this.grItems.MultiSelect = false;
            this.grItems.Name = "grItems";
            this.grItems.ReadOnly = true;
            this.grItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grItems.Size = new System.Drawing.Size(709, 349);
            this.grItems.TabIndex = 5;
            this.grItems.CellDoubleClick += new DataGridViewCellEventHandler(this.grItems_CellDoubleClick);
            // 
            // itm_name
            // 
            this.itm_name.DataPropertyName = nameof(ICPSDataTable.name);
            this.itm_name.HeaderText = "";
            this.itm_name.Name = Translate.Translate.ae;
            this.itm_name.ReadOnly = true;
            // 
            // itm_barcode
            // 
            this.itm_barcode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.itm_barcode.DataPropertyName = nameof(ICPSDataTable.barcode);
            this.itm_barcode.HeaderText = "";
            this.itm_barcode.Name = Translate.Translate.af;
            this.itm_barcode.ReadOnly = true;
            // 
            // itm_code
            // 
            this.itm_code.DataPropertyName = nameof(ICPSDataTable.icps);
            this.itm_code.HeaderText = "";
            this.itm_code.Name = Translate.Translate.aE;
            this.itm_code.ReadOnly = true;
            // 
            // itm_label
            // 
            this.itm_label.DataPropertyName = nameof(ICPSDataTable.label);
            this.itm_label.HeaderText = "";
            this.itm_label.Name = Translate.Translate.aL;
            this.itm_label.ReadOnly = true;
            this.itm_label.Resizable = DataGridViewTriState.True;
            this.itm_label.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = DockStyle.Bottom;
            this.lblHelp.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.lblHelp.Location = new System.Drawing.Point(0, 380);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(709, 44);
            this.lblHelp.TabIndex = 12;
            this.lblHelp.Text = "";
            // 
            // frmItemSearchICPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 424);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.grItems);
            this.Controls.Add(this.pnBarcode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemSearchICPS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Shown += new EventHandler(this.frmItemSearchICPS_Shown);
            this.pnBarcode.ResumeLayout(false);
            this.pnBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
