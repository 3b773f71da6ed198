/*
 * Writes and reads byte arrays as hex text, two digits a byte joined by hyphens: "00-00-00-19".
 */
using System;
using System.Linq;

namespace Jaltelio.Common.Utils.ByteArrayStyle
{
    public static class ByteArrayStyle
    {
        public static class ByteStyler
        {
            /// <summary>
            /// Reads hex text with or without hyphens or spaces between the bytes. With reverse
            /// set, the bytes come back last first. Text that is not whole hex bytes throws
            /// FormatException.
            /// </summary>
            public static byte[] Parse(string text, bool reverse)
            {
                var digits = new string(text.Where(c => c != '-' && !char.IsWhiteSpace(c)).ToArray());
                if (digits.Length % 2 != 0)
                {
                    throw new FormatException($"'{text}' is not a sequence of hex bytes");
                }

                var bytes = new byte[digits.Length / 2];
                for (var i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(digits.Substring(i * 2, 2), 16);
                }

                return reverse ? bytes.Reverse().ToArray() : bytes;
            }

            public static string ToString(byte[] bytes)
            {
                return BitConverter.ToString(bytes);
            }
        }
    }
}
