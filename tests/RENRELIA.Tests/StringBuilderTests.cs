/*
 * Tests for the Util.StringBuilder readers, which take values one at a time off the front of a
 * length-prefixed string passed by ref. Each value is written as its length, a colon, then exactly
 * that many characters. Each read shortens the source, so the reads must be done in the order the
 * values were written. Reading past the end gives the type's default value, or null for strings.
 */
using EVDANO.Renrelia;
using Xunit;

namespace RENRELIA.Tests
{
    public class StringBuilderTests
    {
        [Fact]
        public void ValuesAreTakenOffByTheirLength()
        {
            // The source is read as 2:"42", then 11:"a:b:c:d:e:f", then 4:"true", then
            // 11:"12345678901". The colons inside the second value are kept because the length
            // alone decides where it ends. After the four reads the source is empty.
            string source = "2:4211:a:b:c:d:e:f4:true11:12345678901";
            Assert.Equal(42, Util.StringBuilder.GetIntValue(ref source));
            Assert.Equal("a:b:c:d:e:f", Util.StringBuilder.GetStringValue(ref source));
            Assert.True(Util.StringBuilder.GetBoolValue(ref source));
            long number = 0;
            Util.StringBuilder.GetLongValue(ref source, ref number);
            Assert.Equal(12345678901L, number);
            Assert.Equal(string.Empty, source);
        }

        [Fact]
        public void AnEmptyValueIsAnEmptyString()
        {
            // "0:" is a zero-length value, which reads as an empty string rather than null, and
            // "1:7" then gives 7.
            string source = "0:1:7";
            Assert.Equal(string.Empty, Util.StringBuilder.GetStringValue(ref source));
            Assert.Equal(7, Util.StringBuilder.GetIntValue(ref source));
        }

        [Fact]
        public void PastTheEndGivesTheDefault()
        {
            string source = string.Empty;
            Assert.Equal(0, Util.StringBuilder.GetIntValue(ref source));
            Assert.Equal(0L, Util.StringBuilder.GetLongValue(ref source));
            Assert.False(Util.StringBuilder.GetBoolValue(ref source));
            Assert.Null(Util.StringBuilder.GetStringValue(ref source));
            string text = "kept";
            // The ref overload overwrites the target even past the end, so "kept" becomes null.
            Util.StringBuilder.GetStringValue(ref source, ref text);
            Assert.Null(text);
        }
    }
}
