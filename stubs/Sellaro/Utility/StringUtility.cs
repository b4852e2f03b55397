// Stand-in for the maker's shared library: the string hashing that WxUtility calls.
using System.Security.Cryptography;
using System.Text;

namespace Sellaro.Utility
{
    public static class StringUtility
    {
        /// <summary>
        /// HMAC-SHA256 of the UTF-8 text under the UTF-8 key.
        /// </summary>
        public static byte[] HmacSha256(string text, string key)
        {
            return HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(text));
        }
    }
}
