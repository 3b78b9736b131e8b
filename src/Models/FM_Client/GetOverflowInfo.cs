/*
 * Reports how many Z-reports and unsent receipts can still be stored.
 */
namespace ZenviLor.Models.FM_Client;

public class GetOverflowInfo
{
	public long AvaialableZReportCount { get; set; }
	public long AvaialableUnsendReceiptCount { get; set; }
}
