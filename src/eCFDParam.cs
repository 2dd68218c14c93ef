/*
 * Two parameter classes derived from BaseParam carry request criteria as strings. XmlSerializer
 * writes them as XML attributes, and DataContractSerializer writes them under the same wire names.
 * eEOCFDConditionParam carries a small set of condition fields. eEOCFDParam carries the full
 * filter set and adds three computed properties: labels for the Direction and WagonProperty codes,
 * and FilterText, which joins the non-empty filters into one summary line. The computed properties
 * have empty setters, so the serializers can write them but any incoming value is discarded.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Property names here match their wire names exactly.
    /// </summary>
    [XmlRoot("eocfd_condition_parameter")]
    [DataContract]
    public class eEOCFDConditionParam : BaseParam
    {
        /// <summary>
        /// With EmitDefaultValue false, a null string is left out of DataContract output.
        /// XmlSerializer likewise writes no attribute for a null string.
        /// </summary>
        [DataMember(Name = "condition_type", EmitDefaultValue = false), XmlAttribute("condition_type")]
        public string condition_type { get; set; }

        [DataMember(Name = "condition_num", EmitDefaultValue = false), XmlAttribute("condition_num")]
        public string condition_num { get; set; }

        [DataMember(Name = "krs", EmitDefaultValue = false), XmlAttribute("krs")]
        public string krs { get; set; }

        [DataMember(Name = "load_date", EmitDefaultValue = false), XmlAttribute("load_date")]
        public string load_date { get; set; }

        [DataMember(Name = "conditional_type_name", EmitDefaultValue = false), XmlAttribute("conditional_type_name")]
        public string conditional_type_name { get; set; }

        [DataMember(Name = "departure_esr", EmitDefaultValue = false), XmlAttribute("departure_esr")]
        public string departure_esr { get; set; }

        [DataMember(Name = "arrival_esr", EmitDefaultValue = false), XmlAttribute("arrival_esr")]
        public string arrival_esr { get; set; }

        [DataMember(Name = "payer_edrpou", EmitDefaultValue = false), XmlAttribute("payer_edrpou")]
        public string payer_edrpou { get; set; }
    }
    


    [XmlRoot("eocfd_parameter")]
    [DataContract]
    public class eEOCFDParam : BaseParam
    {
        [DataMember(Name = "planning_month", EmitDefaultValue = false), XmlAttribute("planning_month")]
        public string PlanningMonth { get; set; }

        /// <summary>
        /// XmlSerializer writes a list of simple values placed in an attribute as one
        /// whitespace-separated attribute value.
        /// </summary>
        [DataMember(Name = "show_states", EmitDefaultValue = false), XmlAttribute("show_states")]
        public List<Int32> ShowStates { get; set; }

        [DataMember(Name = "show_mode", EmitDefaultValue = false), XmlAttribute("show_mode")]
        public string ShowMode { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false), XmlAttribute("direction")]
        public string Direction { get; set; }

        /// <summary>
        /// This has no Name and no EmitDefaultValue, so DataContract output carries it under the
        /// property name even when it is null. XmlIgnore keeps it out of the XML.
        /// </summary>
        [DataMember, XmlIgnore]
        public string DirectionText
        {
            get
            {
                // Only the exact strings "1" through "6" map to a label. Values such as "01", " 1"
                // or "7" return null.
                if (Direction == "1") return "Внутрішнє";
                else if (Direction == "2") return "Експорт в порти";
                else if (Direction == "3") return "Імпорт через порти";
                else if (Direction == "4") return "Експорт через сухопутні переходи";
                else if (Direction == "5") return "Імпорт через сухопутні переходи";
                else if (Direction == "6") return "Транзит";
                return null;
            }
            // The setter is empty, so a deserialized value is dropped and the text is always
            // recomputed from Direction.
            set { }
        }

        [DataMember(Name = "doc_type_id", EmitDefaultValue = false), XmlAttribute("doc_type_id")]
        public string DocTypeId { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false), XmlAttribute("id")]
        public string Id { get; set; }

        [DataMember(Name = "doc_id", EmitDefaultValue = false), XmlAttribute("doc_id")]
        public string DocId { get; set; }

        [DataMember(Name = "parent_eo_id", EmitDefaultValue = false), XmlAttribute("parent_eo_id")]
        public string ParentEOId { get; set; }

        [DataMember(Name = "eo_id", EmitDefaultValue = false), XmlAttribute("eo_id")]
        public string EOId { get; set; }

        [DataMember(Name = "eo_type", EmitDefaultValue = false), XmlAttribute("eo_type")]
        public string EOType { get; set; }

        /// <summary>
        /// Several wire names differ from their property names, for example EOState→eo_state_id,
        /// KRSCode→krs, SignerFIO→signer_ini and SignatureDT→signature_date. Match on the attribute
        /// name when mapping requests.
        /// </summary>
        [DataMember(Name = "eo_state_id", EmitDefaultValue = false), XmlAttribute("eo_state_id")]
        public string EOState { get; set; }

        [DataMember(Name = "eo_state_name", EmitDefaultValue = false), XmlAttribute("eo_state_name")]
        public string EOStateName { get; set; }

        [DataMember(Name = "load_id", EmitDefaultValue = false), XmlAttribute("load_id")]
        public string LoadId { get; set; }

        [DataMember(Name = "load_num", EmitDefaultValue = false), XmlAttribute("load_num")]
        public string LoadNum { get; set; }

        [DataMember(Name = "load_date", EmitDefaultValue = false), XmlAttribute("load_date")]
        public string LoadDate { get; set; }

        [DataMember(Name = "sender_edrpou", EmitDefaultValue = false), XmlAttribute("sender_edrpou")]
        public string SenderEdrpou { get; set; }

        [DataMember(Name = "sender_branch_code", EmitDefaultValue = false), XmlAttribute("sender_branch_code")]
        public string SenderBranchCode { get; set; }

        [DataMember(Name = "recipient_code4", EmitDefaultValue = false), XmlAttribute("recipient_code4")]
        public string RecipientCode4 { get; set; }

        [DataMember(Name = "recipient_edrpou", EmitDefaultValue = false), XmlAttribute("recipient_edrpou")]
        public string RecipientEdrpou { get; set; }

        [DataMember(Name = "recipient_branch_code", EmitDefaultValue = false), XmlAttribute("recipient_branch_code")]
        public string RecipientBranchCode { get; set; }

        [DataMember(Name = "departure_esr", EmitDefaultValue = false), XmlAttribute("departure_esr")]
        public string DepartureEsr { get; set; }

        [DataMember(Name = "departure_place_id", EmitDefaultValue = false), XmlAttribute("departure_place_id")]
        public string DeparturePlaceId { get; set; }

        [DataMember(Name = "departure_rw", EmitDefaultValue = false), XmlAttribute("departure_rw")]
        public string DepartureRWCode { get; set; }

        [DataMember(Name = "arrival_esr", EmitDefaultValue = false), XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }

        [DataMember(Name = "arrival_rw", EmitDefaultValue = false), XmlAttribute("arrival_rw")]
        public string ArrivalRWCode { get; set; }

        [DataMember(Name = "ng_code", EmitDefaultValue = false), XmlAttribute("ng_code")]
        public string NGCode { get; set; }

        [DataMember(Name = "etsng_code", EmitDefaultValue = false), XmlAttribute("etsng_code")]
        public string EtsngCode { get; set; }

        /// <summary>
        /// Counts and weights are carried as text next to their rule fields, and nothing in this
        /// class converts or compares them.
        /// </summary>
        [DataMember(Name = "wagons_count_rule", EmitDefaultValue = false), XmlAttribute("wagons_count_rule")]
        public string WagonsCountRule { get; set; }

        [DataMember(Name = "wagons_count_number", EmitDefaultValue = false), XmlAttribute("wagons_count_number")]
        public string WagonsCountNumber { get; set; }

        [DataMember(Name = "total_weight_rule", EmitDefaultValue = false), XmlAttribute("total_weight_rule")]
        public string TotalWeightRule { get; set; }

        [DataMember(Name = "total_weight_number", EmitDefaultValue = false), XmlAttribute("total_weight_number")]
        public string TotalWeightNumber { get; set; }

        [DataMember(Name = "krs", EmitDefaultValue = false), XmlAttribute("krs")]
        public string KRSCode { get; set; }

        [DataMember(Name = "wagon_property", EmitDefaultValue = false), XmlAttribute("wagon_property")]
        public string WagonProperty { get; set; }

        [DataMember, XmlIgnore]
        public string WagonPropertyText
        {
            get
            {
                // Only "1", "2" and "3" map to a label; any other value, including null, returns
                // null.
                if (WagonProperty == "1") return "Перевізника УЗ";
                else if (WagonProperty == "2") return "Укр. влас. підпр.";
                else if (WagonProperty == "3") return "Іноземні власні";
                return null;
            }
            set { }
        }

        [DataMember(Name = "wagon_adm_owner_code", EmitDefaultValue = false), XmlAttribute("wagon_adm_owner_code")]
        public string WagonAdministrationOwnerCode { get; set; }

        [DataMember(Name = "rs_owner_code", EmitDefaultValue = false), XmlAttribute("rs_owner_code")]
        public string RSOwnerCode { get; set; }

        [DataMember(Name = "payer_code", EmitDefaultValue = false), XmlAttribute("payer_code")]
        public string PayerCode { get; set; }

        [DataMember(Name = "terminal_code", EmitDefaultValue = false), XmlAttribute("terminal_code")]
        public string TerminalCode { get; set; }

        /// <summary>
        /// Paging values are passed through as text, with no conversion here.
        /// </summary>
        [DataMember(Name = "start", EmitDefaultValue = false), XmlAttribute("start")]
        public string Start { get; set; }

        [DataMember(Name = "count", EmitDefaultValue = false), XmlAttribute("count")]
        public string Count { get; set; }

        [DataMember(Name = "action", EmitDefaultValue = false), XmlAttribute("action")]
        public string Action { get; set; }

        [DataMember(Name = "signer_ini", EmitDefaultValue = false), XmlAttribute("signer_ini")]
        public string SignerFIO { get; set; }

        [DataMember(Name = "signer_post", EmitDefaultValue = false), XmlAttribute("signer_post")]
        public string SignerPost { get; set; }

        [DataMember(Name = "signature_date", EmitDefaultValue = false), XmlAttribute("signature_date")]
        public string SignatureDT { get; set; }

        [DataMember(Name = "signature_type", EmitDefaultValue = false), XmlAttribute("signature_type")]
        public string SignatureType { get; set; }

        [DataMember(Name = "note", EmitDefaultValue = false), XmlAttribute("note")]
        public string Note { get; set; }

        [DataMember(Name = "executor", EmitDefaultValue = false), XmlAttribute("executor")]
        public string Executor { get; set; }

        /// <summary>
        /// Both serializers emit this, and because the getter never returns null, EmitDefaultValue
        /// false never drops it. It summarizes only the filter fields; identifiers, dates, signer
        /// data and notes are not included.
        /// </summary>
        [DataMember(Name = "filter_text", EmitDefaultValue = false), XmlAttribute("filter_text")]
        public string FilterText
        {
            get
            {
                // Entries appear in the order of the Add calls below: show mode, direction,
                // stations and railways, recipient, cargo codes, the KRS code, ownership fields,
                // then payer.
                List<String> filters = new List<String>();

                // The comparison is ordinal and case-sensitive, so "actual" gets one label while
                // "Actual", "all" or any other non-empty value gets the other.
                if (!String.IsNullOrEmpty(ShowMode)) filters.Add(String.Format("{0}", ShowMode.Equals("actual") ? "Актуальні" : "Всі"));

                // An unmapped Direction such as "7" makes DirectionText null, which String.Format
                // renders as empty, so the entry is just its prefix.
                if (!String.IsNullOrEmpty(Direction)) filters.Add(String.Format("Вид перевезення: {0}", DirectionText));
                
                if (!String.IsNullOrEmpty(DepartureEsr)) filters.Add(String.Format("Ст.вiдпр: {0}", DepartureEsr));
                if (!String.IsNullOrEmpty(DepartureRWCode)) filters.Add(String.Format("Зал.вiдпр: {0}", DepartureRWCode));
                if (!String.IsNullOrEmpty(ArrivalEsr)) filters.Add(String.Format("Ст.призн: {0}", ArrivalEsr));
                if (!String.IsNullOrEmpty(ArrivalRWCode)) filters.Add(String.Format("Зал.призн: {0}", ArrivalRWCode));
                if (!String.IsNullOrEmpty(RecipientCode4)) filters.Add(String.Format("Одержувач: {0}", RecipientCode4));

                if (!String.IsNullOrEmpty(NGCode)) filters.Add(String.Format("Ном.гр: {0}", NGCode));
                if (!String.IsNullOrEmpty(EtsngCode)) filters.Add(String.Format("Вантаж: {0}", EtsngCode));

                if (!String.IsNullOrEmpty(KRSCode)) filters.Add(String.Format("РС: {0}", KRSCode));
                
                // WagonProperty behaves the same way, so a value such as "4" yields only the
                // prefix.
                if (!String.IsNullOrEmpty(WagonProperty)) filters.Add(String.Format("Власність: {0}", WagonPropertyText));
                if (!String.IsNullOrEmpty(WagonAdministrationOwnerCode)) filters.Add(String.Format("Адм.приписки: {0}", WagonAdministrationOwnerCode));
                if (!String.IsNullOrEmpty(RSOwnerCode)) filters.Add(String.Format("Власник РС: {0}", RSOwnerCode));

                if (!String.IsNullOrEmpty(PayerCode)) filters.Add(String.Format("Платник: {0}", PayerCode));

                // For example, ShowMode "actual", DepartureEsr "123" and PayerCode "45" give three
                // entries joined by ", ", ending with the payer entry for 45.
                if (filters.Count > 0) return String.Join(", ", filters.ToArray());
                // When no filter field is set, a fixed placeholder is returned instead of an empty
                // string.
                return "не задано";
            }
            set { }
        }
    }
}
