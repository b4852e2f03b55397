/*
 * Menu entry of type "view_limited" holding a display name and a media id, rebuilt from a parsed
 * button by Create.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuViewLimited : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "view_limited";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("media_id")]
        public string MediaId { get; set; }

        public WeixinMenuViewLimited(string mediaId, string text)
        {
            MediaId = mediaId;
            Text = text;
        }

        public static WeixinMenuViewLimited Create(JObject jo)
        {
            // Reads media_id rather than key; the media id goes first into the constructor, and a
            // missing field throws.
            return new WeixinMenuViewLimited(jo["media_id"].ToString(), jo["name"].ToString());
        }
    }
}
