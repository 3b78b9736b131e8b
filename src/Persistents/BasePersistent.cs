namespace ZenviLor.Persistents
{
    /// <summary>
    /// Base for the persistence classes. It holds the last error code and text, and the
    /// backtick-quoted table names that are spliced straight into SQL text.
    /// </summary>
    public class BasePersistent
    {
        #region ErrorInfo
        public int ErrorNo { get; set; }
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Resets to the no-error state of 0 and empty text. Callers read ErrorNo == 0 right after
        /// a call to decide success.
        /// </summary>
        protected void ClearErrorInfo()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = string.Empty;
        }
        #endregion

        #region tables
        /// <summary>
        /// Unlike the other names this one is static, so static members can use it too.
        /// </summary>
        protected static string tbl_items { get; } = "`items`";
        protected string tbl_units { get; } = "`units`";
        protected string tbl_packages { get; } = "`packages`";
        protected string tbl_users { get; } = "`users`";
        protected string tbl_vats { get; } = "`vats`";
        protected string tbl_zreport { get; } = "`zreport`";
        protected string tbl_receipt { get; } = "`receipt`";
        protected string tbl_receipt_dublicate_count { get; } = "`receipt_dublicate_count`";
        protected string tbl_template { get; } = "`template`";
        protected string tbl_block_info { get; } = "`block_info`";
        protected string tbl_params { get; } = "`params`";
        protected string tbl_bad_icps { get; } = "`bad_icps`";
        protected string tbl_payment_system_payments { get; } = "`payment_system_payments`";
        #endregion
    }
}
