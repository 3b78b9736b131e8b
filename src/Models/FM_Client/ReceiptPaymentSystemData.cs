/*
 * Carries a payment system id, a payment id and a phone number.
 */
namespace ZenviLor.Models.FM_Client;

public class ReceiptPaymentSystemData
{
	public string paymentsystem_id { get; set; }

	public string payment_id { get; set; }

	public string phone { get; set; }
}
