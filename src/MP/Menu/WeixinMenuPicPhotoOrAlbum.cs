/*
 * Menu entry of type "pic_photo_or_album" holding a name and a key; Create rebuilds it from a
 * parsed button object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuPicPhotoOrAlbum : WeixinMenuItemBase, ITypedWeixinMenuItem
    {
        [JsonProperty("type")]
        public string Type => "pic_photo_or_album";

        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        public WeixinMenuPicPhotoOrAlbum(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public static WeixinMenuPicPhotoOrAlbum Create(JObject jo)
        {
            // Key comes first in the constructor; a missing "key" or "name" throws on ToString.
            return new WeixinMenuPicPhotoOrAlbum(jo["key"].ToString(), jo["name"].ToString());
        }
    }
}
