using System.Windows.Forms;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Shown at start-up when UpdaterPersistent.CheckUpdate finds a newer version. Start-up ends
    /// once it closes.
    /// </summary>
    public partial class frm_Update : Form
    {
        public frm_Update()
        {
            InitializeComponent();
        }
    }
}
