using System;
using System.Collections.Generic;
using Xunit;
using ZenviLor.Global;
using ZenviLor.Global.Settings;
using ZenviLor.Models;

namespace ZenviLor.Tests
{
    public class LowerLayerTests
    {
        [Fact]
        public void Error_FillsTheDescriptionIntoTheCodesText()
        {
            // The description is filled into the code's text, and errdescription puts the code in
            // front of it: "Код: 704031; Описание: ...".
            var error = new Error(704031, "(5/5)");
            Assert.Equal(704031, error.error);
            Assert.Contains("(5/5)", error.description);
            Assert.StartsWith("Код: 704031; Описание: ", error.errdescription);
        }

        [Fact]
        public void Error_UnknownCodeThrows()
        {
            // A code missing from the error table throws instead of falling back to a generic
            // text.
            Assert.Throws<KeyNotFoundException>(() => new Error(1));
        }

        [Fact]
        public void CyrUpperAndLower_ConvertCyrillicAndPassNullThrough()
        {
            Assert.Equal("ЧЕК №1", new SqLiteCyrUpper().Invoke(new object[] { "чек №1" }));
            Assert.Equal("чек", new SqLiteCyrLower().Invoke(new object[] { "ЧЕК" }));
            // DBNull and null both come back as null, so SQL NULL passes through unchanged.
            Assert.Null(new SqLiteCyrUpper().Invoke(new object[] { DBNull.Value }));
            Assert.Null(new SqLiteCyrLower().Invoke(new object[] { null }));
        }

        [Fact]
        public void NumberParsers_ReturnZeroForWhatTheyCannotRead()
        {
            Assert.Equal(42, "42".ToInt());
            // Text that is partly numeric, null or out of range for the type reads as 0 instead of
            // throwing.
            Assert.Equal(0, "4x".ToInt());
            Assert.Equal(0L, ((string)null).ToInt64());
            Assert.Equal(0UL, "-1".ToULong());
            // ToDecimal2 divides by 100 and ToDecimal3 by 1000. For example, 123456 gives 1234.56
            // and 1500 gives 1.5.
            Assert.Equal(1234.56m, 123456L.ToDecimal2());
            Assert.Equal(1.5m, 1500L.ToDecimal3());
            Assert.Equal(-2.5m, (-250L).ToDecimal2());
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Pinning en-US gives the comma case a point: both separators must read as the decimal
            // point whatever the machine's culture is.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                Assert.Equal(1.5m, "1.5".ToDecimal());
                Assert.Equal(1.5m, "1,5".ToDecimal());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OnlyDefinedChars_RefusesAnyCharacterOutsideTheSet()
        {
            Assert.True("0101".OnlyDefinedChars("01"));
            // An empty string has no character outside the set, so it passes.
            Assert.True("".OnlyDefinedChars("01"));
            Assert.False("0121".OnlyDefinedChars("01"));
        }

        [Fact]
        public void Base64_RoundTripsUtf8Text()
        {
            Assert.Equal("Касса", "Касса".Base64Encode().Base64Decode());
        }

        [Fact]
        public void UnixTimestamps_ConvertBothWays()
        {
            var moment = new DateTime(2023, 9, 6, 12, 0, 0, DateTimeKind.Utc);
            long stamp = moment.ConvertToUnixTimestamp();
            // The stamp counts seconds since the Unix epoch, from the UTC moment.
            Assert.Equal(1694001600L, stamp);
            Assert.Equal(moment, stamp.ConvertFromUnixTimestamp());
            Assert.Null(((long?)null).ConvertFromUnixTimestamp());
        }

        [Fact]
        public void SplitList_CutsIntoChunksOfTheGivenSize()
        {
            var parts = new List<int> { 1, 2, 3, 4, 5 }.SplitList(2);
            // Five items in chunks of two give three lists. Only the last one is short.
            Assert.Equal(3, parts.Count);
            Assert.Equal(new[] { 5 }, parts[2]);
        }

        [Fact]
        public void GetSysConfig_MissingKeyGivesTheKeyUppercased()
        {
            // Keys are looked up upper-cased. A missing key returns that upper-cased key, not
            // null.
            Setting.sys_config = new Dictionary<string, string> { { "SHOP_NAME", "Lavka" } };
            Assert.Equal("Lavka", Setting.GetSysConfig("shop_name"));
            Assert.Equal("PRINTER_NAME", Setting.GetSysConfig("printer_name"));
        }
    }
}
