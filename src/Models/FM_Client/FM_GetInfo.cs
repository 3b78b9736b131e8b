/*
 * Holds the GetInfo reply: the terminal, the current receipt sequence and time, receipt and
 * Z-report counts with their limits, and available memory counters. It extends Recv_Result_Base.
 */
using ZenviLor.Models.FM;

namespace ZenviLor.Models.FM_Client;

public class FM_GetInfo : Recv_Result_Base
{
	public string TerminalID { get; set; }
	public string CurrentReceiptSeq { get; set; }
	public string CurrentTime { get; set; }
	public long ReceiptCount { get; set; }
	public long ReceiptMaxCount { get; set; }
	public long ZReportCount { get; set; }

	public long ZReportMaxCount { get; set; }

	public long AvailablePersistentMemory { get; set; }

	public long AvailableResetMemory { get; set; }

	public long AvailableDeselectMemory { get; set; }
}
