/*
 * Checks the menu model in both directions. A menu built in code and a menu read from a query
 * reply are serialized with Json.NET and compared with exact JSON strings. That makes property
 * order, and the absence of unset properties, part of what is tested. The tests also check the
 * button limits and what happens with an unknown button type.
 */
using System;
using Newtonsoft.Json;
using Sellaro.WechatMP.MP.Menu;
using Xunit;

namespace Sellaro.WechatMP.Tests
{
    public class MenuTests
    {
        [Fact]
        public void BuiltMenuSerializesButtonsAndGroups()
        {
            // With no argument, Create gives an empty menu.
            var menu = WeixinMenu.Create();
            menu.AddMenuItem(new WeixinMenuClicked("K1", "Today"));
            var group = new WeixinMenuItem("More");
            group.AddMenuItem(new WeixinMenuView("http://example.com/", "Site"));
            menu.AddMenuItem(group);

            // Plain buttons carry type, name and key or url. A group carries only name and
            // sub_button.
            Assert.Equal(
                "{\"button\":[{\"type\":\"click\",\"name\":\"Today\",\"key\":\"K1\"},"
                + "{\"name\":\"More\",\"sub_button\":[{\"type\":\"view\",\"name\":\"Site\",\"url\":\"http://example.com/\"}]}]}",
                JsonConvert.SerializeObject(menu));
        }

        [Fact]
        public void MenuIsReadFromQueryReply()
        {
            // In a query reply the buttons sit under selfmenu_info, and a group's sub_button is an
            // object holding a list. The expected output shows both flattened into the plain
            // layout, with is_menu_open dropped.
            var reply = "{\"is_menu_open\":1,\"selfmenu_info\":{\"button\":["
                + "{\"type\":\"media_id\",\"name\":\"Pic\",\"media_id\":\"M1\"},"
                + "{\"name\":\"More\",\"sub_button\":{\"list\":[{\"type\":\"scancode_push\",\"name\":\"Scan\",\"key\":\"S1\"}]}}]}}";

            Assert.Equal(
                "{\"button\":[{\"type\":\"media_id\",\"name\":\"Pic\",\"media_id\":\"M1\"},"
                + "{\"name\":\"More\",\"sub_button\":[{\"type\":\"scancode_push\",\"name\":\"Scan\",\"key\":\"S1\"}]}]}",
                JsonConvert.SerializeObject(WeixinMenu.Create(reply)));
        }

        [Fact]
        public void MenuHoldsThreeButtonsAndGroupHoldsFive()
        {
            var menu = WeixinMenu.Create();
            for (var i = 0; i < 3; i++)
            {
                menu.AddMenuItem(new WeixinMenuClicked("K" + i, "B" + i));
            }
            // Assert.Throws needs exactly Exception, so a subclass thrown for the fourth top-level
            // button would fail this test.
            Assert.Throws<Exception>(() => menu.AddMenuItem(new WeixinMenuClicked("K3", "B3")));

            var group = new WeixinMenuItem("G");
            for (var i = 0; i < 5; i++)
            {
                group.AddMenuItem(new WeixinMenuClicked("K" + i, "B" + i));
            }
            Assert.Throws<Exception>(() => group.AddMenuItem(new WeixinMenuClicked("K5", "B5")));
            // The sixth item that was refused was not kept; the group still holds five.
            Assert.Equal(5, group.Items.Count);
        }

        [Fact]
        public void UnknownButtonTypeFailsTheRead()
        {
            var reply = "{\"selfmenu_info\":{\"button\":[{\"type\":\"unknown\",\"name\":\"X\"}]}}";

            // A button type that the reader does not recognize ends the whole read with
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => WeixinMenu.Create(reply));
        }
    }
}
