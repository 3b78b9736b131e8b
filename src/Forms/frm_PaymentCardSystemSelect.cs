using System.Windows.Forms;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Asks which card terminal to use when both Ingenico and PAX are enabled. Callers read
    /// radioIngenico after OK; PAX is taken otherwise.
    /// </summary>
    public partial class frm_PaymentCardSystemSelect : Form
    {
        public frm_PaymentCardSystemSelect()
        {
            InitializeComponent();
        }
    }
}
