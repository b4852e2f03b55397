/*
 * Menu entry pointing at a media id, serialized with type "media_id"; Create reads media_id and
 * name from a parsed button.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuMediaId : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "media_id";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("media_id")]
        public string MediaId { get; set; }

        public WeixinMenuMediaId(string mediaId, string text)
        {
            MediaId = mediaId;
            Text = text;
        }

        public static WeixinMenuMediaId Create(JObject jo)
        {
            // The constructor takes the media id first and the text second, matching the order of
            // this call.
            return new WeixinMenuMediaId(jo["media_id"].ToString(), jo["name"].ToString());
        }
    }
}
