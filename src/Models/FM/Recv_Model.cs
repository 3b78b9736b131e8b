using System;

namespace ZenviLor.Models.FM
{
    /// <summary>
    /// Reply envelope from the fiscal module in JSON-RPC 2.0 form. Check error first: when it is
    /// set, result carries no payload.
    /// </summary>
    public class Recv_Model
    {
        public string jsonrpc { get; set; } = "2.0";
        /// <summary>
        /// Typed as object because its shape depends on the method that was called. The
        /// Recv_Result_* classes below describe those shapes.
        /// </summary>
        public object result { get; set; }
        public Recv_Error error { get; set; }
        /// <summary>
        /// Echoes the id of the request this reply answers.
        /// </summary>
        public long id { get; set; }
    }

    /// <summary>
    /// Every result payload from the module carries the applet version, so each result type derives
    /// from this class.
    /// </summary>
    public class Recv_Result_Base
    {
        public string AppletVersion{ get; set; }
    }

    public class Recv_Result_AdvanceReceipt : Recv_Result_Base
    {
        public string TerminalID { get; set; }
        public string DateTime { get; set; }
    }

    public class Recv_Result_CreditReceipt : Recv_Result_Base
    {
        public string TerminalID { get; set; }
        public string DateTime { get; set; }
    }

    public class Recv_Result_SaleReceipt: Recv_Result_Base
    {
        public string QRCodeURL { get; set; }
        public string TerminalID { get; set; }
        public string ReceiptSeq { get; set; }
        public string DateTime { get; set; }
        public string FiscalSign { get; set; }
    }

    public class Recv_Result_GetInfo: Recv_Result_Base
    {
        public string TerminalID { get; set; }
        public string CurrentReceiptSeq { get; set; }
        public string CurrentTime { get; set; }
        public long ReceiptCount { get; set; }
        public long ReceiptMaxCount { get; set; }
        public long ZReportCount { get; set; }
        public long ZReportMaxCount { get; set; }
        public long AvailablePersistentMemory { get; set; }
        public long AvailableResetMemory { get; set; }
        public long AvailableDeselectMemory { get; set; }
    }

    public class Recv_Result_FiscalMemoryInfo : Recv_Result_Base
    {
        /// <summary>
        /// Hides the inherited AppletVersion of the same name. Code that reads it through a
        /// Recv_Result_Base reference sees the base property.
        /// </summary>
        public string AppletVersion { get; set; }
        public string TerminalID { get; set; }
        public string CurrentTime { get; set; }
        /// <summary>
        /// Numeric here, but a string in Recv_Result_GetInfo, so the two values cannot be assigned
        /// to each other without conversion.
        /// </summary>
        public long CurrentReceiptSeq { get; set; }
        public long AccumulatedRefundCash { get; set; }
        public long AccumulatedRefundVAT { get; set; }
        public long AccumulatedRefundCard { get; set; }
        public long AccumulatedSaleCash { get; set; }
        public long AccumulatedSaleVAT { get; set; }
        public long AccumulatedSaleCard { get; set; }
    }

    public class Recv_Result_GetZReportCount : Recv_Result_Base
    {
        public long Count { get; set; }

    }

    public class Recv_Result_GetZReportInfo : Recv_Result_Base
    {
        public string TerminalID { get; set; }
        public long Number { get; set; }
        public long Count { get; set; }
        public string CloseTime { get; set; }
        public string LastReceiptSeq { get; set; }
        public string FirstReceiptSeq { get; set; }
        public string OpenTime { get; set; }
        public long TotalRefundVat { get; set; }
        public long TotalRefundCard { get; set; }
        public long TotalRefundCash { get; set; }
        public long TotalRefundCount { get; set; }
        public long TotalSaleVat { get; set; }
        public long TotalSaleCard { get; set; }
        public long TotalSaleCash { get; set; }
        public long TotalSaleCount { get; set; }
    }


    /// <summary>
    /// Error part of the envelope. code and message identify the failure, and data holds optional
    /// extra detail of no fixed shape.
    /// </summary>
    public class Recv_Error
    {
        public long code { get; set; }

        public string message { get; set; }

        public object data { get; set; }
    }
}
