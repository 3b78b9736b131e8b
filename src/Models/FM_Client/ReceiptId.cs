/*
 * Carries a receipt id as a string.
 */
namespace ZenviLor.Models.FM_Client;

public class ReceiptId
{
	public string id { get; set; }
}
