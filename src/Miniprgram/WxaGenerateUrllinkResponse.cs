/*
 * Reply to the URL link request, adding the generated url_link to the common response fields.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram
{
    public class WxaGenerateUrllinkResponse : ResponseBase
    {
        /// <summary>
        /// 生成的 URL Link
        /// </summary>
        [JsonPropertyName("url_link")]
        public string UrlLink { get; set; }

    }
}
