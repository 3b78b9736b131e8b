/*
 * Holds the shared enumerations for payment systems and their statuses and actions, printers,
 * users, auth logs, receipt templates, item ownership and fiscal-module methods, along with the
 * interface that payment-system integrations implement. Members carry explicit numeric values, and
 * a few members are aliases that share another member's value.
 */
namespace ZenviLor.Models
{
    public enum PaymentSystemsPaymentStatusEnum : long
    {
        /// <summary>
        /// Error sits below Default (0), so it is the only negative status in this enum.
        /// </summary>
        Error = -1,

        Default = 0,

        Created = 1,
        Processing = 2,

        Paid = 3,

        CancelProcessing = 4,
        Canceled = 5,

        Hold = 6,

        PartialCancel = 7,

        Successful = 8,
        ReFundCancel = 9
    }

    public enum PrinterStatusEnum : long
    {
        NotFound = 0,
        Online = 1,
        OffLine = 2,
        /// <summary>
        /// NoDevice and Unknown both equal NotFound (0), so a status of 0 compares equal to all
        /// three names, and ToString on that value may return any one of them.
        /// </summary>
        NoDevice = NotFound,
        Unknown = NotFound,
    }

    public enum PaymentSystemsEnum
    {
        Default = 0,

        PaymeGo = 1,
        ClickPass = 2,
        UzumPay = 3,
        AnorCheck = 4,
        ApplePay = 5,
        GooglePay = 6,
        MirPay = 7,
        SumsungPay = 8,

        /// <summary>
        /// Ingenico and PAX take negative values, which keeps them apart from Default and the
        /// members numbered 1 to 8.
        /// </summary>
        Ingenico = -1,
        PAX = -2,
    }

    public enum ClickPassActionEnum : long
    {
        Create = 1,
        Confirm = 2,
        Cancel = 3,
        Status = 4,
        SetFiscalData = 5,
    }

    public enum AnorCheckActionEnum : long
    {
        Create = 1,
        Cancel = 2,
        Status = 3,
        SetFiscalData = 4,
    }

    public enum AnorGoPaymentStatusEnum
    {
        ERROR = -1,
        NEW = 0,
        PENDING = 1,
        SUCCESS = 2,
        REVERSED = 3,
    }

    public enum UserType : long
    {
        CTO = 1,
        ADMIN = 2,
        KASSA = 3,
        NALOG = 4
    }

    public enum AuthLogActionEnum : long
    {
        Logout = 0,
        Login = 1
    }

    public enum AuthLogStatusEnum : long
    {
        Error = 0,
        Success = 1
    }

    public enum TemplateType : long
    {
        Sale = 1,
        ZReportOpen = 2,
        ZReportClose = 3,
        Advance = 4,
        Credit = 5,
    }

    public enum PaymentSystemPaymentCancelReason : long
    {
        Default = 0,
        System_Error = 1,
        Operating_Cash = 2
    }

    public enum ItemOwnerTypeEnum
    {
        NotSpecified = -1,

        BuyingAndSelling = 0,
        Produced = 1,
        Service = 2,
        Commission = 3,

        /// <summary>
        /// Company equals BuyingAndSelling (0), so the two cannot be told apart, and a switch may
        /// not list both as case labels.
        /// </summary>
        Company = BuyingAndSelling,
    }

    namespace FM
    {
        public enum FM_MethodsEnum
        {
            Default = 0,

            Api_OpenZReport = 1,
            Api_CloseZReport = 2,
            Api_SendSaleReceipt = 3,
            Api_SendRefundReceipt = 4,
            /// <summary>
            /// Advance (15) and Credit (16) are declared before GetInfo (5), so it is the numbers,
            /// not the declaration order, that identify each method.
            /// </summary>
            Api_SendAdvanceReceipt = 15,
            Api_SendCreditReceipt = 16,
            Api_GetInfo = 5,
            Api_GetZReportInfo = 6,
            Api_GetZReportCount = 7,
            Api_Ping = 8,
            Api_GetZReportInfoByNumber = 9,
            Api_Ack = 10,
            Api_GetAckCount = 11,

            Api_SendReceipt = 12,
            Api_RescanReceipts = 13,
            Api_GetFiscalMemoryInfo = 14
        }
    }

    namespace FM_Client
    {
        public enum ReceiptPaymentType
        {
            Default = 0,
            Cash = 1,
            Terminal = 2,
            Other = 3
        }
    }

    namespace FM_Print
    {
        /// <summary>
        /// Has the same names and numbers as FM_Client.ReceiptPaymentType but is a separate type,
        /// so converting needs an explicit cast that keeps the number, for example Terminal 2 stays
        /// Terminal 2.
        /// </summary>
        public enum ReceiptPaymentType
        {
            Default = 0,
            Cash = 1,
            Terminal = 2,
            Other = 3
        }
    }
}


#region Interfaces
namespace ZenviLor.Interfaces
{
    using ZenviLor.Models;


    public interface IPaymentSystemsInterface
    {
        PaymentSystemPaymentResponse PaymentAdd(PaymentSystemPaymentAdd model);

        PaymentSystemPaymentResponse PaymentCancel(string id);

        PaymentSystemPaymentResponse PaymentStatusGet(string id);

        bool SetFicalData(string id, long rec_id, string date, string fs, string url);

        bool CheckEnabled();

        string GetId();
    }
}
#endregion
