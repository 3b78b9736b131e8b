using System;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Asks for the card type and the RRN of the terminal slip. Callers read radioCorporate,
    /// radioPersonal and txtRNN after OK, and take anything but OK as "no RRN given", so OK is
    /// enabled only while txtRNN holds text.
    /// </summary>
    public partial class frm_CardTypeSelect : Form
    {
        public frm_CardTypeSelect()
        {
            InitializeComponent();
        }

        private void txtRNN_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = txtRNN.Text.Trim().Length > 0;
        }
    }
}
