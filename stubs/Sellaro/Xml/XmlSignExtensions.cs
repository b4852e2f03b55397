// Stand-in for the maker's shared library: signing an XML element with a given signer.
using System.Xml.Linq;

namespace Sellaro.Xml
{
    /// <summary>
    /// Computes the sign of an XML element.
    /// </summary>
    public interface IXmlSign
    {
        string ComputeSign(XElement xml);
    }

    public static class XmlSignExtensions
    {
        /// <summary>
        /// Returns a signed copy with its sign element set; the input is left unchanged.
        /// </summary>
        public static XElement Sign(this XElement xml, IXmlSign signer)
        {
            var signed = new XElement(xml);
            signed.SetElementValue("sign", signer.ComputeSign(xml));
            return signed;
        }
    }
}
