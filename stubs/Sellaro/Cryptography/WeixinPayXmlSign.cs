// Stand-in for the maker's shared library: the WeChat Pay signers that XmlUtility hands to Sign.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Sellaro.Utility;
using Sellaro.Xml;

namespace Sellaro.Cryptography
{
    /// <summary>
    /// The child elements other than sign with a value, ordered by name, joined as name=value
    /// with &amp;, then &amp;key=KEY; the hash of that in upper-case hex.
    /// </summary>
    public abstract class WeixinPayXmlSign : IXmlSign
    {
        protected string Key { get; }

        protected WeixinPayXmlSign(string key)
        {
            Key = key;
        }

        protected abstract byte[] Hash(string text);

        public string ComputeSign(XElement xml)
        {
            var fields = xml.Elements()
                .Where(e => e.Name.LocalName != "sign" && e.Value != "")
                .OrderBy(e => e.Name.LocalName, StringComparer.Ordinal)
                .Select(e => e.Name.LocalName + "=" + e.Value);
            var text = string.Join("&", fields) + "&key=" + Key;
            return Convert.ToHexString(Hash(text));
        }
    }

    public class WeixinMd5PayXmlSign : WeixinPayXmlSign
    {
        public WeixinMd5PayXmlSign(string key) : base(key)
        {
        }

        protected override byte[] Hash(string text) => MD5.HashData(Encoding.UTF8.GetBytes(text));
    }

    public class WeixinSha256PayXmlSign : WeixinPayXmlSign
    {
        public WeixinSha256PayXmlSign(string key) : base(key)
        {
        }

        protected override byte[] Hash(string text) => StringUtility.HmacSha256(text, Key);
    }
}
