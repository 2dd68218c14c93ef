/*
 * Defines the top-level header record of an RA document, mapped to both XML and DataContract form.
 * Scalar values are XML attributes, while the type, state, stations, parties, shipping documents,
 * readdressing entries and related documents are nested elements. Most members set
 * EmitDefaultValue = false, so a null member is left out of DataContract output.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [XmlRoot("RAHeader")]
    public class RA_Header
    {
        /// <summary>
        /// Only RelatedDocs starts as an empty list, so callers can add related documents without a
        /// null check; doc and info stay null until they are set or read from input.
        /// </summary>
        public RA_Header()
        {
            RelatedDocs = new System.Collections.Generic.List<RA_DocHeader>();
        }

        [XmlAttribute("revision"), DataMember(Name = "revision", EmitDefaultValue = false)]
        public string revision { get; set; }

        [XmlAttribute("id"), DataMember(Name = "id", EmitDefaultValue = false)]
        public string id { get; set; }

        [XmlAttribute("number"), DataMember(Name = "number", EmitDefaultValue = false)]
        public string number { get; set; }

        [XmlAttribute("date"), DataMember(Name = "date", EmitDefaultValue = false)]
        public string date { get; set; }

        [XmlAttribute("wagons_for_repair"), DataMember(Name = "wagons_for_repair", EmitDefaultValue = false)]
        public string wagons_for_repair { get; set; }

        [XmlElement("type"), DataMember(Name = "type", EmitDefaultValue = false)]
        public RA_Header_Type type { get; set; }

        [XmlElement("state"), DataMember(Name = "state", EmitDefaultValue = false)]
        public RA_Header_State state { get; set; }

        [XmlElement("doc"), DataMember(Name = "doc", EmitDefaultValue = false)]
        public System.Collections.Generic.List<RA_Header_Doc> doc { get; set; }

        [XmlElement("station_departure"), DataMember(Name = "station_departure", EmitDefaultValue = false)]
        public RA_Header_Station station_departure { get; set; }

        [XmlElement("sender"), DataMember(Name = "sender", EmitDefaultValue = false)]
        public RA_Header_Client sender { get; set; }

        [XmlElement("station_arrival"), DataMember(Name = "station_arrival", EmitDefaultValue = false)]
        public RA_Header_Station station_arrival { get; set; }

        [XmlElement("recipient"), DataMember(Name = "recipient", EmitDefaultValue = false)]
        public RA_Header_Client recipient { get; set; }

        [XmlElement("station_readdressing"), DataMember(Name = "station_readdressing", EmitDefaultValue = false)]
        public RA_Header_Station station_readdressing { get; set; }

        [XmlElement("info"), DataMember(Name = "info", EmitDefaultValue = false)]
        public System.Collections.Generic.List<RA_Header_Readdressing> info { get; set; }

        /// <summary>
        /// Unlike the other members, comment and RelatedDocs take their DataContract names from the
        /// property names and do not set EmitDefaultValue = false, so they are written even when
        /// null.
        /// </summary>
        [DataMember, XmlAttribute("comment")]
        public string comment { get; set; }

        /// <summary>
        /// In XML each item becomes a repeated RelatedDoc element; the DocumentHeader root name of
        /// RA_DocHeader applies only when that class is serialized on its own.
        /// </summary>
        [DataMember, XmlElement("RelatedDoc")]
        public System.Collections.Generic.List<RA_DocHeader> RelatedDocs { get; set; }
    }
}
