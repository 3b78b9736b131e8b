using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.OFD;
using ZenviLor.Persistents;
using ZenviLor.Persistents.OFD;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using vm;

namespace ZenviLor.Forms
{
    public partial class frmItemSearchICPS : Form
    {
        /// <summary>
        /// Carries the chosen code, name, label flag, barcode and its package list back to the
        /// caller.
        /// </summary>
        public delegate void SearchCodeHandler(string icps, string name, bool label, string barcode, Package[] packages);
        public event SearchCodeHandler SelectNotify;
        public frmItemSearchICPS()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the search against the local database and fills the grid with one row per match,
        /// including its packages.
        /// </summary>
        void SearchDataLocal(string search = "", string barcode = "", string icps = "")
        {
            // Disabled while the query runs so no second search can start. The matching Enabled =
            // true must stay after the grid is rebound.
            this.Enabled = false;
            string SELECT = wz.MO();
            // Only one criterion filters. A non-blank name wins, then barcode, then code. If all
            // three are blank, only the fixed head and tail of the query are used.
            if (!string.IsNullOrWhiteSpace(search))
                SELECT += $"{wz.Mo()}{search.Trim().EscapeStr()}{wz.MP()}{search.Trim().EscapeStr()}{wz.Mp()}";
            else
                if (!string.IsNullOrWhiteSpace(barcode))
                      SELECT += $"{wz.MQ()}{barcode.Trim().EscapeStr()}{wz.hl()}";
            else
                if (!string.IsNullOrWhiteSpace(icps))
                      SELECT += $"{wz.Mq()}{icps.Trim().EscapeStr()}{wz.hl()}";
            SELECT += wz.MR();
            List<ICPSDataTable> datasource = new List<ICPSDataTable>();

            DBConnect dbc = new DBConnect(Setting.db_name_icps);
            dbc.SQL = SELECT;
            DataTable dt = dbc.Select();
            if (dt != null && dt.Rows.Count > 0)
            {
                PackagesPersistent pp = new PackagesPersistent();
                foreach (DataRow r in dt.Rows)
                {
                    long itemid = r.Field<long>(wz.aH());

                    ICPSDataTable ItemData = new ICPSDataTable
                    {
                        name = r.Field<string>(wz.aI()),
                        barcode = r.Field<string>(wz.aJ()),
                        icps = r.Field<string>(wz.aP()),
                        label = Convert.ToBoolean(r.Field<object>(wz.Mr()))
                    };

                    // Packages are fetched with a separate query for each matching item.
                    PackageSync[] packageSyncs = pp.GetByItemIDiLocal(itemid);
                    // When no packages come back, packages is never assigned, so the row keeps the
                    // type's default and that value reaches SelectNotify.
                    if (packageSyncs != null)
                    {
                        List<Models.Package> packages = new List<Models.Package>();
                        foreach (PackageSync item in packageSyncs)
                        {
                            // Only packages with a nonzero id and a non-blank name_ru are kept.
                            // Every local package gets unit id 1 and the same unit name.
                            if (item.id != 0L && !string.IsNullOrWhiteSpace(item.name_ru))
                            {
                                Models.Package package = new Models.Package
                                {
                                    code = item.id.ToString(),
                                    name = item.name_ru,
                                    unit_id = 1L,
                                    unit_name = wz.MS()
                                };

                                packages.Add(package);
                            }
                        }
                        ItemData.packages = packages.ToArray();
                    }

                    datasource.Add(ItemData);
                }
            }
            // Rebinding always replaces the previous results, even with an empty array when
            // nothing matched.
            grItems.DataSource = datasource.ToArray();
            this.Enabled = true;
        }
        /// <summary>
        /// Same as the local search but through the online service, using the item fields it
        /// returns.
        /// </summary>
        void SearchData(string search = "", string barcode = "", string icps = "")
        {
            this.Enabled = false;
            OFDPersistent op = new OFDPersistent();
            List<ICPSDataTable> datasource = new List<ICPSDataTable>();
            OFDItemData[] OFDItems = op.Search(string.IsNullOrWhiteSpace(icps) ? search : icps, barcode, wz.aY());
            if (OFDItems != null && OFDItems.Length > 0)
            {
                foreach (var OFDItem in OFDItems)
                {
                    ICPSDataTable ItemData = new ICPSDataTable
                    {
                        name = OFDItem.attributeName,
                        barcode = OFDItem.internationalCode,
                        icps = OFDItem.mxikCode,
                        label = OFDItem.label == 1 ? true : false
                    };

                    // When attributeName is blank, the name falls back to subPositionName.
                    if (string.IsNullOrWhiteSpace(OFDItem.attributeName))
                        ItemData.name = OFDItem.subPositionName;

                    if (OFDItem.packages != null)
                    {
                        List<Models.Package> packages = new List<Models.Package>();
                        foreach (OFDPackage package in OFDItem.packages)
                        {
                            // An online package is dropped unless all four fields are non-blank,
                            // so a row can end up with an empty array.
                            if (!string.IsNullOrWhiteSpace(package.code) && !string.IsNullOrWhiteSpace(package.name) && !string.IsNullOrWhiteSpace(package.unitid) && !string.IsNullOrWhiteSpace(package.unitName))
                            {
                                Models.Package pack = new Models.Package
                                {
                                    code = package.code,
                                    name = package.name,
                                    unit_id = package.unitid.ToInt64(),
                                    unit_name = package.unitName
                                };

                                packages.Add(pack);
                            }
                        }
                        ItemData.packages = packages.ToArray();
                    }

                    datasource.Add(ItemData);
                }
            }
            grItems.DataSource = datasource.ToArray();
            this.Enabled = true;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string search = txtSearch.Text.Trim();
            // Needs at least 3 characters after trimming. The barcode and code boxes cap input at
            // 15 and 17 characters.
            if (search.Length < 3)
            {
                MessageBox.Show(wz.Ms(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearch.Focus();
                return;
            }

            // The setting decides between the local copy and the online service.
            if (Setting.store_icps_database_locally)
                SearchDataLocal(search: search, barcode: wz.A(), icps: wz.A());
            else
                SearchData(search: search, barcode: wz.A(), icps: wz.A());
        }

        private void frmItemSearchICPS_Shown(object sender, EventArgs e)
        {
            // Cleared on every show so a reused dialog never lists earlier results.
            grItems.DataSource = null;
        }

        private void grItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grItems.CurrentRow == null)
                return;
            var itemsRow = grItems.CurrentRow.Index;

            ICPSDataTable ICPSDataTable = (ICPSDataTable)grItems.CurrentRow.DataBoundItem;

            string o_icps = grItems[wz.ah(), itemsRow]?.Value?.ToString();
            // A row without a code is ignored and the dialog stays open.
            if (string.IsNullOrWhiteSpace(o_icps))
                return;

            string o_name = grItems[wz.aI(), itemsRow].Value.ToString();
            bool o_label = (bool)grItems[wz.ao(), itemsRow].Value;
            string o_barcode = (string)grItems[wz.aJ(), itemsRow].Value;

            // Subscribers are notified before DialogResult is set and the form closes, so they run
            // while the dialog is still open.
            SelectNotify?.Invoke(o_icps, o_name, o_label, o_barcode, ICPSDataTable.packages);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same search as the button. Marking it handled stops the default key
            // processing. A null EventArgs is passed because the click handlers never read it.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btnSearch_Click(sender, null);
            }
        }

        private void btnBarCodeSearch_Click(object sender, EventArgs e)
        {
            string search = txtEan.Text.Trim();
            if (search.Length < 3)
            {
                MessageBox.Show(wz.MT(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEan.Focus();
                return;
            }

            if (Setting.store_icps_database_locally)
                SearchDataLocal(search: wz.A(), barcode: search, icps: wz.A());
            else
                SearchData(search: wz.A(), barcode: search, icps: wz.A());
        }

        private void txtEan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btnBarCodeSearch_Click(sender, null);
            }
        }

        private void btnBarIcpsSearch_Click(object sender, EventArgs e)
        {
            string search = txtICPS.Text.Trim();
            if (search.Length < 3)
            {
                MessageBox.Show(wz.MT(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtICPS.Focus();
                return;
            }

            if (Setting.store_icps_database_locally)
                SearchDataLocal(search: wz.A(), barcode: wz.A(), icps: search);
            else
                SearchData(search: wz.A(), barcode: wz.A(), icps: search);
        }

        private void txtICPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btnBarIcpsSearch_Click(sender, null);
            }
        }
    }
}
