/*
 * Holds one named custom value attached to a receipt.
 */
namespace ZenviLor.Models;

public class ReceiptCustomVariables
{
	public string name { get; set; }

	public string value { get; set; }
}
