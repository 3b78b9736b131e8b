using System.Windows.Forms;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Asks for one line of text. The caller sets the caption and the label, and reads txtBarcode
    /// after OK.
    /// </summary>
    public partial class frmBarcode : Form
    {
        public frmBarcode()
        {
            InitializeComponent();
        }
    }
}
