/*
 * Search filter for cfd documents that serializes in two ways: the data contract carries the typed
 * status list and nullable dates, while XmlSerializer skips those and writes string shadow
 * properties that format them into attributes. The shadow setters discard input, so reading this
 * XML back leaves the status list and dates unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [DataContractAttribute]
    [XmlRoot(ElementName = "cfd_search_params")]
    public class CFD_SearchParams
    {
        [DataMemberAttribute]
        [XmlIgnore]
        public List<long> StatusList { get; set; }

        /// <summary>
        /// Joins the status ids with commas, so 3 and 17 become "3,17"; a null or empty list yields
        /// null, and then no attribute is written.
        /// </summary>
        [XmlAttribute("status_list")]
        public string _StatusList
        {
            get
            {
                if (StatusList != null && StatusList.Count > 0)
                {
                    return string.Join(",", StatusList.Select(i => i.ToString()).ToArray());
                }
                return null;
            }

            // The empty setter keeps the property read/write so XmlSerializer includes it; parsed
            // values are dropped.
            set
            {
                return;
            }
        }

        [DataMemberAttribute]
        [XmlAttribute("doc_kind_id")]
        public string DocKind { get; set; }

        [DataMemberAttribute]
        [XmlIgnore]
        public DateTime? DateStart { get; set; }

        [XmlAttribute("date_start")]
        public string _DateStart
        {
            get
            {
                // No date gives null and no attribute; otherwise the day comes first, day and
                // month are zero-padded and separated by dots, and the year has four digits.
                return DateStart.HasValue == false ? null : DateStart.Value.ToString("dd.MM.yyyy");
            }

            set
            {
                return;
            }
        }

        [DataMemberAttribute]
        [XmlIgnore]
        public DateTime? DateFinish { get; set; }

        [XmlAttribute("date_finish")]
        public string _DateFinish
        {
            get
            {
                return DateFinish.HasValue == false ? null : DateFinish.Value.ToString("dd.MM.yyyy");
            }

            set
            {
                return;
            }
        }

        [DataMemberAttribute]
        [XmlElement("location")]
        public MitaRia_Location LocationVSP { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("uz_signer_fio")]
        public string UZSignerFIO { get; set; }

        [DataMemberAttribute]
        [XmlAttribute("client_signer_fio")]
        public string ClientSignerFIO { get; set; }
        


        [DataMemberAttribute]
        [XmlAttribute("payer_code")]
        public string PayerCode { get; set; }

        /// <summary>
        /// Код станции (идентификатор)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("station_esr")]
        public string EsrCode { get; set; }
    }
}
