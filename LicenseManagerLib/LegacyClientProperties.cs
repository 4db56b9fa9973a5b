/*
 * Earlier license format: the same fields plus a single ComputerID string.
 */
using System.Xml.Serialization;

namespace LicenseManagerLib
{
    [XmlRoot(ElementName = "ClientProperties")]
    public class LegacyClientProperties : ClientProperties
    {
        public string ComputerID { get; set; }
    }
}
