namespace System
{
    public static class StringExtensions
    {
        /// <summary>
        /// Characters outside ASCII become '?'. No terminating zero is added, and null input
        /// throws.
        /// </summary>
        public static byte[] GetASCIIBytes(this string s)
        {
            return System.Text.Encoding.ASCII.GetBytes(s);
        }
    }
}
