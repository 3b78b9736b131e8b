/*
 * Models the JSON-RPC traffic with the fiscal module. FM_Methods turns a method enum into its wire
 * name. Send_Model wraps that name and a parameter object, such as Send_Parameters_Receipt
 * carrying a Receipt. Receipt and ReceiptRefund build their Location from the system config when
 * they are constructed. ReceiptItem stores a VAT rate through setVatValue and derives the
 * serialized VAT amount and percent from its price, discount and other fields. The JSON variants
 * carry VAT as plain settable values instead.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ZenviLor.Models.FM;
public static class FM_Methods
{
	/// <summary>
	/// The position of each name must match the integer value of the matching FM_MethodsEnum
	/// member, because the lookup indexes by that value.
	/// </summary>
	private static readonly string[] methods = new string[17] { "", "OpenSession", "CloseSession", "GetSessionTime", "SetSessionTime", "InquireTime", "GetInfo", "WaitInfo", "Ping", "RestartApplication", "GetFiscalMemoryInfo", "GetReceipt", "GetFirstReceiptNumber", "GetFirstZReportNumber", "ReceiveJSON", "Disconnect", "GetZReportList" };

	/// <summary>
	/// Casts the enum to int and indexes the array, so a value outside 0–16 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string GetMethodStr(FM_MethodsEnum _method)
	{
		return methods[(int)_method];
	}
}
public class Send_Model
{
	public long id { get; set; } = 1L;
	public string jsonrpc { get; set; } = "2.0";
	public string method { get; set; }

	/// <summary>
	/// Serialized as "params". Required marks it for validation that checks data annotations.
	/// </summary>
	[Required]
	[JsonProperty("params")]
	public object parameters { get; set; }
}
public class Send_Parameters_Receipt
{
	public Receipt Receipt { get; set; }
}
public class Location
{
	public decimal Latitude { get; set; }

	public decimal Longitude { get; set; }

	/// <summary>
	/// Each coordinate is parsed from the system config with the invariant culture, so the decimal
	/// separator must be a dot. A value equal to the placeholder "LATITUDE" or "LONGITUDE" gives 0.
	/// Any other non-numeric value makes Decimal.Parse throw FormatException.
	/// </summary>
	public Location()
	{
		if (ZenviLor.Global.Settings.Setting.GetSysConfig("latitude") != "LATITUDE")
		{
			Latitude = Decimal.Parse(ZenviLor.Global.Settings.Setting.GetSysConfig("latitude"), CultureInfo.InvariantCulture);
		}
		else
		{
			Latitude = 0m;
		}
		if (ZenviLor.Global.Settings.Setting.GetSysConfig("longitude") != "LONGITUDE")
		{
			Longitude = Decimal.Parse(ZenviLor.Global.Settings.Setting.GetSysConfig("longitude"), CultureInfo.InvariantCulture);
		}
		else
		{
			Longitude = 0m;
		}
	}
}
public class ReceiptRefundInfo
{
	public string TerminalID { get; set; }

	public string ReceiptSeq { get; set; }

	public string FiscalSign { get; set; }

	public string DateTime { get; set; }
}
/// <summary>
/// Unlike ReceiptItem, this item takes VAT and VATPercent as plain stored values instead of
/// computing them.
/// </summary>
public class ReceiptItemJSON
{
	public long Discount { get; set; }

	public long Price { get; set; }

	public string Barcode { get; set; }

	public long Amount { get; set; }

	public long VAT { get; set; }

	public int VATPercent { get; set; }

	public string Name { get; set; }

	public int Units { get; set; } = 1;

	public long Other { get; set; }

	public string Label { get; set; }

	public string SPIC { get; set; }

	public CommissionInfo CommissionInfo { get; set; }

	public string PackageCode { get; set; }
}
public class ReceiptJSON
{
	public string Time { get; set; }

	public ReceiptItemJSON[] Items { get; set; }

	public long ReceivedCash { get; set; }

	public long ReceivedCard { get; set; }

	public Dictionary<string, string> ExtraData { get; set; }

	public Location Location { get; set; }
}
public class Receipt
{
	public string Time { get; set; }

	public ReceiptItem[] Items { get; set; }

	public long ReceivedCash { get; set; }

	public long ReceivedCard { get; set; }

	public Location Location { get; set; }

	public ExtraInfo ExtraInfo { get; set; }

	/// <summary>
	/// Location is created only when the configured latitude is neither the placeholder nor empty;
	/// otherwise it stays null.
	/// </summary>
	public Receipt()
	{
		if (ZenviLor.Global.Settings.Setting.GetSysConfig("latitude") != "LATITUDE" && ZenviLor.Global.Settings.Setting.GetSysConfig("latitude") != "")
		{
			Location = new Location();
		}
	}
}
public class ExtraInfo
{
	public string PhoneNumber { get; set; }
	public string QRPaymentID { get; set; }
	public int QRPaymentProvider { get; set; }
	public string TIN { get; set; }
	public string PINFL { get; set; }
	public string CarNumber { get; set; }
	public uint CardType { get; set; }
	public string PPTID { get; set; }
}
public class CommissionInfo
{
	public string TIN { get; set; }

	public string PINFL { get; set; }
}
public class ReceiptItem
{
	public long Discount { get; set; }

	public long Price { get; set; }

	public string Barcode { get; set; }

	public long Amount { get; set; }

	/// <summary>
	/// This is write-only and not serialized. A positive rate goes through ToDecimal2 before it is
	/// stored, while zero or a negative rate is stored unchanged. VAT, VATPercent and vat_dec all
	/// read the stored value.
	/// </summary>
	[JsonIgnore]
	internal long setVatValue
	{
		set
		{
			if (value > 0)
			{
				vat_value_dec = value.ToDecimal2();
			}
			else
			{
				vat_value_dec = value;
			}
		}
	}

	[JsonIgnore]
	private decimal vat_value_dec { get; set; }

	/// <summary>
	/// Gives the VAT contained in a VAT-inclusive line total, rounded to 2 places and scaled by
	/// 100. For a stored rate of 12 and price_diff_dec of 112, the VAT is 12/112 × 112 = 12.00,
	/// which returns 1200. A zero or negative rate returns 0.
	/// </summary>
	public long VAT
	{
		get
		{
			if (vat_value_dec > 0.0m)
			{
				return (long)(Math.Round(decimal.Divide(vat_value_dec, decimal.Add(vat_value_dec, 100m)) * price_diff_dec, 2) * 100m);
			}

			return 0L;
		}
	}

	/// <summary>
	/// Rounds the stored rate to the nearest integer (12.4 gives 12). A zero or negative rate gives
	/// 0.
	/// </summary>
	public int VATPercent
	{
		get
		{
			if (vat_value_dec > 0.0m)
			{
				return (int)Math.Round(vat_value_dec);
			}

			return 0;
		}
	}

	public string Name { get; set; }

	public int Units { get; set; } = 1;

	public long Other { get; set; }

	public string Label { get; set; }

	public string SPIC { get; set; }

	public CommissionInfo CommissionInfo { get; set; }

	public string PackageCode { get; set; }

	public uint OwnerType { get; set; }

	/// <summary>
	/// Price minus Discount minus Other, passed through ToDecimal2. It is the base for both VAT
	/// computations.
	/// </summary>
	private decimal price_diff_dec
	{
		get
		{
			return (Price - Discount - Other).ToDecimal2();
		}
	}

	/// <summary>
	/// Returns the same VAT amount as VAT, but formatted with the configured money format. A rate
	/// of zero gives a fixed no-VAT label, and a negative rate gives an error label.
	/// </summary>
	private string vat_dec
	{
		get
		{
			if (vat_value_dec > 0.0m)
			{
				return Math.Round(decimal.Divide(vat_value_dec, decimal.Add(vat_value_dec, 100m)) * price_diff_dec, 2).ToString(ZenviLor.Global.Settings.Setting.t_money_fromat);
			}
			else if (vat_value_dec == 0)
			{
				return "без НДС";
			}
			else
			{
				return "ОШИБКА";
			}
		}
	}
}
public class ReceiptRefund : Receipt
{
	public ReceiptRefundInfo RefundInfo { get; set; }
	/// <summary>
	/// Runs the base constructor first, which may build a Location from config; the copied
	/// receipt's Location then overwrites it. Items is the same array as the source's, not a copy.
	/// ExtraInfo and RefundInfo are left unset. A null receipt throws NullReferenceException.
	/// </summary>
	public ReceiptRefund(Receipt receipt)
	{
		Time = receipt.Time;
		Items = receipt.Items;
		ReceivedCash = receipt.ReceivedCash;
		ReceivedCard = receipt.ReceivedCard;
		Location = receipt.Location;
	}
}

public class FM_Parametrs_Session
{
	public string Time { get; set; }
}
public class FM_Parametrs_Ping
{
	public string Message { get; set; } = "Ping";
}
public class FM_Parametrs_Session_Number
{
	public long Number { get; set; }
}
