/*
 * Holds a document's Data and template, and ToLog joins their XML into one document-data element.
 * Template must be set, since ToLog calls its ToLog without a null check.
 */
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("document-data")]
    [DataContract]
    public class eContractData
    {
        [XmlElement("data")]
        public Data Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        public string ToLog()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("<document-data>{0}{1}</document-data>", Helper.GetXmlString<Data>(this.Data, true), this.Template.ToLog());
            return result.ToString();
        }
    }
}
