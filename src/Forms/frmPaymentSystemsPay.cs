using _reg = vm.wz;
using System;
using System.Windows.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;

namespace ZenviLor.Forms
{
    public partial class frmPaymentSystemsPay : Form
    {
        public PaymentSystemPayment pay_data { get; set; }
        decimal sum { get; set; }
        public frmPaymentSystemsPay(decimal sum)
        {
            this.sum = sum;
            InitializeComponent();
        }
        private void frm_PaymentSystemsPay_Load(object sender, EventArgs e)
        {
            cmbPaymentSystem.Items.Clear();

            if (Setting.GetSysConfig(_reg.aA()).ToInt() == 1)
                cmbPaymentSystem.Items.Add(new ComboboxItem() { Value = PaymentSystemsEnum.ApplePay, Text = _reg.kD() });

            if (Setting.GetSysConfig(_reg.kd()).ToInt() == 1)
                cmbPaymentSystem.Items.Add(new ComboboxItem() { Value = PaymentSystemsEnum.GooglePay, Text = _reg.fn() });

            if (Setting.GetSysConfig(_reg.kE()).ToInt() == 1)
                cmbPaymentSystem.Items.Add(new ComboboxItem() { Value = PaymentSystemsEnum.MirPay, Text = _reg.ke() });

            if (Setting.GetSysConfig(_reg.aF()).ToInt() == 1)
                cmbPaymentSystem.Items.Add(new ComboboxItem() { Value = PaymentSystemsEnum.SumsungPay, Text = _reg.kF() });

            lblPayment.Text = sum.ToString(Setting.t_money_fromat);
        }
        private void cmbPaymentSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCode.Enabled = true;
            txtCode.Text = _reg.A();
            txtCode.Focus();
        }
        private void frmPaymentSystemsPay_Shown(object sender, EventArgs e)
        {
            // With exactly one enabled service, selecting it here raises SelectedIndexChanged,
            // which unlocks the code box. With none listed, the code box stays disabled, so Pay
            // never runs without a selection.
            if (cmbPaymentSystem.Items.Count == 1) cmbPaymentSystem.SelectedIndex = 0;
        }
        void Pay(string code)
        {
            this.Enabled = false;
            var SystemID = (PaymentSystemsEnum)((ComboboxItem)cmbPaymentSystem.SelectedItem).Value;
            var pers = new PaymentSystemsPersistent();
            // The amount is sent in hundredths, and the cast truncates. For example, 12.34 becomes
            // 1234 and 12.345 becomes 1234.
            pay_data = pers.PaymentAdd(new PaymentSystemPaymentAdd() { payment_system_id = SystemID, amount = (long)(sum * 100), token = code });
            if (pers.ErrorNo == 0)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On failure, pay_data is reset to null, so callers should only read it when
                // DialogResult is OK.
                pay_data = null;
                var err = new Error(pers.ErrorNo, pers.ErrorDescription);
                MessageBox.Show(err.errdescription, _reg.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Enabled = true;
        }
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Handling Enter here keeps the key from reaching the text box. The box is cleared
                // after each attempt so the next scan starts empty.
                e.Handled = true;
                Pay(txtCode.Text.Trim());
                txtCode.Text = _reg.A();
                txtCode.Focus();
            }
        }
    }
}
