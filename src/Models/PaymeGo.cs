/*
 * Request and reply shapes for a payment exchange built on an envelope of id, method and params,
 * where PaymeGoResponse returns an untyped result. Separate parameter shapes cover creating a
 * receipt with an amount, account and detail, paying it with a token and payer, and attaching
 * fiscal data by receipt id. A returned PaymeGoReceipt nests its detail, card, merchant, payer and
 * error objects. PaymeGoAccount and PaymeGoFiscalData fill some fields from system configuration
 * when they are constructed, so those values follow the settings in force at that moment.
 */
using ZenviLor.Global.Settings;

namespace ZenviLor.Models
{
    public class PaymeGoRequest
    {
        public long id { get; set; }
        public string method { get; set; }
        /// <summary>
        /// "params" is a reserved C# keyword, so the property is named parameters and mapped back
        /// to the "params" key when Newtonsoft serialises it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("params")]
        public object parameters { get; set; }
    }

    public class PaymeGoResponse
    {
        public object result { get; set; }
    }
    #region Receipt create
    public class PaymeGoReceiptsDetailDiscount
    {
        public string title { get; set; }
        public long price { get; set; }
    }
    public class PaymeGoReceiptsDetailShipping
    {
        public string title { get; set; }
        public long price { get; set; }
    }
    public class PaymeGoReceiptsDetailItems
    {
        public string title { get; set; }
        public long price { get; set; }
        /// <summary>
        /// count is decimal while price is long, so a line can hold a fractional quantity at a
        /// whole-number price.
        /// </summary>
        public decimal count { get; set; }
    }
    public class PaymeGoReceiptsDetail
    {
        public PaymeGoReceiptsDetailDiscount discount { get; set; }
        public PaymeGoReceiptsDetailShipping shipping { get; set; }
        public PaymeGoReceiptsDetailItems[] items { get; set; }
    }

    public class PaymeGoCard
    {
        public string number { get; set; }
        public string expire { get; set; }
    }

    public class PaymeGoMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public PaymeGoEpos epos { get; set; }
        public long date { get; set; }
        public string type { get; set; }
    }

    public class PaymeGoEpos 
    {
        public string merchantId { get; set; }
        public string terminalId { get; set; }
    }


    public class PaymeGoReceipt
    {
        public string _id { get; set; }
        /// <summary>
        /// The three times and date fields are plain long numbers. Nothing here converts them to
        /// DateTime.
        /// </summary>
        public long create_time { get; set; }
        public long pay_time { get; set; }
        public long cancel_time { get; set; }
        public int state { get; set; }
        public int type { get; set; }
        public bool external { get; set; }
        public long operation { get; set; }
        /// <summary>
        /// category is typed object, so whatever JSON the reply holds under it is kept untyped.
        /// </summary>
        public object category { get; set; }
        /// <summary>
        /// The receipt's error is a PaymeGoError, which wraps a PaymeGoErrorObject one level
        /// deeper, so reading it takes receipt.error.error.code.
        /// </summary>
        public PaymeGoError error { get; set; }
        public string description { get; set; }
        public PaymeGoReceiptsDetail detail { get; set; }
        public long amount { get; set; }
        public long commission { get; set; }
        public object account { get; set; }
        public PaymeGoCard card { get; set; }
        public PaymeGoMerchant merchant { get; set; }
        public PaymeGoReceiptsPayPayer payer { get; set; }
    }
    #endregion
    #region Receipts Create
    public class PaymeGoAccount 
    {
        /// <summary>
        /// kkm_id reads the OFD_KKM_ID setting each time an instance is created. device_id reads the
        /// OFD_DEVICE_ID setting each time an instance is created.
        /// </summary>
        public string kkm_id { get; set; } = Setting.GetSysConfig("OFD_KKM_ID");
        public string document { get; set; }
        public string device_id { get; set; } = Setting.GetSysConfig("OFD_DEVICE_ID");
    }
    public class PaymeGoReceiptResult
    {
        public PaymeGoReceipt receipt { get; set; }
    }
    #endregion
    public class PaymeGoError
    {        
        /// <summary>
        /// The extra nesting means the code and message sit under error.error and not directly on
        /// this object.
        /// </summary>
        public PaymeGoErrorObject error { get; set; }
    }
    public class PaymeGoErrorObject 
    {        
        public long code { get; set; }        
        public string message { get; set; }
        public object data { get; set; }
    }
    public class PaymeGoReceiptsCreate 
    {
        public long amount { get; set; }        
        /// <summary>
        /// account and detail are typed object, so any shape can be placed here, such as a
        /// PaymeGoAccount or a PaymeGoReceiptsDetail, and it is serialised as it stands.
        /// </summary>
        public object account { get; set; }
        public string description { get; set; }        
        public object detail { get; set; }
    }

    public class PaymeGoReceiptsPay 
    {
        public string id { get; set; }
        public string token { get; set; }
        public PaymeGoReceiptsPayPayer payer { get; set; }
    }

    public class PaymeGoReceiptsPayPayer
    {        
        public string id { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string ip { get; set; }        
    }

    public class PaymeGoReceiptId
    {
        public string id { get; set; }
    }

    public class PaymeGoFiscalData 
    {
        /// <summary>
        /// receipt_id is a long here, while PaymeGoFiscalParams identifies the receipt with a
        /// string id.
        /// </summary>
        public long receipt_id { get; set; }
        public string fiscal_sign { get; set; }
        public string date { get; set; }
        /// <summary>
        /// terminal_id is read from the OFD_TERMINAL_ID setting each time an instance is created,
        /// so the value can differ between instances if the setting changes in between.
        /// </summary>
        public string terminal_id { get; set; } = Setting.GetSysConfig("OFD_TERMINAL_ID");
        public string qr_code_url { get; set; }
    }
    public class PaymeGoFiscalParams 
    {
        public string id { get; set; }
        public PaymeGoFiscalData fiscal_data { get; set; }
    }
}
