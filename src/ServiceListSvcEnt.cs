/*
 * Declares the planning data model shared by XML and data contract serialization: service headers,
 * related document headers, KRS, history, norm and rate records, rating lists, and a polygon tree
 * kept under json_obj. Every scalar is a string, so values are carried as text and never parsed or
 * validated here. Both service headers own a RelatedDocs list of Planning_DocHeader items, and a
 * document header can nest an InformMessage of the same type. The polygon classes form an
 * inheritance chain, Info to PolygonInfo to ExceptionInfo, so exception entries carry the same
 * type, code and name fields as their parents.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml.Serialization;

#endregion using

namespace LordaLia.FenveTro
{
  #region DataModel - Planning_ServiceHeader

  /// <summary>
  /// Serialized on its own, the root element is ServiceHeader; the attribute names here are the XML
  /// contract, while data contract keys fall back to the property names because DataMemberAttribute
  /// has no Name.
  /// </summary>
  [XmlRoot("ServiceHeader")]
  [DataContract]
  public class Planning_ServiceHeader
  {
    #region schema - Planning_ServiceHeader

    [XmlAttribute("id")]
    [DataMemberAttribute]
    public string Id { get; set; }

    [XmlAttribute("number")]
    [DataMemberAttribute]
    public string Number { get; set; }

    [XmlAttribute("date")]
    [DataMemberAttribute]
    public string Date { get; set; }

    [XmlAttribute("type")]
    [DataMemberAttribute]
    public string Type { get; set; }

    [XmlAttribute("type_name")]
    [DataMemberAttribute]
    public string TypeName { get; set; }

    /// <summary>
    /// The dates, months and counts below are strings, so an ordering such as DateStart before
    /// DateStop is not enforced by this class.
    /// </summary>
    [XmlAttribute("dt_start")]
    [DataMemberAttribute]
    public string DateStart { get; set; }

    [XmlAttribute("dt_stop")]
    [DataMemberAttribute]
    public string DateStop { get; set; }

    [XmlAttribute("state_code")]
    [DataMemberAttribute]
    public string StateCode { get; set; }

    [XmlAttribute("state_date")]
    [DataMemberAttribute]
    public string StateDate { get; set; }

    [XmlAttribute("state_name")]
    [DataMemberAttribute]
    public string StateName { get; set; }

    [XmlAttribute("client_id")]
    [DataMemberAttribute]
    public string ClientId { get; set; }

    [XmlAttribute("client_name")]
    [DataMemberAttribute]
    public string ClientName { get; set; }

    [XmlAttribute("client_edrpou")]
    [DataMemberAttribute]
    public string ClientEdrpou { get; set; }

    [XmlAttribute("client_branch_code")]
    [DataMemberAttribute]
    public string ClientBranchCode { get; set; }

    [XmlAttribute("client_payer_code")]
    [DataMemberAttribute]
    public string ClientPayerCode { get; set; }

    [XmlAttribute("client_sender_code")]
    [DataMemberAttribute]
    public string ClientSenderCode { get; set; }

    [XmlAttribute("krs")]
    [DataMemberAttribute]
    public string KRS { get; set; }

    [XmlAttribute("krs_name")]
    [DataMemberAttribute]
    public string KRSName { get; set; }

    [XmlAttribute("start_month")]
    [DataMemberAttribute]
    public string StartMonth { get; set; }

    [XmlAttribute("stop_month")]
    [DataMemberAttribute]
    public string StopMonth { get; set; }

    [XmlAttribute("months")]
    [DataMemberAttribute]
    public string Months { get; set; }

    [XmlAttribute("total_wagon_qty")]
    [DataMemberAttribute]
    public string TotalWagonQuantity { get; set; }

    [XmlAttribute("bid")]
    [DataMemberAttribute]
    public string Bid { get; set; }

    [XmlAttribute("normative_days")]
    [DataMemberAttribute]
    public string NormativeDays { get; set; }

    [XmlAttribute("comment")]
    [DataMemberAttribute]
    public string Comment { get; set; }

    /// <summary>
    /// XmlElement on a list writes each item as a repeated RelatedDoc element directly under the
    /// header, with no wrapping element; an empty list writes nothing.
    /// </summary>
    [XmlElement("RelatedDoc")]
    [DataMemberAttribute]
    public List<Planning_DocHeader> RelatedDocs { get; set; }

    #endregion schema - Planning_ServiceHeader

    #region constructors & destructor - Planning_ServiceHeader

    /// <summary>
    /// Starting with an empty list lets XmlSerializer append RelatedDoc items while reading and
    /// lets callers add items without a null check. The data contract serializer does not run
    /// constructors, so after that kind of reading the list can be null if the member was absent.
    /// </summary>
    public Planning_ServiceHeader()
    {
      RelatedDocs = new List<Planning_DocHeader>();
    }

    #endregion constructors & destructor - Planning_ServiceHeader
  }

  #endregion DataModel - Planning_ServiceHeader

  #region DataModel - Planning_ServiceProzorroHeader

  /// <summary>
  /// Shares the id, type, state, number, date, krs, bid and comment names with
  /// Planning_ServiceHeader, but adds auction, volume and decrease fields and the json_obj element,
  /// and has no client fields.
  /// </summary>
  [XmlRoot("ServiceProzorroHeader")]
  [DataContract]
  public class Planning_ServiceProzorroHeader
  {
    #region schema - Planning_ServiceProzorroHeader

    [XmlAttribute("id")]
    [DataMemberAttribute]
    public string Id { get; set; }

    [XmlAttribute("type")]
    [DataMemberAttribute]
    public string Type { get; set; }

    [XmlAttribute("type_name")]
    [DataMemberAttribute]
    public string TypeName { get; set; }

    [XmlAttribute("state_code")]
    [DataMemberAttribute]
    public string StateCode { get; set; }

    [XmlAttribute("state_date")]
    [DataMemberAttribute]
    public string StateDate { get; set; }

    [XmlAttribute("state_name")]
    [DataMemberAttribute]
    public string StateName { get; set; }

    [XmlAttribute("number")]
    [DataMemberAttribute]
    public string Number { get; set; }

    [XmlAttribute("date")]
    [DataMemberAttribute]
    public string Date { get; set; }

    [XmlAttribute("number_joint_auction")]
    [DataMemberAttribute]
    public string NumberJointAuction { get; set; }

    [XmlAttribute("winner_state")]
    [DataMemberAttribute]
    public string WinnerState { get; set; }

    [XmlAttribute("krs")]
    [DataMemberAttribute]
    public string KRS { get; set; }

    [XmlAttribute("krs_name")]
    [DataMemberAttribute]
    public string KRSName { get; set; }

    [XmlAttribute("term")]
    [DataMemberAttribute]
    public string Term { get; set; }

    [XmlAttribute("dt_start")]
    [DataMemberAttribute]
    public string DateStart { get; set; }

    [XmlAttribute("dt_stop")]
    [DataMemberAttribute]
    public string DateStop { get; set; }

    [XmlAttribute("dt_start_shift")]
    [DataMemberAttribute]
    public string DateStartShift { get; set; }

    [XmlAttribute("volume_total")]
    [DataMemberAttribute]
    public string VolumeTotal { get; set; }

    [XmlAttribute("volume_month")]
    [DataMemberAttribute]
    public string VolumeMonth { get; set; }

    [XmlAttribute("bid")]
    [DataMemberAttribute]
    public string Bid { get; set; }

    /// <summary>
    /// The XML attribute is spelled volantile and the data contract key is the property name
    /// Volantile; changing either spelling changes the wire form.
    /// </summary>
    [XmlAttribute("volantile")]
    [DataMemberAttribute]
    public string Volantile { get; set; }

    [XmlAttribute("one_time_decrease")]
    [DataMemberAttribute]
    public string OneTimeDecrease { get; set; }

    [XmlAttribute("date_decrease")]
    [DataMemberAttribute]
    public string DateDecrease { get; set; }

    [XmlAttribute("count_decrease")]
    [DataMemberAttribute]
    public string CountDecrease { get; set; }

    [XmlAttribute("comment")]
    [DataMemberAttribute]
    public string Comment { get; set; }

    /// <summary>
    /// Uses the same RelatedDoc layout as Planning_ServiceHeader: repeated elements with no
    /// wrapper.
    /// </summary>
    [XmlElement("RelatedDoc")]
    [DataMemberAttribute]
    public List<Planning_DocHeader> RelatedDocs { get; set; }

    /// <summary>
    /// Holds the polygon tree as a json_obj child element in XML; it stays null unless set, since
    /// the constructor initialises only RelatedDocs.
    /// </summary>
    [XmlElement("json_obj")]
    [DataMemberAttribute]
    public Planning_JsonObj JsonObj { get; set; }

    #endregion schema - Planning_ServiceProzorroHeader

    #region constructors & destructor - Planning_ServiceProzorroHeader

    /// <summary>
    /// As in the other header, XmlSerializer and callers can append related documents at once,
    /// while data contract reading bypasses this constructor.
    /// </summary>
    public Planning_ServiceProzorroHeader()
    {
      RelatedDocs = new List<Planning_DocHeader>();
    }

    #endregion constructors & destructor - Planning_ServiceProzorroHeader

  }

  #endregion DataModel - Planning_ServiceProzorroHeader

  #region DataModel - Planning_DocHeader

  /// <summary>
  /// The root element is DocumentHeader only when serialized alone; inside a service header the
  /// owning property names the element RelatedDoc.
  /// </summary>
  [XmlRoot("DocumentHeader")]
  [DataContract]
  public class Planning_DocHeader
  {
    #region schema - DocumentHeader

    [XmlAttribute("service_id")]
    [DataMemberAttribute]
    public string ServiceId { get; set; }

    [XmlAttribute("service_type")]
    [DataMemberAttribute]
    public string ServiceType { get; set; }

    [XmlAttribute("doc_id")]
    [DataMemberAttribute]
    public string DocId { get; set; }

    [XmlAttribute("parent_doc_id")]
    [DataMemberAttribute]
    public string ParentDocId { get; set; }

    /// <summary>
    /// Property DocType maps to the doc_type_id attribute, and Number and Date map to doc_num and
    /// doc_date, so the XML names differ from the property names used as data contract keys.
    /// </summary>
    [XmlAttribute("doc_type_id")]
    [DataMemberAttribute]
    public string DocType { get; set; }

    [XmlAttribute("doc_type_name")]
    [DataMemberAttribute]
    public string DocTypeName { get; set; }

    [XmlAttribute("state_code")]
    [DataMemberAttribute]
    public string StateCode { get; set; }

    [XmlAttribute("state_name")]
    [DataMemberAttribute]
    public string StateName { get; set; }

    [XmlAttribute("state_date")]
    [DataMemberAttribute]
    public string StateDate { get; set; }

    [XmlAttribute("doc_num")]
    [DataMemberAttribute]
    public string Number { get; set; }

    [XmlAttribute("doc_date")]
    [DataMemberAttribute]
    public string Date { get; set; }

    [XmlAttribute("client_id")]
    [DataMemberAttribute]
    public string ClientId { get; set; }

    [XmlAttribute("client_name")]
    [DataMemberAttribute]
    public string ClientName { get; set; }

    /// <summary>
    /// A nested header of the same type, written as an InformMessage child; each level may hold
    /// another, so the XML depth follows the data, and a null value writes no element.
    /// </summary>
    [XmlElement("InformMessage")]
    [DataMemberAttribute]
    public Planning_DocHeader InformMessage { get; set; }

    #endregion schema - DocumentHeader
  }

  #endregion DataModel - Planning_DocHeader

  #region DataModel - Planning_KRSInfo

  /// <summary>
  /// Code and Name are written as krs and krs_name, matching the names used for the same values in
  /// the service headers.
  /// </summary>
  [XmlRoot("KRSInfo")]
  [DataContract]
  public class Planning_KRSInfo
  {
    #region schema - KRSInfo

    [XmlAttribute("krs")]
    [DataMemberAttribute]
    public string Code { get; set; }

    [XmlAttribute("krs_name")]
    [DataMemberAttribute]
    public string Name { get; set; }

    [XmlAttribute("month")]
    [DataMemberAttribute]
    public string Month { get; set; }

    [XmlAttribute("month_start")]
    [DataMemberAttribute]
    public string MonthStart { get; set; }

    [XmlAttribute("month_stop")]
    [DataMemberAttribute]
    public string MonthStop { get; set; }

    /// <summary>
    /// Wagon totals, limits and norm days are strings, so nothing here checks that MinWag is at
    /// most MaxWag or that the values are numeric.
    /// </summary>
    [XmlAttribute("total_wag")]
    [DataMemberAttribute]
    public string TotalWag { get; set; }

    [XmlAttribute("min_wag")]
    [DataMemberAttribute]
    public string MinWag { get; set; }

    [XmlAttribute("max_wag")]
    [DataMemberAttribute]
    public string MaxWag { get; set; }

    [XmlAttribute("norm_days")]
    [DataMemberAttribute]
    public string NormDays { get; set; }

    #endregion schema - KRSInfo
  }

  #endregion DataModel - Planning_KRSInfo

  #region DataModel - Planning_HistoryInfo

  /// <summary>
  /// Carries the start month in two forms, StartMonth and StartMonthText, both plain strings.
  /// </summary>
  [XmlRoot("HistoryInfo")]
  [DataContract]
  public class Planning_HistoryInfo
  {
    #region schema - HistoryInfo

    [XmlAttribute("start_month")]
    [DataMemberAttribute]
    public string StartMonth { get; set; }

    [XmlAttribute("start_month_text")]
    [DataMemberAttribute]
    public string StartMonthText { get; set; }

    #endregion schema - HistoryInfo
  }

  #endregion DataModel - Planning_HistoryInfo

  #region DataModel - Planning_NormsRatesInfo

  /// <summary>
  /// Repeats the KRSInfo fields and adds req_date and a list of rate elements; RequestDateBegin is
  /// written as req_date.
  /// </summary>
  [XmlRoot("NormsRatesInfo")]
  [DataContract]
  public class Planning_NormsRatesInfo
  {
    #region schema - NormsRatesInfo

    [XmlAttribute("req_date")]
    [DataMemberAttribute]
    public string RequestDateBegin { get; set; }

    [XmlAttribute("krs")]
    [DataMemberAttribute]
    public string KRS { get; set; }

    [XmlAttribute("krs_name")]
    [DataMemberAttribute]
    public string KRSName { get; set; }

    [XmlAttribute("month")]
    [DataMemberAttribute]
    public string Month { get; set; }

    [XmlAttribute("month_start")]
    [DataMemberAttribute]
    public string MonthStart { get; set; }

    [XmlAttribute("month_stop")]
    [DataMemberAttribute]
    public string MonthStop { get; set; }

    [XmlAttribute("total_wag")]
    [DataMemberAttribute]
    public string TotalWag { get; set; }

    [XmlAttribute("min_wag")]
    [DataMemberAttribute]
    public string MinWag { get; set; }

    [XmlAttribute("max_wag")]
    [DataMemberAttribute]
    public string MaxWag { get; set; }

    [XmlAttribute("norm_days")]
    [DataMemberAttribute]
    public string NormDays { get; set; }

    /// <summary>
    /// No constructor initialises Rates, so it is null until set; each item becomes a repeated rate
    /// element under NormsRatesInfo.
    /// </summary>
    [XmlElement("rate")]
    [DataMemberAttribute]
    public List<Planning_RatesInfo> Rates { get; set; }


    #endregion schema - NormsRatesInfo
  }

  #endregion DataModel - Planning_NormsRatesInfo

  #region DataModel - Planning_RatesInfo

  /// <summary>
  /// The root element is RatesInfo when standalone and rate when nested in Planning_NormsRatesInfo.
  /// </summary>
  [XmlRoot("RatesInfo")]
  [DataContract]
  public class Planning_RatesInfo
  {
    #region schema - RatesInfo

    /// <summary>
    /// XmlIgnore keeps KRS and Month out of XML, so a rate element holds only period, month_start,
    /// month_stop and rate; the data contract form also carries these two.
    /// </summary>
    [XmlIgnore()]
    [DataMemberAttribute]
    public string KRS { get; set; }

    [XmlIgnore()]
    [DataMemberAttribute]
    public string Month { get; set; }

    [XmlAttribute("period")]
    [DataMemberAttribute]
    public string Period { get; set; }

    [XmlAttribute("month_start")]
    [DataMemberAttribute]
    public string MonthStart { get; set; }

    [XmlAttribute("month_stop")]
    [DataMemberAttribute]
    public string MonthStop { get; set; }

    [XmlAttribute("rate")]
    [DataMemberAttribute]
    public string Rate { get; set; }

    #endregion schema - RatesInfo
  }

  #endregion DataModel - Planning_RatesInfo

  #region DataModel - Planning_RatingInfo

  /// <summary>
  /// Inside Planning_Rating, each entry of this type is written as a rating_info element.
  /// </summary>
  [XmlRoot("RatingInfo")]
  [DataContract]
  public class Planning_RatingInfo
  {
    #region schema - RatingInfo

    [XmlAttribute("service_number")]
    [DataMemberAttribute]
    public string ServiceNumber { get; set; }

    [XmlAttribute("service_create_date")]
    [DataMemberAttribute]
    public string ServiceCreateDate { get; set; }

    [XmlAttribute("client_name")]
    [DataMemberAttribute]
    public string ClientName { get; set; }

    [XmlAttribute("client_edrpou")]
    [DataMemberAttribute]
    public string ClientEdrpou { get; set; }

    [XmlAttribute("client_branch_code")]
    [DataMemberAttribute]
    public string ClientBranchCode { get; set; }

    [XmlAttribute("client_sender_code")]
    [DataMemberAttribute]
    public string ClientSenderCode { get; set; }

    [XmlAttribute("start_month")]
    [DataMemberAttribute]
    public string StartMonth { get; set; }

    [XmlAttribute("stop_month")]
    [DataMemberAttribute]
    public string StopMonth { get; set; }

    [XmlAttribute("months")]
    [DataMemberAttribute]
    public string Months { get; set; }

    [XmlAttribute("month_wagon_qty")]
    [DataMemberAttribute]
    public string MonthWagonQuantity { get; set; }

    /// <summary>
    /// The attribute is spelled reconsiled_wagon_qty and the property ReconsiledWagonQuantity; both
    /// spellings are part of the wire form.
    /// </summary>
    [XmlAttribute("reconsiled_wagon_qty")]
    [DataMemberAttribute]
    public string ReconsiledWagonQuantity { get; set; }

    [XmlAttribute("bid")]
    [DataMemberAttribute]
    public string Bid { get; set; }

    [XmlAttribute("normative_days")]
    [DataMemberAttribute]
    public string NormativeDays { get; set; }

    [XmlAttribute("state_code")]
    [DataMemberAttribute]
    public string StateCode { get; set; }

    [XmlAttribute("state_name")]
    [DataMemberAttribute]
    public string StateName { get; set; }
    [XmlAttribute("state_date")]
    [DataMemberAttribute]
    public string StateDate { get; set; }

    #endregion schema - RatingInfo
  }

  #endregion DataModel - Planning_RatingInfo

  #region DataModel - Planning_Rating

  /// <summary>
  /// Carries a request begin date and krs with a list of rating entries; RatingInfo has no
  /// initialiser, so it is null until assigned.
  /// </summary>
  [XmlRoot("Rating")]
  [DataContract]
  public class Planning_Rating
  {
    #region schema - Rating

    [XmlAttribute("request_begin_date")]
    [DataMemberAttribute]
    public string RequestBeginDate { get; set; }

    [XmlAttribute("krs")]
    [DataMemberAttribute]
    public string KRS { get; set; }

    [XmlAttribute("krs_name")]
    [DataMemberAttribute]
    public string KRSName { get; set; }
    
    /// <summary>
    /// Each list item becomes a repeated rating_info element without a wrapper.
    /// </summary>
    [XmlElement("rating_info")]
    [DataMemberAttribute]
    public List<Planning_RatingInfo> RatingInfo { get; set; }

    #endregion schema - Rating
  }

  #endregion DataModel - Planning_Rating

  #region DataModel - Planning_JsonObj

  /// <summary>
  /// Root of the polygon tree; with no XmlRoot, XmlSerializer names a standalone element
  /// Planning_JsonObj, and the explicit Name values make the lower-case property names the data
  /// contract keys.
  /// </summary>
  [Serializable()]
  [DataContract]
  public class Planning_JsonObj
  {
    #region scheme -

    /// <summary>
    /// EmitDefaultValue = false omits a null list from data contract output, and IsRequired = false
    /// accepts input without it; each item is a repeated polygon element.
    /// </summary>
    [DataMemberAttribute(Name = "polygon", EmitDefaultValue = false, IsRequired = false)]
    [XmlElement("polygon")]
    public List<Planning_JsonObj_Polygon> polygon { get; set; }

    #endregion scheme -
  }

  #endregion DataModel - Planning_JsonObj

  #region DataModel - Planning_JsonObj_Polygon

  /// <summary>
  /// One polygon entry with optional load and unload descriptions and a list of exceptions; any of
  /// the three can be null and is then omitted.
  /// </summary>
  [Serializable()]
  [DataContract]
  public class Planning_JsonObj_Polygon
  {
    #region scheme -

    [DataMemberAttribute(Name = "load", EmitDefaultValue = false, IsRequired = false)]
    [XmlElement("load")]
    public Planning_JsonObj_PolygonInfo load { get; set; }

    [DataMemberAttribute(Name = "unload", EmitDefaultValue = false, IsRequired = false)]
    [XmlElement("unload")]
    public Planning_JsonObj_PolygonInfo unload { get; set; }

    /// <summary>
    /// Typed as Planning_JsonObj_ExceptionInfo, so each exception here also carries polygon_type
    /// and its own nested exception list inherited from Planning_JsonObj_PolygonInfo.
    /// </summary>
    [DataMemberAttribute(Name = "exception", EmitDefaultValue = false, IsRequired = false)]
    [XmlElement("exception")]
    public List<Planning_JsonObj_ExceptionInfo> exception { get; set; }

    #endregion scheme -
  }

  #endregion DataModel - Planning_JsonObj_Polygon

  #region DataModel - Planning_JsonObj_Info

  /// <summary>
  /// Base of the chain: type, code and name as XML attributes and as data contract members, each
  /// optional and left out when null.
  /// </summary>
  [Serializable()]
  [DataContract]
  public class Planning_JsonObj_Info
  {
    #region scheme -

    [DataMemberAttribute(Name = "type", EmitDefaultValue = false, IsRequired = false)]
    [XmlAttribute("type")]
    public string type { get; set; }

    [DataMemberAttribute(Name = "code", EmitDefaultValue = false, IsRequired = false)]
    [XmlAttribute("code")]
    public string code { get; set; }

    [DataMemberAttribute(Name = "name", EmitDefaultValue = false, IsRequired = false)]
    [XmlAttribute("name")]
    public string name { get; set; }

    #endregion scheme -
  }

  #endregion DataModel - Planning_JsonObj_Info

  #region DataModel - Planning_JsonObj_PolygonInfo

  /// <summary>
  /// Adds a list of Planning_JsonObj_Info exceptions to the base fields; the items are declared as
  /// the base type, which has no exception list of its own, unlike the exceptions on a polygon.
  /// </summary>
  [Serializable()]
  [DataContract]
  public class Planning_JsonObj_PolygonInfo : Planning_JsonObj_Info
  {
    #region scheme -

    [DataMemberAttribute(Name = "exception", EmitDefaultValue = false, IsRequired = false)]
    [XmlElement("exception")]
    public List<Planning_JsonObj_Info> exception { get; set; }

    #endregion scheme -
  }

  #endregion DataModel - Planning_JsonObj_PolygonInfo

  #region DataModel - Planning_JsonObj_ExceptionInfo

  /// <summary>
  /// Extends PolygonInfo with polygon_type, so an exception entry holds type, code, name,
  /// polygon_type and a nested exception list. In data contract form the base members come before
  /// the derived one.
  /// </summary>
  [Serializable()]
  [DataContract]
  public class Planning_JsonObj_ExceptionInfo : Planning_JsonObj_PolygonInfo
  {
    #region scheme -

    [DataMemberAttribute(Name = "polygon_type", EmitDefaultValue = false, IsRequired = false)]
    [XmlAttribute("polygon_type")]
    public string polygon_type { get; set; }
    
    #endregion scheme -
  }


  #endregion DataModel - Planning_JsonObj_ExceptionInfo
}
