/*
 * Defines document data types shared by two serializers. DocDataInfo holds a document's type,
 * number, date and kind as XML attributes, plus ids kept out of XML. Data extends it with client
 * and UZ blocks under a data root, NotificationInfo groups many sub-elements, and PeriodInfo is a
 * start and finish pair. Members marked XmlIgnore still travel through the data contract, so the
 * XML and data-contract forms of one object differ.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [XmlRoot("data")]
    [DataContract]
    public class Data : DocDataInfo
    {
        

        /// <summary>
        /// ContractId and AdsId, like DocId and LocationId in the base class, exist only in
        /// data-contract form. eContract.GetDataForNewSign copies ContractId, DocId and LocationId
        /// by hand onto the contract it builds.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string ContractId { get; set; }

        [DataMember]
        [XmlIgnore]
        public string AdsId { get; set; }


        /// <summary>
        /// Данные об клиенте
        /// </summary>
        [DataMember]
        [XmlElement("client")]
        public ClientInfo Client { get; set; }

        /// <summary>
        ///  Данные УЗ
        /// </summary>
        [DataMember]
        [XmlElement("uz")]
        public UZInfo UZ { get; set; }
    }

    [Serializable]
    [DataContract]
    public class DocDataInfo
    {
        [DataMember]
        [XmlIgnore]
        public string DocId { get; set; }

        [DataMember]
        [XmlIgnore]
        public string LocationId { get; set; }

        /// <summary>
        /// These four attributes are written on the element of the deriving class, for example on
        /// data for Data.
        /// </summary>
        [DataMember]
        [XmlAttribute("doc_type")]
        public string DocType { get; set; }

        [DataMember]
        [XmlAttribute("doc_num")]
        public string DocNumber { get; set; }

        [DataMember]
        [XmlAttribute("doc_date")]
        public string DocDate { get; set; }

        [DataMember]
        [XmlAttribute("doc_kind")]
        public string DocKind { get; set; }
    }

    [Serializable]
    [DataContract]
    public class NotificationInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember]
        [XmlAttribute("wag_count_approved")]
        public string WagCountApproved { get; set; }

        [DataMember]
        [XmlAttribute("total_wag_count_approved")]
        public string TotalWagCountApproved { get; set; }

        /// <summary>
        /// Lists marked XmlElement come out as repeated wagon, reason and route elements with no
        /// wrapping element.
        /// </summary>
        [DataMember]
        [XmlElement("wagon")]
        public List<EO_LoadWagonInfo> Wagons { get; set; }

        [DataMember]
        [XmlElement("station-readdressing")]
        public MitaRia_StationInfo StationReaddressing { get; set; }

        [DataMember]
        [XmlElement("executor")]
        public MitaRia_ExecutorInfo Executor { get; set; }

        [DataMember]
        [XmlElement("reason")]
        public List<MitaRia_ReasonInfo> Reason { get; set; }

        /// <summary>
        /// Данные об отправителе
        /// </summary>
        [DataMember]
        [XmlElement("sender")]
        public MitaRia_SenderInfo Sender { get; set; }

        [DataMember]
        [XmlElement("payer")]
        public MitaRia_PayerInfo Payer { get; set; }

        [DataMember]
        [XmlElement("transit-payer")]
        public MitaRia_TransitPayerInfo TransitPayer { get; set; }

        /// <summary>
        /// Данные о маршруте
        /// </summary>
        [DataMember]
        [XmlElement("route")]
        public List<MitaRia_RouteInfo> Route { get; set; }

        /// <summary>
        /// Данные о заявке
        /// </summary>
        [DataMember]
        [XmlElement("bid")]
        public MitaRia_BidInfo BidInfo { get; set; }

        /// <summary>
        /// Нормативные дни доставки
        /// </summary>
        [DataMember]
        [XmlElement("normative-days")]
        public NameValue NormativeDays { get; set; }

        /// <summary>
        /// Serialized under the element name date, although the property is ArrivalDate.
        /// </summary>
        [DataMember]
        [XmlElement("date")]
        public MitaRia_DateInfo ArrivalDate { get; set; }

        [DataMember]
        [XmlElement("speed-coefficient")]
        public NameValue SpeedCoefficient { get; set; }
    }

    [DataContract]
    [Serializable]
    public class PeriodInfo
    {
        /// <summary>
        /// Both dates are plain text, and nothing here checks their format or that the start comes
        /// before the finish.
        /// </summary>
        [DataMember]
        [XmlAttribute("date_start")]
        public string DateStart { get; set; }

        [DataMember]
        [XmlAttribute("date_finish")]
        public string DateFinish { get; set; }
    }
}
