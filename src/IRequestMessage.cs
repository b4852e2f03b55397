/*
 * Contract for messages that load their fields from an XML element.
 */
using System.Xml.Linq;

namespace Sellaro.WechatMP
{
    public interface IRequestMessage
    {
        void FromXml(XElement element);
    }
}
