 /*
  * Terminal holder grouping the terminal's code and names, its station, its administration, an
  * agreement number and date, and an EDRPOU with a branch code. EdrpouFull is derived from the
  * last two values and is data-contract only.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_TerminalInfo
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }


        [DataMember]
        [XmlAttribute("station_esr")]
        public string StationEsrCode { get; set; }

        [DataMember]
        [XmlAttribute("station_name")]
        public string StationName { get; set; }


        [DataMember]
        [XmlAttribute("adm_code")]
        public string AdministrationCode { get; set; }

        [DataMember]
        [XmlAttribute("adm_name")]
        public string AdministrationName { get; set; }


        [DataMember]
        [XmlAttribute("agr_num")]
        public string AgreementNumber { get; set; }

        [DataMember]
        [XmlAttribute("agr_date")]
        public string AgreementDate { get; set; }


        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        [DataMember]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }

        /// <summary>
        /// Returns null when Edrpou is null or empty; otherwise Edrpou, plus "_" and BranchCode
        /// when that is set, so 12345678 and 02 give 12345678_02. The empty setter throws away
        /// incoming values.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string EdrpouFull { get { return string.IsNullOrEmpty(Edrpou) ? null : Edrpou + (!string.IsNullOrEmpty(BranchCode) ? "_" + BranchCode : ""); } set { } }
    }
}
