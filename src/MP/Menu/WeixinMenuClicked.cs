/*
 * Click menu entry carrying a display name and a key, serialized with the fixed type "click";
 * Create reads it from a parsed button object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuClicked : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "click";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuClicked(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuClicked Create(JObject jToken)
        {
            // Both key and name must be present; a missing one makes the indexer return null, and
            // ToString on it throws.
            return new WeixinMenuClicked(jToken["key"].ToString(), jToken["name"].ToString());
        }
    }
}
