/*
 * Holds the fiscal memory info reply: the terminal, the current receipt sequence and time, and
 * accumulated sale and refund totals for cash, card and VAT. It extends Recv_Result_Base.
 */
using ZenviLor.Models.FM;

namespace ZenviLor.Models.FM_Client;

public class FM_FiscalMemoryInfo : Recv_Result_Base
{
	public string TerminalID { get; set; }
	public string CurrentReceiptSeq { get; set; }
	public string CurrentTime { get; set; }
	public long AccumulatedRefundCash { get; set; }

	public long AccumulatedRefundVAT { get; set; }
	public long AccumulatedRefundCard { get; set; }
	public long AccumulatedSaleCash { get; set; }

	public long AccumulatedSaleVAT { get; set; }
	public long AccumulatedSaleCard { get; set; }
}
