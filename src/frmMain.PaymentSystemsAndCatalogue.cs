using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;
using MiniExcelLibs;
using MiniExcelLibs.OpenXml;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Persistents;
using static ua.vf;

namespace ZenviLor {
    public partial class frmMain : Form {
        private void btnImportFromExcel_Click(object sender, EventArgs e) {
            if (dlgExcel.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            var fileName = dlgExcel.FileName;

            try {
                // The form stays disabled during the import and is enabled again on both the
                // success path and the error path.
                Enabled = false;
                using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read)) {
                    var reader = ExcelReaderFactory.CreateReader(stream);
                    // UseHeaderRow makes the first sheet row the column names, so it is never
                    // imported. Only the first sheet is read. Columns are taken by position: 0
                    // name, 1 barcode, 2 icps, 3 brand, 4 label, 5 price.
                    var result = reader.AsDataSet(new ExcelDataSetConfiguration {
                        ConfigureDataTable = _ => new ExcelDataTableConfiguration {
                            UseHeaderRow      = true
                        }
                    });

                    var datarows = result.Tables[0].Rows;

                    var itempersist = new ItemsPersistent();

                    // Codes count only the rows that are kept, starting at 1. If rows 2 and 4 of
                    // the sheet have barcodes and row 3 has none, they get codes "1" and "2".
                    var i = 1;
                    foreach (DataRow row in datarows) {
                        // A row with an empty barcode cell is skipped and does not use up a code.
                        if (!string.IsNullOrEmpty(row.ItemArray[1].ToString())) {
                            var icps = row.ItemArray[2].ToString().Trim();
                            // Only a value that is exactly 17 characters after trimming is kept.
                            // Anything else, including an empty cell, is replaced by A().
                            if (icps.Length != 17) {
                                icps = A();
                            }

                            var item = new Item {
                                code    = i.ToString(),
                                name    = row.ItemArray[0].ToString(),
                                barcode = row.ItemArray[1].ToString(),
                                icps    = icps,
                                brand   = row.ItemArray[3].ToString(),
                                label   = row.ItemArray[4].ToString() == f(),
                                vat     = 2,
                                price   = decimal.ToInt32(row.ItemArray[5].ToString().ToDecimal() * 100)
                            };
                            // Each item is saved as soon as its row is read. If a later row
                            // throws, the items already added stay saved even though the error
                            // message is shown.
                            itempersist.Add(item);
                            i += 1;
                        }
                    }
                }

                Enabled = true;
                MessageBox.Show(bt(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception) {
                Enabled = true;
                MessageBox.Show(new Error(706000, bU()).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCheckIntegrity_Click(object sender, EventArgs e) {
            Enabled                    = false;
            // system_work is true only while Check runs.
            Setting.system_work        = true;
            HashPersistent.Check();
            Setting.system_work = false;
            Enabled                    = true;

            MessageBox.Show(bt(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnRepairIntegrity_Click(object sender, EventArgs e) {
            Enabled                    = false;
            // system_work is true only while Repair runs.
            Setting.system_work        = true;
            HashPersistent.Repair();
            Setting.system_work = false;
            Enabled                    = true;

            MessageBox.Show(bt(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e) {
            if (dlgSaveExcel.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            Enabled = false;

            var            fileName = dlgSaveExcel.FileName;
            var            itp      = new ItemsPersistent();
            var            dt       = itp.GetExportDataTable();

            try {
                var config = new OpenXmlConfiguration {
                    TableStyles = TableStyles.None,
                    AutoFilter  = false
                };
                // overwriteFile replaces an existing file without a further prompt. Table styles
                // and the autofilter are off, so the sheet holds plain cells.
                MiniExcel.SaveAs(fileName, dt, sheetName: bu(), configuration: config, overwriteFile: true);

                MessageBox.Show(bt(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp) {
                MessageBox.Show(exp.Message, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Enabled = true;
        }

        private void btnSavePayme_Click(object sender, EventArgs e) {
            var Enable = 0;

            if (chk_payme_enable.Checked) {
                if (string.IsNullOrWhiteSpace(txtPaymeId.Text)) {
                    // The error text is built from the field's label, so the message names the
                    // field.
                    MessageBox.Show(new Error(701005, lblPaymeID.Text).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPaymeId.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtPaymeKey.Text)) {
                    MessageBox.Show(new Error(701005, lblPaymeKey.Text).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPaymeKey.Focus();
                    return;
                }
                Enable = 1;
            }

            // All fields are saved, trimmed, even when the service is switched off. Validation
            // runs only when it is switched on.
            Enabled = false;

            // The on/off flag is stored as 0 or 1 formatted through Bk().
            Setting.SetSysConfig(V(), string.Format(Bk(), Enable));
            Setting.SetSysConfig(v(), txtPaymeId.Text.Trim());
            Setting.SetSysConfig(W(), txtPaymeKey.Text.Trim());

            Enabled = true;
            // The settings are reloaded after writing so that the in-memory sys_config holds the
            // new values.
            Setting.LoadSysConfig();

            MessageBox.Show(BN(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClickSave_Click(object sender, EventArgs e) {
            var Enable = 0;

            if (chk_click_enable.Checked) {
                #region Проверка на правильности полей

                if (string.IsNullOrWhiteSpace(txtClickMerchantId.Text)) {
                    MessageBox.Show(new Error(701005, lblClickMerchantId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickMerchantId.Focus();
                    return;
                }
                // The blank check comes first, so only non-empty text reaches the digit check.
                // 701006 reports characters that are not digits.
                if (!txtClickMerchantId.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblClickMerchantId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickMerchantId.Focus();
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtClickKey.Text)) {
                    MessageBox.Show(new Error(701005, lblClickKey.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickKey.Focus();
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtClickServiceId.Text)) {
                    MessageBox.Show(new Error(701005, lblClickServiceId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickServiceId.Focus();
                    return;
                }
                if (!txtClickServiceId.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblClickServiceId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickServiceId.Focus();
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtClickUserId.Text)) {
                    MessageBox.Show(new Error(701005, lblClickUserId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickUserId.Focus();
                    return;
                }
                if (!txtClickUserId.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblClickUserId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtClickUserId.Focus();
                    return;
                }

                #endregion

                Enable = 1;
            }

            Enabled = false;

            Setting.SetSysConfig(w(), string.Format(Bk(), Enable));
            Setting.SetSysConfig(X(), txtClickMerchantId.Text.Trim());
            Setting.SetSysConfig(x(), txtClickKey.Text.Trim());
            Setting.SetSysConfig(Y(), txtClickServiceId.Text.Trim());
            Setting.SetSysConfig(y(), txtClickUserId.Text.Trim());

            Enabled = true;
            Setting.LoadSysConfig();

            MessageBox.Show(BN(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void pcReports_SelectedIndexChanged(object sender, EventArgs e) {
            if (pcReports.SelectedIndex == 1) {
                // The report is queried again each time tab 1 is selected, so it reflects payments
                // made since the last visit.
                grPayments.DataSource = new PaymentSystemsPersistent().GetReport();
            }
        }

        private void grPayments_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e) {
            // StateChanged is Selected on both selecting and deselecting a row. Convert.ToString
            // turns null and DBNull into an empty string, so those disable the buttons.
            if (e.StateChanged != DataGridViewElementStates.Selected) {
                return;
            }

            if (!string.IsNullOrWhiteSpace(Convert.ToString(e.Row.Cells[bV()].Value))) {
                btnReceiptViewPayment.Enabled  = true;
                btnReceiptPrintPayment.Enabled = true;
            } else {
                btnReceiptViewPayment.Enabled  = false;
                btnReceiptPrintPayment.Enabled = false;
            }
        }

        private void btnReceiptViewPayment_Click(object sender, EventArgs e) {
            if (!CanDo()) {
                return;
            }

            // Viewing, printing and cancelling need exactly one selected row. SelectedCells[0]
            // then belongs to that row.
            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1) {
                return;
            }

            var line  = grPayments.SelectedCells[0].RowIndex;

            var view = new frm_ReceiptView(Convert.ToString(grPayments.Rows[line].Cells[bV()].Value));
            if (view.error == null) {
                view.ShowDialog(this);
            } else {
                MessageBox.Show(view.error.description, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReceiptPrintPayment_Click(object sender, EventArgs e) {
            if (!CanDo()) {
                return;
            }

            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1) {
                return;
            }

            var line  = grPayments.SelectedCells[0].RowIndex;

            var receipt_doc_no = Convert.ToString(grPayments.Rows[line].Cells[bV()].Value);
            var rp = new ReceiptPersistent();
            rp.Duplicate(receipt_doc_no);
            if (rp.ErrorNo != 0) {
                MessageBox.Show(new Error(rp.ErrorNo, rp.ErrorDescription).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnUzumSave_Click(object sender, EventArgs e) {
            var Enable = 0;

            if (chk_uzum_enable.Checked) {
                #region Проверка на правильности полей

                if (string.IsNullOrWhiteSpace(txtUzumMerchantId.Text)) {
                    MessageBox.Show(new Error(701005, lblUzumMerchantId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumMerchantId.Focus();
                    return;
                }

                if (!txtUzumMerchantId.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblUzumMerchantId.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumMerchantId.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumSecretKey.Text)) {
                    MessageBox.Show(new Error(701005, lblUzumSecretKey.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumSecretKey.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumServiceID.Text)) {
                    MessageBox.Show(new Error(701005, lblUzumServiceID.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumServiceID.Focus();
                    return;
                }

                if (!txtUzumServiceID.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblUzumServiceID.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumServiceID.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtUzumUserID.Text)) {
                    MessageBox.Show(new Error(701005, lblUzumUserID.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumUserID.Focus();
                    return;
                }

                if (!txtUzumUserID.Text.Trim().OnlyNumbersChars()) {
                    MessageBox.Show(new Error(701006, lblUzumUserID.Text).errdescription, j(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    txtUzumUserID.Focus();
                    return;
                }

                #endregion

                Enable = 1;
            }

            Enabled = false;

            Setting.SetSysConfig(Z(), string.Format(Bk(), Enable));
            Setting.SetSysConfig(z(), txtUzumMerchantId.Text.Trim());
            Setting.SetSysConfig(aA(), txtUzumSecretKey.Text.Trim());
            Setting.SetSysConfig(aa(), txtUzumServiceID.Text.Trim());
            Setting.SetSysConfig(aB(), txtUzumUserID.Text.Trim());

            Enabled = true;
            Setting.LoadSysConfig();

            MessageBox.Show(BN(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnUzumTest_Click(object sender, EventArgs e) {
            // This opens a payment of a fixed 500. If it succeeds, the payment is cancelled at
            // once by its id. Nothing is cancelled when the form is closed without OK or returns
            // no pay_data.
            var _form = new frmPaymentSystemsPay(500);

            if (_form.ShowDialog(this) == DialogResult.OK) {
                if (_form.pay_data != null) {
                    var psp     = new PaymentSystemsPersistent();
                    psp.PaymentCancel(new PaymentSystemPaymentId {
                        payment_id = _form.pay_data.id
                    });

                    if (psp.ErrorNo != 0) {
                        MessageBox.Show(new Error(psp.ErrorNo, psp.ErrorDescription).errdescription, j(), MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            if (grPayments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1) {
                return;
            }

            var line  = grPayments.SelectedCells[0].RowIndex;

            // The payment id comes from the bv() column. Viewing and reprinting read the bV()
            // column instead.
            var payment_id = Convert.ToString(grPayments.Rows[line].Cells[bv()].Value);
            var psp     = new PaymentSystemsPersistent();
            psp.PaymentCancel(new PaymentSystemPaymentId {
                payment_id = payment_id
            });

            if (psp.ErrorNo != 0) {
                MessageBox.Show(new Error(psp.ErrorNo, psp.ErrorDescription).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeletePos_Click(object sender, EventArgs e) {
            if (grSale.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0) {
                return;
            }

            int line = grSale.SelectedCells[0].RowIndex;
            // The amount is read before RemoveAt because the row no longer exists afterwards. Only
            // the row of the first selected cell is removed, even when several rows are selected.
            decimal segment_summa = Convert.ToDecimal(grSale.Rows[line].Cells[Br()].Value);

            grSale.Rows.RemoveAt(line);

            // receipt_sum must go down by exactly the removed row's amount to stay equal to the
            // sum of the rows still in the grid.
            receipt_sum -= segment_summa;

            lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
        }

        private void btnPayCash_Click(object sender, EventArgs e) {
            if (!CanDo()) {
                return;
            }

            ReceiptInfo receiptInfo = null;

            // A return needs the earlier receipt's data. It is taken from the stored receipt, or
            // typed in by hand when no stored receipt is found.
            if (chkReturn.Checked) {
                if (txtSaleReceipt.Text.Trim().Length == 0) {
                    MessageBox.Show(Bz(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                var rp = new ReceiptPersistent();
                receiptInfo = rp.GetInfo(new ReceiptInfoGet {
                    ReceiptNo = txtSaleReceipt.Text.Trim()
                });

                if (receiptInfo == null) {
                    var _form = new frm_ReceiptFiscalData(false);
                    // The form is pre-filled from the typed receipt number. The terminal ID taken
                    // from it is upper-cased.
                    _form.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();
                    if (_form.ShowDialog(this) == DialogResult.OK) {
                        receiptInfo = new ReceiptInfo {
                            TerminalID = _form.txtTerminalID.Text.Trim().ToUpper(),
                            FiscalSign = _form.txtFiscal.Text.Trim(),
                            ReceiptNo  = _form.txtNO.Value.ToString(),
                            DateTime   = _form.txtDate.Value
                        };
                    } else {
                        // Closing the fiscal data form without OK cancels the whole payment.
                        MessageBox.Show(bA(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }
                }
            }

            // This check runs after the return data is collected, so a return with an empty
            // receipt still asks for that data before it is refused.
            if (receipt_sum == 0) {
                MessageBox.Show(ba(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The cash handler passes the sum as the second argument and the card handler passes
            // it as the first. receiptInfo stays null for a normal sale.
            Pay(0, receipt_sum, A(), A(), r_data: receiptInfo);
        }

        private void btnPayCard_Click(object sender, EventArgs e) {
            if (!CanDo()) {
                return;
            }

            ReceiptInfo receiptInfo = null;

            if (chkReturn.Checked) {
                if (txtSaleReceipt.Text.Trim().Length == 0) {
                    MessageBox.Show(Bz(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                var rp = new ReceiptPersistent();
                receiptInfo = rp.GetInfo(new ReceiptInfoGet {
                    ReceiptNo = txtSaleReceipt.Text.Trim()
                });

                if (receiptInfo == null) {
                    var _form = new frm_ReceiptFiscalData(false);
                    _form.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();
                    if (_form.ShowDialog(this) == DialogResult.OK) {
                        receiptInfo = new ReceiptInfo {
                            TerminalID = _form.txtTerminalID.Text.Trim().ToUpper(),
                            FiscalSign = _form.txtFiscal.Text.Trim(),
                            ReceiptNo  = _form.txtNO.Value.ToString(),
                            DateTime   = _form.txtDate.Value
                        };
                    } else {
                        MessageBox.Show(bA(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }
                }
            }

            if (receipt_sum == 0) {
                MessageBox.Show(ba(), j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The card handler uses the same steps as the cash handler. Only the position of the
            // sum in the Pay call differs.
            Pay(receipt_sum, 0, A(), A(), r_data: receiptInfo);
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e) {
            if (is_sale_register) {
                // F6 and F7 work only while is_sale_register is set. PerformClick goes through the
                // same checks as a mouse click.
                if (e.KeyCode == Keys.F6) {
                    btnPayCash.PerformClick();
                } else if (e.KeyCode == Keys.F7) {
                    btnPayCard.PerformClick();
                }
            }
        }
        private void frmMain_Shown(object sender, EventArgs e) {
            // Shown fires only the first time the form is displayed, so Init runs once.
            Init();
        }

        private void frmMain_Activated(object sender, EventArgs e) {
            // This runs on every activation, so changed settings show up when the window regains
            // focus. Keys are looked up in upper case, and all three values must be present and
            // non-blank before anything changes.
            if (Setting.sys_config.ContainsKey(BC().ToUpper()) && Setting.sys_config.ContainsKey(Bc().ToUpper()) && Setting.sys_config.ContainsKey(BD().ToUpper())) {
                if (!string.IsNullOrWhiteSpace(Setting.sys_config[BC().ToUpper()])  && !string.IsNullOrWhiteSpace(Setting.sys_config[Bc().ToUpper()]) && !string.IsNullOrWhiteSpace(Setting.sys_config[BD().ToUpper()])){
                    lbl_cto_phone.Text = Setting.sys_config[Bc().ToUpper()];
                    try {
                        // A Bitmap built from a stream needs that stream for its whole life, so
                        // the MemoryStream is not disposed here. Bad Base64 or image data is
                        // ignored and the previous logo stays. The phone label above is already
                        // updated by then.
                        var vlogo  = new Bitmap(new MemoryStream(Convert.FromBase64String(Setting.sys_config[BD().ToUpper()])));
                        imgLogo.Image = vlogo;
                    } catch {}
                }
            }
        }

        private void btnAnorGoSave_Click(object sender, EventArgs e) {
            var Enable = 0;

            if (chk_anorgo_enable.Checked) {
                if (string.IsNullOrWhiteSpace(txtAnorGoBranchId.Text)) {
                    MessageBox.Show(new Error(701005, lblAnorGoBranchID.Text).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAnorGoBranchId.Focus();
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtAnorGoKey.Text)) {
                    MessageBox.Show(new Error(701005, lblAnorGoKey.Text).errdescription, j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAnorGoKey.Focus();
                    return;
                }
                Enable = 1;
            }

            Enabled = false;

            Setting.SetSysConfig(ab(), string.Format(Bk(), Enable));
            Setting.SetSysConfig(aC(), txtAnorGoBranchId.Text.Trim());
            Setting.SetSysConfig(ac(), txtAnorGoKey.Text.Trim());

            Enabled = true;
            Setting.LoadSysConfig();

            MessageBox.Show(BN(), Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
