// Stand-in for the ESCPOS_NET library, which is not served here: only the members this program calls.
namespace ESCPOS_NET
{
    /// <summary>
    /// Printer state from the four bytes of the automatic status back. Null until the printer
    /// has sent a status block.
    /// </summary>
    public class PrinterStatus
    {
        public PrinterStatus()
        {
        }

        public PrinterStatus(byte first, byte second, byte third, byte fourth)
        {
            IsPrinterOnline = (first & 0x08) == 0;
            IsCoverOpen = (first & 0x20) != 0;
            IsPaperOut = (third & 0x0C) == 0x0C;
        }

        public bool? IsPrinterOnline { get; }

        public bool? IsCoverOpen { get; }

        public bool? IsPaperOut { get; }
    }
}
