/*
 * Models the receipt as the client sends it: header fields, positions, payments and custom
 * variables, with ReceiptRefund adding the original receipt's refund info. Each ReceiptPosition
 * converts itself to the print model through GetPrintValues. That conversion turns the integer
 * quantity and money fields into decimals through ToDecimal3 and ToDecimal2. Receipts default to
 * type "sale".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace ZenviLor.Models.FM_Client;

public class Receipt
{
	public int type_int { get; set; }
	public string code { get; set; }
	public string pos_id { get; set; }
	public string session_code { get; set; }
	public string cashier_name { get; set; }
	public string seller_name { get; set; }

	public string type_str { get; set; } = "sale";

	public string terminal_slip { get; set; }

	public string phone { get; set; }

	public int? card_type { get; set; }

	public ReceiptPosition[] positions { get; set; }

	public ReceiptPayment[] payments { get; set; }
	public ReceiptCustomVariables[] custom_variables { get; set; }
}

public class ReceiptRefund : Receipt
{
	public RefundInfoReq refund_info { get; set; }
}

public class ReceiptPosition
{
	public string name { get; set; }

	public string barcode { get; set; }

	public string code { get; set; }
	public string icps { get; set; } = "";
	public string articul { get; set; }
	public string unit_name { get; set; }
	public string size_name { get; set; }
	public string brand_name { get; set; }
	public string producer_name { get; set; }
	public string color_name { get; set; }
	public string country_name { get; set; }
	public string department_name { get; set; }
	public string group_name { get; set; }
	public string type_name { get; set; }
	/// <summary>
	/// Defaults to 1 when the client omits it.
	/// </summary>
	public int unit_kkm_code { get; set; } = 1;

	public string label { get; set; }
	/// <summary>
	/// This is excluded from JSON, so it can only be set in code. It is the label that
	/// GetPrintValues passes to the print position, instead of label.
	/// </summary>
	[JsonIgnore]
	public string fm_label { get; set; } = "";
	public string package_code { get; set; }

	public long quantity { get; set; }

	public long amount { get; set; }

	public long discount { get; set; }

	public long vat_value { get; set; }

	/// <summary>
	/// Builds a new print position on every read. Text fields that are null become "", except name,
	/// barcode, code, package_code and commission_inn, which pass through as they are. Quantity
	/// goes through ToDecimal3, while amount, discount and vat_value go through ToDecimal2. The
	/// print position's other field stays at 0.
	/// </summary>
	internal FM_Print.ReceiptPosition GetPrintValues
	{
		get
		{
			return new FM_Print.ReceiptPosition() { name = name, barcode = barcode, code = code, articul = (articul == null ? "" : articul), unit_name = (unit_name == null ? "" : unit_name), size_name = (size_name == null ? "" : size_name), brand_name = (brand_name == null ? "" : brand_name), producer_name = (producer_name == null ? "" : producer_name), color_name = (color_name == null ? "" : color_name), country_name = (country_name == null ? "" : country_name), department_name = (department_name == null ? "" : department_name), group_name = (group_name == null ? "" : group_name), type_name = (type_name == null ? "" : type_name), icps = (icps == null ? "" : icps), label = (fm_label == null ? "" : fm_label), quantity = quantity.ToDecimal3(), price2_amount = amount.ToDecimal2(), discount = discount.ToDecimal2(), vat_value = vat_value.ToDecimal2(), unit_kkm_code = unit_kkm_code, package_code = package_code, commission_inn = commission_inn, owner_type = owner_type };
		}
	}

	/// <summary>
	/// Serialized by enum member name rather than by number, and NotSpecified when not given.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public ItemOwnerTypeEnum owner_type { get; set; } = ItemOwnerTypeEnum.NotSpecified;
	public string commission_inn { get; set; } = "";
}
