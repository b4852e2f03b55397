/*
 * Models a top-level menu capped at three entries, which can also be rebuilt from a selfmenu_info
 * JSON reply. Create(text) walks the button array: a button with a type goes through
 * CreateMenuItem, which maps the type string to its item class, and a button without one becomes a
 * WeixinMenuItem group filled from sub_button.list. Every addition goes through AddMenuItem, so
 * the caps of three entries and five children apply to parsed menus too.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellaro.WechatMP.MP.Menu
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenu
    {
        /// <summary>
        /// Fixed at construction; both Create overloads pass 3.
        /// </summary>
        readonly int _maxItemsCount;

        [JsonProperty("button")]
        public List<WeixinMenuItemBase> Items { get; set; }

        public void AddMenuItem(WeixinMenuItemBase weixinMenuItemBase)
        {
            // With a cap of 3, the fourth call sees Count equal to 3 and throws before adding.
            if (Items.Count >= _maxItemsCount)
            {
                throw new Exception("the item count over the maxItemCount");
            }

            Items.Add(weixinMenuItemBase);
        }
        /// <summary>
        /// Private, so menus come only from the Create overloads.
        /// </summary>
        private WeixinMenu(int maxItemsCount)
        {
            _maxItemsCount = maxItemsCount;

            Items = new List<WeixinMenuItemBase>(maxItemsCount);
        }

        /// <summary>
        /// 创建菜单
        /// </summary>
        public static WeixinMenu Create()
        {
            return new WeixinMenu(3);
        }

        public static WeixinMenu Create(string text)
        {
            // The text must be a JSON object holding selfmenu_info.button as an array; otherwise a
            // cast or a lookup on null throws.
            JArray buttons = (JsonConvert.DeserializeObject(text) as JObject)["selfmenu_info"]["button"] as JArray;
            var menu = new WeixinMenu(3);
            foreach (var item in buttons)
            {
                var jo = item as JObject;
                if (jo.ContainsKey("type"))
                {
                    var menuItem = CreateMenuItem(jo["type"].ToString(), jo);
                    menu.AddMenuItem(menuItem);
                }
                else
                {
                    var group = new WeixinMenuItem(jo["name"].ToString());
                    // Group children are read from sub_button.list, and each child must carry its
                    // own type.
                    var subButtons = jo["sub_button"]["list"] as JArray;
                    foreach (var subButton in subButtons)
                    {
                        var subJo = (JObject)subButton;
                        group.AddMenuItem(CreateMenuItem(subJo["type"].ToString(), subJo));
                    }

                    menu.AddMenuItem(group);
                }

            }
            return menu;
        }

        private static WeixinMenuItemBase CreateMenuItem(string type, JObject jToken)
        {

            // Matching is exact and case-sensitive; any other string, such as "VIEW", throws
            // ArgumentOutOfRangeException carrying that value.
            switch (type)
            {
                case "view":
                    return WeixinMenuView.Create(jToken);
                case "click":
                    return WeixinMenuClicked.Create(jToken);
                case "media_id":
                    return WeixinMenuMediaId.Create(jToken);
                case "miniprogram":
                    return WeixinMenuMiniProgram.Create(jToken);
                case "location_select":
                    return WeixinMenuLoccationSelect.Create(jToken);
                case "view_limited":
                    return WeixinMenuViewLimited.Create(jToken);
                case "pic_sysphoto":
                    return WeixinMenuPicSysPhoto.Create(jToken);
                case "pic_photo_or_album":
                    return WeixinMenuPicPhotoOrAlbum.Create(jToken);
                case "pic_weixin":
                    return WeixinMenuPicWeixin.Create(jToken);
                case "scancode_waitmsg":
                    return WeixinMenuScanCodeWaitMsg.Create(jToken);
                case "scancode_push":
                    return WeixinMenuScanCodePush.Create(jToken);
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, "bad type of weixinmenu");

            }
        }

    }
}
