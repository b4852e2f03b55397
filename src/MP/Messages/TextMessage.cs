/*
 * Plain text message whose only own field is Content, written and read as the Content element next
 * to the shared header.
 */
using System.Xml.Linq;

namespace Sellaro.WechatMP.MP.Messages
{
    public class TextMessage : UserMessage
    {
        public string Content { get; set; }

        protected override System.Collections.Generic.IEnumerable<object> CreateXmlChildren()
        {
            yield return new XElement("Content", Content);
        }

        protected override void ConvertFromXml(XElement element)
        {
            // The string cast yields null when Content is absent, rather than throwing.
            Content = (string)element.Element("Content");
        }

        public TextMessage() : base("text")
        {
        }
    }
}
