/*
 * Holds string constants only; because they are const, their values are copied into calling code
 * at compile time, so changing one requires rebuilding every dependent assembly.
 */
namespace ZenviLor
{
    /// <summary>
    /// Names and formats shown or written by the payment systems.
    /// </summary>
    public static class Lang
    {
        public const string click = "ClickPass";
        public const string Paymego = "PaymeGo";
        public const string Uzumbank = "UzumPay";
        public const string AnorBank = "AnorCheck";
        public const string noname = "";
        public const string notpaid = "NEW";
        public const string paid = "APPROVED";
        public const string payment_canceled = "DECLINED";
        public const string payment_refund_canceled = "REFUND DECLINED";
        /// <summary>
        /// Ends with a backslash, so a file name appended directly lands inside this relative
        /// folder.
        /// </summary>
        public const string logdir = "Logs\\";
        /// <summary>
        /// Uses HH for a 24-hour clock, so 3 PM renders as 15.
        /// </summary>
        public const string date_format_next = "yyyy-MM-dd HH:mm:ss";
    }
}
