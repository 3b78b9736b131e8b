// Stand-in for the ESCPOS_NET library, which is not served here: only the members this program calls.
namespace ESCPOS_NET.Emitters
{
    /// <summary>
    /// ESC/POS command bytes.
    /// </summary>
    public class EPSON
    {
        // ESC @
        public byte[] Initialize()
        {
            return new byte[] { 0x1B, 0x40 };
        }

        // ESC = 1: the printer takes the data sent to it.
        public byte[] Enable()
        {
            return new byte[] { 0x1B, 0x3D, 0x01 };
        }

        // GS a 15: send status back on drawer, online/offline, error and paper sensor changes.
        public byte[] EnableAutomaticStatusBack()
        {
            return new byte[] { 0x1D, 0x61, 0x0F };
        }
    }
}
