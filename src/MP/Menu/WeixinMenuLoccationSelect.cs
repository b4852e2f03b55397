/*
 * Location-select menu entry with a name and a key, serialized with the fixed type
 * "location_select" and rebuilt from a parsed button by Create.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuLoccationSelect : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "location_select";
        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuLoccationSelect(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuLoccationSelect Create(JObject jo)
        {
            // A missing "key" or "name" makes ToString run on a null token and throw.
            return new WeixinMenuLoccationSelect(jo["key"].ToString(), jo["name"].ToString());
        }
    }
}
