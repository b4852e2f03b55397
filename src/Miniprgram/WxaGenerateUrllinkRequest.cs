using Sellaro.WechatMP.MP;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram
{
    /// <summary>
    /// Generates a URL Link that opens the mini-program. The token goes in the query string, not in
    /// the body.
    /// </summary>
    public class WxaGenerateUrllinkRequest : HttpPostJsonRequest<WxaGenerateUrllinkResponse>, IAppAccessTokenRequest
    {


        public override string GetUri()
        {
            return "/wxa/generate_urllink?access_token=" + AccessToken;
        }

        /// <summary>
        /// Overrides the base serialization so that null properties are left out of the body
        /// entirely.
        /// </summary>
        public override HttpContent CreateContent()
        {
            // WhenWritingNull drops unset optional fields. Otherwise they would be sent as
            // explicit nulls.
            var json = JsonSerializer.Serialize(this, new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            });
            // Sends the body as UTF-8 JSON with a charset parameter.
            return new StringContent(json, Encoding.UTF8, new System.Net.Http.Headers.MediaTypeHeaderValue("application/json", "utf8"));

        }


        /// <summary>
        /// 跳转到的目标小程序信息。
        /// </summary>
        [JsonPropertyName("path")]
        public string Path { get; set; }

        /// <summary>
        /// 通过 URL Link 进入小程序时的查询字段,默认自动带上 openid 和 unionid。
        /// </summary>
        [JsonPropertyName("query")]
        public string Query { get; set; }

        /// <summary>
        /// 生成的 URL Link 类型，到期失效：expire，永久有效：permanent，默认永久有效。
        /// </summary>
        [JsonPropertyName("expire_type")]
        public int? ExpireType { get; set; }
        /// <summary>
        ///到期失效的 URL Link 的失效时间，为 Unix 时间戳。生成的到期失效 URL Link 在该时间前有效
        ///最长有效期为180天。
        ///expire_type 为 expire 时必填
        /// </summary>
        [JsonPropertyName("expire_time")]
        public int? ExpireTime { get; set; }

        /// <summary>
        /// 可用大于 1 的整数指定，到期失效的 URL Link 的失效时间，为从生成时刻起，多少天后失效。
        ///最长有效期为180天。expire_type 为 expire 时必填
        /// </summary>
        [JsonPropertyName("expire_interval")]
        public int? ExpireInterval { get; set; }

        /// <summary>
        /// 云开发静态网站自定义 H5 配置参数，可配置服务资源等信息，详见【云开发静态网站自定义H5内配置小程序跳转】
        /// </summary>
        [JsonPropertyName("cloud_base")]
        public CloudBase CloudBase { get; set; }

        /// <summary>
        /// 要打开的小程序版本。正式版为 "release"，体验版为 "trial"，开发版为 "develop"，仅在微信外打开时生效。
        ///默认值："release"
        ///有效值："develop"，"trial"，"release"
        /// </summary>
        [JsonPropertyName("env_version")]
        public string EnvVersion { get; set; }

        /// <summary>
        /// Kept out of the body because it is sent in the URL instead.
        /// </summary>
        [JsonIgnore]
        public string AccessToken { get; set; }

    }
}
