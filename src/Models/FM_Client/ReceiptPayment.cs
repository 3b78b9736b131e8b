/*
 * Describes one client payment line. An empty name is replaced by a default label for its type,
 * and GetPrintValues converts the line to a print payment.
 */
using System;
namespace ZenviLor.Models.FM_Client;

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
			// The fallback depends on the current type, so type must be assigned before name. An
			// object initializer that sets name first falls back using the default type.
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

	public long value { get; set; }

	public string payment_id { get; set; }

	public string RRN { get; set; }

	public int? card_type { get; set; }

	/// <summary>
	/// Casts type to the print enum by its numeric value, so both enums must keep the same numbers.
	/// Name is copied, and value is converted through ToDecimal2.
	/// </summary>
	internal FM_Print.ReceiptPayment GetPrintValues
	{
		get
		{
			return new FM_Print.ReceiptPayment() { type = (FM_Print.ReceiptPaymentType)type, name = name, value = value.ToDecimal2() };
		}
	}
}
