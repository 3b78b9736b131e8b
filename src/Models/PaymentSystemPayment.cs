using System;

namespace ZenviLor.Models
{
    /// <summary>
    /// Payment record as stored locally. amount is a whole-number long.
    /// </summary>
    public class PaymentSystemPayment
    {
        public string id { get; set; }
        public string datetime { get; set; }
        public int payment_system_id { get; set; }
        public string payment_id { get; set; }
        public int status { get; set; }
        public long amount { get; set; }
        public string receipt_id { get; set; }
        public string phone { get; set; }
        public int card_type_id { get; set; }
        public string rrn { get; set; }
        public string slip { get; set; }
    }

    public class PaymentSystemPaymentResponse 
    {
        //Идентификатор локального платежа
        public string id { get; set; }

        //Идентификатор платежной системы, через которую осуществлен платеж
        public int paymentsystem_id { get; set; }

        //Статус локального платежа
        public PaymentSystemsPaymentStatusEnum status { get; set; }

        //Номер телефона (некоторых платежных систем)
        public string phone { get; set; }

        //Статус платежа в платежной системе
        public long system_status { get; set; }
    }

    /// <summary>
    /// Request to add a payment. Both payment_system fields are serialized by enum name, not by
    /// number.
    /// </summary>
    public class PaymentSystemPaymentAdd
    {
        //Идентификатор платежной системы
        [Obsolete("Field is deprecated, please use payment_system_id.")]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PaymentSystemsEnum payment_system { get; set; }

        
        //Идентификатор платежной системы в виде строки
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PaymentSystemsEnum payment_system_id { get; set; }

        //Сумма платежа, В СУМАХ
        public long amount { get; set; }

        //Токен карты
        public string token { get; set; }

        //Необходимо указать
        public string description { get; set; } = "";

        //Необходимо указать
        [Newtonsoft.Json.JsonIgnore]
        public string transaction_id { get; set; } = "";

        //Тип карты
        public int card_type { get; set; }
    }

    public class PaymentSystemPaymentId 
    {
        public string payment_id { get; set; }
    }

    public class PaymentSystemPaymentSetFiscalData
    {
        public string id { get; set; }
        public string receipt { get; set; }
    }
}
