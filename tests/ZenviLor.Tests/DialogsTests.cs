using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;

namespace ZenviLor.Tests
{
    public class DialogsTests
    {
        // Runs a form's private click handler. The paths tested show no message box; should one
        // open all the same (a broken check), it is closed and the test fails instead of hanging.
        private static void Click(Form form, string handler)
        {
            bool boxShown = false;
            // A Forms timer ticks only while a message loop pumps; a modal box runs its own loop,
            // so the tick can close it while Invoke is still blocked.
            var timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, because closing a form changes
                // Application.OpenForms and would break a live enumeration.
                foreach (var open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    boxShown = true;
                    open.Close();
                }
            };
            timer.Start();
            try
            {
                // A renamed handler makes GetMethod return null and this line throw; an exception
                // inside the handler arrives wrapped in TargetInvocationException.
                form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                // Disposed in finally so it cannot tick into a later test.
                timer.Dispose();
            }
            Assert.False(boxShown, handler + " showed a message box");
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void Payment_StartsAllInCashAndOffersTheTerminalOnlyForSalesWithOneEnabled()
        {
            // sys_config is static and shared by every test, so each one replaces it before
            // building a form instead of relying on an earlier test.
            Setting.sys_config = new Dictionary<string, string> { { FieldName.pax_enabled.ToUpper(), "1" } };
            using (var sale = new frmPayment(50m, false))
            using (var refund = new frmPayment(50m, true))
            {
                Assert.Equal(50m, sale.txtCash.Value);
                Assert.Equal(0m, sale.txtCard.Value);
                Assert.True(Field<Button>(sale, "btn_send_terminal").Enabled);
                Assert.False(Field<Button>(sale, "btn_pay_via_payment_systems").Enabled);
                Assert.False(Field<Button>(refund, "btn_send_terminal").Enabled);
            }
        }

        [Fact]
        public void Payment_CashAndCardAlwaysAddUpToTheTotal()
        {
            Setting.sys_config = new Dictionary<string, string>();
            using (var form = new frmPayment(100m, false))
            {
                form.txtCash.Value = 30m;
                // The other side follows the one set: 100 - 30 = 70 on card, then 100 - 40 = 60 in
                // cash.
                Assert.Equal(70m, form.txtCard.Value);
                form.txtCard.Value = 40m;
                Assert.Equal(60m, form.txtCash.Value);
            }
        }

        [Fact]
        public void Payment_AllInCashIsAcceptedWithoutAnRrnAndCancelCancels()
        {
            Setting.sys_config = new Dictionary<string, string>();
            using (var form = new frmPayment(25.5m, false))
            {
                Click(form, "btnOk_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("", form.rrn);
            }
            using (var form = new frmPayment(25.5m, false))
            {
                Click(form, "btnCancel_Click");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }

        [Fact]
        public void PosEdit_LabelModeFixesTheCountAndPlainModeLocksTheLabel()
        {
            using (var labelled = new frmPosEdit(true))
            using (var plain = new frmPosEdit(false))
            {
                Assert.Equal(1m, labelled.txtCount.Value);
                Assert.False(labelled.txtCount.Enabled);
                Assert.True(plain.txtCount.Enabled);
                Assert.True(plain.txtLabel.ReadOnly);
            }
        }

        [Fact]
        public void PosEdit_AcceptsADiscountEqualToTheLineTotalWithoutAnInn()
        {
            using (var form = new frmPosEdit(false))
            {
                form.txtPrice.Value = 10.50m;
                form.txtCount.Value = 2m;
                // 10.50 × 2 = 21.00, so the discount equals the line total exactly; an INN of only
                // spaces counts as none given.
                form.txtDiscount.Value = 21.00m;
                form.txtINN.Text = "  ";
                Click(form, "btnOk_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void PosEdit_AcceptsTheMarkingCodeOfItsOwnItem()
        {
            using (var form = new frmPosEdit(true))
            {
                form.barcode = "4601234567890";
                form.txtPrice.Value = 15m;
                // The spaces at both ends are part of the input; the form must accept the label
                // with them.
                form.txtLabel.Text = " 0104601234567890101234567218888 ";
                Click(form, "btnOk_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void CardTypeSelect_OkIsEnabledOnlyWhileAnRrnIsGiven()
        {
            using (var form = new frm_CardTypeSelect())
            {
                var ok = Field<Button>(form, "btnOk");
                Assert.False(ok.Enabled);
                form.txtRNN.Text = "123456789012";
                Assert.True(ok.Enabled);
                // Whitespace alone counts as no RRN and disables OK again.
                form.txtRNN.Text = "   ";
                Assert.False(ok.Enabled);
            }
        }
            [Fact]
        public void ItemSearch_DoubleClickReportsTheRowsItemButNotAZeroId()
        {
            using (var form = new frmItemSearch())
            {
                var grid = Field<DataGridView>(form, "grItems");
                var table = new DataTable();
                table.Columns.Add("itm_id", typeof(long));
                table.Rows.Add(17L);
                table.Rows.Add(0L);
                grid.DataSource = table;
                var reported = new List<long>();
                form.ItemAddNotify += id => reported.Add(id);
                foreach (int row in new[] { 0, 1 })
                {
                    grid.CurrentCell = grid[1, row];
                    form.GetType().GetMethod("grItems_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(1, row) });
                }
                // Row 0 holds id 17 and row 1 holds 0; only the first double-click may raise
                // ItemAddNotify.
                Assert.Equal(new[] { 17L }, reported);
            }
        }
    }
}
