/*
 * Holds the data for one calendar day: whether a new request may be created and the orders on that
 * day. Each order carries up to three request documents (request, cancellation and refusal),
 * whether refusal is allowed, and sender, shipping and arrival attributes. Most route fields are
 * XML attributes; the document objects and display fields have no XML mapping, so XmlSerializer
 * writes them as child elements named after the properties.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
  /// <summary>
  /// Neither member has an XML attribute mapping, so both appear as child elements named
  /// CanCreate_OFRD and Orders.
  /// </summary>
  [XmlRoot("CalendarDayInfo")]
  [DataContract]
  public class FRD_CalendarDayInfo
  {
    [DataMember]
    public bool CanCreate_OFRD { get; set; }
    [DataMember]
    public List<FRD_OrderInfo> Orders { get; set; }
  }

  [XmlRoot("OrderInfo")]
  [DataContract]
  public class FRD_OrderInfo
  {
    /// <summary>
    /// The request, cancellation and refusal documents are all eMPCFDInfo and serialize as child
    /// elements named after these properties.
    /// </summary>
    [DataMember]
    public eMPCFDInfo Request { get; set; }
    [DataMember]
    public eMPCFDInfo CancelRequest { get; set; }
    /// <summary>
    /// This flag is written as its own child element, apart from the attribute data.
    /// </summary>
    [DataMember]
    public bool CanRefuseRequest { get; set; }
    [DataMember]
    public eMPCFDInfo RefuseRequest { get; set; }
    /// <summary>
    /// The three identifier and state strings are attributes and are kept as raw text, with no
    /// parsing here.
    /// </summary>
    [XmlAttribute("rtt_id")]
    [DataMember]
    public string RTTId { get; set; }
    [XmlAttribute("rtt_state")]
    [DataMember]
    public string RTTState { get; set; }
    /// <summary>
    /// The load date is a string attribute with no date parsing here.
    /// </summary>
    [XmlAttribute("dispatch_sub")]
    [DataMember]
    public string DispatchSub { get; set; }

    /// <summary>
    /// ОО Дата
    /// </summary>
    [XmlAttribute("load_date")]
    [DataMember]
    public string LoadDate { get; set; }

    /// <summary>
    /// Код отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_esr")]
    public string LoadEsr { get; set; }

    /// <summary>
    /// Название отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_esr_name")]
    public string LoadEsrName { get; set; }

    /// <summary>
    /// Дорога отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_zal")]
    public string LoadZal { get; set; }

    /// <summary>
    /// ОО Коды грузоотправителей
    /// </summary>
    [XmlAttribute("sender_id")]
    [DataMember]
    public string SenderId { get; set; }

    /// <summary>
    /// ОО ЕДРПОУ грузоотправителя
    /// </summary>
    [XmlAttribute("sender_edrpou")]
    [DataMember]
    public string SenderEdrpou { get; set; }

    /// <summary>
    /// ОО Код ЦКПО
    /// </summary>
    [XmlAttribute("sender_business_unit_num")]
    [DataMember]
    public string SenderBusinessUnitNum { get; set; }

    /// <summary>
    /// ОО Название грузоотправителя
    /// </summary>
    [XmlAttribute("sender_name")]
    [DataMember]
    public string SenderName { get; set; }

    /// <summary>
    /// Код получателя
    /// </summary>
    [DataMember]
    [XmlAttribute("arrival_esr")]
    public string ArrivalEsr { get; set; }

    /// <summary>
    /// Название получателя
    /// </summary>
    [DataMember]
    [XmlAttribute("arrival_esr_name")]
    public string ArrivalEsrName { get; set; }

    /// <summary>
    /// Дорога получателя
    /// </summary>
    [DataMember]
    [XmlAttribute("arrival_zal")]
    public string ArrivalZal { get; set; }

    /// <summary>
    /// These three members have no XmlAttribute, so XmlSerializer writes them as child elements.
    /// The data contract carries all of them too.
    /// </summary>
    [DataMember]
    public string RouteTypeLetter { get; set; }

    [DataMember]
    public string Title_ArrivalStation { get; set; }
    [DataMember]
    public string Title_Sender { get; set; }
  }
}
