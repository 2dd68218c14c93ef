/*
 * Defines the embedded json_obj payload and its nested item types: notes, locomotive entries,
 * approval decisions, on-behalf approvals, a plan with its items, and rolling-stock owners. Every
 * member carries a DataMember with an explicit Name and EmitDefaultValue false, so data-contract
 * output, JSON included, omits any member left null; each also has an XmlAttribute or XmlElement
 * name for XmlSerializer. None of these classes has a constructor, so every list starts null and
 * stays null when its elements are absent. All values are strings, so counts, weights and dates
 * are kept as text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_JsonObj
    {
        /// <summary>
        /// notes is written as an attribute in XML but as a plain string member in JSON.
        /// </summary>
        [DataMember(Name = "notes", EmitDefaultValue = false), XmlAttribute("notes")]
        public string notes { get; set; }
        /// <summary>
        /// Lists map to repeated sibling elements named locomotive with no wrapper element, while
        /// in JSON the array appears under the same key.
        /// </summary>
        [DataMember(Name = "locomotive", EmitDefaultValue = false), XmlElement("locomotive")]
        public List<EO_JsonObj_Locomotive> locomotive { get; set; }
        /// <summary>
        /// approval_icon_train holds EO_JsonObj_ApprovalInfo records, and approve_on_behalf holds
        /// EO_JsonObj_ApproveOnBehalf records.
        /// </summary>
        [DataMember(Name = "approval_icon_train", EmitDefaultValue = false), XmlElement("approval_icon_train")]
        public List<EO_JsonObj_ApprovalInfo> approval_icon_train { get; set; }
        [DataMember(Name = "approve_on_behalf", EmitDefaultValue = false), XmlElement("approve_on_behalf")]
        public List<EO_JsonObj_ApproveOnBehalf> approve_on_behalf { get; set; }
        [DataMember(Name = "plan", EmitDefaultValue = false), XmlElement("plan")]
        public EO_JsonObj_Plan Plan { get; set; }
        /// <summary>
        /// The property name Owners differs from the wire key rs_owners, which both the data
        /// contract and the XML element use.
        /// </summary>
        [DataMember(Name = "rs_owners", EmitDefaultValue = false), XmlElement("rs_owners")]
        public List<EO_JsonObj_OwnerWagonsInfo> Owners { get; set; }
    }
    /// <summary>
    /// Plan groups a normative value, held as an attribute, with repeated plan_items elements.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_Plan
    {
        [DataMember(Name = "normative", EmitDefaultValue = false), XmlAttribute("normative")]
        public string normative { get; set; }
        /// <summary>
        /// A plan with no plan_items elements leaves this list null, and EmitDefaultValue false
        /// then drops it from JSON.
        /// </summary>
        [DataMember(Name = "plan_items", EmitDefaultValue = false), XmlElement("plan_items")]
        public List<EO_JsonObj_PlanItems> plan_items { get; set; }
    }
    /// <summary>
    /// Each plan item is a flat record of attributes; order is kept as text, so sorting it as text
    /// would put "10" before "9".
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_PlanItems
    {
        /// <summary>
        /// esr_out and esr_out_name form a code and name pair, as do the adm, carrier and expeditor
        /// fields below.
        /// </summary>
        [DataMember(Name = "esr_out", EmitDefaultValue = false), XmlAttribute("esr_out")]
        public string esr_out { get; set; }
        [DataMember(Name = "esr_out_name", EmitDefaultValue = false), XmlAttribute("esr_out_name")]
        public string esr_out_name { get; set; }
        [DataMember(Name = "adjacent_adm_code", EmitDefaultValue = false), XmlAttribute("adjacent_adm_code")]
        public string adjacent_adm_code { get; set; }
        [DataMember(Name = "adjacent_adm_short_name", EmitDefaultValue = false), XmlAttribute("adjacent_adm_short_name")]
        public string adjacent_adm_short_name { get; set; }
        [DataMember(Name = "carrier_code", EmitDefaultValue = false), XmlAttribute("carrier_code")]
        public string carrier_code { get; set; }
        [DataMember(Name = "carrier_short_name", EmitDefaultValue = false), XmlAttribute("carrier_short_name")]
        public string carrier_short_name { get; set; }
        [DataMember(Name = "expeditor_code", EmitDefaultValue = false), XmlAttribute("expeditor_code")]
        public string expeditor_code { get; set; }
        [DataMember(Name = "expeditor_name", EmitDefaultValue = false), XmlAttribute("expeditor_name")]
        public string expeditor_name { get; set; }
        [DataMember(Name = "order", EmitDefaultValue = false), XmlAttribute("order")]
        public string order { get; set; }
    }

    /// <summary>
    /// Here the data-contract names and the XML names diverge, so one instance reads XML code,
    /// name, wag_count, wag_count_approved and wag_count_executed and writes JSON rs_owner_code,
    /// rs_owner_name, wagons_count, wagons_count_approved and wagons_count_executed; id_approver
    /// and the payer pair keep one name in both formats.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_OwnerWagonsInfo
    {
        [DataMember(Name = "id_approver", EmitDefaultValue = false), XmlAttribute("id_approver")]
        public string id_approver { get; set; }
        // В визире было его название "code", это поменял для Json.
        [DataMember(Name = "rs_owner_code", EmitDefaultValue = false), XmlAttribute("code")]
        public string rs_owner_code { get; set; }
        /// <summary>
        /// rs_owner_code6 follows the same split, with JSON rs_owner_code6 and XML code6.
        /// </summary>
        [DataMember(Name = "rs_owner_code6", EmitDefaultValue = false), XmlAttribute("code6")]
        public string rs_owner_code6 { get; set; }
        // В визире было его название "name", это поменял для Json.
        [DataMember(Name = "rs_owner_name", EmitDefaultValue = false), XmlAttribute("name")]
        public string rs_owner_name { get; set; }
        [DataMember(Name = "payer_code", EmitDefaultValue = false), XmlAttribute("payer_code")]
        public string payer_code { get; set; }
        [DataMember(Name = "payer_name", EmitDefaultValue = false), XmlAttribute("payer_name")]
        public string payer_name { get; set; }
        // В визире было его название "wag_count", это поменял для Json.
        [DataMember(Name = "wagons_count", EmitDefaultValue = false), XmlAttribute("wag_count")]
        public string wagons_count { get; set; }
        // В визире было его название "wag_count_approved", это поменял для Json.
        [DataMember(Name = "wagons_count_approved", EmitDefaultValue = false), XmlAttribute("wag_count_approved")]
        public string wagons_count_approved { get; set; }
        // В визире было его название "wag_count_executed", это поменял для Json.
        [DataMember(Name = "wagons_count_executed", EmitDefaultValue = false), XmlAttribute("wag_count_executed")]
        public string wagons_count_executed { get; set; }
    }
    /// <summary>
    /// Each locomotive entry holds owner fields plus an esr_in/name_in pair and an esr_out/name_out
    /// pair, all attributes with identical names in JSON and XML.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_Locomotive
    {
        /// <summary>
        /// country_code, edrpou and owner_code are text, so leading zeros survive a round trip.
        /// </summary>
        [DataMember(Name = "country_code", EmitDefaultValue = false), XmlAttribute("country_code")]
        public string country_code { get; set; }
        [DataMember(Name = "edrpou", EmitDefaultValue = false), XmlAttribute("edrpou")]
        public string edrpou { get; set; }
        [DataMember(Name = "owner_code", EmitDefaultValue = false), XmlAttribute("owner_code")]
        public string owner_code { get; set; }
        [DataMember(Name = "owner_name", EmitDefaultValue = false), XmlAttribute("owner_name")]
        public string owner_name { get; set; }
        [DataMember(Name = "esr_in", EmitDefaultValue = false), XmlAttribute("esr_in")]
        public string esr_in { get; set; }
        [DataMember(Name = "name_in", EmitDefaultValue = false), XmlAttribute("name_in")]
        public string name_in { get; set; }
        [DataMember(Name = "esr_out", EmitDefaultValue = false), XmlAttribute("esr_out")]
        public string esr_out { get; set; }
        [DataMember(Name = "name_out", EmitDefaultValue = false), XmlAttribute("name_out")]
        public string name_out { get; set; }
    }
    /// <summary>
    /// Approval records use identical names in JSON and XML, with every field an attribute.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_ApprovalInfo
    {
        /// <summary>
        /// EmitDefaultValue false treats only null as the default for a string, so an empty
        /// id_approver or any other empty field is still emitted in JSON.
        /// </summary>
        [DataMember(Name = "id_approver", EmitDefaultValue = false), XmlAttribute("id_approver")]
        public string id_approver { get; set; }
        [DataMember(Name = "approver_type_id", EmitDefaultValue = false), XmlAttribute("approver_type_id")]
        public string approver_type_id { get; set; }
        [DataMember(Name = "decision", EmitDefaultValue = false), XmlAttribute("decision")]
        public string decision { get; set; }
        [DataMember(Name = "decision_date", EmitDefaultValue = false), XmlAttribute("decision_date")]
        public string decision_date { get; set; }
        [DataMember(Name = "note", EmitDefaultValue = false), XmlAttribute("note")]
        public string note { get; set; }
        [DataMember(Name = "stage_id", EmitDefaultValue = false), XmlAttribute("stage_id")]
        public string stage_id { get; set; }
        [DataMember(Name = "code", EmitDefaultValue = false), XmlAttribute("code")]
        public string code { get; set; }
        [DataMember(Name = "name", EmitDefaultValue = false), XmlAttribute("name")]
        public string name { get; set; }
        [DataMember(Name = "approval_state", EmitDefaultValue = false), XmlAttribute("approval_state")]
        public string approval_state { get; set; }
        [DataMember(Name = "approval_volume_type", EmitDefaultValue = false), XmlAttribute("approval_volume_type")]
        public string approval_volume_type { get; set; }
        [DataMember(Name = "approver_mode", EmitDefaultValue = false), XmlAttribute("approver_mode")]
        public string approver_mode { get; set; }
        [DataMember(Name = "sent", EmitDefaultValue = false), XmlAttribute("sent")]
        public string sent { get; set; }
        /// <summary>
        /// reconciled_wagons_count and reconciled_total_weight are strings, so a value such as
        /// "12.5" passes through unchanged and unvalidated.
        /// </summary>
        [DataMember(Name = "reconciled_wagons_count", EmitDefaultValue = false), XmlAttribute("reconciled_wagons_count")]
        public string reconciled_wagons_count { get; set; }
        [DataMember(Name = "reconciled_total_weight", EmitDefaultValue = false), XmlAttribute("reconciled_total_weight")]
        public string reconciled_total_weight { get; set; }
    }
    /// <summary>
    /// On-behalf approval ties an approver id and edrpou to an attorney number and date, a reason,
    /// the date it was set and a login, each an attribute under its own name.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_JsonObj_ApproveOnBehalf
    {
        [DataMember(Name = "eo_approver_id", EmitDefaultValue = false), XmlAttribute("eo_approver_id")]
        public string eo_approver_id { get; set; }
        [DataMember(Name = "eo_approver_edrpou", EmitDefaultValue = false), XmlAttribute("eo_approver_edrpou")]
        public string eo_approver_edrpou { get; set; }
        [DataMember(Name = "short_name", EmitDefaultValue = false), XmlAttribute("short_name")]
        public string short_name { get; set; }
        [DataMember(Name = "attorney_number", EmitDefaultValue = false), XmlAttribute("attorney_number")]
        public string attorney_number { get; set; }
        [DataMember(Name = "attorney_date", EmitDefaultValue = false), XmlAttribute("attorney_date")]
        public string attorney_date { get; set; }
        [DataMember(Name = "reason", EmitDefaultValue = false), XmlAttribute("reason")]
        public string reason { get; set; }
        /// <summary>
        /// date_set and attorney_date are plain strings, and no date format is checked on read or
        /// write.
        /// </summary>
        [DataMember(Name = "date_set", EmitDefaultValue = false), XmlAttribute("date_set")]
        public string date_set { get; set; }
        [DataMember(Name = "login", EmitDefaultValue = false), XmlAttribute("login")]
        public string login { get; set; }
    }
}
