/*
 * Describes the request parameters for loading route plans: a planning month, an FRD flag and a
 * nested filter. Each boolean is carried twice. The bool property goes through data-contract
 * serialization, and a string shadow property prefixed with an underscore carries it as an XML
 * attribute. The filter adds list criteria for senders, stations, arrival stations, railways and
 * dispatch types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
  /// <summary>
  /// The base members come from BaseParam, and this class adds the month, the flag and the filter.
  /// </summary>
  [XmlRoot("parameter")]
  [DataContract]
  public class FRD_ClientRoutePlanParam : BaseParam
  {
    /// <summary>
    /// Месяц/год планирования
    /// </summary>
    [DataMember]
    [XmlAttribute("month")]
    public string PlanningMonth { get; set; }
    /// <summary>
    /// XmlIgnore keeps XML serialization on the string shadow below, while the data contract
    /// carries this bool directly.
    /// </summary>
    [XmlIgnore]
    [DataMember]
    public bool IsFRD { get; set; }
    /// <summary>
    /// Writes "1" or "0". On read, only the exact strings "1" and "true" give true; "True", "yes",
    /// null or anything else gives false. The shadow has no DataMember, so the data contract never
    /// sees it.
    /// </summary>
    [XmlAttribute("is_frd")]
    public string _is_frd { get { return IsFRD ? "1" : "0"; } set { IsFRD = (value == "1" || value == "true"); } }
    [DataMember]
    [XmlElement("filter")]
    public FRD_ClientRoutePlanParamFilter Filter { get; set; }
  }

  /// <summary>
  /// Has no XmlRoot and is serialized as the nested "filter" element of the parameter.
  /// </summary>
  [DataContract]
  public class FRD_ClientRoutePlanParamFilter
  {
    /// <summary>
    /// Follows the same pattern as IsFRD: a bool for the data contract and a "1"/"0" string
    /// attribute for XML, with "1" or "true" read as true.
    /// </summary>
    [XmlIgnore]
    [DataMember]
    public bool IsLoaded { get; set; }
    [XmlAttribute("is_loaded")]
    public string _is_loaded { get { return IsLoaded ? "1" : "0"; } set { IsLoaded = (value == "1" || value == "true"); } }

    [XmlIgnore]
    [DataMember]
    public bool IsEmpty { get; set; }
    [XmlAttribute("is_empty")]
    public string _is_empty { get { return IsEmpty ? "1" : "0"; } set { IsEmpty = (value == "1" || value == "true"); } }

    [XmlIgnore]
    [DataMember]
    public bool ConfirmedFRDRequest { get; set; }
    [XmlAttribute("confirmed_frdRequest")]
    public string _confirmed_frdRequest { get { return ConfirmedFRDRequest ? "1" : "0"; } set { ConfirmedFRDRequest = (value == "1" || value == "true"); } }

    [XmlIgnore]
    [DataMember]
    public bool UnConfirmedFRDRequest { get; set; }
    [XmlAttribute("unconfirmed_frdRequest")]
    public string _unconfirmed_frdRequest { get { return UnConfirmedFRDRequest ? "1" : "0"; } set { UnConfirmedFRDRequest = (value == "1" || value == "true"); } }

    /// <summary>
    /// The "1"/"true" parsing rule applies here as well.
    /// </summary>
    [XmlIgnore]
    [DataMember]
    public bool StationsWithRequestOnly { get; set; }
    [XmlAttribute("stations_with_request_only")]
    public string _stations_with_request_only { get { return StationsWithRequestOnly ? "1" : "0"; } set { StationsWithRequestOnly = (value == "1" || value == "true"); } }

    /// <summary>
    /// Код ЕГРПОУ грузоотправителя
    /// </summary>
    [DataMember]
    [XmlElement("sender")]
    public List<Filter_Sender> Senders { get; set; }

    /// <summary>
    /// ЕСР Станции отправления
    /// </summary>
    [DataMember]
    [XmlElement("station")]
    public List<Filter_Station> Stations { get; set; }

    /// <summary>
    /// ЕСР Станции назначения
    /// </summary>
    [DataMember]
    [XmlElement("station-arrival")]
    public List<Filter_Station> StationsArrival { get; set; }

    /// <summary>
    /// Фильтрация по дороге отправителя и / или дороге назначения согласованной заявки
    /// </summary>
    [DataMember]
    [XmlElement("rw")]
    public List<Filter_Railway> Railways { get; set; }

    /// <summary>
    /// Dispatch types are also written as repeated "dispatch_type" elements with no wrapping
    /// element.
    /// </summary>
    [DataMember]
    [XmlElement("dispatch_type")]
    public List<Filter_DispatchType> DispatchTypes { get; set; }
  }
}
