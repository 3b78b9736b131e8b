// Stand-in for the ESCPOS_NET library, which is not served here: only the members this program calls.
using System.IO.Ports;

namespace ESCPOS_NET
{
    public class SerialPrinter : BasePrinter
    {
        private readonly SerialPort _port;

        public SerialPrinter(string portName, int baudRate)
        {
            _port = new SerialPort(portName, baudRate);
            _port.Open();
        }

        public override void Dispose()
        {
            _port.Dispose();
        }

        protected override void WriteBytes(byte[] bytes)
        {
            _port.Write(bytes, 0, bytes.Length);
        }

        protected override byte[] ReadBytes()
        {
            var bytes = new byte[_port.BytesToRead];
            if (bytes.Length == 0)
            {
                return bytes;
            }

            var count = _port.Read(bytes, 0, bytes.Length);
            if (count < bytes.Length)
            {
                System.Array.Resize(ref bytes, count);
            }

            return bytes;
        }
    }
}
