using System;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.OFD;
using QRCoder;
using System.Data.SQLite;
using ZenviLor.Persistents;
using ZenviLor.Persistents.OFD;
using Welvobex.Wrappers.Arcus;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Imports goods for a tasnif number chosen in a dialog. The form stays disabled during the
        /// import, and each early return turns it back on first.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (!CanDo()) return;
            var form = new frmTasnifcode();
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                MessageBox.Show(Program.vRm.GetString("canceledbyuser").ToString(), Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return;
            }
            string tasnifNumber = form.txtBarcode.Text.Trim();
            bool pofm = form.chk_pofm.Checked;
            Enabled = false;
            OFDPersistent persistent = new OFDPersistent();
            // Without the pofm flag, the request carries the "blank" resource string instead of
            // the terminal id.
            string imei = Program.vRm.GetString("blank");
            if (pofm)
            {
                imei = HashPersistent.fm_terminal_id;
            }
            // This first call asks for page 0 with a page size of 1, only to learn recordTotal.
            // Its data is not used, and the loop below replaces response.
            var response = persistent.DoMethod232(tasnifNumber, Global.Settings.Setting.GetSysConfig(Global.Conts.CONTS_TERMINAL_KEY), imei, 0, 1);
            if (persistent.ErrorNo != 0)
            {
                MessageBox.Show(new Error(persistent.ErrorNo, persistent.ErrorDescription).errdescription, Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                Enabled = true;
                return;
            }
            // An empty result counts as a successful import, and nothing is written.
            if (response.recordTotal == 0)
            {
                MessageBox.Show(Program.vRm.GetString("successfullycompletedwork").ToString(), Program.vRm.GetString("ok").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
                Enabled = true;
                return;
            }
            long totalItems = 0;
            int currentPage = 0;
            int count = 100;
            var proItems = new ItemsPersistent();
            var proUnits = new UnitsPersistent();
            // Pages are requested 100 records at a time, and totalItems grows by 100 after each
            // pass. Example: with recordTotal 250, the passes end with totalItems at 100, 200 and
            // 300, so pages 0, 1 and 2 are fetched.
            do
            {
                response = persistent.DoMethod232(tasnifNumber, Global.Settings.Setting.GetSysConfig(Global.Conts.CONTS_TERMINAL_KEY), imei, currentPage, count);
                if (persistent.ErrorNo != 0)
                {
                    MessageBox.Show(new Error(persistent.ErrorNo, persistent.ErrorDescription).errdescription, Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    Enabled = true;
                    return;
                }
                if (response?.data == null) break;
                foreach (var item in response.data)
                {
                    // Records with id 0 are skipped. The id is what GetByOfdId matches on, so such
                    // a record could not be found again on a later import.
                    if (item.id != 0)
                    {
                        var itemLocalData = proItems.GetByOfdId(item.id);
                        // A new item's code is the highest existing code plus one. It is read
                        // again for every insert, so items added in this run get consecutive
                        // numbers.
                        if (itemLocalData == null)
                        {
                            // insert item
                            Item itemData = new Item()
                            {
                                code = (proItems.GetMaxCode() + 1).ToString(),
                                name = item.name.Trim(),
                                barcode = string.IsNullOrWhiteSpace(item.barCode) ? Program.vRm.GetString("blank") : item.barCode.Trim(),
                                label = item.label.ToInt() == 1,
                                icps = item.mxikCode,
                                ofd_id = item.id,
                            };
                            if (item.price != null)
                            {
                                // Prices are stored as whole hundredths in a long. Example: price
                                // 15.5, discount 1.25 and other 0.2 give 1550 - 125 - 20 = 1405.
                                itemData.price = (long)(item.price.Value * 100);
                            }

                            // Only originType values 0 to 2 are mapped. Any other value leaves
                            // owner_type at its default.
                            if (item.originType >= 0 && item.originType <= 2)
                            {
                                itemData.owner_type = (ItemOwnerTypeEnum)item.originType;
                            }

                            if (item.discount != null)
                            {
                                itemData.price -= (long)Math.Round(item.discount.Value * 100, 0);
                            }

                            if (item.other != null)
                            {
                                itemData.price -= (long)Math.Round(item.other.Value * 100, 0);
                            }

                            // vatPercent is scaled by 100 to look up the stored VAT value, e.g. 12
                            // becomes 1200. When no VAT row matches, vat is set to -1.
                            var vatData = new VatPersistent().GetByValue(item.vatPercent * 100);
                            if (vatData == null)
                            {
                                itemData.vat = -1;
                            }
                            else
                            {
                                itemData.vat = vatData.id;
                            }
                            // The returned local id links the packages below to this item.
                            var local_id = proItems.Add(itemData);

                            // On an add error the import stops here. Nothing in this method undoes
                            // items already added earlier in this run.
                            if (proItems.ErrorNo != 0)
                            {
                                var error = new Error(proItems.ErrorNo, proItems.ErrorDescription);
                                MessageBox.Show(Program.vRm.GetString("error1").ToString() + error.errdescription, Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                                Enabled = true;
                                return;
                            }

                            // Packages are fetched only for items that have an mxik code,
                            // requesting the first 100. Each one is stored against the new item.
                            // The package whose code equals item.packageCode becomes the item's
                            // package.
                            if (!string.IsNullOrWhiteSpace(item.mxikCode))
                            {
                                var resp = persistent.Do2017(item.mxikCode, 0, 100);
                                if (resp.data != null)
                                {
                                    var proPackages = new PackagesPersistent();
                                    foreach (var package in resp.data)
                                    {
                                        var packageId = proPackages.Add(package.code, package.nameRu, package.unitid.ToInt(), package.unitName, local_id);
                                        if (package.code == item.packageCode)
                                        {
                                            proItems.SetPackage(local_id, packageId);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // update item
                            if (!string.IsNullOrWhiteSpace(item.name)) itemLocalData.name = item.name;
                            // Like the name above, each field is overwritten only when the service
                            // sends a non-blank value, so blank remote fields do not erase local
                            // data.
                            if (!string.IsNullOrWhiteSpace(item.barCode)) itemLocalData.barcode = item.barCode;
                            if (!string.IsNullOrWhiteSpace(item.mxikCode)) itemLocalData.icps = item.mxikCode;
                            if (!string.IsNullOrWhiteSpace(item.label)) itemLocalData.label = item.label.ToInt() == 1;
                            // On update, other and discount are taken off in decimal units before
                            // one rounding. Example: 15.5 - 0.2 - 1.25 = 14.05, stored as 1405.
                            // With no price from the service, the local price is left unchanged.
                            if (item.price != null)
                            {
                                var price = item.price.Value;
                                if (item.other != null)
                                {
                                    price -= item.other.Value;
                                }
                                if (item.discount != null)
                                {
                                    price -= item.discount.Value;
                                }
                                var priceLong = (long)Math.Round(price * 100, 0);
                                itemLocalData.price = priceLong;
                            }
                            // An item that was soft-deleted locally is restored when the service
                            // returns it again.
                            if (itemLocalData.deleted == 1)
                            {
                                itemLocalData.deleted = 0;
                            }

                            var vatData = new VatPersistent().GetByValue(itemLocalData.vat);
                            itemLocalData.vat = vatData.id;
                            proItems.Edit(itemLocalData);
                        }
                    }
                }
                totalItems += count;
                currentPage += 1;
            } while (totalItems <= response.recordTotal);
            MessageBox.Show(Program.vRm.GetString("successfullycompletedwork").ToString(), Program.vRm.GetString("ok").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
            loadItems();
            Enabled = true;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            loadItems();
        }

        private void btn_save_pax_Click(object sender, EventArgs e)
        {
            if (chk_pax_enable.Checked)
            {
                string txt_part_of_folder = txt_pax_ini_path.Text.Trim();
                // The ini folder must be non-blank and must exist before the terminal can be
                // enabled.
                if (string.IsNullOrWhiteSpace(txt_part_of_folder))
                {
                    MessageBox.Show(new Error((int)Global.ErrorCodes.CantFindAnythingWhereMustBe, Program.vRm.GetString("blank").ToString()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    return;
                }
                if (!System.IO.Directory.Exists(txt_part_of_folder))
                {
                    MessageBox.Show(new Error((int)Global.ErrorCodes.CantFindAnythingWhereMustBe, Program.vRm.GetString("blank").ToString()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    return;
                }
                Enabled = false;
                Setting.SetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY, Program.vRm.GetString("pax_true"));
                Setting.SetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY, txt_part_of_folder);
                Enabled = true;
            }
            else
            {
                Enabled = false;
                // Disabling stores only the flag, so the previously saved folder path is kept.
                Setting.SetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY, Program.vRm.GetString("zero"));
                Enabled = true;
            }

            Setting.LoadSysConfig();
            MessageBox.Show(Program.vRm.GetString("successfullysaved1").ToString(), Program.vRm.GetString("eldazo1").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
        }

        private void btn_pax_terminal_ping_Click(object sender, EventArgs e)
        {
            // The panel is disabled while the ping runs. Exceptions are caught below, so the panel
            // is always re-enabled.
            panel_pax_buttons.Enabled = false;
            try
            {
                ArcusWrapper arcus = new ArcusWrapper(Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY), Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY));


                // A return value of 0 means the terminal answered.
                if (arcus.Ping() == 0)
                {
                    MessageBox.Show(Program.vRm.GetString("arcus_terminal_ping_ok"), Program.vRm.GetString("eldazo1"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusTerminalStatusError, Program.vRm.GetString("blank").ToString()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The message includes the configured library path, which helps spot a wrong path.
                MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusException, ex.Message + Program.vRm.GetString("event_log_text3") + Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY)).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
            }
            panel_pax_buttons.Enabled = true;
        }

        private void btn_pax_path_Click(object sender, EventArgs e)
        {

            DialogResult result = dlg_find_ini.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                txt_pax_ini_path.Text = dlg_find_ini.SelectedPath;
            }

        }

        private void btn_arcus2_save_Click(object sender, EventArgs e)
        {
            string arcus2_check_txt_part_of_folder = txt_arcus_path.Text.Trim();
            if (string.IsNullOrWhiteSpace(arcus2_check_txt_part_of_folder))
            {
                MessageBox.Show(new Error((int)Global.ErrorCodes.AmountMustGreaterZero, Program.vRm.GetString("blank").ToString()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return;
            }
            // The Arcus path must name an existing file, not a folder.
            if (!System.IO.File.Exists(arcus2_check_txt_part_of_folder))
            {
                MessageBox.Show(new Error((int)Global.ErrorCodes.ThisFileNotFounded, Program.vRm.GetString("blank").ToString()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return;
            }


            Enabled = false;
            Setting.SetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY, arcus2_check_txt_part_of_folder);

            pcAcquire.Enabled = !string.IsNullOrWhiteSpace(arcus2_check_txt_part_of_folder);

            Enabled = true;
        }

        private void btn_ingenico_path_Click(object sender, EventArgs e)
        {
            DialogResult result = dlg_find_ini.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                txt_ingenico_ini_path.Text = dlg_find_ini.SelectedPath;
            }

        }

        private void chk_pax_enable_CheckedChanged(object sender, EventArgs e)
        {
            this.btn_pax_path.Enabled = chk_pax_enable.Checked;
        }

        private void btn_terminal_reserve_Click(object sender, EventArgs e)
        {
        }

        private void btn_terminal_balance_Click(object sender, EventArgs e)
        {
            string card_system_address = Program.vRm.GetString("blank");

            // When both card systems are enabled the user must pick one, and cancelling aborts.
            // When neither is enabled, card_system_address keeps the "blank" resource value and
            // the call still goes ahead.
            if (Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_ENABLE_KEY).ToInt() == 1 && Setting.GetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY).ToInt() == 1) //IF we use ingenico and us pax, the program must ask which card system will be pressed!
            {
                frm_PaymentCardSystemSelect frp = new frm_PaymentCardSystemSelect();
                if (frp.ShowDialog(this) == DialogResult.OK)
                {
                    if (frp.radioIngenico.Checked)
                    {
                        card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_INI_FOLDER_KEY);

                    }
                    else
                    {
                        card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY);
                    }

                }
                else
                {
                    MessageBox.Show(Program.vRm.GetString("please_select_a_card_system"), Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    return;
                }

            }
            else if (Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_ENABLE_KEY).ToInt() == 1)
            {
                card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_INI_FOLDER_KEY);
            }
            else if (Setting.GetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY).ToInt() == 1)
            {
                card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY);

            }

            Enabled = false;

            try
            {
                ArcusWrapper arcus = new ArcusWrapper(Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY), card_system_address);
                var r = new ArcusResponse();
                // A non-zero result is a failure, and the terminal's text message is shown. A slip
                // is printed only when the terminal returned one.
                if (arcus.CallArcusOper(ArcusWrapper.ArcusOps.Balance, null, r) == 0)
                {

                    if (!string.IsNullOrWhiteSpace(r.Slip))
                    {
                        PrintPresistent p = new PrintPresistent();

                        p.PrintText(r.Slip);
                    }
                }
                else
                {
                    MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusBalanceError, r.Text_message.Trim()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusException, ex.Message + Program.vRm.GetString("event_log_text3") + Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY)).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
            }

            Enabled = true;


        }

        /// <summary>
        /// Closes the X report on the selected card terminal and prints its slip. The terminal is
        /// chosen the same way as for the balance request.
        /// </summary>
        private void btn_terminal_xreport_Click(object sender, EventArgs e)
        {
            string card_system_address = Program.vRm.GetString("blank");

            if (Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_ENABLE_KEY).ToInt() == 1 && Setting.GetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY).ToInt() == 1) //IF we use ingenico and us pax, the program must ask which card system will be pressed!
            {
                frm_PaymentCardSystemSelect frp = new frm_PaymentCardSystemSelect();
                if (frp.ShowDialog(this) == DialogResult.OK)
                {
                    if (frp.radioIngenico.Checked)
                    {
                        card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_INI_FOLDER_KEY);

                    }
                    else
                    {
                        card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY);
                    }

                }
                else
                {
                    MessageBox.Show(Program.vRm.GetString("please_select_a_card_system"), Program.vRm.GetString("error").ToString(), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    return;
                }

            }
            else if (Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_ENABLE_KEY).ToInt() == 1)
            {
                card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_INGENICO_INI_FOLDER_KEY);
            }
            else if (Setting.GetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY).ToInt() == 1)
            {
                card_system_address = Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY);

            }





            Enabled = false;



            try
            {
                ArcusWrapper arcus = new ArcusWrapper(Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY), card_system_address);
                var r = new ArcusResponse();
                // A return of 0 means success, and any returned slip is printed. Otherwise the
                // terminal's message is shown.
                if (arcus.CallArcusOper(ArcusWrapper.ArcusOps.XReportFull, null, r) == 0)
                {

                    if (!string.IsNullOrWhiteSpace(r.Slip))
                    {
                        PrintPresistent p = new PrintPresistent();

                        p.PrintText(r.Slip);
                    }
                }
                else
                {
                    MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusBalanceError, r.Text_message.Trim()).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(new Error((int)Global.ErrorCodes.ArcusException, ex.Message + Program.vRm.GetString("event_log_text3") + Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY)).errdescription, Program.vRm.GetString("error"), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
            }

            Enabled = true;
        }

        /// <summary>
        /// Releases designer components only on explicit disposal, then lets the base form clean
        /// up.
        /// </summary>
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
