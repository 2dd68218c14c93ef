/*
 * Defines a parameter element with id, auction_type, start and count, extending BaseParam; each
 * key is the same in XML and data contract form.
 */
#region using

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
  #region DataModel - ServiceListParam

  [XmlRoot("parameter")]
  [DataContract]
  public class ServiceListParam : BaseParam
  {
    #region schema - ServiceListParam

    [XmlAttribute("id")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "id")]
    public string Id { get; set; }

    [XmlAttribute("auction_type")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "auction_type")]
    public string AuctionType { get; set; }

    /// <summary>
    /// Start and Count are kept as strings, so nothing here checks them as numbers; null values are
    /// omitted from both XML and data contract output.
    /// </summary>
    [XmlAttribute("start")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "start")]
    public string Start { get; set; }

    [XmlAttribute("count")]
    [DataMemberAttribute(EmitDefaultValue = false, Name = "count")]
    public string Count { get; set; }

    #endregion schema - ServiceListParam
  }

  #endregion DataModel - ServiceListParam

}
