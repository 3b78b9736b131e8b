using System;
using System.Windows.Forms;
using ZenviLor.Models.OFD;
using ZenviLor.Persistents;
using ZenviLor.Persistents.OFD;
using ZenviLor.Global.Settings;
using ZenviLor.Forms;
using ZenviLor.Models;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;
            var frm = new frmTasnifcode();

            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                MessageBox.Show
                (
                    Language.SELECT_PRODUCT,
                    Language.ATTENTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return;
            }

            var barcode = frm.txtBarcode.Text.Trim();
            var pOfmRequired = frm.chk_pofm.Checked;

            // The form stays disabled during the sync. Every return path below re-enables it.
            this.Enabled = false;
            var ofdPersistent = new OFDPersistent();

            var TIN_PINFL = "";
            // When the checkbox is set, results are filtered by this terminal's id. Otherwise
            // Language.EMPTY is passed in its place.
            if (pOfmRequired)
            {
                TIN_PINFL = HashPersistent.fm_terminal_id;
            }
            else
            {
                TIN_PINFL = Language.EMPTY;
            }
            // This first call asks for one record from page 0 only to learn recordTotal. The
            // actual download happens in the paging loop below.
            var model = ofdPersistent.DoMethod232
                        (
                            barcode,
                            Setting.GetSysConfig(Language.FISCALMEMORY_NUMBER),
                            TIN_PINFL,
                            0,
                            1
                        );
            if (ofdPersistent.ErrorNo != 0)
            {
                var error = new ZenviLor.Models.Error(ofdPersistent.ErrorNo, ofdPersistent.ErrorDescription);
                System.Windows.Forms.MessageBox.Show
                (
                    error.errdescription,
                    Language.ATTENTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                this.Enabled = true;
                return;
            }
            // A zero total ends the sync as completed, with no paging.
            if (model.recordTotal == 0)
            {
                MessageBox.Show
                (
                    Language.SYNCHRONIZATION_COMPLETED,
                    Language.INFORMATION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                this.Enabled = true;
                return;
            }

            long сount = 0;
            var page = 0;
            var size = 100;

            var itemsPersistent = new ItemsPersistent();
            var unitsPersistent = new UnitsPersistent();
            do
            {
                model = ofdPersistent.DoMethod232
                        (
                            barcode,
                            Setting.GetSysConfig(Language.FISCALMEMORY_NUMBER),
                            TIN_PINFL,
                            page,
                            size
                        );
                if (ofdPersistent.ErrorNo != 0)
                {
                    var error = new ZenviLor.Models.Error(ofdPersistent.ErrorNo, ofdPersistent.ErrorDescription);
                    System.Windows.Forms.MessageBox.Show
                    (
                        Language.SYNCHRONIZATION_ERROR + error.errdescription,
                        Language.ATTENTION,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    this.Enabled = true;
                    return;
                }
                if (model.data == null)
                    break;
                foreach (var ofdItem in model.data)
                {
                    // A record with id 0 cannot be matched later through GetByOfdId, so it is
                    // skipped rather than imported.
                    if (ofdItem.id == 0)
                        continue;

                    var item = itemsPersistent.GetByOfdId(ofdItem.id);
                    if (item == null)
                    {
                        item = new Models.Item
                        {
                            code = (itemsPersistent.GetMaxCode() + 1).ToString(),
                            name = ofdItem.name.Trim(),
                            barcode = String.IsNullOrWhiteSpace(ofdItem.barCode) ? Language.EMPTY : ofdItem.barCode.Trim(),
                            label = ofdItem.label.ToInt() == 1,
                            icps = ofdItem.mxikCode,
                            ofd_id = ofdItem.id
                        };
                        if (ofdItem.price != null)
                        {
                            // Prices are kept in hundredths. For example, price 12.50 with
                            // discount 1.25 and other 0.50 gives 1250 - 125 - 50 = 1075.
                            item.price = (long)(ofdItem.price.Value * 100);
                        }
                        // Only origin values 0 to 2 are cast to ItemOwnerTypeEnum. Any other value
                        // leaves owner_type at its default.
                        if((ofdItem.originType  >=  0  &&  ofdItem.originType  <=  2))
                        {
                            item.owner_type  =  (ItemOwnerTypeEnum)ofdItem.originType;
                        }
                        if (ofdItem.discount != null)
                        {
                            item.price -= (long)Math.Round(ofdItem.discount.Value * 100, 0);
                        }
                        if (ofdItem.other != null)
                        {
                            item.price -= (long)Math.Round(ofdItem.other.Value * 100, 0);
                        }
                        // VAT rows are looked up by percent times 100, so 12 becomes 1200. When no
                        // row matches, vat is set to -1.
                        var dbvat = new VatPersistent().GetByValue(ofdItem.vatPercent * 100);

                        if (dbvat == null)
                        {
                            item.vat = -1;
                        }
                        else
                        {
                            item.vat = dbvat.id;
                        }
                        // The new row id is kept because packages are linked to it below.
                        var id = itemsPersistent.Add(item);
                        // A failed insert stops the whole sync and re-enables the form. Items
                        // saved before the failure stay saved.
                        if (itemsPersistent.ErrorNo != 0)
                        {
                            var error = new ZenviLor.Models.Error(itemsPersistent.ErrorNo, itemsPersistent.ErrorDescription);
                            System.Windows.Forms.MessageBox.Show
                            (
                                Language.SYNCHRONIZATION_ERROR + error.errdescription,
                                Language.ATTENTION,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                            );
                            this.Enabled = true;
                            return;
                        }

                        if (!String.IsNullOrWhiteSpace(ofdItem.mxikCode))
                        {
                            // Packages are fetched only for the first 100 entries under this code.
                            var model2017 = ofdPersistent.Do2017(ofdItem.mxikCode, 0, 100);
                            if (model2017.data != null)
                            {
                                var packagesPersistent = new PackagesPersistent();
                                foreach (var package in model2017.data)
                                {
                                    var packageId = packagesPersistent.Add
                                    (
                                        package.code,
                                        package.nameRu,
                                        package.unitid.ToInt(),
                                        package.unitName,
                                        id
                                    );

                                    // The package whose code equals the item's packageCode becomes
                                    // the item's package.
                                    if (package.code == ofdItem.packageCode)
                                    {
                                        itemsPersistent.SetPackage(id, packageId);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For existing items, only non-blank fields from the service overwrite
                        // local values, so blank remote fields never erase local data.
                        if (!String.IsNullOrWhiteSpace(ofdItem.name))
                        {
                            item.name = ofdItem.name;
                        }
                        if (!String.IsNullOrWhiteSpace(ofdItem.barCode))
                        {
                            item.barcode = ofdItem.barCode;
                        }
                        if (!String.IsNullOrWhiteSpace(ofdItem.mxikCode))
                        {
                            item.icps = ofdItem.mxikCode;
                        }
                        if (!String.IsNullOrWhiteSpace(ofdItem.label))
                        {
                            item.label = ofdItem.label.ToInt() == 1;
                        }
                        if (ofdItem.price != null)
                        {
                            // Here the deductions are applied in the source type, and the result
                            // is rounded to hundredths once.
                            var price = ofdItem.price.Value;
                            if (ofdItem.other != null)
                            {
                                price -= ofdItem.other.Value;
                            }
                            if (ofdItem.discount != null)
                            {
                                price -= ofdItem.discount.Value;
                            }
                            item.price = (long)Math.Round(price * 100, 0);
                        }
                        // An item that reappears in the catalogue is marked as not deleted.
                        if (item.deleted == 1)
                        {
                            item.deleted = 0;
                        }
                        
                        var vat = new VatPersistent().GetByValue(ofdItem.vatPercent * 100);

                        item.vat = vat == null ? -1 : vat.id;
                        itemsPersistent.Edit(item);
                    }
                }
                сount += size;
                page++;
            }
            while (сount <= model.recordTotal);
            MessageBox.Show
            (
                Language.SYNCHRONIZATION_COMPLETED,
                Language.INFORMATION,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
            );

            // The local list is reloaded so that it shows the rows added and edited above.
            this.loadItems();
            this.Enabled = true;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            this.loadItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
