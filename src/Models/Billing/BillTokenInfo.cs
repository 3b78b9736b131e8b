using System;
using ZenviLor.Global.Settings;

namespace ZenviLor.Models.Billing
{
    public class BillingError
    {
        public long code { get; set; }
        public string message { get; set; }

        /// <summary>
        /// Produces "code: message", for example code 5 with message "x" gives "5: x".
        /// </summary>
        public override string ToString()
        {
            return $"{code}: {message}";
        }
    }
    public class BillingResponse
    {
        public BillingError error { get; set; }
        public object result { get; set; }
    }

    public class BillingTokenRequest
    {
        /// <summary>
        /// These defaults are read from system config when the object is constructed. A later
        /// config change does not update an existing instance.
        /// </summary>
        public string tin { get; set; } = Setting.GetSysConfig("VCR.fm_tin");
        public string terminalID { get; set; } = Setting.GetSysConfig("VCR.fm_terminalid");
        public string vcrSN { get; set; } = Setting.GetSysConfig("db_sn");
    }

    public class BillingTokenResponse
    {
        public string tin { get; set; }
        public string terminalID { get; set; }
        public string vcrSN { get; set; }
        public string value { get; set; } // Token value
    }

    /// <summary>
    /// quantity, amount and vatAmount are whole numbers (long), so any fractional value must be
    /// scaled before it is stored here.
    /// </summary>
    public class BillingReceiptPosition
    {
        public string name { get; set; }
        public string barcode { get; set; }
        public string icps { get; set; }
        public string label { get; set; }
        public long quantity { get; set; }
        public long amount { get; set; }
        public long vatAmount { get; set; }
        public int unit { get; set; }
        public string commissionTIN { get; set; }
        public string commissionPINFL { get; set; }
        public string packageCode { get; set; }
    }

    public class BillingReceiptPayment
    {
        public long type { get; set; }
        public long amount { get; set; }
    }

    public class BillingReceipt
    {
        public string id { get; set; }
        public bool isRefund { get; set; }
        public long zReportId { get; set; }
        /// <summary>
        /// A long here, while Recv_Result_SaleReceipt.FiscalSign is a string. It has to be parsed
        /// when copied across.
        /// </summary>
        public long fiscalSign { get; set; }
        public long receiptNo { get; set; }
        public DateTime dateTime { get; set; }
        public BillingReceiptPosition[] items { get; set; }
        public BillingReceiptPayment[] payments { get; set; }
        public Models.FM_Client.RefundInfo refundInfo { get; set; }
        public string tokenValue { get; set; }
    }
}
