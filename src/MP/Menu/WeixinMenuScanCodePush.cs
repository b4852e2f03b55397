/*
 * Menu entry of type "scancode_push" with a name and a key, built directly or by Create from a
 * parsed button.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuScanCodePush : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "scancode_push";
        [JsonProperty("name")]
        public string Text { get; set; }


        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuScanCodePush(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuScanCodePush Create(JObject jToken)
        {
            // Arguments go key first, then name, as the constructor expects; if either field is
            // missing, this throws.
            return new WeixinMenuScanCodePush(jToken["key"].ToString(), jToken["name"].ToString());
        }
    }
}
