/*
 * A flat record for a client route plan row, written as XML attributes. Nullable numbers and dates
 * live in properties hidden from XmlSerializer. Each is exposed through a string shadow property
 * that formats it: null numbers become an empty string, and dates use a dotted day.month.year
 * pattern. Because the shadow setters do nothing, reading such XML back leaves every nullable
 * field null, so only writing is meaningful.
 */
using System;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// ezn_id and ezn_type are non-nullable, so they are always written, as 0 when unset.
    /// </summary>
    public class VPEO_ClientRoutePlan
    {
        [XmlAttribute("ezn_id")]
        public long ezn_id { get; set; }

        [XmlAttribute("ezn_type")]
        public int ezn_type { get; set; }

        /// <summary>
        /// exp_type and the other int? fields below hold the working values. Set these, not their
        /// underscore-prefixed shadows.
        /// </summary>
        [XmlIgnore]
        public int? exp_type { get; set; }

        /// <summary>
        /// Nullable&lt;int&gt;.ToString returns an empty string when there is no value, so an unset
        /// exp_type yields exp_type="" rather than dropping the attribute. The empty setter is
        /// there because XmlSerializer only writes public properties that have both accessors.
        /// </summary>
        [XmlAttribute("exp_type")]
        public String _exp_type
        {
            get
            {
                return exp_type.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public DateTime? load_date { get; set; }

        [XmlAttribute("load_date")]
        public String _load_date
        {
            get
            {
                // Uses the fixed pattern dd.MM.yyyy (two-digit day and month, four-digit year,
                // dots as literal separators), and a missing date gives an empty string.
                return load_date.HasValue ? load_date.Value.ToString("dd.MM.yyyy") : "";
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? load_zal { get; set; }

        [XmlAttribute("load_zal")]
        public String _load_zal
        {
            get
            {
                return load_zal.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? load_esr { get; set; }

        [XmlAttribute("load_esr")]
        public String _load_esr
        {
            get
            {
                return load_esr.ToString();
            }
            set
            {
            }
        }

        /// <summary>
        /// Plain string attributes like this one round-trip normally, unlike the shadowed ones, and
        /// are omitted when null.
        /// </summary>
        [XmlAttribute("load_esr_name")]
        public string load_esr_name { get; set; }

        [XmlIgnore]
        public int? sender_id { get; set; }

        [XmlAttribute("sender_id")]
        public String _sender_id
        {
            get
            {
                return sender_id.ToString();
            }
            set
            {
            }
        }

        [XmlAttribute("sender_edrpou")]
        public string sender_edrpou { get; set; }

        [XmlAttribute("sender_business_unit_num")]
        public string sender_business_unit_num { get; set; }

        [XmlIgnore]
        public int? arrival_zal { get; set; }

        [XmlAttribute("arrival_zal")]
        public String _arrival_zal
        {
            get
            {
                return arrival_zal.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? arrival_esr { get; set; }

        [XmlAttribute("arrival_esr")]
        public String _arrival_esr
        {
            get
            {
                return arrival_esr.ToString();
            }
            set
            {
            }
        }

        [XmlAttribute("arrival_esr_name")]
        public string arrival_esr_name { get; set; }

        [XmlIgnore]
        public int? recipient_id { get; set; }

        [XmlAttribute("recipient_id")]
        public String _recipient_id
        {
            get
            {
                return recipient_id.ToString();
            }
            set
            {
            }
        }

        [XmlAttribute("recipient_edrpou")]
        public string recipient_edrpou { get; set; }

        [XmlIgnore]
        public int? cargo_etsnv { get; set; }

        [XmlAttribute("cargo_etsnv")]
        public String _cargo_etsnv
        {
            get
            {
                return cargo_etsnv.ToString();
            }
            set
            {
            }
        }

        [XmlAttribute("cargo_name")]
        public string cargo_name { get; set; }

        [XmlAttribute("wag_operator")]
        public string wag_operator { get; set; }

        [XmlAttribute("wag_operator_name")]
        public string wag_operator_name { get; set; }

        [XmlIgnore]
        public int? wag_kind { get; set; }

        [XmlAttribute("wag_kind")]
        public String _wag_kind
        {
            get
            {
                return wag_kind.ToString();
            }
            set
            {
            }
        }

        /// <summary>
        /// wag_count and wag_count_dop are written as separate attributes. DayInfo in PlanForm
        /// reads attributes of the same names as strings and adds them together.
        /// </summary>
        [XmlIgnore]
        public int? wag_count { get; set; }

        [XmlAttribute("wag_count")]
        public String _wag_count
        {
            get
            {
                return wag_count.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? wag_count_dop { get; set; }

        [XmlAttribute("wag_count_dop")]
        public String _wag_count_dop
        {
            get
            {
                return wag_count_dop.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? ozn_vl_k { get; set; }

        [XmlAttribute("ozn_vl_k")]
        public String _ozn_vl_k
        {
            get
            {
                return ozn_vl_k.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public int? pr_marshrut { get; set; }

        [XmlAttribute("pr_marshrut")]
        public String _pr_marshrut
        {
            get
            {
                return pr_marshrut.ToString();
            }
            set
            {
            }
        }

        [XmlAttribute("auction_num")]
        public string auction_num { get; set; }

        [XmlAttribute("transplan_num")]
        public string transplan_num { get; set; }

        [XmlIgnore]
        public int? transplan_id { get; set; }

        [XmlAttribute("transplan_id")]
        public String _transplan_id
        {
            get
            {
                return transplan_id.ToString();
            }
            set
            {
            }
        }

        [XmlIgnore]
        public DateTime? ship_load_date { get; set; }

        [XmlAttribute("ship_load_date")]
        public String _ship_load_date
        {
            get
            {
                // Same dd.MM.yyyy rule as _load_date, with an empty string when ship_load_date is
                // null.
                return ship_load_date.HasValue ? ship_load_date.Value.ToString("dd.MM.yyyy") : "";
            }
            set
            {
            }
        }
    }
}
