using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;
using ua;
using vm;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Positions of the open receipt. The columns follow the order in which txtBarcode_KeyPress
        /// and AddItemToReceipt add the values; Pay reads them by these names.
        /// </summary>
        private DataTable rdt = new DataTable();
        private decimal receipt_sum = 0;
        private TabPage c_tab;
        private bool is_license_set = false;
        /// <summary>
        /// The window stays hidden until showForm allows it, so Application.Run does not show it
        /// before the cashier has logged in.
        /// </summary>
        private bool allowVisible = false;
        /// <summary>
        /// Closing by the user only minimises the window (and logs the cashier out); the program
        /// itself sets this before it closes the form.
        /// </summary>
        private bool can_close = false;
        private bool is_sale_register = false;

        public frmMain()
        {
            InitializeComponent();
            rdt.Columns.Add("id", typeof(long));
            rdt.Columns.Add("code", typeof(string));
            rdt.Columns.Add("name", typeof(string));
            rdt.Columns.Add("articul", typeof(string));
            rdt.Columns.Add("barcode", typeof(string));
            rdt.Columns.Add("brand_name", typeof(string));
            rdt.Columns.Add("producer_name", typeof(string));
            rdt.Columns.Add("vat_name", typeof(string));
            rdt.Columns.Add("vatcode", typeof(long));
            rdt.Columns.Add("price", typeof(decimal));
            rdt.Columns.Add("discount", typeof(decimal));
            rdt.Columns.Add("quantity", typeof(decimal));
            rdt.Columns.Add("sum", typeof(decimal));
            rdt.Columns.Add("vat_value", typeof(decimal));
            rdt.Columns.Add("remark", typeof(string));
            rdt.Columns.Add("label_flag", typeof(bool));
            rdt.Columns.Add("icps", typeof(string));
            rdt.Columns.Add("unit_kkm_code", typeof(long));
            rdt.Columns.Add("unit_name", typeof(string));
            rdt.Columns.Add("commission_inn", typeof(string));
            rdt.Columns.Add("package_code", typeof(string));
            rdt.Columns.Add("owner_type", typeof(int));
            // The grid shows the receipt through its own columns, named as the cells are read.
            grSale.AutoGenerateColumns = false;
            grSale.DataSource = rdt;
            tcMain_SelectedIndexChanged(tcMain, EventArgs.Empty);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(allowVisible && value);
        }

        /// <summary>
        /// Shows the window, asking for a login first when nobody is logged in. A refused login
        /// leaves the window hidden.
        /// </summary>
        public void showForm()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(showForm));
                return;
            }
            if (Setting.user_id == 0 && !UserAuthorization.Auth())
            {
                return;
            }
            allowVisible = true;
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!can_close && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }
        }

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            c_tab = tcMain.SelectedTab;
            is_sale_register = c_tab == tbSaleRegister;
        }

        /// <summary>
        /// An operation may run only while no block stands (BlockPersistent.CanWork); otherwise the
        /// block is shown and the operation refused.
        /// </summary>
        private bool CanDo()
        {
            int errorNo = 0;
            string errorDescription = "";
            if (BlockPersistent.CanWork(ref errorNo, ref errorDescription))
            {
                return true;
            }
            MessageBox.Show(new Error(errorNo, errorDescription).errdescription, wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Starts an empty receipt: no positions, a zero total, a sale rather than a refund.
        /// </summary>
        private void newReceipt()
        {
            rdt.Rows.Clear();
            receipt_sum = 0;
            lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
            chkReturn.Checked = false;
            txtBarcode.Text = "";
            txtBarcode.Focus();
        }

        /// <summary>
        /// Fills the catalogue grid, filtered by the search box.
        /// </summary>
        private void loadItems()
        {
            grItems.DataSource = new ItemsPersistent().GetDataTable(txtItemSearch.Text.Trim());
        }

        /// <summary>
        /// Runs once, when the window is first shown: an empty receipt, the list of template types,
        /// the settings pages with the stored values (the same keys their save handlers write),
        /// then the catalogue.
        /// </summary>
        private void Init()
        {
            newReceipt();
            DataTable templates = new DataTable();
            templates.Columns.Add("type", typeof(long));
            templates.Columns.Add("name", typeof(string));
            foreach (TemplateType type in Enum.GetValues(typeof(TemplateType)))
            {
                templates.Rows.Add((long)type, type.ToString());
            }
            grTemplate.DataSource = templates;
            cmbPrinter.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(printer);
            }
            cmbPrinter.SelectedItem = Setting.GetSysConfig(wz.U());
            is_license_set = !string.IsNullOrWhiteSpace(Setting.GetSysConfig(wz.m()));
            txtLicense.Text = Setting.GetSysConfig(wz.m());
            txtLicense.Enabled = !is_license_set;
            txtTerminalID.Text = Setting.GetSysConfig(wz.n());
            txtEndPoint.Text = Setting.GetSysConfig(wz.O());
            txtHost.Text = Setting.GetSysConfig(wz.N());
            txtNTP1.Text = Setting.GetSysConfig(wz.o());
            txtNTP2.Text = Setting.GetSysConfig(wz.P());
            txtNTP3.Text = Setting.GetSysConfig(wz.p());
            txtNTP4.Text = Setting.GetSysConfig(wz.Q());
            txtOrgName.Text = Setting.GetSysConfig(wz.q());
            txtOrgInn.Text = Setting.GetSysConfig(wz.r());
            txtOrgAdr.Text = Setting.GetSysConfig(wz.R());
            txtOrgPhone.Text = Setting.GetSysConfig(wz.S());
            txtLatitude.Text = Setting.GetSysConfig(wz.u());
            txtLongitude.Text = Setting.GetSysConfig(wz.V());
            chkVat.Checked = Setting.GetSysConfig(wz.T()) == wz.h();
            chkStoreICPSDatabaseLocally.Checked = Setting.GetSysConfig(wz.t()) == wz.h();
            chk_use_additional_receipt_type.Checked = Setting.GetSysConfig(wz.s()) == wz.h();
            cmbOwnerType.SelectedIndex = Math.Min(Setting.GetSysConfig(wz.v()).ToInt(), cmbOwnerType.Items.Count - 1);
            // The payment-system pages, from the keys their save handlers write (frmMain.PaymentSystemsAndCatalogue.cs).
            // A service is on unless its flag reads 0, as the persistents' CheckEnabled reads it.
            chk_payme_enable.Checked = Setting.GetSysConfig(vf.V()).ToInt() != 0;
            txtPaymeId.Text = Setting.GetSysConfig(vf.v());
            txtPaymeKey.Text = Setting.GetSysConfig(vf.W());
            chk_click_enable.Checked = Setting.GetSysConfig(vf.w()).ToInt() != 0;
            txtClickMerchantId.Text = Setting.GetSysConfig(vf.X());
            txtClickKey.Text = Setting.GetSysConfig(vf.x());
            txtClickServiceId.Text = Setting.GetSysConfig(vf.Y());
            txtClickUserId.Text = Setting.GetSysConfig(vf.y());
            chk_uzum_enable.Checked = Setting.GetSysConfig(vf.Z()).ToInt() != 0;
            txtUzumMerchantId.Text = Setting.GetSysConfig(vf.z());
            txtUzumSecretKey.Text = Setting.GetSysConfig(vf.aA());
            txtUzumServiceID.Text = Setting.GetSysConfig(vf.aa());
            txtUzumUserID.Text = Setting.GetSysConfig(vf.aB());
            chk_anorgo_enable.Checked = Setting.GetSysConfig(vf.ab()).ToInt() != 0;
            txtAnorGoBranchId.Text = Setting.GetSysConfig(vf.aC());
            txtAnorGoKey.Text = Setting.GetSysConfig(vf.ac());
            // The Ingenico page, from btn_arcus_save_Click's keys; on only when its flag reads 1,
            // as frmMain_Load reads it.
            chk_ingenico_enable.Checked = Setting.GetSysConfig(wz.w()).ToInt() == 1;
            txt_ingenico_ini_path.Text = Setting.GetSysConfig(wz.X());
            loadTerminalSettings();
            loadItems();
        }

        /// <summary>
        /// The PAX page and the terminal library's path, from the keys btn_save_pax_Click and
        /// btn_arcus2_save_Click write. PAX is on only when its flag reads 1, as
        /// TerminalPersistent.CheckEnabled reads it; the terminal pages open once a library path
        /// is set, as after its save.
        /// </summary>
        private void loadTerminalSettings()
        {
            chk_pax_enable.Checked = Setting.GetSysConfig(Global.Conts.CONTS_PAX_ENABLE_KEY).ToInt() == 1;
            txt_pax_ini_path.Text = Setting.GetSysConfig(Global.Conts.CONTS_PAX_INI_FOLDER_KEY);
            txt_arcus_path.Text = Setting.GetSysConfig(Global.Conts.CONTS_ARCUS_PATH_KEY);
            pcAcquire.Enabled = !string.IsNullOrWhiteSpace(txt_arcus_path.Text);
        }
    }
}
