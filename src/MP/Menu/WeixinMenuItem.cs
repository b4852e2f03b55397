/*
 * Menu group that holds a display name and up to five child entries, serialized under
 * "sub_button".
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sellaro.WechatMP.MP.Menu
{

    [JsonObject(MemberSerialization.OptIn)]
    public class WeixinMenuItem : WeixinMenuItemBase
    {


        readonly int _maxItemsCount;


        [JsonProperty("name")]
        public string Text { get; set; }

        [JsonProperty("sub_button")]
        public List<WeixinMenuItemBase> Items { get; set; }


        public WeixinMenuItem(string text)
        {
            Text = text;
            // Groups always get a cap of 5, against 3 at the top level in WeixinMenu.
            _maxItemsCount = 5;

            Items = new List<WeixinMenuItemBase>(_maxItemsCount);
        }

        public void AddMenuItem(WeixinMenuItemBase weixinMenuItemBase)
        {
            // The sixth addition finds Count at 5 and throws, and nothing is added.
            if (Items.Count >= _maxItemsCount)
            {
                throw new Exception("the item count over the maxItemCount");
            }

            Items.Add(weixinMenuItemBase);
        }
    }

}
