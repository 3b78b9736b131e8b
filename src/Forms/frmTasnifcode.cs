using System.Windows.Forms;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Asks for the code whose goods are imported from the OFD and whether the request is limited
    /// to this terminal. The caller reads txtBarcode and chk_pofm after OK.
    /// </summary>
    public partial class frmTasnifcode : Form
    {
        public frmTasnifcode()
        {
            InitializeComponent();
        }
    }
}
