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

        /// <summary>
        /// Marks a literal in the source; the text is returned as it is.
        /// </summary>
        public static string escape(this string s)
        {
            return s;
        }
    }
}
