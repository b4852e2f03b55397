using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Sellaro.WechatMP.MP.Messages
{
    /// <summary>
    /// Base for messages that are read from and written to the chat XML envelope.
    /// </summary>
    public abstract class UserMessage : IRequestMessage, IResponseMessage
    {

        readonly string _messageType;
        public UserMessage(string messageType)
        {
            _messageType = messageType;
        }

        /// <summary>
        /// Defaults to the time of construction, taken from SystemClock.
        /// </summary>
        public DateTime CreateTime
        {
            get; set;
        } = SystemClock.Now;

        public XElement ToXml()
        {
            var xml = new XElement("xml");
            xml.Add(new XElement("MsgType", _messageType));
            xml.Add(new XElement("ToUserName", ToUserName));
            xml.Add(new XElement("FromUserName", FromUserName));
            // Whole seconds since the Unix epoch, with no time-zone conversion; fractions are
            // dropped, so 90.5 seconds past the epoch is written as 90.
            xml.Add(new XElement("CreateTime", (long)(CreateTime - new DateTime(1970, 1, 1)).TotalSeconds));
            // Subclass children are appended after the common header elements.
            foreach (var item in CreateXmlChildren())
            {
                xml.Add(item);
            }


            return xml;
        }

        protected abstract IEnumerable<object> CreateXmlChildren();

        protected abstract void ConvertFromXml(XElement element);

        public string ToUserName { get; set; }
        public string FromUserName { get; set; }

        /// <summary>
        /// Common fields are read first, then the subclass reads its own fields from the same
        /// element. CreateTime keeps its default when the element has none.
        /// </summary>
        public void FromXml(XElement element)
        {
            ToUserName = (string)element.Element("ToUserName");
            FromUserName = (string)element.Element("FromUserName");
            var createTime = (long?)element.Element("CreateTime");
            if (createTime.HasValue)
            {
                CreateTime = new DateTime(1970, 1, 1).AddSeconds(createTime.Value);
            }
            ConvertFromXml(element);
        }
    }
}
