/*
 * Menu entry of type "pic_sysphoto" holding a name and a key, created directly or from a parsed
 * button object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuPicSysPhoto : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "pic_sysphoto";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuPicSysPhoto(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuPicSysPhoto Create(JObject jo)
        {
            // Both "key" and "name" are required; if either is missing, ToString runs on null and
            // throws.
            return new WeixinMenuPicSysPhoto(jo["key"].ToString(), jo["name"].ToString());
        }
    }
}
