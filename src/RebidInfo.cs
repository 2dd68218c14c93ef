/*
 * Carries a bid together with a data_for_sign string: XmlSerializer writes them as the bid child
 * and an attribute of a rebid-info element, and the data contract serializer uses the property
 * names.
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
  #region DataModel - RebidInfo

  [XmlRoot("rebid-info")]
  [DataContract]
  public class RebidInfo
  {
    #region schema - RebidInfo

    [XmlElement("bid")]
    [DataMemberAttribute]
    public MitaRia_BidInfo BidInfo { get; set; }

    [XmlAttribute("data_for_sign")]
    [DataMemberAttribute]
    public string DataForSign { get; set; }

    #endregion schema - RebidInfo
  }

  #endregion DataModel - RebidInfo
}
