/*
 * Menu entry that opens a mini program by app id and page path, with a url field and a display
 * name, serialized with type "miniprogram".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuMiniProgram : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "miniprogram";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("appid")]
        public string AppId { get; set; }

        [JsonProperty("pagepath")]
        public string PagePath { get; set; }

        public WeixinMenuMiniProgram(string appId, string pagePath, string url, string text)
        {
            Url = url;
            PagePath = pagePath;
            AppId = appId;
            Text = text;
        }

        public static WeixinMenuMiniProgram Create(JObject jo)
        {
            // All four fields must exist in the button object, since each token is read with
            // ToString; the order appid, pagepath, url, name matches the constructor.
            return new WeixinMenuMiniProgram(jo["appid"].ToString(), jo["pagepath"].ToString(), jo["url"].ToString(),
                jo["name"].ToString());
        }
    }
}
