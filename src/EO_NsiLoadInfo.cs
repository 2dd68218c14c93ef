 /*
  * Reference form of a load that bundles the load values with its order's identity, route ends,
  * parties, cargo, an order wagon and wagons, so one XML element carries all of them. Unlike the
  * load record, every value here also goes to XML. The double operation and shuttle flags stay raw
  * strings with no bool mapping.
  */
 using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
	public class EO_NsiLoadInfo
    {
        [DataMember]
        [XmlAttribute("id")]
        public string Id { get; set; }

        [DataMember]
        [XmlAttribute("number")]
        public string Number { get; set; }

        [DataMember]
		[XmlAttribute("short_number")]
        public string ShortNumber { get; set; }

        [DataMember]
        [XmlAttribute("date")]
        public string Date { get; set; }

        /// <summary>
        /// These flags pass through exactly as read, with none of the "1"/"0" mapping the load
        /// record applies.
        /// </summary>
        [DataMember]
        [XmlAttribute("double_oper")]
        public string DoubleOper { get; set; }

        [DataMember]
        [XmlAttribute("shuttle_train")]
        public string ShuttleTrain { get; set; }

        [DataMember]
        [XmlAttribute("wag_count")]
        public string WagCount { get; set; }

        [DataMember]
        [XmlAttribute("wag_count_approved")]
        public string WagCountApproved { get; set; }

        [DataMember]
        [XmlAttribute("wag_count_available")]
        public string WagCountAvailable { get; set; }

        /// <summary>
        /// The eorder_ attributes hold the order's id, ident, number, short number and date next to
        /// the load's own values.
        /// </summary>
        [DataMember]
        [XmlAttribute("eorder_id")]
        public string EOId { get; set; }

        [DataMember]
        [XmlAttribute("eorder_ident")]
        public string EOIdent { get; set; }

        [DataMember]
        [XmlAttribute("eorder_number")]
        public string EONumber { get; set; }

        [DataMember]
        [XmlAttribute("eorder_short_number")]
        public string EOShortNumber { get; set; }

        [DataMember]
        [XmlAttribute("eorder_date")]
        public string EODate { get; set; }

        [DataMember]
        [XmlAttribute("departure_esr")]
        public string DepartureEsr { get; set; }

        [DataMember]
        [XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }

        [DataMember]
        [XmlAttribute("arrival_name")]
        public string ArrivalName { get; set; }

        [DataMember]
        [XmlElement("condition")]
        public EO_LoadConditionInfo Condition { get; set; }

        [DataMember]
        [XmlElement("sender")]
        public MitaRia_ClientInfo Sender { get; set; }

        [DataMember]
        [XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }

        [DataMember]
        [XmlElement("payer")]
        public MitaRia_PayerInfo Payer { get; set; }

        [DataMember]
        [XmlElement("cargo")]
        public EO_CargoInfo Cargo { get; set; }

        /// <summary>
        /// A single wagon written under eorder_wagon, separate from the repeated wagon elements
        /// below.
        /// </summary>
        [DataMember]
        [XmlElement("eorder_wagon")]
        public EO_WagonInfo Wagon { get; set; }

        /// <summary>
        /// Each entry becomes a sibling wagon element using the same row type as the load record,
        /// so wagon XML has the same shape in both.
        /// </summary>
        [DataMember]
        [XmlElement("wagon")]
        public List<EO_LoadWagonInfo> Wagons { get; set; }
    }
}
