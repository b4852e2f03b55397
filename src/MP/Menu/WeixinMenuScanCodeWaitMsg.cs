/*
 * Menu entry of type "scancode_waitmsg" with a display name and a key; Create reads both from a
 * parsed button object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuScanCodeWaitMsg : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "scancode_waitmsg";
        [JsonProperty("name")]
        public string Text { get; set; }


        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuScanCodeWaitMsg(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuScanCodeWaitMsg Create(JObject jToken)
        {
            // Key precedes name in the constructor call; a button lacking either field throws when
            // ToString runs on its null token.
            return new WeixinMenuScanCodeWaitMsg(jToken["key"].ToString(), jToken["name"].ToString());
        }
    }
}
