namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Output fields read back from the native object after a run. Every property here is a string
    /// and is filled from the library's text for that field.
    /// </summary>
    public class ArcusResponse : ArcusParams
    {
        public string Result_amount { get; set; }
        public string Pan { get; set; }
        public string Expiry { get; set; }
        public string Aid { get; set; }
        public string Card_type { get; set; }
        public string Application_label { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Terminal_serial_number { get; set; }
        public string Tvr { get; set; }
        public string Response_code { get; set; }
        public string Received_text_message { get; set; }
        public string Text_message { get; set; }
        public string Cardholder_name { get; set; }
        public string Slip { get; set; }
    }
}
