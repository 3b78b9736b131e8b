using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Log;
using ZenviLor.Models;
using ZenviLor.Persistents;
using System;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    public partial class frmPayment : Form
    {
        private decimal sum { get; set; }
        /// <summary>
        /// Empty unless a card amount was confirmed through the slip dialog in btnOk_Click.
        /// </summary>
        public string rrn { get; set; } = "";

        /// <summary>
        /// Stays null unless the bank terminal or the payment intermediary path succeeds. Caller
        /// reads it after ShowDialog returns.
        /// </summary>
        public PaymentSystemPayment pay_data { get; set; }
        /// <summary>
        /// Each button's visibility follows whether its integrations are enabled, and both buttons
        /// stay hidden for returns.
        /// </summary>
        public frmPayment(decimal sum, bool is_return)
        {
            InitializeComponent();
            // Assign sum before setting txtCash, because that triggers txtCash_ValueChanged, which
            // reads sum to fill txtCard.
            this.sum = sum;
            // The whole total starts as cash. The handler then sets card to 0, so for a total of
            // 50.00 the split is cash 50.00 and card 0.00.
            this.txtCash.Value = sum;
            this.lblPayment.Text = sum.ToString(Setting.t_money_fromat);
            if ((Setting.GetSysConfig(FieldName.ingenico_enabled).ToInt() == 1 || Setting.GetSysConfig(FieldName.pax_enabled).ToInt() == 1) && !is_return)
            {
                this.btn_send_terminal.Enabled = true;
                this.btn_send_terminal.Visible = true;
            }
            else
            {
                this.btn_send_terminal.Enabled = false;
                this.btn_send_terminal.Visible = false;
            }

            if ((Setting.GetSysConfig(FieldName.extera_agent_enabled).ToInt() == 1 || Setting.GetSysConfig(FieldName.tt_terminal_enabled).ToInt() == 1) && !is_return)
            {
                this.btn_pay_via_payment_systems.Enabled = true;
                this.btn_pay_via_payment_systems.Visible = true;
            }
            else
            {
                this.btn_pay_via_payment_systems.Enabled = false;
                this.btn_pay_via_payment_systems.Visible = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtCash.Value < 0)
            {
                MessageBox.Show(UI.txtCash + " 0 der az ola bilməz!!!", UI.messageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtCash.Focus();
                return;

            }
            if (txtCard.Value < 0)
            {
                MessageBox.Show(UI.txtCard + " 0 der az ola bilməz!!!", UI.messageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtCard.Focus();
                return;

            }
            // The split must add up exactly to the total. Card and cash are checked again here in
            // case the pair got out of step.
            if (txtCard.Value + txtCash.Value != sum)
            {
                MessageBox.Show(UI.ödəniş_düzgün_deyil, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (this.txtCard.Value > 0)
            {
                frm_CardTypeSelect frm = new frm_CardTypeSelect() { };
                // The card type is chosen on this form. The slip dialog shows it locked so it
                // cannot be changed there.
                frm.radioCorporate.Enabled = false;
                frm.radioPersonal.Enabled = false;
                frm.radioCorporate.Checked = this.radioCorporate.Checked;
                frm.radioPersonal.Checked = this.radioPersonal.Checked;

                frm.txtRNN.Focus();
                var f = frm.ShowDialog(this);
                // Without a slip number a card payment cannot be confirmed, so the form stays
                // open.
                if (f != DialogResult.OK)
                {
                    
                    MessageBox.Show(UI.kartbrn_verilməlidir, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                rrn = frm.txtRNN.Text.Trim();
            }

            // Disable the form before setting DialogResult, which closes this modal form, so no
            // further input reaches it.
            Enabled = false;
            DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private async void btn_send_terminal_Click(object sender, EventArgs e)
        {
            if (txtCard.Value + txtCash.Value != sum)
            {
                MessageBox.Show(UI.ödəniş_düzgün_deyil, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtCard.Value <= 0)
            {
                MessageBox.Show(UI.xp + lblCard.Text + UI.ml, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCard.Focus();
                return;
            }
            PaymentSystemsEnum p_s = PaymentSystemsEnum.Default;
            // Ask which terminal to use only when both are enabled. Cancelling aborts the whole
            // payment.
            if (
                Setting.GetSysConfig(FieldName.ingenico_enabled).ToInt() == 1 &&
                Setting.GetSysConfig(FieldName.pax_enabled).ToInt() == 1)
            {
                frm_PaymentCardSystemSelect frm = new frm_PaymentCardSystemSelect() { };
                var res = frm.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    if (frm.radioIngenico.Checked)
                    {
                        p_s = PaymentSystemsEnum.Ingenico;
                    }
                    else
                        p_s = PaymentSystemsEnum.PAX;
                }
                else
                {
                    MessageBox.Show(UI.c_b_r, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if (Setting.GetSysConfig(FieldName.ingenico_enabled).ToInt() == 1)
            {
                p_s = PaymentSystemsEnum.Ingenico;
            }
            else if (Setting.GetSysConfig(FieldName.pax_enabled).ToInt() == 1)
            {
                p_s = PaymentSystemsEnum.PAX;
            }



            var paymentSystemsPersistent = new PaymentSystemsPersistent();
            // Block input while the payment request runs. Controls are enabled again afterwards
            // whatever the outcome.
            this.Enabled = false;
            this.btn_send_terminal.Enabled = false;
            this.btnOk.Enabled = false;
            this.btnCancel.Enabled = false;
            // 1 means corporate card and 2 means any other card.
            int card_type = 2;
            if (radioCorporate.Checked)
                card_type = 1;
            var res_data = paymentSystemsPersistent.PaymentAdd(new PaymentSystemPaymentAdd()
            {
                payment_system_id = p_s,
                amount = (long)(this.txtCard.Value * 100M),
                card_type = card_type
            });
            // A non-zero ErrorNo means failure. The dialog stays open so the cashier can retry or
            // choose another way.
            if (paymentSystemsPersistent.ErrorNo != 0)
            {
                MessageBox.Show(new Error(paymentSystemsPersistent.ErrorNo, paymentSystemsPersistent.ErrorDescription).errdescription,
                         UI.messageBoxCaption,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Store the result before closing so the caller can read it.
                pay_data = res_data;
                DialogResult = DialogResult.OK;
            }
            this.Enabled = true;
            this.btn_send_terminal.Enabled = true;
            this.btnOk.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        private void txtCash_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value raises ValueChanged only on an actual change, so the two handlers stop
            // after one round trip. For a total of 100, cash 30 sets card to 70, and card 70 then
            // recomputes cash as 30.
            this.txtCard.Value = sum - txtCash.Value;
        }

        private void txtCard_ValueChanged(object sender, EventArgs e)
        {
            this.txtCash.Value = sum - txtCard.Value;
        }

        private void btn_pay_via_payment_systems_Click(object sender, EventArgs e)
        {
            if (txtCard.Value + txtCash.Value != sum)
            {
                MessageBox.Show(UI.ödəniş_düzgün_deyil, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtCard.Value <= 0)
            {
                MessageBox.Show(UI.xp + lblCard.Text + UI.ml, UI.messageBoxCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCard.Focus();
                return;
            }
            // Only the card portion is handed to the intermediary dialog.
            var pForm = new frmPaymentSystemsPay(this.txtCard.Value);
            if (pForm.ShowDialog(this) == DialogResult.OK)
            {
                pay_data = pForm.pay_data;
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
