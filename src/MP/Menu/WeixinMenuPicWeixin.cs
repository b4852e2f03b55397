/*
 * Menu entry of type "pic_weixin" with a display name and a key; Create builds it from a parsed
 * button object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuPicWeixin : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "pic_weixin";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuPicWeixin(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuPicWeixin Create(JObject jo)
        {
            // A missing "key" or "name" leaves a null token, and its ToString throws.
            return new WeixinMenuPicWeixin(jo["key"].ToString(), jo["name"].ToString());
        }
    }
}
