/*
 * Reads a received text message from XML, then writes a text reply and a news reply back to its
 * sender and checks the elements of each. The replies take their sender, recipient and content
 * from the message that was read. A second test checks that a news message cannot be read from
 * XML.
 */
using System;
using System.Xml.Linq;
using Sellaro.WechatMP.MP.Messages;
using Xunit;

namespace Sellaro.WechatMP.Tests
{
    public class MessageTests
    {
        [Fact]
        public void TextMessageIsReadAndRepliesAreWritten()
        {
            var received = new TextMessage();
            received.FromXml(XElement.Parse(
                "<xml><ToUserName><![CDATA[gh_1]]></ToUserName><FromUserName><![CDATA[user1]]></FromUserName>"
                + "<CreateTime>1765670400</CreateTime><MsgType><![CDATA[text]]></MsgType><Content><![CDATA[hello]]></Content></xml>"));
            // 2025-12-14 plus 1234567 ticks, which is 0.1234567 s.
            var sent = new DateTime(2025, 12, 14).AddTicks(1234567);

            // The user names are swapped so that the reply goes back to the sender.
            var text = new TextMessage { FromUserName = received.ToUserName, ToUserName = received.FromUserName, Content = received.Content, CreateTime = sent }.ToXml();
            var news = new NewsMessage(received.ToUserName, received.FromUserName) { CreateTime = sent };
            news.Articles.Add(new NewMessageArticle(received.Content, "d", "p", "u"));
            var newsXml = news.ToXml();

            Assert.Equal("text", (string)text.Element("MsgType"));
            Assert.Equal("user1", (string)text.Element("ToUserName"));
            Assert.Equal("gh_1", (string)text.Element("FromUserName"));
            // 1765670400 is that midnight in Unix seconds, read as UTC, so the 0.1234567 s of
            // ticks is dropped when written.
            Assert.Equal("1765670400", (string)text.Element("CreateTime"));
            Assert.Equal("hello", (string)text.Element("Content"));
            Assert.Equal("news", (string)newsXml.Element("MsgType"));
            Assert.Equal("user1", (string)newsXml.Element("ToUserName"));
            // ArticleCount follows the Articles list; one article was added.
            Assert.Equal("1", (string)newsXml.Element("ArticleCount"));
            Assert.Equal("hello", (string)newsXml.Element("Articles").Element("item").Element("Title"));
        }

        [Fact]
        public void NewsMessageIsNotRead()
        {
            // News messages are only written: FromXml on them throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => new NewsMessage("a", "b").FromXml(XElement.Parse("<xml><MsgType>news</MsgType></xml>")));
        }
    }
}
