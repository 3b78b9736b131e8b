using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenviLor.Forms;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Persistents;
using static ZenviLor.Models.Enums;
using Vocabulary = vm;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        private void Pay(decimal card = 0, decimal cash = 0, string payment_id = "", string slip = "", string rnn = "", int card_type = -1, ReceiptInfo r_data = null)
        {
            // The form stays disabled for the whole call, and every exit path sets Enabled back to
            // true. Any new early return must do the same.
            Enabled = false;
            var usersPersistent = new UsersPersistent();
            var user = usersPersistent.GetById(Setting.user_id);

            // This is dynamic because it holds either a ReceiptRefund or a Receipt. Member names
            // below are resolved only at run time, so a misspelt or missing member fails then, not
            // at compile time.
            dynamic request;
            if (chkReturn.Checked)
            {
                request = new ReceiptRefund();
                // r_data must be non-null on a refund. btnPay_Click returns before calling Pay
                // unless it has a receipt.
                request.refund_info =
                    new RefundInfoReq
                    {
                        TerminalID = r_data.TerminalID,
                        DateTime = r_data.DateTime,
                        ReceiptNo = r_data.ReceiptNo,
                        FiscalSign = r_data.FiscalSign
                    };
            }
            else
            {
                request = new Receipt();
                if (!string.IsNullOrWhiteSpace(slip))
                {
                    request.terminal_slip = slip.Trim();
                }
            }

            request.cashier_name = user.name;

            List<ReceiptPosition> idata = new List<ReceiptPosition>();

            foreach (DataRow r in rdt.Rows)
            {
                // One bad row, such as a column of an unexpected type, aborts the whole receipt.
                // Nothing is sent and the cart is kept.
                try
                {
                    var position = new ReceiptPosition
                    {
                        code = r.Field<string>("code"),
                        articul = r.Field<string>("articul"),
                        barcode = string.IsNullOrEmpty(r.Field<string>("barcode"))
                        ? string.Format(Vocabulary.wz.BO(), r.Field<long>("id"))
                        : r.Field<string>("barcode"),
                        brand_name = r.Field<string>("brand_name"),
                        producer_name = r.Field<string>("producer_name"),
                        name = r.Field<string>("name"),
                        quantity = (long)(r.Field<decimal>("quantity") * 1_000m),
                        discount = (long)(r.Field<decimal>("discount") * 100m),
                        amount = (long)(r.Field<decimal>("price") * r.Field<decimal>("quantity") * 100m),
                        vat_value = (long)r.Field<decimal>("vat_value"),
                        label = r.Field<string>("remark"),
                        icps = r.Field<string>("icps"),
                        unit_kkm_code = (int)r.Field<long>("unit_kkm_code"),
                        unit_name = r.Field<string>("unit_name"),
                        commission_inn = r.Field<string>("commission_inn"),
                        package_code = r.Field<string>("package_code"),
                        owner_type = r.Field<ItemOwnerTypeEnum>("owner_type")
                    };

                    // The name is cut to 60 characters and then trimmed, so the result can be
                    // shorter than 60.
                    if (position.name.Length > 60)
                    {
                        position.name = position.name.Substring(0, 60).Trim();
                    }

                    idata.Add(position);
                }
                catch (Exception ex)
                {
                    Enabled = true;
                    MessageBox.Show(ex.Message, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            request.positions = idata.ToArray();
            // There are always three entries in the order cash, terminal, other. The terminal
            // entry is sent even when card is 0, and other is always 0.
            var payments = new List<ReceiptPayment>();
            var c = new ReceiptPayment
            {
                name = Vocabulary.wz.BZ(),
                type = ReceiptPaymentType.Terminal,
                value = decimal.ToInt64(card * 100m),
                card_type = card_type,
                RRN = rnn
            };

            if (!string.IsNullOrWhiteSpace(payment_id))
            {
                c.payment_id = payment_id;
            }

            payments.Add(new ReceiptPayment
            {
                name = Vocabulary.wz.Bz(),
                type = ReceiptPaymentType.Cash,
                value = decimal.ToInt64(cash * 100m)
            });
            payments.Add(c);
            payments.Add(new ReceiptPayment
            {
                name = Vocabulary.wz.bA(),
                type = ReceiptPaymentType.Other,
                value = 0
            });

            request.payments = payments.ToArray();
            var persistent = new FMPersistent();
            if (cmbType.SelectedIndex == (int)getMainTypes.Sale) //Sale
            {
                if (chkReturn.Checked)
                    persistent.AddReceiptRefund(request);
                else
                {
                    ReceiptInfoAPI getInfo = persistent.AddReceiptSale(request);
                }
            }
            else if (cmbType.SelectedIndex == (int)getMainTypes.N10) //N10
            {
                persistent.AddAdvanceReceipt(request);
            }
            else //X10
            {
                persistent.AddCreditReceipt(request);
            }
            if (persistent.ErrorNo != 0)
            {
                // A payment already taken through the payment system is cancelled when fiscal
                // registration of the sale fails. Refunds and non-sale prints never cancel, and
                // neither does a sale without a payment id.
                if (cmbType.SelectedIndex == (int)getMainTypes.Sale && !chkReturn.Checked && !string.IsNullOrWhiteSpace(payment_id))
                {
                    var paymentSystemsPersistent = new PaymentSystemsPersistent();
                    paymentSystemsPersistent.PaymentCancel(new PaymentSystemPaymentId
                    {
                        payment_id = payment_id
                    });
                }
                MessageBox.Show(new Error(persistent.ErrorNo, persistent.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                newReceipt();
            Enabled = true;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            ReceiptInfo refundReceipt = null;
            if (chkReturn.Checked)
            {
                if (txtSaleReceipt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Vocabulary.wz.bD(), Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSaleReceipt.Focus();
                    return;
                }

                ReceiptPersistent receiptPersistent = new ReceiptPersistent();
                refundReceipt = receiptPersistent.GetInfo(new ReceiptInfoGet
                {
                    ReceiptNo = txtSaleReceipt.Text.Trim()
                });

                // The sale receipt is not stored locally, so its fiscal data is entered by hand.
                // The terminal id is upper-cased before use.
                if (refundReceipt == null)
                {
                    var frn = new frm_ReceiptFiscalData(false);
                    frn.txtNO.Value = txtSaleReceipt.Text.Trim().ToInt();
                    if (frn.ShowDialog(this) == DialogResult.OK)
                    {
                        refundReceipt = new ReceiptInfo
                        {
                            TerminalID = frn.txtTerminalID.Text.Trim().ToUpper(),
                            FiscalSign = frn.txtFiscal.Text.Trim(),
                            ReceiptNo = frn.txtNO.Value.ToString(),
                            DateTime = frn.txtDate.Value
                        };
                    }
                    else
                    {
                        MessageBox.Show(Vocabulary.wz.bd(), Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtSaleReceipt.Focus();
                        return;
                    }
                }
            }

            // This check comes after the refund lookup, so the fiscal-data dialog may already have
            // been filled in before a zero sum is reported.
            if (receipt_sum == 0)
            {
                MessageBox.Show(Vocabulary.wz.bE(), Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var frm = new frmPayment(receipt_sum, chkReturn.Checked);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                var payment_id = Vocabulary.wz.A();
                // card_type is 0 when paid through the payment system or with no card. Otherwise
                // it is 1 for a corporate card and 2 for any other card.
                var card_type = 0;
                if (frm.pay_data != null)
                {
                    payment_id = frm.pay_data.id;
                }
                else if (frm.txtCard.Value > 0)
                {
                    card_type = (frm.radioCorporate.Checked) ? 1 : 2;
                }

                Pay(frm.txtCard.Value, frm.txtCash.Value, payment_id, String.Empty, frm.rrn, card_type, refundReceipt);
            }
        }

        private void btnTemplateEdit_Click(object sender, EventArgs e)
        {
            // This needs exactly one selected row and uses the row of the first selected cell.
            if (grTemplate.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;

            int id = grTemplate.SelectedCells[0].RowIndex;
            TemplateType type = (TemplateType)Convert.ToInt64(grTemplate.Rows[id].Cells["type"].Value);
            new frmEditTemplate(type).ShowDialog(this);
        }

        private void btnXReport_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            var p = new PrintPresistent();
            var r = new FMPersistent();
            p.PrintZReportClose(r.GetZReportById(0));
        }

        private void btnMakeReport_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            var p = new ZReportPersistent();
            DataTable z = p.GetReport(txtDateBegin.Value, txtDateEnd.Value);
            grZReport.DataSource = z;
            // With no shift rows, no selection event fires, so the receipt grid is reloaded with
            // id 0 rather than left showing an earlier selection.
            if (z.Rows.Count == 0)
                grRReport.DataSource = new ReceiptPersistent().GetReport(0);
        }

        private void grZReport_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // RowStateChanged also fires for other state changes. Only a change of the Selected
            // state reloads the receipts.
            if (e.StateChanged != DataGridViewElementStates.Selected)
                return;
            var id = Convert.ToInt64(e.Row.Cells["id"].Value);
            grRReport.DataSource = new ReceiptPersistent().GetReport(id);
        }

        private void btnReportInfoPrint_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            // This needs exactly one selected shift row. Print errors are reported from the
            // printer object, not from the fiscal call.
            if (grZReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;
            int x = grZReport.SelectedCells[0].RowIndex;
            long id = Convert.ToInt64(grZReport.Rows[x].Cells["id"].Value);
            var p = new FMPersistent();
            var z_data = p.GetZReportById(id);

            var print = new PrintPresistent();
            print.PrintZReportClose(z_data);
            if (print.ErrorNo != 0)
            {
                MessageBox.Show(new Error(print.ErrorNo, print.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReceiptPrint_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            if (grRReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                return;
            int id = grRReport.SelectedCells[0].RowIndex;
            // The receipt number is read from the cell named "column0".
            string receipt_no = Convert.ToString(grRReport.Rows[id].Cells["column0"].Value);
            var r = new ReceiptPersistent();
            r.Duplicate(receipt_no);
            if (r.ErrorNo != 0)
            {
                MessageBox.Show(new Error(r.ErrorNo, r.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog(this);
        }

        private void pnButtons_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Minimising logs the cashier out and hides the window.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // user_id 0 means nobody is logged in, so this guard avoids writing a second
                // logout entry.
                if (Setting.user_id != 0)
                {
                    UserAuthorization.WriteLog(new UsersPersistent().GetById(Setting.user_id).login, AuthLogActionEnum.Logout, AuthLogStatusEnum.Success);
                    Setting.user_id = 0;
                }
                allowVisible = false;
                Hide();
            }
        }

        private void btnOpenZ_Click(object sender, EventArgs e)
        {
            // The button is disabled while the call runs so a repeated click cannot open two
            // shifts. Every exit path re-enables it.
            if (!btnOpenZ.Enabled)
                return;
            btnOpenZ.Enabled = false;
            if (!CanDo())
            {
                btnOpenZ.Enabled = true;
                return;
            }
            var a = new ZReportPersistent();
            // A shift is opened only when none is current and Check succeeds.
            if (a.GetCurrent() == null)
            {
                // Button2 makes No the default, so pressing Enter does not open a shift.
                if (MessageBox.Show(Vocabulary.wz.bf(), Vocabulary.wz.az(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    btnOpenZ.Enabled = true;
                    return;
                }
                if (a.Check())
                {
                    var fmp = new FMPersistent();
                    if (fmp.OpenZReport() == null)
                    {
                        MessageBox.Show(
                            new Error(fmp.ErrorNo, fmp.ErrorDescription).errdescription,
                            Vocabulary.wz.l(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                    else
                    {
                        MessageBox.Show(Vocabulary.wz.bG(), Vocabulary.wz.BQ(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show(new Error(a.ErrorNo, a.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Vocabulary.wz.bg(), Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnOpenZ.Enabled = true;
        }

        private void btnCloseZ_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            var a = new ZReportPersistent();
            // A shift can be closed only while one is current. The confirmation defaults to No.
            if (a.GetCurrent() != null)
            {
                if (MessageBox.Show(Vocabulary.wz.bH(), Vocabulary.wz.az(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                if (a.Check())
                {
                    var fmp = new FMPersistent();
                    if (fmp.CloseZReport() == null)
                        MessageBox.Show(new Error(fmp.ErrorNo, fmp.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(Vocabulary.wz.bh(), Vocabulary.wz.BQ(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(new Error(a.ErrorNo, a.ErrorDescription).errdescription, Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(Vocabulary.wz.bI(), Vocabulary.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
