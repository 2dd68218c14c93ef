/*
 * XML-mapped containers for CFD content. UzRwcCFDChanges and CFDData each wrap a single CFD under
 * different roots. eCFDData is the document-data element that pairs data with its template and is
 * held by the innermost UzRwcCFD layer.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("uz-rwc-cfd-changes")]
    [DataContract]
    public class UzRwcCFDChanges
    {
        [DataMember, XmlElement("cfd")]
        public CFD CFD { get; set; }
    }


    [XmlRoot("data")]
    [DataContract]
    public class CFDData
    {
        [DataMember, XmlElement("cfd")]
        public CFD CFD { get; set; }
    }


    [XmlRoot("document-data")]
    [DataContract]
    public class eCFDData
    {
        [XmlElement("data")]
        public CFDData Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            // Template must be set, because its ToLog is called unconditionally.
            sb.AppendFormat("<document-data>{0}{1}</document-data>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }
}
