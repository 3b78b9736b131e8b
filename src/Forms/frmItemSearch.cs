using ZenviLor.Persistents;
using System;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    public partial class frmItemSearch : Form
    {
        public delegate void ItemSearchHandler(long itm_id);
        public event ItemSearchHandler ItemAddNotify;

        public frmItemSearch()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            grItems.DataSource = new ItemsPersistent().GetDataTable(txtSearch.Text.Trim());
        }

        private void frmItemSearch_Shown(object sender, EventArgs e)
        {
            grItems.DataSource = new ItemsPersistent().GetDataTable("");
        }

        private void grItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grItems.CurrentRow == null) return;
            int selectedRow = grItems.CurrentRow.Index;
            // Reads the hidden itm_id column by name, so that column must stay in the grid even
            // though it is never shown.
            long itm_id = grItems["itm_id", selectedRow].Value.ToString().ToInt64();
            // A zero id is not reported to subscribers.
            if (itm_id == 0) return;
            ItemAddNotify?.Invoke(itm_id);
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter))
            {
                // Marking the key handled keeps Enter from reaching the text box.
                e.Handled = true;
                this.btnSearch_Click(sender, null);
            }
        }
    }
}
