using System.Security.Cryptography;
using System.Text;
using System.Linq;

namespace System
{
    public static class StringExtension
    {
        /// <summary>
        /// Null or empty input returns the vf.A() text. Backspace and tab map to that text, and a
        /// single quote goes through the vf.H() format with itself as both arguments.
        /// </summary>
        public static string EscapeStr(this string input)
        {
            string str= ua.vf.A();
            if (string.IsNullOrEmpty(input))
                return str;
            for (int i = 0; i < input.Length; i++)
            {
                str += input[i] switch
                {
                    '\b' => ua.vf.A(),
                    '\t' => ua.vf.A(),
                    '\'' => string.Format(ua.vf.H(), input[i],input[i]),
                    _ => input[i].ToString(),
                };
            }
            return str;
        }

        /// <summary>
        /// On failure this returns the exception message in place of a result, for example when the
        /// input is null.
        /// </summary>
        public static string Base64Encode(this string plainText)
        {
            try
            {
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Text that is not valid Base64 yields the exception message as the returned string.
        /// </summary>
        public static string Base64Decode(this string base64EncodedData)
        {
            try
            {
                var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
                return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Unparseable text returns DateTime.MinValue; parsing follows the current culture.
        /// </summary>
        public static DateTime TryToDate(this string input)
        {
            DateTime output;
            DateTime.TryParse(input, out output);
            return output;
        }

        /// <summary>
        /// Needs at least six characters read as three two-digit groups, so "010203" gives 1.2.3.
        /// Shorter input throws ArgumentOutOfRangeException, and non-digits throw FormatException.
        /// </summary>
        public static Version VerStrToVer(this string ver_str)
        {
            int iMajor = Convert.ToInt32(ver_str.Substring(0, 2));
            int iMinor = Convert.ToInt32(ver_str.Substring(2, 2));
            int iBuild = Convert.ToInt32(ver_str.Substring(4, 2));

            var version_obj = new Version(iMajor, iMinor, iBuild);
            return version_obj;
        }

        /// <summary>
        /// Hashes the lowercased input, then hashes that hex text again through MD5HashOriginal.
        /// Stored values only match if they went through the same two passes.
        /// </summary>
        public static string MD5Hash(this string input)
        {
            StringBuilder sb = new StringBuilder();
            byte[] hash = new MD5CryptoServiceProvider().ComputeHash(new UTF8Encoding().GetBytes(input.ToLower()));
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString(ua.vf.h()));
            }
            return sb.ToString().MD5HashOriginal();
        }

        public static string MD5HashOriginal(this string input)
        {
            StringBuilder sb = new StringBuilder();
            byte[] hash = new MD5CryptoServiceProvider().ComputeHash(new UTF8Encoding().GetBytes(input));
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString(ua.vf.h()));
            }
            return sb.ToString().ToLower();
        }

        /// <summary>
        /// The key is appended after the input before hashing; SHA256Hash uses the same order.
        /// </summary>
        public static string SHA1Hash(this string input, string key = "")
        {
            input += key;
            StringBuilder sb = new StringBuilder();
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(new UTF8Encoding().GetBytes(input));
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString(ua.vf.h()));
            }
            return sb.ToString();
        }

        public static string SHA256Hash(this string input, string key = "")
        {
            var text = input + key;
            var result = string.Empty;
            // Create a SHA256   
            using (SHA256 sha256Hash = SHA256.Create())
            {
                // ComputeHash - returns byte array  
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(text));

                // Convert byte array to a string   
                foreach (var b in bytes)
                {
                    result += string.Format(ua.vf.I(), b);
                }
            }

            return result;
        }

        public static decimal ToDecimal(this string input)
        {
            // Commas become dots before an invariant-culture parse, so "1.5" and "1,5" both give
            // 1.5 under any culture. Failure returns 0.
            if (decimal.TryParse(input?.Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal output))
            {
                return output;
            }
            return 0;
        }

        /// <summary>
        /// Null, empty, non-numeric or out-of-range text returns 0, the same as a parsed zero;
        /// ToInt64 and ToULong behave the same way.
        /// </summary>
        public static int ToInt(this string input)
        {
            if (int.TryParse(input, out int output))
            {
                return output;
            }
            return 0;
        }

        public static long ToInt64(this string input)
        {
            if (long.TryParse(input, out long output))
            {
                return output;
            }
            return 0;
        }

        public static ulong ToULong(this string input)
        {
            if (ulong.TryParse(input, out ulong output))
            {
                return output;
            }
            return 0;
        }

        /// <summary>
        /// Returns False when encounter undefined character in input
        /// </summary>
        public static bool OnlyDefinedChars(this string input, string preDefined)
        {
            // Empty input returns true, and a null input throws.
            foreach (char c in input)
            {
                if (!preDefined.Contains(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns False when encounter undefined character in input
        /// </summary>
        public static bool OnlyNumbersChars(this string input)
        {
            // Allowed characters come from vf.i(); empty input returns true.
            string preDefined = ua.vf.i();
            foreach (char c in input)
            {
                if (!preDefined.Contains(c))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public static class DecimalExtension
    {
        public static string ToSQLString(this decimal aDec)
        {
            // The current culture's decimal separator is replaced with the vf.J() text and group
            // separators are removed. Parentheses and spaces are trimmed from both ends only.
            return aDec.ToString().Trim('(', ')', ' ')
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ua.vf.J())
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, ua.vf.A());
        }
        public static string ToSQLString(this decimal? aDec)
        {
            // Null is written as zero.
            if (!aDec.HasValue)
                aDec = 0;
            return aDec.ToString().Trim('(', ')', ' ')
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ua.vf.J())
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, ua.vf.A());
        }
    }

    public static class UnixTimeStamp
    { 
        public static long ConvertToUnixTimestamp(this DateTime date)
        {
            // ToLocalTime treats an Unspecified date as UTC, so only a Local date keeps its clock
            // time as local.
            var epoch = new DateTimeOffset(date.ToLocalTime());
            
            return epoch.ToUnixTimeSeconds();
        }

        public static DateTime ConvertFromUnixTimestamp(this long timestamp)
        {
            var epoch = DateTimeOffset.FromUnixTimeSeconds(timestamp);
            // Gives UTC clock time with Kind Unspecified, unlike the two conversions below, which
            // return local time.
            return epoch.DateTime;
        }

        public static DateTime ConvertFromUnixTimestampLocal(this long timestamp)
        {
            var epoch = DateTimeOffset.FromUnixTimeSeconds(timestamp);
            return epoch.DateTime.ToLocalTime();
        }

        public static DateTime? ConvertFromUnixTimestamp(this long? timestamp)
        {
            if (timestamp == null)
                return null;
            var epoch = DateTimeOffset.FromUnixTimeSeconds((long)timestamp);
            return epoch.DateTime.ToLocalTime();
        }
    }

    public static class ArrayOpr
    {
        /// <summary>
        /// Returns a new array with item appended; the source array is left as it is.
        /// </summary>
        public static T[] Add<T>(this T[] array, T item)
        {
            T[] result = new T[array.Length + 1];
            array.CopyTo(result, 0);
            result[array.Length] = item;
            return result;
        }

        public static bool NotNullAndHasLength(this Array array)
        {
            if (array == null)
                return false;

            if (array.Length <= 0)
                return false;

            return true;
        }
    }

    public static class Int64Extension
    {
        public static decimal ToDecimal2(this long input)
        {
            // Non-zero values are scaled, so 1234 gives 12.34 and -250 gives -2.50, while zero
            // stays 0; ToDecimal3 works the same way with 1000.
            if (input != 0)
                return Math.Round((decimal)(input) / 100, 2);
            return input;
        }

        public static decimal ToDecimal3(this long input)
        {
            if (input != 0)
                return Math.Round((decimal)(input) / 1000, 3);
            return input;
        }
    }

    public static class ListExtension
    {
        /// <summary>
        /// Chunks keep source order and the last one may be shorter: 60 items with size 25 give 25,
        /// 25 and 10. Size must be positive; GetRange copies the elements.
        /// </summary>
        public static System.Collections.Generic.List<System.Collections.Generic.List<T>> SplitList<T>(this System.Collections.Generic.List<T> source, int size = 25)
        {
            var list = new System.Collections.Generic.List<System.Collections.Generic.List<T>>();
            if (source.Count > 0)
            {
                for (int i = 0; i < source.Count; i += size)
                {
                    list.Add(source.GetRange(i, Math.Min(size, source.Count - i)));
                }
            }
            return list;
        }
    }
}
