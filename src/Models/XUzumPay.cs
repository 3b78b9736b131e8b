/*
 * Payment shapes for two services. The Uzum Bank requests identify a payment by service_id and a
 * string payment_id for status checks and cancellation, and the AnorCheck requests key fiscal data
 * by transaction_id. UzumPayPaymentResponse adds the client's phone number to the base response's
 * payment id, status and error fields.
 */
namespace ZenviLor.Models
{
    #region Uzum Bank
    public class UzumPayPaymentAdd
    {
        /// <summary>
        /// amount is a long here, while ClickPassPaymentAdd uses a decimal for it.
        /// </summary>
        public long amount { get; set; }
        public long service_id { get; set; }
        public string otp_data { get; set; }
        public string transaction_id { get; set; }
        /// <summary>
        /// cashbox_code has no default and starts null, unlike AnorCheckPaymentAdd's.
        /// </summary>
        public string cashbox_code { get; set; }        
    }

    public class UzumPayPaymentStatusGet
    {
        public long service_id { get; set; }
        public string payment_id { get; set; }
    }

    public class UzumPayPaymentCancel
    {
        public long service_id { get; set; }
        public string payment_id { get; set; }
    }
    public class UzumPaySetFiscalData
    {
        public string payment_id { get; set; }
        public string fiscal_url { get; set; }
    }

    public class UzumPayBaseResponse 
    {
        public string payment_id { get; set; }
        public string payment_status { get; set; }

        /// <summary>
        /// error_code is an int here but a string in AnorCheckGoResponse, so the two cannot be
        /// compared directly.
        /// </summary>
        public int error_code { get; set; }
        public string error_message { get; set; }
    }
    public class UzumPayPaymentResponse : UzumPayBaseResponse
    {
        
        public string client_phone_number { get; set; }
    }
    #endregion

    #region AnorCheck
    public class AnorCheckPaymentAdd 
    {        
        public string otp_data { get; set; }
        public long amount { get; set; }
        public string transaction_id { get; set; }
        /// <summary>
        /// cashbox_code starts empty, so it is null only if null is assigned.
        /// </summary>
        public string cashbox_code { get; set; } = "";     
    }
    public class AnorCheckSetFiscalData
    {       
        public string qrcode { get; set; }
        public string transaction_id { get; set; }
    }
    public class AnorCheckGoResponse
    {
        public string error_code { get; set; }
        public string error_note { get; set; }
        public string payment_id { get; set; }
        public string payment_status { get; set; }
        public string card_number { get; set; }
        public string phone_number { get; set; }
    }

    #endregion
}
