using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.OFD;
using ZenviLor.Persistents;
using ZenviLor.Persistents.OFD;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using vm;

namespace ZenviLor.Forms
{
    public partial class frmItemEdit : Form
    {
        /// <summary>
        /// Zero means a new item. After a successful insert in btnSave_Click it holds the new
        /// item's id, so a later save takes the edit branch.
        /// </summary>
        long id {get; set;}
        /// <summary>
        /// Nonzero only when an existing item with a tax service link was loaded. btnSync_Click
        /// does nothing while it is 0.
        /// </summary>
        long ofd_id { get; set; }
        /// <summary>
        /// The VAT list must be filled before the stored rate is matched against it below.
        /// </summary>
        public frmItemEdit(long id = 0)
        {
            InitializeComponent();

            this.id = id;

            loadVats();

            loadUnits();

            if (id == 0)
                this.Text = wz.NW();
            else
            {
                this.Text = wz.Nw();
                Item item = new ItemsPersistent().GetById(id);
                txtName.Text = item.name;
                txtArticul.Text = item.articul;
                txtBarcode.Text = item.barcode;
                txtCode.Text = item.code;
                txtBrand.Text = item.brand;
                txtProducer.Text = item.producer;
                // Prices are stored in hundredths. For example, a stored 1234 shows as 12.34.
                txtPrice.Value = (decimal)item.price / 100;
                chkLabel.Checked = item.label;
                txtICPS.Text = item.icps;
                cmbOwnerType.SelectedIndex = (int)item.owner_type + 1;
                
                foreach (var i in cmbVat.Items)
                {
                    // Selects the first entry whose value equals item.vat. If none matches, the
                    // entry 0 chosen in loadVats stays selected.
                    if (Convert.ToInt64((i as ComboboxItem).Value) == item.vat)
                    {
                        cmbVat.SelectedIndex = cmbVat.Items.IndexOf(i);
                        break;
                    }
                }

                if (item.ofd_id == 0)
                {
                    btnSync.Enabled = false;
                    btnSync.Visible = false;
                }
                else
                {
                    ofd_id = item.ofd_id;
                    btnSync.Enabled = true;
                    btnSync.Visible = true;
                }

                // Only this item's stored packages are offered. If none of them is the item's
                // current package, no unit is selected and saving is refused until one is picked.
                var packages = new PackagesPersistent().GetByItemID(id, 0, wz.A());
                if (packages != null && packages.Length > 0)
                {
                    foreach (Package p in packages)
                    {
                        cmbUnits.Items.Add(new ComboboxItem
                        {
                            Value = p.code,
                            Text = p.name,
                            Data = p
                        });

                        if (item.package != null && item.package.id == p.id)
                        {
                            cmbUnits.SelectedIndex = cmbUnits.Items.Count - 1;
                        }
                    }
                }
            }
        }

     
        /// <summary>
        /// Units are never loaded here. The list is filled by the constructor from stored packages
        /// or by AddICPS.
        /// </summary>
        void loadUnits()
        {
            cmbUnits.Items.Clear();
        }
        void loadVats()
        {
            VatPersistent vatPersistent = new VatPersistent();
            cmbVat.Items.Clear();
            List<long> ids = vatPersistent.GetValues();
            if (ids != null && ids.Count > 0)
            {
                foreach (var id in ids)
                {
                    if (id == -1)
                    {
                        // -1 is the one value shown with its own text instead of a number.
                        cmbVat.Items.Add(new ComboboxItem() { Value = -1, Text = wz.Bs()});
                    }
                    else
                    {
                        // Integer division. A value of 1200 shows as "12", and 1250 also shows as
                        // "12".
                        cmbVat.Items.Add(new ComboboxItem() { Value = id, Text = (id / 100).ToString() });
                    }
                }
                // The first rate is preselected so that a new item always has a rate. When the
                // list is empty, nothing is selected.
                cmbVat.SelectedIndex = 0;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each check stops at the first failure and focuses the field it concerns, so only one
            // message is shown per click.
            if (txtCode.Text.Trim().Length < 1)
            {
                MessageBox.Show(wz.NX(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCode.Focus();
                return;
            }

            if (txtName.Text.Trim().Length < 1)
            {
                MessageBox.Show(wz.Nx(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtName.Focus();
                return;
            }

            if (txtBarcode.Text.Trim().Length < 1)
            {
                MessageBox.Show(wz.NY(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBarcode.Focus();
                return;
            }
            if (txtPrice.Value <= 0)
            {
                MessageBox.Show(wz.Ny(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPrice.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(txtICPS.Text.Trim()))
            {
                MessageBox.Show(wz.NZ(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtICPS.Focus();
                return;
            }
            // The length check is on trimmed text and must equal the box's MaxLength of 17.
            if (txtICPS.Text.Trim().Length != 17)
            {
                MessageBox.Show(wz.Nz(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtICPS.Focus();
                return;
            }
            if (!txtICPS.Text.Trim().OnlyDefinedChars(wz.k()))
            {
                MessageBox.Show(wz.nA(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtICPS.Focus();
                return;
            }
            if (cmbUnits.SelectedIndex == -1)
            {
                MessageBox.Show(wz.na(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbUnits.Focus();
                return;
            }

            string icps = txtICPS.Text.Trim();
            
            ItemsPersistent pw = new ItemsPersistent();
            bool label = chkLabel.Checked;
            // A code known as labeled forces the flag on. An unchecked box is overridden, but a
            // checked box is never cleared here.
            if (pw.CheckIsLabeledByICPS(icps))
            {
                if (!label)
                    label = true;
            }
          
            Item item = new Item()
            {
                id = id,
                code = txtCode.Text.Trim(),
                name = txtName.Text.Trim(),
                articul = txtArticul.Text.Trim(),
                barcode = txtBarcode.Text.Trim(),
                brand = txtBrand.Text.Trim(),
                producer = txtProducer.Text.Trim(),
                price = (long)(txtPrice.Value * 100),
                label = label,
                icps = icps,
            };
            // With no selection, owner_type keeps the Item default.
            if (cmbOwnerType.SelectedIndex != -1)
            {
                item.owner_type = (ItemOwnerTypeEnum)(cmbOwnerType.SelectedIndex - 1);
            }

            UnitsPersistent up = new UnitsPersistent();

            Package p = (Package)(cmbUnits.SelectedItem as ComboboxItem).Data;
            // A unit_id of 0 leaves item.unit unset. An unknown unit is first added locally under
            // the same id and name, then read back.
            if (p.unit_id != 0)
            {
                Unit u = up.GetById(p.unit_id);
                if (u == null)
                {
                    long unit_id = up.Add(p.unit_id, p.unit_name);
                    if (up.ErrorNo != 0)
                    {
                        Error error = new Error(up.ErrorNo, up.ErrorDescription);

                        MessageBox.Show($"{wz.CC()}{error.errdescription}", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    u = up.GetById(unit_id);
                }
                item.unit = u;
            }

            VatPersistent vatPersistent = new VatPersistent();
            Vat vat = vatPersistent.GetByValue(Convert.ToInt64((cmbVat.SelectedItem as ComboboxItem).Value));
            item.vat = vat.id;

            // The item is inserted before its packages because each package row needs the item id.
            if (id == 0)
            {
                id = pw.Add(item);
                if (pw.ErrorNo != 0)
                {
                    Error error = new Error(pw.ErrorNo, pw.ErrorDescription);

                    MessageBox.Show($"{wz.CC()}{error.errdescription}", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PackagesPersistent ppw = new PackagesPersistent();
                // Every package in the list is stored, not only the selected one. The selected one
                // is matched by code and linked with SetPackage.
                foreach (var i in cmbUnits.Items)
                {
                    Package package = (Package)(i as ComboboxItem).Data;

                    var package_id = ppw.Add(package.code, package.name, package.unit_id, package.unit_name, id);
                    if (ppw.ErrorNo != 0)
                    {
                        Error error = new Error(ppw.ErrorNo, ppw.ErrorDescription);

                        MessageBox.Show($"{wz.CC()}{error.errdescription}", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (package.code == p.code)
                    {
                        pw.SetPackage(id, package_id);
                    }
                }

                DialogResult = DialogResult.OK;

                Close();
            }
            else
            {
                if (pw.Edit(item))
                {
                    PackagesPersistent ppw = new PackagesPersistent();
                    Package[] packages  = ppw.GetByItemID(id, 0, wz.A());
                    // Maps stored packages by code. Duplicate codes for one item make
                    // Dictionary.Add throw ArgumentException.
                    Dictionary<string, Package> map = new Dictionary<string, Package>();
                    if (packages.Length > 0)
                    {
                        foreach (Package package in packages)
                        {
                            map.Add(package.code, package);
                        }
                    }

                    foreach (var i in cmbUnits.Items)
                    {
                        Package package = (Package)(i as ComboboxItem).Data;
                        long package_id;
                        // An existing package is reused by id and removed from the map, so the map
                        // ends up holding only packages no longer in the list.
                        if (map.ContainsKey(package.code))
                        {
                            package_id = map[package.code].id;
                            map.Remove(package.code);
                        }
                        else
                        {
                            package_id = ppw.Add(package.code, package.name, package.unit_id, package.unit_name, id);
                            if (ppw.ErrorNo != 0)
                            {
                                Error error = new Error(ppw.ErrorNo, ppw.ErrorDescription);

                                MessageBox.Show($"{wz.CC()}{error.errdescription}", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        if (package.code == p.code)
                        {
                            pw.SetPackage(id, package_id);
                        }
                    }

                    // These stored packages are deleted only after all new ones have been added
                    // and linked.
                    if (map.Count > 0)
                    {
                        foreach (var key in map.Keys.ToArray())
                        {
                            ppw.Delete(map[key].id);
                        }
                    }

                    DialogResult = DialogResult.OK;

                    Close();
                }
                else
                {
                    Error error = new Error(pw.ErrorNo, pw.ErrorDescription);

                    MessageBox.Show($"{wz.CC()}{error.errdescription}", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private void frmItemEdit_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has set id. A new item is proposed the next code after
            // the current maximum.
            if (id == 0)
                txtCode.Text = string.Format(wz.BO(), new ItemsPersistent().GetMaxCode() + 1);
        }

        /// <summary>
        /// Activated fires each time the form regains focus, for example after the search dialog
        /// closes, so focus returns to the name each time.
        /// </summary>
        private void frmItemEdit_Activated(object sender, EventArgs e)
        {
            txtName.Focus();
        }

        /// <summary>
        /// This is the search dialog's SelectNotify handler. It overwrites ICPS, name, label and
        /// barcode, and it replaces the package list, leaving no unit selected.
        /// </summary>
        void AddICPS(string icps, string name, bool label, string barcode, Package[] packages)
        {
            txtICPS.Text = icps;
            txtName.Text = name;
            chkLabel.Checked = label;
            txtBarcode.Text = barcode;

            cmbUnits.Items.Clear();
            // Without packages from the search dialog, they are fetched from the tax service for
            // the code. Entries lacking a code or nameRu are skipped.
            if (packages == null)
            {
                if (!string.IsNullOrWhiteSpace(icps))
                {
                    OFDPersistent ofdPersistent = new OFDPersistent();
                    OFD2017Response body = ofdPersistent.Do2017(icps, 0, 100);
                    if (body.data != null)
                    {
                        foreach (var i in body.data)
                        {
                            if (!string.IsNullOrWhiteSpace(i.code) && !string.IsNullOrWhiteSpace(i.nameRu))
                            {
                                Package package = new Package()
                                {
                                    code = i.code,
                                    name = i.nameRu,
                                };
                                cmbUnits.Items.Add(new ComboboxItem
                                {
                                    Value = package.code,
                                    Text = package.name,
                                    Data = package
                                });
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Package p in packages)
                {
                    cmbUnits.Items.Add(new ComboboxItem
                    {
                        Value = p.code,
                        Text = p.name,
                        Data = p
                    });
                }
            }
        }

        private void btnICPS_Click(object sender, EventArgs e)
        {
            frmItemSearchICPS frmItemSearchICPS = new frmItemSearchICPS();
            // The dialog is modal, so AddICPS runs before ShowDialog returns.
            frmItemSearchICPS.SelectNotify += new frmItemSearchICPS.SearchCodeHandler(AddICPS);
            frmItemSearchICPS.txtSearch.Text = txtName.Text;
            frmItemSearchICPS.txtEan.Text = txtBarcode.Text;
            frmItemSearchICPS.txtICPS.Text = txtICPS.Text;
            frmItemSearchICPS.ShowDialog(this);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            if (ofd_id == 0)
            {
                return;
            }

            OFDPersistent s = new OFDPersistent();
            OFD235Response m = s.DoMethod235(ofd_id, Setting.GetSysConfig(wz.r()));
            if (s.ErrorNo != 0)
            {
                Error error = new Error(s.ErrorNo, s.ErrorDescription);

                MessageBox.Show(error.errdescription, wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Enabled = true;
                return;
            }
            if (m.data != null)
            {
                // A field is overwritten only when the response gives a non-blank value, so local
                // entries survive gaps in the reply.
                if (!string.IsNullOrWhiteSpace(m.data.name))
                {
                    txtName.Text = m.data.name;
                }
                if (!string.IsNullOrWhiteSpace(m.data.barCode))
                {
                    txtBarcode.Text = m.data.barCode;
                }
                if (!string.IsNullOrWhiteSpace(m.data.mxikCode))
                {
                    txtICPS.Text = m.data.mxikCode;
                }
                if (!string.IsNullOrWhiteSpace(m.data.label))
                {
                    // Only "1" checks the box. Any other non-blank value clears it.
                    chkLabel.Checked = m.data.label.ToInt() == 1;
                }
                if (m.data.price != null)
                {
                    // The net price is price minus other minus discount. For example, 150 − 20 −
                    // 10 = 120. txtPrice accepts only 0 to 999999999, so a value outside that
                    // range throws ArgumentOutOfRangeException.
                    decimal price = m.data.price.Value;
                    if (m.data.other != null)
                    {
                        price -= m.data.other.Value;
                    }
                    if (m.data.discount != null)
                    {
                        price -= m.data.discount.Value;
                    }
                    txtPrice.Value = price;
                }
                // originType 0..2 maps to combo indexes 1..3. The VAT rate is applied only inside
                // this branch.
                if (m.data.originType >= 0 && m.data.originType <= 2)
                {
                    cmbOwnerType.SelectedIndex = m.data.originType + 1;
                    foreach (var i in cmbVat.Items)
                    {
                        if (Convert.ToInt64((i as ComboboxItem).Value) == m.data.vatPercent)
                        {
                            cmbVat.SelectedIndex = cmbVat.Items.IndexOf(i);
                            // Ends the handler at the first matching rate. Nothing follows it in
                            // the method.
                            return;
                        }
                    }
                }
            }

        }
    }
}
