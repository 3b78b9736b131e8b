using System.Text;
using System.Windows.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Shows a stored receipt as text. The receipt is loaded in the constructor by its id (the
    /// same id ReceiptPersistent.Duplicate prints); when loading fails, error is set and the
    /// caller shows error.description instead of the dialog.
    /// </summary>
    public partial class frm_ReceiptView : Form
    {
        public Error error;

        public frm_ReceiptView(string id)
        {
            InitializeComponent();

            ReceiptPersistent receiptPersistent = new ReceiptPersistent();
            Models.FM_Print.Receipt receipt = receiptPersistent.GetPrintReceiptById(id);
            if (receiptPersistent.ErrorNo != 0)
            {
                error = new Error(receiptPersistent.ErrorNo, receiptPersistent.ErrorDescription);
                return;
            }
            txtReceipt.Text = ReceiptText(receipt);
        }

        /// <summary>
        /// Lays the print model out in the order of the printed receipt: header, positions,
        /// totals, payments, fiscal data and the card terminal slip.
        /// </summary>
        private string ReceiptText(Models.FM_Print.Receipt receipt)
        {
            string line = new string('-', 40);
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Чек № " + receipt.seq + (receipt.is_return ? " (возврат)" : ""));
            sb.AppendLine(receipt.time.ToString(Setting.t_date_format));
            sb.AppendLine("Кассир: " + receipt.cashier_name);
            sb.AppendLine(line);

            if (receipt.positions != null)
            {
                for (int i = 0; i < receipt.positions.Length; i++)
                {
                    Models.FM_Print.ReceiptPosition p = receipt.positions[i];
                    sb.AppendLine((i + 1) + ". " + p.name);
                    sb.AppendLine("   " + p.quantity.ToString(Setting.t_money_fromat) + " x " + p.price2.ToString(Setting.t_money_fromat) + " = " + p.price2_amount.ToString(Setting.t_money_fromat));
                    if (p.discount + p.other > 0)
                    {
                        sb.AppendLine("   Скидка: " + (p.discount + p.other).ToString(Setting.t_money_fromat));
                    }
                }
            }
            sb.AppendLine(line);

            sb.AppendLine("Итого: " + receipt.total_amount.ToString(Setting.t_money_fromat));
            sb.AppendLine("НДС: " + receipt.total_vat_amount.ToString(Setting.t_money_fromat));
            if (receipt.payments != null)
            {
                foreach (Models.FM_Print.ReceiptPayment payment in receipt.payments)
                {
                    sb.AppendLine(payment.name + ": " + payment.value.ToString(Setting.t_money_fromat));
                }
            }
            sb.AppendLine(line);

            sb.AppendLine("ФМ: " + receipt.terminal_id);
            sb.AppendLine("ФП: " + receipt.fiscal_sign);
            sb.AppendLine(receipt.qr_code_url);

            if (!string.IsNullOrWhiteSpace(receipt.terminal_slip))
            {
                sb.AppendLine(line);
                sb.AppendLine(receipt.terminal_slip);
            }
            return sb.ToString();
        }
    }
}
