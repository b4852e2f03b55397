/*
 * Contract for messages that render themselves as an XML element.
 */
using System.Xml.Linq;

namespace Sellaro.WechatMP
{
    public interface IResponseMessage
    {
        XElement ToXml();
    }
}
