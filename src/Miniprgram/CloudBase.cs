/*
 * Cloud settings sent as the cloud_base object of a URL link request, with each property mapped to
 * a lowercase or snake_case JSON name.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Sellaro.WechatMP.Miniprgram
{
    public class CloudBase
    {
        [JsonPropertyName("env")]
        public string Env { get; set; }

        [JsonPropertyName("domain")]
        public string Domain { get; set; }

        [JsonPropertyName("path")]
        public string Path { get; set; }

        [JsonPropertyName("query")]
        public string Query { get; set; }

        [JsonPropertyName("resource_appid")]
        public string ResourceAppid { get; set; }
    }
}
