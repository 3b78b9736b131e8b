/*
 * Holds receipt identification data. RefundInfo has the terminal, receipt number, time and fiscal
 * sign. Its subclasses add a QR code URL and, for ReceiptInfo, an id and an amount: a decimal in
 * ReceiptInfo and a long in ReceiptInfoAPI.
 */
using System;

namespace ZenviLor.Models.FM_Client;

public class ReceiptInfoGet
{
	public string Id { get; set; }

	public string ReceiptNo { get; set; }

	public string QRCodeURL { get; set; }

}


public class RefundInfo
{
	public string TerminalID { get; set; }

	public string ReceiptNo { get; set; }

	public DateTime DateTime { get; set; }

	public string FiscalSign { get; set; }
}

public class RefundInfoReq : RefundInfo
{
	public string QRCodeURL { get; set; }
}

public class ReceiptInfo : RefundInfo
{
	public string Id { get; set; }

	public decimal Amount { get; set; }

	public string QRCodeURL { get; set; }
}

public class ReceiptInfoAPI : RefundInfo
{
	public string Id { get; set; }

	public long Amount { get; set; }

	public string QRCodeURL { get; set; }
}
