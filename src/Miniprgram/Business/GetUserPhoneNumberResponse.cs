/*
 * Shape of the phone-number reply: phone_info carries the full and bare numbers, the country code
 * and a watermark object.
 */
using System.Dynamic;
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram.Business
{
    public class GetUserPhoneNumberResponse : ResponseBase
    {
        [JsonPropertyName("phone_info")]
        public PhoneInfoData PhoneInfo { get; set; }
        public class PhoneInfoDataWaterMark
        {
            /// <summary>
            /// These two properties have no JsonPropertyName, so they bind by their own names under
            /// whatever serializer options are used.
            /// </summary>
            public string Timestamp { get; set; }
            public string appid { get; set; }
        }
        public class PhoneInfoData
        {
            [JsonPropertyName("phoneNumber")]
            public string PhoneNumber { get; set; }

            [JsonPropertyName("purePhoneNumber")]
            public string PurePhoneNumber { get; set; }

            [JsonPropertyName("countryCode")]
            public string CountryCode { get; set; }

            [JsonPropertyName("watermark")]
            public PhoneInfoDataWaterMark Watermark { get; set; }
        }
    }


}
