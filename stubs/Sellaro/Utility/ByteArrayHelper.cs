// Stand-in for the maker's shared library: byte array helpers used by HttpRequest and WxUtility.
using System;
using System.Text;

namespace Sellaro.Utility
{
    public static class ByteArrayHelper
    {
        public static string ToString(byte[] bytes, Encoding encoding)
        {
            return encoding.GetString(bytes);
        }

        /// <summary>
        /// Lower-case hex, two digits a byte.
        /// </summary>
        public static string ToHexString(byte[] bytes)
        {
            return Convert.ToHexStringLower(bytes);
        }
    }
}
