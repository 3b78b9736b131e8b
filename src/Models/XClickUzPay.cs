/*
 * ClickPass payment shapes: adding a payment with OTP data, amount, cashbox code and transaction
 * id, confirming it by service and payment id, and sending a QR code as fiscal data.
 * ClickPassResponse extends ClickPassError, so every response also carries error_code and
 * error_note.
 */
using ZenviLor.Global.Settings;

namespace ZenviLor.Models
{
    public class ClickPassError
    {
        public int error_code { get; set; }
        public string error_note { get; set; }
    }
    public class ClickPassResponse : ClickPassError
    {
        public bool confirm_mode { get; set; }
        public string phone_number { get; set; }
        public string card_number { get; set; }

        /// <summary>
        /// Both are nullable but start at 0, so they are null only when null is assigned, for
        /// example from a JSON null.
        /// </summary>
        public long? payment_id { get; set; } = 0;
        public int? payment_status { get; set; } = 0;
    }

    public class ClickPassPaymentAdd 
    {
        public int service_id { get; set; }
        public string otp_data { get; set; }
        public decimal amount { get; set; }
        public string cashbox_code { get; set; }
        public string transaction_id { get; set; }
    }

    

    public class ClickPassPaymentConfrim
    {
        public int service_id { get; set; }
        public long payment_id { get; set; }
    }
    
    public class ClickPassFiscalData
    {
        public int service_id { get; set; }
        public long payment_id { get; set; }
        public string qrcode { get; set; }   
    }
}
