/*
 * Shared error fields; ErrorCode is nullable, so a reply without errcode deserializes to null.
 */
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.MP
{
    public class ResponseBase
    {
        [JsonPropertyName("errmsg")]
        public string ErrorMessage { get; set; }

        [JsonPropertyName("errcode")]
        public int? ErrorCode { get; set; }
    }
}
