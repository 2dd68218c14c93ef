/*
 * Models the top-level header of an EO record: string attributes for identity, numbering and
 * states, then child elements for parties, stations, port, payer, cargo, volume, wagon, remark,
 * loads, related and transport documents, and an embedded EO_JsonObj. The same properties drive
 * XmlSerializer through the Xml attributes and the data-contract serializer through DataMember.
 * Only the three lists are created up front; every other child stays null until a deserializer or
 * caller sets it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LordaLia.FenveTro
{
    [XmlRoot("EOHeader"), DataContract]
    public class EO_Header
    {
        /// <summary>
        /// XmlSerializer appends each repeated load, RelatedDoc or TransportDoc element to these
        /// lists, while data-contract deserialization does not run this constructor, so members
        /// absent from the payload leave them null.
        /// </summary>
        public EO_Header()
        {
            Loads = new List<EO_LoadInfo>();
            RelatedDocs = new List<EO_DocHeader>();
            TransportDocs = new List<EO_TransportDocHeader>();
        }
        //****************** Header *****************
        [DataMember, XmlAttribute("id")]
        public string EOId { get; set; }
        [DataMember, XmlAttribute("ident")]
        public string EOIdent { get; set; }
        [DataMember, XmlAttribute("type")]
        public string EOType { get; set; }
        [DataMember, XmlAttribute("number")]
        public string Number { get; set; }
        [DataMember, XmlAttribute("short_number")]
        public string ShortNumber { get; set; }
        /// <summary>
        /// PrimaryIsClosed is a string, not a bool, so callers compare its text rather than test a
        /// flag.
        /// </summary>
        [DataMember, XmlAttribute("primary_short_number")]
        public string PrimaryShortNumber { get; set; }
        [DataMember, XmlAttribute("primary_is_closed")]
        public string PrimaryIsClosed { get; set; }
        /// <summary>
        /// Date and StateDate are unparsed strings, and no format is enforced here.
        /// </summary>
        [DataMember, XmlAttribute("date")]
        public string Date { get; set; }
        /// <summary>
        /// The C# name differs from the wire name: XML input and output use v2m_is_active, while
        /// the data contract uses the property name CorrectiveDraftIsExist.
        /// </summary>
        [DataMember, XmlAttribute("v2m_is_active")]
        public string CorrectiveDraftIsExist { get; set; }
        [DataMember, XmlAttribute("state_code")]
        public string StateCode { get; set; }
        [DataMember, XmlAttribute("state_date")]
        public string StateDate { get; set; }
        [DataMember, XmlAttribute("state_name")]
        public string StateName { get; set; }
        [DataMember, XmlAttribute("approver_state_code")]
        public string ApproverStateCode { get; set; }
        /// <summary>
        /// Approver state travels as its own code and name pair, next to the document state above.
        /// </summary>
        [DataMember, XmlAttribute("approver_state_name")]
        public string ApproverStateName { get; set; }

        //************* Sender *************
        [DataMember, XmlElement("sender")]
        public MitaRia_ClientInfo Sender { get; set; }
        //************* Month *************
        [DataMember, XmlElement("planning-month")]
        public string PlanningMonth { get; set; }
        //************* Dispatch *************
        [DataMember, XmlElement("dispatch")]
        public EO_DispatchInfo Dispatch { get; set; }
        //************* Recipient *************
        [DataMember, XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }
        //************* Departure *************
        [DataMember, XmlElement("departure")]
        public MitaRia_StationInfo Departure { get; set; }
        //************* Arrival *************
        [DataMember, XmlElement("arrival")]
        public MitaRia_StationInfo Arrival { get; set; }
        //************* SngPort *************
        [DataMember, XmlElement("sng-port")]
        public EO_PortInfo SngPort { get; set; }
        //************* UZEnter *************
        [DataMember, XmlElement("uz-enter")]
        public MitaRia_StationInfo UZEnter { get; set; }
        //************* UZEXit *************
        [DataMember, XmlElement("uz-exit")]
        public MitaRia_StationInfo UZExit { get; set; }
        //************* SNDExit *************
        [DataMember, XmlElement("snd-exit")]
        public MitaRia_StationInfo SNDExit { get; set; }
        //************* Payer *************
        [DataMember, XmlElement("payer")]
        public MitaRia_PayerInfo Payer { get; set; }
        //************* Cargo *************
        [DataMember, XmlElement("cargo")]
        public EO_CargoInfo Cargo { get; set; }
        //************* Volume *************
        [DataMember, XmlElement("volume")]
        public EO_VolumeInfo Volume { get; set; }
        //************* Wagon *************
        [DataMember, XmlElement("wagon")]
        public EO_WagonInfo Wagon { get; set; }
        //************** Loads *************
        [DataMember, XmlElement("load")]
        public List<EO_LoadInfo> Loads { get; set; }
        //************** Remark ************
        [DataMember, XmlElement("remark")]
        public MitaRia_RemarkInfo Remark { get; set; }
        //************** RelatedDocs ************
        [DataMember, XmlElement("RelatedDoc")]
        public List<EO_DocHeader> RelatedDocs { get; set; }
        //************** TransportDocs ************
        [DataMember, XmlElement("TransportDoc")]
        public List<EO_TransportDocHeader> TransportDocs { get; set; }

        //************* NormativeFPlan **************
        [DataMember, XmlAttribute("normative_fplan")]
        public string NormativeFPlan { get; set; }
        /// <summary>
        /// XmlSerializer writes elements in declaration order, so json_obj comes after the
        /// TransportDoc elements, while NormativeFPlan, being an attribute, lands on the start tag
        /// despite its place; the data-contract serializer instead orders members alphabetically,
        /// since none sets Order.
        /// </summary>
        [DataMember, XmlElement("json_obj")]
        public EO_JsonObj JsonObj { get; set; }        
    }
}
