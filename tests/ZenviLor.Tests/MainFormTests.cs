using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLor.Global.Settings;

namespace ZenviLor.Tests
{
    public class MainFormTests
    {
        private static T Get<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(frmMain form, string name, params object[] args)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        [Fact]
        public void Window_StaysHiddenUntilShowFormAllowsIt()
        {
            using (var form = new frmMain())
            {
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
                rdt.Rows.Add(1L, "1", "Хлеб", "", "4780000000017", "", "", "", 0L, 3m, 0m, 2m, 6m, 0m, "", false, "", 1L, "", "", "", 0);
                typeof(frmMain).GetField("receipt_sum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 6m);
                Get<CheckBox>(form, "chkReturn").Checked = true;

                Call(form, "newReceipt");

                Assert.Empty(rdt.Rows);
                Assert.Equal(0m, Get<decimal>(form, "receipt_sum"));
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
                Assert.NotEqual(System.IntPtr.Zero, grid.Handle);
                Get<DataTable>(form, "rdt").Rows.Add(1L, "1", "Хлеб", "", "4780000000017", "", "", "", 0L, 3m, 0.5m, 2m, 5.5m, 0m, "", false, "", 1L, "", "123", "", 0);
                var cells = grid.Rows[0].Cells;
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
                Assert.NotEqual(System.IntPtr.Zero, tabs.Handle);
                Assert.True(Get<bool>(form, "is_sale_register"));
                tabs.SelectedIndex = 1;
                Assert.False(Get<bool>(form, "is_sale_register"));
                Assert.Same(tabs.SelectedTab, Get<TabPage>(form, "c_tab"));
                tabs.SelectedIndex = 0;
                Assert.True(Get<bool>(form, "is_sale_register"));
            }
        }

        [Fact]
        public void ClosingByTheUser_OnlyMinimisesTheWindow()
        {
            Setting.user_id = 0;
            using (var form = new frmMain())
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(form, "frmMain_FormClosing", form, closing);
                Assert.True(closing.Cancel);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);

                var byProgram = new FormClosingEventArgs(CloseReason.UserClosing, false);
                typeof(frmMain).GetField("can_close", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                Call(form, "frmMain_FormClosing", form, byProgram);
                Assert.False(byProgram.Cancel);
            }
        }
    }
}
