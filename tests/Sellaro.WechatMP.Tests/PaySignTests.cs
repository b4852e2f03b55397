/*
 * Checks WeChat Pay signing. The mini-program pay parameters are signed by WxUtility and then
 * recomputed independently in the test. Pay XML is signed with MD5 and with HMAC-SHA256 and
 * compared against fixed signs. Verification is checked for sign type, tampering and a missing
 * sign.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Sellaro.WechatMP.Utility;
using Xunit;

namespace Sellaro.WechatMP.Tests
{
    public class PaySignTests
    {
        const string Key = "192006250b4c09247ec02edce69f6a2d";

        /// <summary>
        /// The order is parsed anew on each call, so a change made in one test never reaches
        /// another.
        /// </summary>
        static XElement Order() => XElement.Parse(
            "<xml><appid>wxd930ea5d5a258f4f</appid><mch_id>10000100</mch_id><device_info>1000</device_info>"
            + "<body>test</body><nonce_str>ibuaiVcKdpRxkhJA</nonce_str><attach></attach></xml>");

        [Fact]
        public void MiniProgramPaySignCoversTheReturnedFields()
        {
            var pay = JObject.FromObject(WxUtility.SignMiniProgPay("wx1", "PREPAY", Key));

            // The test rebuilds the signed text from the returned fields in name order and appends
            // &key=KEY. HMAC-SHA256 keyed with Key and written as upper-case hex must then equal
            // paySign.
            var text = $"appId={pay["appId"]}&nonceStr={pay["nonceStr"]}&package={pay["package"]}"
                + $"&signType={pay["signType"]}&timeStamp={pay["timeStamp"]}&key={Key}";
            var expected = Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(Key), Encoding.UTF8.GetBytes(text)));
            Assert.Equal("wx1", (string)pay["appId"]);
            Assert.Equal("prepay_id=PREPAY", (string)pay["package"]);
            Assert.Equal(expected, (string)pay["paySign"]);
            // The timestamp must be the Unix seconds at signing, within the last minute.
            Assert.InRange((long)pay["timeStamp"], DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        [Fact]
        public void PayXmlIsSignedAndVerified()
        {
            var order = Order();

            var md5 = order.SignAsWeixinPay(Key, "MD5");
            // Without a sign type HMAC-SHA256 is used, as the verification below confirms.
            var sha256 = order.SignAsWeixinPay(Key);

            Assert.Equal("9A0A8659F005D6984697E2CA0A9CF3B7", md5.GetSign());
            Assert.Equal("6A9AE1657590FD6257D693A078E1C3E4BB6BA4DC30B23E0EE2496E54170DACD6", sha256.GetSign());
            // Signing returns a new element; the parsed order still has no sign.
            Assert.Null(order.GetSign());
            Assert.True(md5.VerifySign(Key, "MD5"));
            // The sign type name is matched regardless of case.
            Assert.True(md5.VerifySign(Key, "md5"));
            Assert.True(sha256.VerifySign(Key, "HMAC-SHA256"));
            // A sign made with MD5 does not verify as HMAC-SHA256.
            Assert.False(md5.VerifySign(Key, "HMAC-SHA256"));
        }

        [Fact]
        public void TamperedOrUnsignedPayXmlFailsVerification()
        {
            var signed = Order().SignAsWeixinPay(Key);
            // Any field changed after signing makes the stored sign stale.
            signed.SetElementValue("mch_id", "10000101");

            Assert.False(signed.VerifySign(Key, "HMAC-SHA256"));
            Assert.False(Order().VerifySign(Key, "HMAC-SHA256"));
        }
    }
}
