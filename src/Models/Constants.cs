namespace ZenviLor.Models
{
    /// <summary>
    /// Table names used where a persistent has no BasePersistent instance at hand.
    /// </summary>
    public static class Db
    {
        public const string tbl_z_report = "`zreport`";
        public const string tbl_receipt_dublicate_count = "`receipt_dublicate_count`";
    }

    /// <summary>
    /// ErrorNo values with a name of their own.
    /// </summary>
    public static class ErrorEnum
    {
        public const int OK = 0;
    }

    public static class ConstantsHelper
    {
        /// <summary>
        /// {0} is the count used, {1} the count the fiscal memory allows.
        /// </summary>
        public const string F_FISCAL_MEMORY_CLOSE_RECEIPT_COUNT = "({0}/{1})";
    }

    /// <summary>
    /// Payment names printed when a payment comes without one.
    /// </summary>
    public static class _ShortReceipts
    {
        public const string CashAmount = "Наличные";
        public const string CardAmount = "Безналичная оплата";
        public const string OtherAmount = "Прочее";
    }

    public static class Enums
    {
        /// <summary>
        /// Operation types in the order of the sale register's type list.
        /// </summary>
        public enum getMainTypes
        {
            Sale = 0,
            N10 = 1,
        }
    }
}
