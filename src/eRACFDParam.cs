/*
 * Defines the racfd_parameter request element that extends BaseParam with document, parent
 * document, type, action and signer fields. Each member has an explicit data contract name equal
 * to its XML attribute name, so the two wire forms use identical keys, and null members are left
 * out of both.
 */
#region using

using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml.Serialization;

using System.Runtime;

#endregion using

namespace LordaLia.FenveTro
{
  #region DataModel - eRACFDParam

  [XmlRoot("racfd_parameter")]
  [DataContract]
  public class eRACFDParam : BaseParam
  {
    #region schema - eRACFDParam

    [XmlAttribute("doc_type_id")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "doc_type_id")]
    public string DocTypeId { get; set; }

    [XmlAttribute("parent_doc_id")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "parent_doc_id")]
    public string ParentDocId { get; set; }

    [XmlAttribute("doc_id")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "doc_id")]
    public string DocId { get; set; }

    [XmlAttribute("ra_id")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "ra_id")]
    public string RAId { get; set; }

    [XmlAttribute("action")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "action")]
    public string Action { get; set; }

    /// <summary>
    /// The attributes, not the property names, fix the wire names: SignerFIO travels as signer_ini
    /// and SignatureDT as signature_date, so renaming either property leaves the wire form
    /// unchanged.
    /// </summary>
    [XmlAttribute("signer_ini")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "signer_ini")]
    public string SignerFIO { get; set; }

    [XmlAttribute("signer_post")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "signer_post")]
    public string SignerPost { get; set; }

    /// <summary>
    /// The signature date is a plain string; no format is checked here.
    /// </summary>
    [XmlAttribute("signature_date")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "signature_date")]
    public string SignatureDT { get; set; }

    [XmlAttribute("signature_type")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "signature_type")]
    public string SignatureType { get; set; }

    #endregion schema - eRACFDParam
  }

  #endregion DataModel - eRACFDParam
}
