/*
 * Link menu entry of type "view" with a display name and a URL; Create reads url and name from a
 * parsed button.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuView : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "view";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        public WeixinMenuView(string url, string text)
        {
            Url = url;
            Text = text;
        }

        public static WeixinMenuView Create(JObject jo)
        {
            // The URL is the first constructor argument; a missing "url" or "name" throws.
            return new WeixinMenuView(jo["url"].ToString(), jo["name"].ToString());
        }
    }
}
