/*
 * Menu items whose fixed type string is serialized as the JSON "type" field.
 */
using Newtonsoft.Json;

namespace Sellaro.WechatMP
{
    public interface ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        string Type { get; }
    }
}
