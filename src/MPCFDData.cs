/*
 * Describes one document record for two serializers. XmlSerializer writes it as a data element
 * whose only XML content is the doc_type, doc_num and doc_date attributes and the client, elevator
 * and uz child elements. The data contract form also carries the identifier fields and the type
 * name. All scalar values are plain strings, so no date or number is parsed or checked here.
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
  #region DataModel - MPCFDData

  [Serializable()]
  [XmlRoot("data")]
  [DataContract]
  public class MPCFDData
  {
    #region schema - MPCFDData

    /// <summary>
    /// XmlIgnore keeps this property, the next four and DocTypeName out of XML; they travel only
    /// through the data contract, so an XML round trip leaves them null.
    /// </summary>
    [XmlIgnore()]
    [DataMemberAttribute]
    public string RTTId { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string ServiceId { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string AuctionId { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string AuctionType { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string DocId { get; set; }

    [XmlAttribute("doc_type")]
    [DataMemberAttribute]
    public string DocType { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string DocTypeName { get; set; }

    [XmlAttribute("doc_num")]
    [DataMemberAttribute]
    public string DocNumber { get; set; }

    [XmlAttribute("doc_date")]
    [DataMemberAttribute]
    public string DocDate { get; set; }

    [XmlElement("client")]
    [DataMemberAttribute]
    public ClientInfo Client { get; set; }

    [XmlElement("elevator")]
    [DataMemberAttribute]
    public ElevatorInfo Elevator { get; set; }

    [XmlElement("uz")]
    [DataMemberAttribute]
    public UZInfo UZ { get; set; }

    #endregion schema - MPCFDData
  }

  #endregion DataModel - MPCFDData

}
