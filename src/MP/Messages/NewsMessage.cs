/*
 * Builds an outgoing news reply: each NewMessageArticle renders itself as an item element, and
 * NewsMessage adds a count and the list of items beneath the common header that UserMessage
 * writes. Reading a news message from XML is not supported and throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Sellaro.WechatMP.MP.Messages
{
    public class NewMessageArticle
    {

        public NewMessageArticle()
        {

        }

        public NewMessageArticle(string title, string description, string picUrl, string url)
        {
            Title = title;
            Description = description;
            PicUrl = picUrl;
            Url = url;

        }
        public string Title { get; set; }
        public string Description { get; set; }
        public string PicUrl { get; set; }
        public string Url { get; set; }

        public XElement ToXml()
        {
            // Null properties still produce their elements, just empty, so every item has all four
            // children.
            return new XElement("item",
                new XElement("Title", Title),
                new XElement("Description", Description),
                new XElement("PicUrl", PicUrl),
                new XElement("Url", Url));

        }
    }

    public class NewsMessage : UserMessage
    {
        /// <summary>
        /// Passes "news" as the message type that is written to MsgType.
        /// </summary>
        public NewsMessage(string fromUserName, string toUserName) : base("news")
        {
            FromUserName = fromUserName;
            ToUserName = toUserName;

        }

        public List<NewMessageArticle> Articles { get; set; } = new List<NewMessageArticle>();

        protected override IEnumerable<object> CreateXmlChildren()
        {
            // ArticleCount is taken from the list at rendering time, so two articles give an
            // ArticleCount of 2 followed by two item elements.
            yield return new XElement("ArticleCount", Articles.Count);
            yield return new XElement("Articles", Articles.Select(x => x.ToXml()));
        }

        protected override void ConvertFromXml(XElement element)
        {
            throw new System.NotSupportedException();
        }
    }
}
