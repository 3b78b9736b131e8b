/*
 * Holds one Z-report's summary: its number, its time span and receipt range, and sale and refund
 * totals with their counts.
 */
namespace ZenviLor.Models.FM_Client;

public class FM_ReportInfo
{
	public string TerminalID { get; set; }
	public long Number { get; set; }
	public long Count { get; set; }
	public string CloseTime { get; set; }
	public long LastReceiptSeq { get; set; }
	public long FirstReceiptSeq { get; set; }
	public string OpenTime { get; set; }
	public long TotalRefundVat { get; set; }
	public long TotalRefundCard { get; set; }
	public long TotalRefundCash { get; set; }
	public long TotalRefundCount { get; set; }
	public long TotalSaleVat { get; set; }
	public long TotalSaleCard { get; set; }
	public long TotalSaleCash { get; set; }
	public long TotalSaleCount { get; set; }
}
