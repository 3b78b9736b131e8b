// Stand-in for the ESCPOS_NET library, which is not served here: only the members this program calls.
using System;
using System.Collections.Generic;

namespace ESCPOS_NET
{
    public abstract class BasePrinter : IDisposable
    {
        private readonly List<byte> _received = new List<byte>();

        public PrinterStatus Status { get; private set; } = new PrinterStatus();

        public void Write(params byte[][] arrays)
        {
            foreach (var bytes in arrays)
            {
                WriteBytes(bytes);
            }
        }

        /// <summary>
        /// Reads what the printer has sent and takes the last automatic status block
        /// (GS a) found in it as the printer's status.
        /// </summary>
        public void DataAvailable()
        {
            _received.AddRange(ReadBytes());

            var i = 0;
            while (_received.Count - i >= 4)
            {
                if (IsStatusBlock(i))
                {
                    Status = new PrinterStatus(_received[i], _received[i + 1], _received[i + 2], _received[i + 3]);
                    i += 4;
                }
                else
                {
                    i++;
                }
            }

            _received.RemoveRange(0, i);
        }

        public abstract void Dispose();

        protected abstract void WriteBytes(byte[] bytes);

        protected abstract byte[] ReadBytes();

        // First byte: bits 0, 1 and 7 are 0, bit 4 is 1. Other three bytes: bits 4 and 7 are 0.
        private bool IsStatusBlock(int i)
        {
            return (_received[i] & 0x93) == 0x10
                && (_received[i + 1] & 0x90) == 0
                && (_received[i + 2] & 0x90) == 0
                && (_received[i + 3] & 0x90) == 0;
        }
    }
}
