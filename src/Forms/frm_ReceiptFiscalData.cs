using _reg = vm.wz;
using System;
using System.Windows.Forms;
using ZenviLor.Models;
using ZenviLor.Persistents;

namespace ZenviLor.Forms
{
    public partial class frm_ReceiptFiscalData : Form
    {
        public string barcode = _reg.A();
        bool islabel;
        public frm_ReceiptFiscalData(bool islabel = false)
        {
            InitializeComponent();

            barcode = _reg.A();
            this.islabel = islabel;
            // Label mode fixes the number at 1. Otherwise the number is editable and the terminal
            // id is read-only.
            if (islabel)
            {
                txtNO.Value = 1;
                txtNO.ReadOnly = true;
                txtNO.Enabled = false;
            }
            else
            {
                txtNO.ReadOnly = false;
                txtNO.Enabled = true;
                txtTerminalID.ReadOnly = true;
                txtTerminalID.Text = _reg.A();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frm_ReceiptFiscalData_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so this overwrites the terminal id in both modes.
            txtTerminalID.Text = HashPersistent.fm_terminal_id;
        }

        /// <summary>
        /// Whitespace-only input counts as empty. The first empty field is reported and focused,
        /// and the dialog stays open. Number and date need no check here because their controls
        /// enforce ranges.
        /// </summary>
        private void btnOk_Click_1(object sender, EventArgs e)
        {
            if (txtTerminalID.Text.Trim().Length == 0)
            {
                Error err = new Error(70600, _reg.kj() + lblTerminalID.Text);
                MessageBox.Show(err.errdescription, _reg.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTerminalID.Focus();
                return;
            }
            if (txtFiscal.Text.Trim().Length == 0)
            {
                Error err = new Error(70600, _reg.kj() + lblFiscal.Text);
                MessageBox.Show(err.errdescription, _reg.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFiscal.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
