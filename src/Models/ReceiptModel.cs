/*
 * Bundles the three forms of one receipt: client, fiscal module and print. It adds the fiscal
 * module method to send, and the aliases keep the three same-named Receipt classes apart.
 */
using FM_Client_Receipt = ZenviLor.Models.FM_Client.Receipt;
using FM_Receipt = ZenviLor.Models.FM.Receipt;
using print_Receipt = ZenviLor.Models.FM_Print.Receipt;

namespace ZenviLor.Models;
public class ReceiptModel
{
	public FM_Client_Receipt client_receipt { get; set; }

	public FM_Receipt fm_receipt { get; set; }

	public print_Receipt print_receipt { get; set; }

	public FM.FM_MethodsEnum _FM_method { get; set; }
}
