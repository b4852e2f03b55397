using System.Xml.Linq;
using Sellaro.Cryptography;
using Sellaro.Utility;
using Sellaro.Xml;

namespace Sellaro.WechatMP.Utility
{
    public static class XmlUtility
    {
        public static string GetSign(this XElement xml)
        {
            return xml.Element("sign")?.Value;
        }

        /// <summary>
        /// Signs the element again with the given key and compares the resulting sign element with
        /// the one read from the input.
        /// </summary>
        public static bool VerifySign(this XElement xml, string apiKey, string signType)
        {
            return SignAsWeixinPay(xml, apiKey, signType).GetSign() == xml.GetSign();
        }

        public static XElement SignAsWeixinPay(this XElement root, string key, string signType = "HMAC-SHA256")
        {
            // "md5" in any case, such as WeChat Pay's "MD5", selects MD5. Any other value,
            // including null, falls through to HMAC-SHA256.
            if (string.Equals(signType, "md5", System.StringComparison.OrdinalIgnoreCase))
                return root.Sign(new WeixinMd5PayXmlSign(key));
            else
            {
                return root.Sign(new WeixinSha256PayXmlSign(key));
            }
        }
    }
}
