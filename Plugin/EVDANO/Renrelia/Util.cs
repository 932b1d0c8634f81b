/*
 * Turns native strings into plug-in values: GetSystemString maps null to empty, and StringBuilder
 * reads one value at a time off the front of a message, shortening the caller's string through
 * ref. Reads must follow the order in which the values were written, since each read consumes
 * exactly one value.
 */
using System.Globalization;

namespace EVDANO.Renrelia
{
    public static class Util
    {
        // The native layer gives null for an empty string.
        public static string GetSystemString(string value)
        {
            return value ?? string.Empty;
        }

        // Reads a message from the native layer: a run of values, each its length in characters, a colon and its text.
        public static class StringBuilder
        {
            // Takes the first value off source; null past the end.
            private static string Take(ref string source)
            {
                // A null or empty source, or one with no colon left, counts as past the end.
                int colon = string.IsNullOrEmpty(source) ? -1 : source.IndexOf(':');
                if (colon < 0)
                {
                    return null;
                }
                // For "3:abc2:12" the colon is at index 1 and the length is 3, so the value is
                // "abc" and source becomes "2:12". A non-numeric prefix throws FormatException,
                // and a length running past the end throws ArgumentOutOfRangeException.
                int length = int.Parse(source.Substring(0, colon), CultureInfo.InvariantCulture);
                string value = source.Substring(colon + 1, length);
                source = source.Substring(colon + 1 + length);
                return value;
            }

            public static int GetIntValue(ref string source)
            {
                string value = Take(ref source);
                // Past the end gives 0 rather than an exception.
                return value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
            }

            public static long GetLongValue(ref string source)
            {
                string value = Take(ref source);
                return value == null ? 0 : long.Parse(value, CultureInfo.InvariantCulture);
            }

            public static string GetStringValue(ref string source)
            {
                return Take(ref source);
            }

            public static bool GetBoolValue(ref string source)
            {
                string value = Take(ref source);
                // bool.Parse accepts "true" or "false" in any case and throws on any other text.
                return value != null && bool.Parse(value);
            }

            /// <summary>
            /// Past the end, these overloads overwrite value with 0, 0, null or false rather than
            /// leaving it as it was.
            /// </summary>
            public static void GetIntValue(ref string source, ref int value)
            {
                value = GetIntValue(ref source);
            }

            public static void GetLongValue(ref string source, ref long value)
            {
                value = GetLongValue(ref source);
            }

            public static void GetStringValue(ref string source, ref string value)
            {
                value = GetStringValue(ref source);
            }

            public static void GetBoolValue(ref string source, ref bool value)
            {
                value = GetBoolValue(ref source);
            }
        }
    }
}
