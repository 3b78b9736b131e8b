/*
 * Models the receipt as it is printed, with decimal money values. ReceiptPosition derives the unit
 * price, the net amount and the included VAT from its stored fields, and ReceiptPayment fills an
 * empty name with a per-type label.
 */
using Newtonsoft.Json;
using System;

namespace ZenviLor.Models.FM_Print;

public class Receipt
{
	public string id { get; set; }

	public DateTime time { get; set; }

	/// <summary>
	/// Not serialized, so it is lost when the receipt is written to JSON.
	/// </summary>
	[JsonIgnore]
	public long duplicate_count { get; set; }

	public bool is_return { get; set; }

	public string terminal_id { get; set; }

	public string fiscal_sign { get; set; }

	public string seq { get; set; }

	public string qr_code_url { get; set; }

	public int type_int { get; set; }

	public string code { get; set; } = "";
	public string pos_id { get; set; } = "";
	public string session_code { get; set; } = "";
	public string cashier_name { get; set; } = "";
	public string seller_name { get; set; } = "";

	public ReceiptPosition[] positions { get; set; }

	public decimal total_amount { get; set; }

	public decimal total_discount { get; set; }

	public decimal total_other { get; set; }

	public decimal total_price { get; set; }

	public decimal total_vat_amount { get; set; }

	public decimal total_recieved_paymnet { get; set; }

	public string terminal_slip { get; set; }

	public ReceiptPayment[] payments { get; set; }

	public ReceiptCustomVariables[] custom_variables { get; set; }
}

public class ReceiptPosition
{
	public string name { get; set; }

	public string barcode { get; set; }

	public string code { get; set; }
	public string articul { get; set; }
	public int kdt { get; set; }
	public string unit_name { get; set; }
	public string size_name { get; set; }
	public string brand_name { get; set; }
	public string producer_name { get; set; }
	public string color_name { get; set; }
	public string country_name { get; set; }
	public string department_name { get; set; }
	public string group_name { get; set; }
	public string type_name { get; set; }
	public int unit_kkm_code { get; set; } = 1;

	public string label { get; set; }
	public string icps { get; set; }
	public string commission_inn { get; set; }
	public string package_code { get; set; }

	public decimal quantity { get; set; }

	public decimal price2_amount { get; set; }

	/// <summary>
	/// Unit price is the line amount divided by quantity, rounded to 2 places: 230 over 2 gives
	/// 115.00. A quantity of 0 throws DivideByZeroException.
	/// </summary>
	public decimal price2
	{
		get
		{
			return Math.Round(price2_amount / quantity, 2);
		}
	}

	public decimal discount { get; set; }

	public decimal other { get; set; }

	public decimal vat_value { get; set; }

	public ItemOwnerTypeEnum owner_type { get; set; }

	/// <summary>
	/// The net line amount that vat_amount uses.
	/// </summary>
	public decimal price_amount
	{
		get
		{
			return price2_amount - discount - other;
		}
	}

	/// <summary>
	/// Gives the VAT already included in price_amount at rate vat_value. With a rate of 15 and a
	/// price_amount of 230, it is 15/115 × 230 = 30.00. A zero or negative rate gives 0.
	/// </summary>
	public decimal vat_amount
	{
		get
		{
			if (vat_value > 0.0m)
			{
				return Math.Round(decimal.Divide(vat_value, decimal.Add(vat_value, 100m)) * price_amount, 2);
			}

			return 0.0m;
		}
	}
}

public class ReceiptPayment
{
	public ReceiptPaymentType type { get; set; }

	private string _name;
	public string name
	{
		get
		{
			return _name;
		}
		set
		{
			// The fallback reads type, so type must be set before name.
			if (string.IsNullOrEmpty(value))
			{
				if (type == ReceiptPaymentType.Cash)
				{
					_name = _ShortReceipts.CashAmount;
				}
				else if (type == ReceiptPaymentType.Terminal)
				{
					_name = _ShortReceipts.CardAmount;
				}
				else if (type == ReceiptPaymentType.Other)
				{
					_name = _ShortReceipts.OtherAmount;
				}
				else
				{
					_name = "";
				}
			}
			else
			{
				_name = value;
			}
		}
	}

	public decimal value { get; set; }
}
