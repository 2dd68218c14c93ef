/*
 * Maps a transport document header linked to an EO record and load, with state, times, departure
 * and arrival stations, cargo code and name, wagon count and total weight, all as string
 * attributes for XmlSerializer and the data-contract serializer.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// TransportDocHeader names the root only when this object is serialized alone; nested in
    /// EO_Header, each item is written as a TransportDoc element.
    /// </summary>
    [XmlRoot("TransportDocHeader"), DataContract]
    public class EO_TransportDocHeader
    {
        //****************** Header *****************
        [DataMember, XmlAttribute("eo_id")]
        public string EOId { get; set; }
        [DataMember, XmlAttribute("eo_mesplan_id")]
        public string EOMesplanId { get; set; }
        [DataMember, XmlAttribute("eo_load_id")]
        public string EOLoadId { get; set; }
        [DataMember, XmlAttribute("eo_load_date")]
        public string EOLoadDate { get; set; }
        [DataMember, XmlAttribute("doc_id")]
        public string DocId { get; set; }
        [DataMember, XmlAttribute("state_code")]
        public string StateCode { get; set; }
        [DataMember, XmlAttribute("state_date")]
        public string StateDate { get; set; }
        [DataMember, XmlAttribute("doc_number")]
        public string DocNumber { get; set; }
        [DataMember, XmlAttribute("doc_name")]
        public string DocName { get; set; }
        /// <summary>
        /// The creation, set, arrival, delivery, note and credit times are kept as unparsed
        /// strings, so comparing them orders by text, not by time.
        /// </summary>
        [DataMember, XmlAttribute("create_time")]
        public string CreateTime { get; set; }
        [DataMember, XmlAttribute("set_time")]
        public string SetTime { get; set; }
        [DataMember, XmlAttribute("arrival_time")]
        public string ArrivalTime { get; set; }
        [DataMember, XmlAttribute("delivery_time")]
        public string DeliveryTime { get; set; }
        [DataMember, XmlAttribute("note_time")]
        public string NoteTime { get; set; }
        [DataMember, XmlAttribute("credit_time")]
        public string CreditTime { get; set; }
        /// <summary>
        /// Each station appears as an esr code plus its display name, kept in separate attributes.
        /// </summary>
        [DataMember, XmlAttribute("departure_esr")]
        public string DepartureEsr { get; set; }
        [DataMember, XmlAttribute("departure_esr_name")]
        public string DepartureEsrName { get; set; }
        [DataMember, XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }
        [DataMember, XmlAttribute("arrival_esr_name")]
        public string ArrivalEsrName { get; set; }
        [DataMember, XmlAttribute("cargo_etsng_code")]
        public string CargoEtsngCode { get; set; }
        [DataMember, XmlAttribute("cargo_etsng_name")]
        public string CargoEtsngName { get; set; }
        /// <summary>
        /// WagCount and TotalWeight are strings too; a missing attribute leaves them null, which
        /// callers must handle before parsing.
        /// </summary>
        [DataMember, XmlAttribute("wag_count")]
        public string WagCount { get; set; }
        [DataMember, XmlAttribute("total_weight")]
        public string TotalWeight { get; set; }
    }
}
