/*
 * Describes the parameters of a document request. Each value is a string that serializes as an XML
 * attribute and as a named data-contract member.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
  [XmlRoot("wlcfd_parameter")]
  [DataContract]
  public class eWLCFDParam : BaseParam
  {
    /// <summary>
    /// EmitDefaultValue = false leaves null values out of data-contract output, and XmlSerializer
    /// also skips null string attributes.
    /// </summary>
    [DataMember(Name = "reestr_type", EmitDefaultValue = false)]
    [XmlAttribute("reestr_type")]
    public string ReestrType { get; set; }

    [DataMember(Name = "doc_type_id", EmitDefaultValue = false)]
    [XmlAttribute("doc_type_id")]
    public string DocTypeId { get; set; }

    [DataMember(Name = "doc_id", EmitDefaultValue = false)]
    [XmlAttribute("doc_id")]
    public string DocId { get; set; }

    [DataMember(Name = "wl_id", EmitDefaultValue = false)]
    [XmlAttribute("wl_id")]
    public string WLId { get; set; }

    [DataMember(Name = "cover_doc_id", EmitDefaultValue = false)]
    [XmlAttribute("cover_doc_id")]
    public string CoverDocId { get; set; }

    /// <summary>
    /// Start and Count stay strings and are not parsed or range-checked here.
    /// </summary>
    [DataMember(Name = "start", EmitDefaultValue = false)]
    [XmlAttribute("start")]
    public string Start { get; set; }

    [DataMember(Name = "count", EmitDefaultValue = false)]
    [XmlAttribute("count")]
    public string Count { get; set; }

    [DataMember(Name = "action", EmitDefaultValue = false)]
    [XmlAttribute("action")]
    public string Action { get; set; }

    /// <summary>
    /// The property name SignerFIO differs from its wire name "signer_ini"; serialized data uses
    /// only the wire name.
    /// </summary>
    [DataMember(Name = "signer_ini", EmitDefaultValue = false)]
    [XmlAttribute("signer_ini")]
    public string SignerFIO { get; set; }

    [DataMember(Name = "signer_post", EmitDefaultValue = false)]
    [XmlAttribute("signer_post")]
    public string SignerPost { get; set; }

    /// <summary>
    /// The signature date is a plain string, and its format is whatever the caller supplies.
    /// </summary>
    [DataMember(Name = "signature_date", EmitDefaultValue = false)]
    [XmlAttribute("signature_date")]
    public string SignatureDT { get; set; }

    [DataMember(Name = "signature_type", EmitDefaultValue = false)]
    [XmlAttribute("signature_type")]
    public string SignatureType { get; set; }
  }
}
