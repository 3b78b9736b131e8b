using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MiniExcelLibs;
using MiniExcelLibs.OpenXml;
using ZenviLor;
using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Global.Http.TaxAPI;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Persistents;

using static ZenviLor.Lang.Lang;
using M = ZenviLor.Models.Models;
using C = ZenviLor.Global.Global;
using D = ZenviLor.Global.Settings.Setting;
using A = ZenviLor.Global.Access;
using ES = ZenviLor.Serials.Models;
using static ZenviLor.Global.Global;
using static ZenviLor.Global.Settings.Setting;

using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;

using Newtonsoft.Json;
using MiniExcelLibs;
using System.Management;

using Microsoft.Win32;
using ExcelDataReader;
using System.Net.Sockets;
using System.Web;
using ZenviLor.Global.Http.PaymentSystems.Click;
using ZenviLor.Global.Http.PaymentSystems.Payme;
using ZenviLor.Global.ESC;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        private void btnImportFromExcel_Click(object sender, EventArgs e)
        {
            if (dlgExcel.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            string file_path_ = dlgExcel.FileName;

            try
            {
                Enabled = false;

                // VAT rates are looked up as percent times 100, so 12 percent is 1200. If no rate
                // with that value exists, every imported item gets VAT id 2.
                Vat vat = new VatPersistent().GetByValue(12 * 100);
                long vat_code = 2;
                if (vat != null)
                {
                    vat_code = vat.id;
                }

                using (var stream = File.Open(file_path_, FileMode.Open, FileAccess.Read))
                {

                    var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream);



                    // With UseHeaderRow the first sheet row becomes column names and is not
                    // imported.
                    var conf = new ExcelDataSetConfiguration()
                    {

                        ConfigureDataTable = _ => new ExcelDataTableConfiguration()
                        {

                            UseHeaderRow = true

                        }

                    };

                    var dataTable = reader.AsDataSet(conf);
                    // Only the first sheet is read.
                    var list = dataTable.Tables[0].Rows;

                    ItemsPersistent itemp_ = new ItemsPersistent();
                    // The item code is a running number that starts at 1 on each import and
                    // advances only for rows that are kept. Rows with barcodes A, empty and B get
                    // codes 1 and 2.
                    int barcode = 1;
                    foreach (DataRow rr_ in list)
                    {
                        // A row with an empty barcode column is skipped entirely and uses up no
                        // code number.
                        if (!string.IsNullOrEmpty(rr_.ItemArray[1].ToString()))
                        {
                            string icps_ = rr_.ItemArray[2].ToString().Trim();
                            // ICPS must be exactly 17 characters after trimming. Any other length
                            // is stored as empty rather than rejected.
                            if (icps_.Length != 17)
                            {
                                icps_ = ESC_BCL.EmptyString();
                            }

                            // Columns are read by position: 0 name, 1 barcode, 2 ICPS, 3 brand, 4
                            // label flag, 5 price.
                            Item item = new Item
                            {
                                code = barcode.ToString(),
                                name = rr_.ItemArray[0].ToString(),
                                barcode = rr_.ItemArray[1].ToString(),
                                icps = icps_,
                                brand = rr_.ItemArray[3].ToString(),
                                label = rr_.ItemArray[4].ToString() == EXCEL_RUSUM_NOT ? true : false,
                                vat = vat_code,
                                price = decimal.ToInt64(rr_.ItemArray[5].ToString().ToDecimal() * 100)
                            };
                            // Each item is added on its own, so rows added before a failing row
                            // stay in the catalogue.
                            itemp_.Add(item);
                            barcode++;
                        }
                    }
                }

                Enabled = true;
                MessageBox.Show(OPERATION_SUCCESS, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                // Re-enable here as well, because the line after the loop is skipped when an
                // exception is thrown.
                Enabled = true;

                // Every failure, from opening the file to a bad price, shows the same error
                // 706000, and the exception text is dropped.
                MessageBox.Show(new Error(706000, ERROR_TEXT_706000).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCheckIntegrity_Click(object sender, EventArgs e)
        {
            Enabled = false;

            // The flag is set only while Check runs and is cleared after it returns.
            Setting.system_work = true;

            HashPersistent.Check();

            Setting.system_work = false;

            Enabled = true;

            MessageBox.Show(OPERATION_SUCCESS, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnRepairIntegrity_Click(object sender, EventArgs e)
        {
            Enabled = false;

            // The flag is set only while Repair runs and is cleared after it returns.
            Setting.system_work = true;

            HashPersistent.Repair();

            Setting.system_work = false;

            Enabled = true;

            MessageBox.Show(OPERATION_SUCCESS, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            if (dlgSaveExcel.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            Enabled = false;

            string save_path_ = dlgSaveExcel.FileName;

            DataTable data_t_ = new ItemsPersistent().GetExportDataTable();

            try
            {
                var config = new OpenXmlConfiguration
                {
                    TableStyles = TableStyles.None,
                    AutoFilter = false
                };

                // The header row is written and an existing file is overwritten. With
                // ExcelType.UNKNOWN the format is taken from the file extension.
                MiniExcel.SaveAs(save_path_, data_t_, true, EXCEL_SHEET_NAME, ExcelType.UNKNOWN, config, true);

                MessageBox.Show(OPERATION_SUCCESS, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This is reached after both success and failure, so the form is always re-enabled
            // once saving has been attempted.
            Enabled = true;
        }

        private void btnSavePayme_Click(object sender, EventArgs e)
        {
            int is_enabled = 0;

            if (chk_payme_enable.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtPaymeId.Text))
                {
                    MessageBox.Show(new Error(701005, lblPaymeID.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtPaymeId.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtPaymeKey.Text))
                {
                    MessageBox.Show(new Error(701005, lblPaymeKey.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtPaymeKey.Focus();

                    return;
                }

                is_enabled = 1;
            }

            Enabled = false;

            // The flag is stored as text through CORRECT_INT_TEXT. When the box is unchecked, the
            // ID and key are saved as typed without checks.
            Setting.SetSysConfig(PAYME_ENABLE, string.Format(CORRECT_INT_TEXT, is_enabled));

            Setting.SetSysConfig(PAYME_ID, txtPaymeId.Text.Trim());

            Setting.SetSysConfig(PAYME_KEY, txtPaymeKey.Text.Trim());

            Enabled = true;

            // Reloading after all writes makes the in-memory config reflect the new values.
            Setting.LoadSysConfig();

            MessageBox.Show(SAVED, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClickSave_Click(object sender, EventArgs e)
        {
            int is_enabled = 0;

            if (chk_click_enable.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtClickMerchantId.Text))
                {
                    MessageBox.Show(new Error(701005, lblClickMerchantId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickMerchantId.Focus();

                    return;
                }

                // Merchant, service and user IDs must be digits only. The key only has to be
                // non-blank.
                if (!txtClickMerchantId.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblClickMerchantId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickMerchantId.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtClickKey.Text))
                {
                    MessageBox.Show(new Error(701005, lblClickKey.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickKey.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtClickServiceId.Text))
                {
                    MessageBox.Show(new Error(701005, lblClickServiceId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickServiceId.Focus();

                    return;
                }

                if (!txtClickServiceId.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblClickServiceId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickServiceId.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtClickUserId.Text))
                {
                    MessageBox.Show(new Error(701005, lblClickUserId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickUserId.Focus();

                    return;
                }

                if (!txtClickUserId.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblClickUserId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtClickUserId.Focus();

                    return;
                }

                is_enabled = 1;
            }

            Enabled = false;

            Setting.SetSysConfig(CLICK_ENABLE, string.Format(CORRECT_INT_TEXT, is_enabled));

            Setting.SetSysConfig(CLICK_ID, txtClickMerchantId.Text.Trim());

            Setting.SetSysConfig(CLICK_KEY, txtClickKey.Text.Trim());

            Setting.SetSysConfig(CLICK_SERVICE_ID, txtClickServiceId.Text.Trim());

            Setting.SetSysConfig(CLICK_USER_ID, txtClickUserId.Text.Trim());

            Enabled = true;

            Setting.LoadSysConfig();

            MessageBox.Show(SAVED, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void pcReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The report is fetched again every time tab index 1 is selected. Other tabs trigger
            // nothing.
            if (pcReports.SelectedIndex == 1)
            {
                grPayments.DataSource = new PaymentSystemsPersistent().GetReport();
            }
        }

        private void grPayments_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The event fires when a row gains or loses selection, so the buttons follow whichever
            // row changed last. Other state changes are ignored.
            if (e.StateChanged != DataGridViewElementStates.Selected)
            {
                return;
            }

            // A payment with no receipt number has nothing to view or print.
            if (!string.IsNullOrWhiteSpace(Convert.ToString(e.Row.Cells[RECEIPT_NO].Value)))
            {
                btnReceiptViewPayment.Enabled = true;
                btnReceiptPrintPayment.Enabled = true;
            }
            else
            {
                btnReceiptViewPayment.Enabled = false;
                btnReceiptPrintPayment.Enabled = false;
            }
        }

        private void btnReceiptViewPayment_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            // Exactly one selected row is required. The row is taken from the first selected cell.
            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
            {

                return;
            }

            int i = grPayments.SelectedCells[0].RowIndex;

            frm_ReceiptView frm = new frm_ReceiptView(Convert.ToString(grPayments.Rows[i].Cells[RECEIPT_NO].Value));

            if (frm.error == null)
            {
                frm.ShowDialog(this);
                return;
            }

            MessageBox.Show(frm.error.description, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        private void btnReceiptPrintPayment_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
            {
                return;
            }

            int i = grPayments.SelectedCells[0].RowIndex;
            string receipt_no = Convert.ToString(grPayments.Rows[i].Cells[RECEIPT_NO].Value);

            ReceiptPersistent receipt_ = new ReceiptPersistent();
            // Failure is reported through a nonzero ErrorNo, not through an exception.
            receipt_.Duplicate(receipt_no);

            if (receipt_.ErrorNo != 0)
            {
                MessageBox.Show(new Error(receipt_.ErrorNo, receipt_.ErrorDescription).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void btnUzumSave_Click(object sender, EventArgs e)
        {
            int is_enabled = 0;

            if (chk_uzum_enable.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtUzumMerchantId.Text))
                {
                    MessageBox.Show(new Error(701005, lblUzumMerchantId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumMerchantId.Focus();

                    return;
                }

                // The same rules as Click apply: the IDs must be digits only and the secret key
                // non-blank.
                if (!txtUzumMerchantId.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblUzumMerchantId.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumMerchantId.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumSecretKey.Text))
                {
                    MessageBox.Show(new Error(701005, lblUzumSecretKey.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumSecretKey.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumServiceID.Text))
                {
                    MessageBox.Show(new Error(701005, lblUzumServiceID.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumServiceID.Focus();

                    return;
                }

                if (!txtUzumServiceID.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblUzumServiceID.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumServiceID.Focus();

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumUserID.Text))
                {
                    MessageBox.Show(new Error(701005, lblUzumUserID.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumUserID.Focus();

                    return;
                }

                if (!txtUzumUserID.Text.Trim().OnlyNumbersChars())
                {
                    MessageBox.Show(new Error(701006, lblUzumUserID.Text).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    txtUzumUserID.Focus();

                    return;
                }

                is_enabled = 1;
            }

            Enabled = false;

            Setting.SetSysConfig(UZUM_ENABLE, string.Format(CORRECT_INT_TEXT, is_enabled));

            Setting.SetSysConfig(UZUM_ADMIN_ID, txtUzumMerchantId.Text.Trim());

            Setting.SetSysConfig(UZUM_ADMIN_KEY, txtUzumSecretKey.Text.Trim());

            Setting.SetSysConfig(UZUM_SERVICE_ID, txtUzumServiceID.Text.Trim());

            Setting.SetSysConfig(UZUM_USER_ID, txtUzumUserID.Text.Trim());

            Enabled = true;

            Setting.LoadSysConfig();

            MessageBox.Show(SAVED, INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnUzumTest_Click(object sender, EventArgs e)
        {
            // A successful test payment is cancelled straight away by its id.
            frmPaymentSystemsPay frm = new frmPaymentSystemsPay(500);

            if (frm.ShowDialog(this) == DialogResult.OK && frm.pay_data != null)
            {
                PaymentSystemsPersistent zz = new PaymentSystemsPersistent();
                zz.PaymentCancel(new PaymentSystemPaymentId() { payment_id = frm.pay_data.id });

                if (zz.ErrorNo != 0)
                {
                    MessageBox.Show(new Error(zz.ErrorNo, zz.ErrorDescription).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
            {
                return;
            }

            int i = grPayments.SelectedCells[0].RowIndex;
            string id = Convert.ToString(grPayments.Rows[i].Cells[ID].Value);

            PaymentSystemsPersistent p = new PaymentSystemsPersistent();
            p.PaymentCancel(new PaymentSystemPaymentId() { payment_id = id });

            if (p.ErrorNo != 0)
            {
                MessageBox.Show(new Error(p.ErrorNo, p.ErrorDescription).errdescription, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeletePos_Click(object sender, EventArgs e)
        {
            if (grSale.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return;
            }

            // Only the row of the first selected cell is removed, even when several rows are
            // selected.
            int i = grSale.SelectedCells[0].RowIndex;
            // A null SUM cell converts to 0, which leaves the total unchanged.
            decimal sum = Convert.ToDecimal(grSale.Rows[i].Cells[SUM].Value);

            grSale.Rows.RemoveAt(i);

            // receipt_sum must track the grid rows, because Pay is given this total and not a sum
            // of the grid.
            receipt_sum -= sum;
            lblPayment.Text = receipt_sum.ToString(t_money_fromat);
        }

        private void btnPayCash_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            ReceiptInfo return_data = null;

            // A return needs the original sale receipt number. It is looked up locally first.
            if (chkReturn.Checked)
            {
                if (txtSaleReceipt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(SALE_RECEIPT_NO_EMPTY, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                ReceiptPersistent cc = new ReceiptPersistent();
                return_data = cc.GetInfo(new ReceiptInfoGet() { ReceiptNo = txtSaleReceipt.Text.Trim() });

                // If no local match is found, the fiscal data is entered by hand. Cancelling that
                // dialog aborts the payment.
                if (return_data == null)
                {
                    frm_ReceiptFiscalData frm = new frm_ReceiptFiscalData(false);
                    frm.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        return_data = new ReceiptInfo
                        {
                            TerminalID = frm.txtTerminalID.Text.Trim().ToUpper(),
                            FiscalSign = frm.txtFiscal.Text.Trim(),
                            ReceiptNo = frm.txtNO.Value.ToString(),
                            DateTime = frm.txtDate.Value
                        };
                    }
                    else
                    {
                        MessageBox.Show(NOT_FOUND_IN_SYSTEM, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }
                }
            }

            // This check comes after the return lookup, so an empty receipt is rejected only after
            // the fiscal data dialog has closed.
            if (receipt_sum == 0)
            {
                MessageBox.Show(RECEIPT_SUM_ZERO, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For cash the total goes in the second argument and the first is 0; card payment does
            // the reverse. -1 is the type value used for cash.
            Pay(0, receipt_sum, ESC_BCL.EmptyString(), ESC_BCL.EmptyString(), ESC_BCL.EmptyString(), -1, return_data);
        }

        private void btnPayCard_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            ReceiptInfo return_data = null;

            if (chkReturn.Checked)
            {
                if (txtSaleReceipt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(SALE_RECEIPT_NO_EMPTY, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                ReceiptPersistent cc = new ReceiptPersistent();
                return_data = cc.GetInfo(new ReceiptInfoGet() { ReceiptNo = txtSaleReceipt.Text.Trim() });

                if (return_data == null)
                {
                    frm_ReceiptFiscalData frm = new frm_ReceiptFiscalData(false);
                    frm.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        return_data = new ReceiptInfo
                        {
                            TerminalID = frm.txtTerminalID.Text.Trim().ToUpper(),
                            FiscalSign = frm.txtFiscal.Text.Trim(),
                            ReceiptNo = frm.txtNO.Value.ToString(),
                            DateTime = frm.txtDate.Value
                        };
                    }
                    else
                    {
                        MessageBox.Show(NOT_FOUND_IN_SYSTEM, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }
                }
            }

            if (receipt_sum == 0)
            {
                MessageBox.Show(RECEIPT_SUM_ZERO, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frm_CardTypeSelect ff = new frm_CardTypeSelect();

            // The payment is aborted unless a card type is confirmed.
            if (ff.ShowDialog(this) != DialogResult.OK)
            {
                MessageBox.Show(CARD_TERMINAL_SELECT, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Corporate gives type 1 and any other choice gives 2. The RNN text is passed with it.
            int ps = 0;
            if (ff.radioCorporate.Checked)
            {
                ps = 1;
            }
            else
            {
                ps = 2;
            }

            Pay(receipt_sum, 0, ESC_BCL.EmptyString(), ESC_BCL.EmptyString(), ff.txtRNN.Text.Trim(), ps, return_data);
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The shortcuts work only in sale-register mode. PerformClick runs the same CanDo and
            // validation as a mouse click.
            if (is_sale_register)
            {
                if (e.KeyCode == Keys.F6)
                {
                    btnPayCash.PerformClick();
                    return;
                }

                if (e.KeyCode == Keys.F7)
                {
                    btnPayCard.PerformClick();
                    return;
                }
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so Init runs with the window already
            // on screen.
            Init();
        }

        /// <summary>
        /// Activated fires each time the window regains focus, so logo and phone set in another
        /// window show up on return. All three keys are looked up upper-cased and must be
        /// non-blank, including LOGO_PHONE, though only COMPANY_PHONE is displayed.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (sys_config.ContainsKey(COMPANY_PHONE.ToUpper()) && sys_config.ContainsKey(LOGO_PHONE.ToUpper())
                && sys_config.ContainsKey(LOGO_KEY.ToUpper()) && !string.IsNullOrWhiteSpace(sys_config[COMPANY_PHONE.ToUpper()])
                && !string.IsNullOrWhiteSpace(sys_config[LOGO_PHONE.ToUpper()]) && !string.IsNullOrWhiteSpace(sys_config[LOGO_KEY.ToUpper()]))
            {
                lbl_cto_phone.Text = sys_config[COMPANY_PHONE.ToUpper()];

                // The phone label is already set above. If the base64 or the image is bad, the
                // empty catch leaves the previous logo in place.
                try
                {
                    byte[] imageBytes = Convert.FromBase64String(sys_config[LOGO_KEY.ToUpper()]);
                    // GDI+ needs the stream to stay open for as long as the Bitmap lives, so it is
                    // neither wrapped in using nor disposed here.
                    MemoryStream ms = new MemoryStream(imageBytes);
                    Bitmap img = new Bitmap(ms);
                    imgLogo.Image = img;
                }
                catch { };
            }
        }
    }
}
