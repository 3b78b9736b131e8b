using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLor.Global;
using ZenviLor.Global.Settings;

namespace ZenviLor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Reads a private instance field by name. After a rename GetField returns null, so the
        /// test fails at run time, not at compile time.
        /// </summary>
        private static T Get<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(frmMain form, string name, params object[] args)
        {
            // Invokes a private method by name. The args must match its parameters in count and
            // type.
            typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        [Fact]
        public void Window_StaysHiddenUntilShowFormAllowsIt()
        {
            using (var form = new frmMain())
            {
                // Show on its own leaves the window hidden.
                form.Show();
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void NewReceipt_EmptiesThePositionsAndTheTotal()
        {
            using (var form = new frmMain())
            {
                DataTable rdt = Get<DataTable>(form, "rdt");
                // The values follow rdt's column order. If a column is added to rdt or moved, this
                // row has to change.
                rdt.Rows.Add(1L, "1", "Хлеб", "", "4780000000017", "", "", "", 0L, 3m, 0m, 2m, 6m, 0m, "", false, "", 1L, "", "", "", 0);
                // receipt_sum is set directly so the test can see newReceipt reset it, whatever
                // the rows hold.
                typeof(frmMain).GetField("receipt_sum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 6m);
                Get<CheckBox>(form, "chkReturn").Checked = true;

                Call(form, "newReceipt");

                Assert.Empty(rdt.Rows);
                Assert.Equal(0m, Get<decimal>(form, "receipt_sum"));
                // The label is compared in the same money format the form uses.
                Assert.Equal(0m.ToString(Setting.t_money_fromat), Get<Label>(form, "lblPayment").Text);
                Assert.False(Get<CheckBox>(form, "chkReturn").Checked);
            }
        }

        [Fact]
        public void SaleGrid_ShowsThePositionsUnderTheCellNamesTheEditorReads()
        {
            using (var form = new frmMain())
            {
                var grid = Get<DataGridView>(form, "grSale");
                // Reading Handle makes the grid's window exist before the row is added, so the
                // binding shows the row.
                Assert.NotEqual(System.IntPtr.Zero, grid.Handle);
                Get<DataTable>(form, "rdt").Rows.Add(1L, "1", "Хлеб", "", "4780000000017", "", "", "", 0L, 3m, 0.5m, 2m, 5.5m, 0m, "", false, "", 1L, "", "123", "", 0);
                var cells = grid.Rows[0].Cells;
                // Cells are looked up by these column names. Renaming a grid column breaks the
                // editor that reads them.
                Assert.Equal(2m, cells["pcount"].Value);
                Assert.Equal(0.5m, cells["discount"].Value);
                Assert.Equal(5.5m, cells["sum"].Value);
                Assert.Equal("123", cells["item_inn"].Value);
            }
        }

        [Fact]
        public void SaleRegisterKeys_FollowTheSelectedTab()
        {
            using (var form = new frmMain())
            {
                var tabs = Get<TabControl>(form, "tcMain");
                // Handle is read first so that the tab control exists as a window before its
                // selection is changed.
                Assert.NotEqual(System.IntPtr.Zero, tabs.Handle);
                Assert.True(Get<bool>(form, "is_sale_register"));
                tabs.SelectedIndex = 1;
                // is_sale_register and c_tab follow every tab change, both away from the first tab
                // and back to it.
                Assert.False(Get<bool>(form, "is_sale_register"));
                Assert.Same(tabs.SelectedTab, Get<TabPage>(form, "c_tab"));
                tabs.SelectedIndex = 0;
                Assert.True(Get<bool>(form, "is_sale_register"));
            }
        }

        [Fact]
        public void ClosingByTheUser_OnlyMinimisesTheWindow()
        {
            // Setting is static and shared by all tests, so the user is fixed before the form is
            // built.
            Setting.user_id = 0;
            using (var form = new frmMain())
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // The handler is called directly, with the form as sender.
                Call(form, "frmMain_FormClosing", form, closing);
                // A close by the user is cancelled and turned into a minimise.
                Assert.True(closing.Cancel);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);

                var byProgram = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // With can_close set, the same user close goes through.
                typeof(frmMain).GetField("can_close", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                Call(form, "frmMain_FormClosing", form, byProgram);
                Assert.False(byProgram.Cancel);
            }
        }

        [Fact]
        public void Init_FillsThePaxPageAndTheLibraryPathFromTheKeysTheirSavesWrite()
        {
            // Keys are stored upper-cased because GetSysConfig looks them up that way.
            Setting.sys_config = new Dictionary<string, string>
            {
                { Conts.CONTS_PAX_ENABLE_KEY.ToUpper(), "1" },
                { Conts.CONTS_PAX_INI_FOLDER_KEY.ToUpper(), "/srv/pax" },
                { Conts.CONTS_ARCUS_PATH_KEY.ToUpper(), "" },
            };
            using (var form = new frmMain())
            {
                Call(form, "loadTerminalSettings");
                Assert.True(Get<CheckBox>(form, "chk_pax_enable").Checked);
                Assert.Equal("/srv/pax", Get<TextBox>(form, "txt_pax_ini_path").Text);
                // An empty library path leaves pcAcquire disabled.
                Assert.False(Get<TabControl>(form, "pcAcquire").Enabled);

                // Only a flag of 1 switches the terminal on, as TerminalPersistent reads it.
                Setting.sys_config[Conts.CONTS_PAX_ENABLE_KEY.ToUpper()] = "2";
                // A non-empty library path is what enables pcAcquire on the reload.
                Setting.sys_config[Conts.CONTS_ARCUS_PATH_KEY.ToUpper()] = "/srv/arcus.dll";
                Call(form, "loadTerminalSettings");
                Assert.False(Get<CheckBox>(form, "chk_pax_enable").Checked);
                Assert.Equal("/srv/arcus.dll", Get<TextBox>(form, "txt_arcus_path").Text);
                Assert.True(Get<TabControl>(form, "pcAcquire").Enabled);
            }
        }

        [Fact]
        public void IngenicoPage_ItsSwitchOpensTheFolderChoiceAndHoldsItsSaveAndTerminalButtons()
        {
            using (var form = new frmMain())
            {
                var page = Get<TabPage>(form, "tbIngenico");
                var enable = Get<CheckBox>(form, "chk_ingenico_enable");
                // The path button follows the checkbox in both directions.
                enable.Checked = true;
                Assert.True(Get<Button>(form, "btn_ingenico_path").Enabled);
                enable.Checked = false;
                Assert.False(Get<Button>(form, "btn_ingenico_path").Enabled);
                // The arcus save button and its button panel sit on the Ingenico page.
                Assert.Same(page, Get<Button>(form, "btn_arcus_save").Parent);
                Assert.Same(page, Get<Panel>(form, "panel_arcus_buttons").Parent);
            }
        }
    }
}
