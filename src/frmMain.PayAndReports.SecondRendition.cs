/*
 * Runs the till's payment and fiscal-report actions on the main form. btnPay_Click validates the
 * basket and, for returns, gathers the original sale's fiscal data, either from stored receipt
 * info or from a dialog the cashier fills in. It then shows the payment dialog and passes the
 * amounts to Pay. Pay builds a sale or refund receipt from the rows of rdt, in minor units, and
 * sends it through FMPersistent. The remaining handlers open and close the Z report, list Z
 * reports with their receipts, reprint either of them, and log the user out when the window is
 * minimized.
 */
using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Persistents;
using ExcelDataReader;
using ExcelDataReader.Exceptions;
using MiniExcelLibs;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds and sends one fiscal receipt from the current basket table. card and cash are in
        /// major units, and r_data must be non-null when chkReturn is checked. On a device error it
        /// cancels a linked terminal payment; on success it starts a new receipt through
        /// newReceipt.
        /// </summary>
        private void Pay(decimal card = 0, decimal cash = 0, string payment_id = "", string slip = "", ReceiptInfo r_data = null)
        {
            // Disables the whole form so the cashier cannot start a second receipt while this one
            // is being built and sent.
            Enabled = false;

            User user = new UsersPersistent().GetById(Settings.Setting.user_id);

            object objReceipt;

            // A return receipt carries the original sale's terminal, date, number and fiscal sign,
            // which btnPay_Click supplies either from stored data or from the fiscal-data dialog.
            if (chkReturn.Checked)
            {
                objReceipt = new ReceiptRefund();

                ((dynamic)objReceipt).info = new RefundInfoReq()
                {
                    TerminalID = r_data.TerminalID,
                    DateTime = r_data.DateTime,
                    ReceiptNo = r_data.ReceiptNo,
                    FiscalSign = r_data.FiscalSign
                };
            }
            else
            {
                objReceipt = new Receipt();

                // A terminal slip only goes on a sale receipt, and only when one was given,
                // trimmed of spaces.
                if (!string.IsNullOrWhiteSpace(slip))
                    ((dynamic)objReceipt).slip_no = slip.Trim();
            }

            ((dynamic)objReceipt).cashier = user.name;

            List<ReceiptPosition> receipt_positions = new List<Models.FM_Client.ReceiptPosition>();

            // Each basket row becomes one position, converted to integer minor units. For example,
            // quantity 1.5 becomes 1500, discount 2.5 becomes 250, and price 10.25 times quantity
            // 2 gives amount 2050. The casts to long drop any fraction beyond that precision,
            // while vat_value is cast without scaling.
            foreach (DataRow row in rdt.Rows)
            {
                try
                {
                    ReceiptPosition position = new ReceiptPosition
                    {
                        code = row.Field<string>("code"),
                        articul = row.Field<string>("articul"),
                        barcode = (string.IsNullOrEmpty(row.Field<string>("barcode")) ? string.Format("{0}", row.Field<long>("plu")) : row.Field<string>("barcode")),
                        brand_name = row.Field<string>("brand_name"),
                        producer_name = row.Field<string>("producer_name"),
                        name = row.Field<string>("name"),
                        quantity = (long)(row.Field<decimal>("quantity") * 1000),
                        discount = (long)(row.Field<decimal>("discount") * 100),
                        amount = (long)(row.Field<decimal>("price") * row.Field<decimal>("quantity") * 100),
                        vat_value = (long)row.Field<decimal>("vat_value"),
                        label = row.Field<string>("label"),
                        icps = row.Field<string>("icps"),
                        unit_kkm_code = (int)row.Field<long>("unit_kkm_code"),
                        unit_name = row.Field<string>("unit_name"),
                        commission_inn = row.Field<string>("commission_inn"),
                        package_code = row.Field<string>("package_code"),
                        owner_type = row.Field<ItemOwnerTypeEnum>("owner_type")
                    };

                    // Names longer than 60 characters are cut to 60 and then trimmed, so the
                    // result can be shorter than 60.
                    if (position.name.Length > 60)
                        position.name = position.name.Substring(0, 60).Trim();

                    receipt_positions.Add(position);
                }
                catch (Exception ex)
                {
                    // If any row fails to convert, for example because of a missing column or a
                    // wrong field type, the form is re-enabled and nothing is sent.
                    Enabled = true;
                    MessageBox.Show(ex.Message, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            ((dynamic)objReceipt).positions = receipt_positions.ToArray();

            ((dynamic)objReceipt).closed = null;

            // The receipt always carries three payments in a fixed order: cash, terminal card, and
            // other at zero, whichever of them are actually used.
            List<ReceiptPayment> receipt_payments = new List<Models.FM_Client.ReceiptPayment>();

            ReceiptPayment rp_card = new ReceiptPayment()
            {
                name = Local.AStaffAPayname,
                type = ReceiptPaymentType.Terminal,
                value = (long)(card * 100)
            };

            // The terminal payment id is attached to the card line only when the payment dialog
            // returned one.
            if (!string.IsNullOrWhiteSpace(payment_id))
                rp_card.payment_id = payment_id;

            receipt_payments.Add(new ReceiptPayment()
            {
                name = Local.ACash,
                type = ReceiptPaymentType.Cash,
                value = (long)(cash * 100)
            });

            receipt_payments.Add(rp_card);

            receipt_payments.Add(new ReceiptPayment()
            {
                name = Local.ASTOther,
                type = ReceiptPaymentType.Other,
                value = 0
            });

            ((dynamic)objReceipt).payments = receipt_payments.ToArray();

            FMPersistent fmp = new FMPersistent();

            // cmbType picks the operation. Index 0 is a sale, or a sale return when chkReturn is
            // checked; index 1 is a refund; any other index is a purchase correction.
            if (cmbType.SelectedIndex == 0)
            {
                if (chkReturn.Checked)
                    fmp.ReceiptSellReturn((dynamic)objReceipt);
                else
                {
                    var receipt_response = (ReceiptInfoAPI)fmp.ReceiptSell((dynamic)objReceipt);

                    if ( receipt_response != null )
                    {
                        var t_id = receipt_response.Id;
                    }
                }
            }
            else if (cmbType.SelectedIndex == 1)
            {
                fmp.ReceiptRefund((dynamic)objReceipt);
            }
            else
            {
                fmp.ReceiptCorrectionBuy((dynamic)objReceipt);
            }

            // fmp.ErrorNo is set by whichever call ran above. A non-zero value means the receipt
            // was not accepted.
            if (fmp.ErrorNo != 0)
            {
                // Only for a plain sale that had a terminal payment id: the card payment is
                // cancelled through the payment system, so the customer is not charged for a
                // receipt that failed.
                if (cmbType.SelectedIndex == 0 && !chkReturn.Checked && !string.IsNullOrWhiteSpace(payment_id))
                {
                    PaymentSystemsPersistent ps = new PaymentSystemsPersistent();
                    ps.PaymentCancel(new PaymentSystemPaymentId()
                    {
                        payment_id = payment_id
                    });
                }

                // On failure the basket is kept, so the cashier can retry; only success clears it
                // through newReceipt.
                MessageBox.Show(new Error(fmp.ErrorNo, fmp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                newReceipt();

            Enabled = true;
        }

        /// <summary>
        /// Checks the preconditions for payment, collects the amounts from frmPayment, and hands
        /// them to Pay.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            ReceiptInfo r_data = null;

            // A return needs the number of the original sale receipt. Without it the handler stops
            // and puts focus back in the receipt field.
            if (chkReturn.Checked)
            {
                if (txtSaleReceipt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Local.ANOSaleReceiptSet, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                ReceiptPersistent rp = new ReceiptPersistent();
                ReceiptInfoGet rig = new ReceiptInfoGet()
                {
                    ReceiptNo = txtSaleReceipt.Text.Trim()
                };

                // First tries the stored receipt info. If that lookup returns null, the cashier
                // must enter the terminal id, fiscal sign, number and date by hand.
                r_data = rp.GetInfo(rig);

                if (r_data == null)
                {
                    frm_ReceiptFiscalData frm = new frm_ReceiptFiscalData(false);
                    // The dialog opens with the typed receipt number already filled in, converted
                    // to an integer.
                    frm.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();

                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        MessageBox.Show(Local.ANOData, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }

                    // The terminal id is upper-cased and the fiscal sign trimmed before they go
                    // into the return receipt.
                    r_data = new ReceiptInfo
                    {
                        TerminalID = frm.txtTerminalID.Text.Trim().ToUpper(),
                        FiscalSign = frm.txtFiscal.Text.Trim(),
                        ReceiptNo = frm.txtNO.Value.ToString(),
                        DateTime = frm.txtDate.Value
                    };
                }
            }

            // An empty or zero-total basket cannot be paid, so no payment dialog is shown.
            if (receipt_sum == 0)
            {
                MessageBox.Show(Local.ACantPaySeate, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmPayment pay = new frmPayment(receipt_sum, chkReturn.Checked);

            if (pay.ShowDialog(this) != DialogResult.OK)
                return;

            // payment_id and the slip start from Local.DefaultValue() and are replaced only when
            // the dialog supplies real values.
            string payment_id = Local.DefaultValue();

            if (pay.pay_data != null)
                payment_id = pay.pay_data.id;

            string terminal_slip = Local.DefaultValue();

            if (!string.IsNullOrWhiteSpace(pay.terminal_slip))
                terminal_slip = pay.terminal_slip.Trim();

            Pay(pay.txtCard.Value, pay.txtCash.Value, payment_id, terminal_slip, r_data);
        }

        private void btnTemplateEdit_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one template row is selected. It opens the editor for the
            // template type stored in that row's act cell.
            if (grTemplate.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;

            int selectedrowindex = grTemplate.SelectedCells[0].RowIndex;

            new frmEditTemplate((TemplateType)Convert.ToInt64(grTemplate.Rows[selectedrowindex].Cells["act"].Value)).ShowDialog(this);
        }

        /// <summary>
        /// Fetches the report with id 0 from the device and prints it through the Z-report print
        /// path.
        /// </summary>
        private void btnXReport_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            FMPersistent fmp = new FMPersistent();
            PrintPresistent pp = new PrintPresistent();

            pp.PrintZReportClose(fmp.GetZReportById(0));
        }

        /// <summary>
        /// Loads Z reports for the chosen date range. When the range holds none, the receipt grid
        /// shows the receipts for Z id 0 instead.
        /// </summary>
        private void btnMakeReport_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            ZReportPersistent zrp = new ZReportPersistent();
            DataTable data = zrp.GetReport(txtDateBegin.Value, txtDateEnd.Value);

            grZReport.DataSource = data;

            if (data.Rows.Count == 0)
            {
                ReceiptPersistent rcp = new ReceiptPersistent();
                grRReport.DataSource = rcp.GetReport(0);
            }
        }

        /// <summary>
        /// Fires on every row state change but reacts only to selection. It then loads the receipts
        /// of the Z report in the selected row.
        /// </summary>
        private void grZReport_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.StateChanged != DataGridViewElementStates.Selected)
                return;

            long z_id = Convert.ToInt64(e.Row.Cells["zid"].Value);

            ReceiptPersistent rcp = new ReceiptPersistent();
            grRReport.DataSource = rcp.GetReport(z_id);
        }

        /// <summary>
        /// Reprints the single selected Z report, fetched from the device by its zid, and shows any
        /// print error.
        /// </summary>
        private void btnReportInfoPrint_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            if (grZReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;

            int selectedrowindex = grZReport.SelectedCells[0].RowIndex;
            long z_id = Convert.ToInt64(grZReport.Rows[selectedrowindex].Cells["zid"].Value);

            FMPersistent fmp = new FMPersistent();
            PrintPresistent pp = new PrintPresistent();

            FM_ReportInfo fm_ris = fmp.GetZReportById(z_id);

            pp.PrintZReportClose(fm_ris);

            if (pp.ErrorNo != 0)
                MessageBox.Show(new Error(pp.ErrorNo, pp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks for a duplicate of the single selected receipt by its r_no and reports any error
        /// from that request.
        /// </summary>
        private void btnReceiptPrint_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            if (grRReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;

            int selectedrowindex = grRReport.SelectedCells[0].RowIndex;
            string r_no = Convert.ToString(grRReport.Rows[selectedrowindex].Cells["r_no"].Value);

            ReceiptPersistent rp = new ReceiptPersistent();
            rp.Duplicate(r_no);

            if (rp.ErrorNo != 0)
                MessageBox.Show(new Error(rp.ErrorNo, rp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog(this);
        }

        private void pnButtons_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Minimizing acts as a logout. If a user is signed in, the logout is written to the auth
        /// log and user_id is reset to 0; then the form is hidden and allowVisible is cleared.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (Settings.Setting.user_id != 0)
                {
                    UsersPersistent up = new UsersPersistent();
                    UserAuthorization.WriteLog(up.GetById(Settings.Setting.user_id).login, AuthLogActionEnum.Logout, AuthLogStatusEnum.Success);

                    Settings.Setting.user_id = 0;
                }

                allowVisible = false;
                this.Hide();
            }
        }

        /// <summary>
        /// The button is disabled for the whole handler so a second click cannot open the shift
        /// twice. Every return path turns it back on.
        /// </summary>
        private void btnOpenZ_Click(object sender, EventArgs e)
        {
            if (!btnOpenZ.Enabled)
                return;

            btnOpenZ.Enabled = false;

            if (!CanDo())
            {
                btnOpenZ.Enabled = true;
                return;
            }

            ZReportPersistent zrp = new ZReportPersistent();

            // A shift can be opened only when no current Z report exists. The confirmation
            // defaults to No, so pressing Enter does not open one.
            if (zrp.GetCurrent() == null)
            {
                if (MessageBox.Show(Local.ADeviceOpenDilog, Local.AConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    btnOpenZ.Enabled = true;
                    return;
                }

                // zrp.Check must pass before the device is asked to open the report; a null result
                // from OpenZReport means the device refused.
                if (zrp.Check())
                {
                    FMPersistent fmp = new FMPersistent();

                    if (fmp.OpenZReport() == null)
                        MessageBox.Show(new Error(fmp.ErrorNo, fmp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(Local.AZRepOpen, Local.Ainform, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(new Error(zrp.ErrorNo, zrp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(Local.ADeviceDialog, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);

            btnOpenZ.Enabled = true;
        }

        /// <summary>
        /// Closes the open shift after confirmation, with No as the default answer. If no Z report
        /// is open, or Check fails, it shows an error instead of calling the device.
        /// </summary>
        private void btnCloseZ_Click(object sender, EventArgs e)
        {
            if (!CanDo())
                return;

            ZReportPersistent zrp = new ZReportPersistent();

            if (zrp.GetCurrent() != null)
            {
                if (MessageBox.Show(Local.ADeviceCloseDilog, Local.AConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                if (zrp.Check())
                {
                    FMPersistent fmp = new FMPersistent();

                    // A null result means the close failed. The handler returns after showing the
                    // device error, so the success message is skipped.
                    if (fmp.CloseZReport() == null)
                    {
                        MessageBox.Show(new Error(fmp.ErrorNo, fmp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show(Local.AZRepClose, Local.Ainform, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(new Error(zrp.ErrorNo, zrp.ErrorDescription).errdescription, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(Local.ADeviceNoOpen, Local.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
