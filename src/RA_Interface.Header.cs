/*
 * Defines the nested records that make up an RA header: related documents, type and state,
 * stations, clients, shipping documents with their carriages and cargo, and readdressing entries.
 * Each class maps its properties twice, once for XmlSerializer through XmlAttribute or XmlElement
 * names and once for DataContract through DataMember, and lists of children become repeated
 * elements. RA_Header_Doc also derives a readable carriage list from its carriage entries for
 * DataContract output.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Присоединяемые документы
    /// </summary>
    [DataContract]
    [XmlRoot("DocumentHeader")]
    public class RA_DocHeader
    {
        /// <summary>
        /// id присоединяемого документа
        /// </summary>
        [DataMember, XmlAttribute("ra_id")]
        public string RAId { get; set; }
        /// <summary>
        /// id документа
        /// </summary>
        [DataMember, XmlAttribute("doc_id")]
        public string DocId { get; set; }
        /// <summary>
        /// тип документа
        /// </summary>
        [DataMember, XmlAttribute("doc_type_id")]
        public string DocType { get; set; }
        /// <summary>
        /// имя типа документа
        /// </summary>
        [DataMember, XmlAttribute("doc_type_name")]
        public string DocTypeName { get; set; }
        /// <summary>
        /// код состояния документа
        /// </summary>
        [DataMember, XmlAttribute("state_code")]
        public string StateCode { get; set; }
        /// <summary>
        /// имя состояния документа
        /// </summary>
        [DataMember, XmlAttribute("state_name")]
        public string StateName { get; set; }
        /// <summary>
        /// дата состояния документа
        /// </summary>
        [DataMember, XmlAttribute("state_date")]
        public string StateDate { get; set; }
        /// <summary>
        /// Номер документа
        /// </summary>
        [DataMember, XmlAttribute("doc_num")]
        public String Number { get; set; }
        /// <summary>
        /// Дата
        /// </summary>
        [DataMember, XmlAttribute("doc_date")]
        public String Date { get; set; }
    }

    /// <summary>
    /// Serialized as the type element of RA_Header, with both values written as attributes rather
    /// than child elements.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Type
    {
        [XmlAttribute("id"), DataMember(Name = "id", EmitDefaultValue = false)]
        public string id { get; set; }

        [XmlAttribute("name"), DataMember(Name = "name", EmitDefaultValue = false)]
        public string name { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RA_Header_State
    {
        [XmlAttribute("id"), DataMember(Name = "id", EmitDefaultValue = false)]
        public string id { get; set; }

        [XmlAttribute("client_state_name"), DataMember(Name = "client_state_name", EmitDefaultValue = false)]
        public string client_state_name { get; set; }

        [XmlAttribute("state_date"), DataMember(Name = "state_date", EmitDefaultValue = false)]
        public string state_date { get; set; }
    }

    /// <summary>
    /// Shared by the departure, arrival and readdressing stations of RA_Header and by the
    /// station_arrival of each readdressing entry; the enclosing element name, not this class,
    /// tells which station it is.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Station
    {
        [XmlAttribute("type"), DataMember(Name = "type", EmitDefaultValue = false)]
        public string type { get; set; }

        [XmlAttribute("esr"), DataMember(Name = "esr", EmitDefaultValue = false)]
        public string esr { get; set; }

        [XmlAttribute("name"), DataMember(Name = "name", EmitDefaultValue = false)]
        public string name { get; set; }
    }

    /// <summary>
    /// Shared by sender, recipient and the readdressing recipient_id_ref_ra, so a change here
    /// alters all of them in both XML and DataContract output.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Client
    {
        [XmlAttribute("id"), DataMember(Name = "id", EmitDefaultValue = false)]
        public string id { get; set; }

        [XmlAttribute("edrpou"), DataMember(Name = "edrpou", EmitDefaultValue = false)]
        public string edrpou { get; set; }

        [XmlAttribute("branch_code"), DataMember(Name = "branch_code", EmitDefaultValue = false)]
        public string branch_code { get; set; }

        [XmlAttribute("name"), DataMember(Name = "name", EmitDefaultValue = false)]
        public string name { get; set; }

        [XmlAttribute("code4"), DataMember(Name = "code4", EmitDefaultValue = false)]
        public string code4 { get; set; }
    }

    /// <summary>
    /// Each entry is one doc element of RA_Header. Its carriages are repeated carriage child
    /// elements, and its four party and station members use hyphenated element names, unlike the
    /// underscored names in RA_Header, so incoming XML must match each spelling exactly.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Doc
    {
        [XmlAttribute("seria"), DataMember(Name = "seria", EmitDefaultValue = false)]
        public string seria { get; set; }

        [XmlAttribute("number"), DataMember(Name = "number", EmitDefaultValue = false)]
        public string number { get; set; }

        [XmlAttribute("date"), DataMember(Name = "date", EmitDefaultValue = false)]
        public string date { get; set; }

        [XmlAttribute("ident"), DataMember(Name = "ident", EmitDefaultValue = false)]
        public string ident { get; set; }

        [XmlAttribute("category"), DataMember(Name = "category", EmitDefaultValue = false)]
        public string category { get; set; }

        [XmlAttribute("arrival_status"), DataMember(Name = "arrival_status", EmitDefaultValue = false)]
        public string arrival_status { get; set; }

        /// <summary>
        /// Builds a comma-separated list from the carriages. It skips any carriage with an empty
        /// wag_number and puts the container number in parentheses before the wagon number when one
        /// is present. Carriages (111, no container), (empty, C) and (222, C9) give "111, (C9)
        /// 222". A null carriage list returns null, which EmitDefaultValue = false drops from
        /// output; an empty list, or one with no wagon numbers, returns an empty string, which is
        /// still written.
        /// </summary>
        [DataMember(Name = "carriage_number_list", EmitDefaultValue = false)]
        public string carriage_number_list
        {
            get
            {
                if (this.carriage == null)
                {
                    return null;
                }
                string result = "";
                foreach (RA_Header_Carriage i in this.carriage)
                {
                    if (!string.IsNullOrEmpty(i.wag_number))
                    {
                        result += (string.IsNullOrEmpty(result) ? "" : ", ");
                        result += (string.IsNullOrEmpty(i.cnt_number) ? i.wag_number : string.Format("({0}) {1}", i.cnt_number, i.wag_number));
                    }
                }
                return result;
            }
            // Writes are discarded, so the value is always recomputed from carriage, even after
            // DataContract deserialization, which needs a setter on a data member.
            set
            {
            }
        }

        /// <summary>
        /// Source of carriage_number_list; each carriage element here may carry its own cargo
        /// elements.
        /// </summary>
        [XmlElement("carriage"), DataMember(Name = "carriage", EmitDefaultValue = false)]
        public System.Collections.Generic.List<RA_Header_Carriage> carriage { get; set; }
        
        [DataMember, XmlElement("station-departure")]
        public MitaRia_StationInfo StationDeparture { get; set; }
        
        [DataMember, XmlElement("station-arrival")]
        public MitaRia_StationInfo StationArrival { get; set; }
        
        [DataMember, XmlElement("sender")]
        public MitaRia_ClientInfo Sender { get; set; }

        [DataMember, XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }
    }

    /// <summary>
    /// One wagon, optionally inside a container, with the cargo it carries; only wag_number and
    /// cnt_number feed the carriage_number_list text.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Carriage
    {
        [XmlAttribute("wag_number"), DataMember(Name = "wag_number", EmitDefaultValue = false)]
        public string wag_number { get; set; }

        [XmlAttribute("cnt_number"), DataMember(Name = "cnt_number", EmitDefaultValue = false)]
        public string cnt_number { get; set; }

        [XmlElement("cargo"), DataMember(Name = "cargo", EmitDefaultValue = false)]
        public System.Collections.Generic.List<RA_Header_Cargo> cargo { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RA_Header_Cargo
    {
        [XmlAttribute("etsng_code"), DataMember(Name = "etsng_code", EmitDefaultValue = false)]
        public string etsng_code { get; set; }

        [XmlAttribute("etsng_name"), DataMember(Name = "etsng_name", EmitDefaultValue = false)]
        public string etsng_name { get; set; }

        [XmlAttribute("gng_code"), DataMember(Name = "gng_code", EmitDefaultValue = false)]
        public string gng_code { get; set; }

        [XmlAttribute("gng_name"), DataMember(Name = "gng_name", EmitDefaultValue = false)]
        public string gng_name { get; set; }

        [XmlAttribute("oversized"), DataMember(Name = "oversized", EmitDefaultValue = false)]
        public string oversized { get; set; }
    }

    /// <summary>
    /// One readdressing entry in RA_Header.info, pairing a new arrival station with the client
    /// given under recipient_id_ref_ra; both reuse the station and client shapes of the header.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Header_Readdressing
    {
        [XmlElement("station_arrival"), DataMember(Name = "station_arrival", EmitDefaultValue = false)]
        public RA_Header_Station station_arrival { get; set; }

        [XmlElement("recipient_id_ref_ra"), DataMember(Name = "recipient_id_ref_ra", EmitDefaultValue = false)]
        public RA_Header_Client recipient_id_ref_ra { get; set; }
    }
}
