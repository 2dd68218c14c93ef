/*
 * Maps one related document header, all string attributes, for both XmlSerializer and the
 * data-contract serializer; EO_Header holds a list of these.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// The root name DocumentHeader applies only when this object is the document root; nested in
    /// EO_Header, the XmlElement name RelatedDoc replaces it.
    /// </summary>
    [XmlRoot("DocumentHeader"), DataContract]
    public class EO_DocHeader
    {
        //****************** Header *****************
        [DataMember, XmlAttribute("eo_id")]
        public string EOId { get; set; }
        [DataMember, XmlAttribute("doc_id")]
        public string DocId { get; set; }
        [DataMember, XmlAttribute("doc_type_id")]
        public string DocType { get; set; }
        [DataMember, XmlAttribute("doc_type_name")]
        public string DocTypeName { get; set; }
        [DataMember, XmlAttribute("state_code")]
        public string StateCode { get; set; }
        [DataMember, XmlAttribute("state_name")]
        public string StateName { get; set; }
        [DataMember, XmlAttribute("state_date")]
        public string StateDate { get; set; }
        [DataMember, XmlAttribute("doc_num")]
        public string Number { get; set; }
        [DataMember, XmlAttribute("doc_date")]
        public string Date { get; set; }
        /// <summary>
        /// ClientId and ClientName arrive as separate attributes, and nothing here links or checks
        /// the two against each other.
        /// </summary>
        [DataMember, XmlAttribute("client_id")]
        public string ClientId { get; set; }
        [DataMember, XmlAttribute("client_name")]
        public string ClientName { get; set; }
    }
}
