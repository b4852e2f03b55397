/*
 * Produces the parameters a mini program client needs to start a payment, signed with HMAC-SHA256
 * over a field string in fixed order.
 */
using System;
using System.Net.Http;
using Sellaro.Xml;
using Sellaro.Utility;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Http.Json;

namespace Sellaro.WechatMP.Utility
{
    public static class WxUtility
    {
        public static object SignMiniProgPay(string appId, string prepayId, string payKey)
        {
            var timeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var nonceStr = Guid.NewGuid().ToString("N");

            // Fields appear in alphabetical key order, with the pay key appended last and also
            // used as the HMAC key; a prepay id abc gives package=prepay_id=abc.
            var src = $"appId={appId}&nonceStr={nonceStr}&package=prepay_id={prepayId}&signType=HMAC-SHA256&timeStamp={timeStamp}&key={payKey}";

            var signValue = StringUtility.HmacSha256(src, payKey);

            return new
            {
                appId,
                nonceStr,
                package = "prepay_id=" + prepayId,
                signType = "HMAC-SHA256",
                timeStamp = timeStamp.ToString(),
                paySign = ByteArrayHelper.ToHexString(signValue).ToUpper()
            };
        }
    }
}
