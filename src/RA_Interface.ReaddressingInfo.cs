/*
 * Describes the content of a readdressing request: carriages and their cargo, a wagon repair
 * company, the new arrival station and recipient, payers, joints and carriers, all mapped for
 * XmlSerializer and DataContract. Several read-only properties check completeness or build display
 * text from the stored values, and their setters discard input. The validation flags are XmlIgnore
 * and carry no DataMember, so neither serializer writes them. The flags nest: a shipping document
 * checks each carriage, and each carriage checks its cargo.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class RA_ReaddressingInfo
    {
        [DataMember]
        [XmlElement("carriage")]
        public List<RA_CarriageInfo> Carriages { get; set; }

        /// <summary>
        /// True only when there is no carriage at all. Unlike RA_ShippingDocInfo.CarriagesIsWrong,
        /// it does not look inside the carriages, so a carriage with no wagon number or no cargo
        /// still passes here.
        /// </summary>
        [XmlIgnore]
        public bool CarriagesIsWrong
        {
            get
            {
                if (this.Carriages == null || this.Carriages.Count == 0)
                {
                    return true;
                }
                return false;
            }
            set
            { }
        }

        [DataMember]
        [XmlElement("wagon-repair-company")]
        public RA_WagonRepairCompanyInfo WagonRepairCompany { get; set; }

        [DataMember]
        [XmlElement("station-arrival")]
        public MitaRia_StationInfo StationArrival { get; set; }

        [DataMember]
        [XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }

        [DataMember]
        [XmlElement("tariff-payer")]
        public MitaRia_PayerInfo TariffPayer { get; set; }

        [DataMember]
        [XmlElement("additional-fees-payer")]
        public MitaRia_PayerInfo AdditionalFeesPayer { get; set; }

        [DataMember]
        [XmlElement("joint")]
        public List<RA_JointInfo> Joints { get; set; }

        [DataMember]
        [XmlElement("carrier")]
        public List<RA_Carrier> Carriers { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RA_ShippingDocInfo
    {
        [DataMember]
        [XmlAttribute("seria")]
        public string Seria { get; set; }

        [DataMember]
        [XmlAttribute("number")]
        public string Number { get; set; }

        [DataMember]
        [XmlAttribute("date")]
        public string Date { get; set; }

        [DataMember]
        [XmlAttribute("auto_filled")]
        public string AutoFilled { get; set; }

        [DataMember]
        [XmlAttribute("ident")]
        public string Ident { get; set; }

        [DataMember]
        [XmlAttribute("category")]
        public string Category { get; set; }

        [DataMember]
        [XmlAttribute("arrival_status")]
        public string ArrivalStatus { get; set; }

        [DataMember]
        [XmlElement("carriage")]
        public List<RA_CarriageInfo> Carriages { get; set; }
        
        /// <summary>
        /// True when the list is null or empty, or when any carriage lacks a wagon number or fails
        /// CargosIsWrong; Exists stops at the first failing carriage. For carriages (111 with a
        /// cargo code) and (222 with no cargo), the result is true because of the second carriage.
        /// </summary>
        [XmlIgnore]
        public bool CarriagesIsWrong
        {
            get
            {
                if (this.Carriages == null || this.Carriages.Count == 0 ||
                    this.Carriages.Exists(x => string.IsNullOrEmpty(x.WagNumber) || x.CargosIsWrong))
                {
                    return true;
                }
                return false;
            }
            set
            { }
        }
    }

    [Serializable]
    [DataContract]
    public class RA_WagonRepairCompanyInfo
    {
        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        [DataMember]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }

        /// <summary>
        /// Joins the company code and branch code with an underscore: Edrpou 123 with BranchCode 45
        /// gives 123_45, an empty branch gives 123, and an empty Edrpou gives null whatever the
        /// branch. It appears only in DataContract output, because XmlIgnore keeps it out of XML.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string _Edrpou
        {
            get
            {
                if (string.IsNullOrEmpty(this.Edrpou))
                {
                    return null;
                }
                return this.Edrpou + (!string.IsNullOrEmpty(this.BranchCode) ? "_" + this.BranchCode : "");
            }
            set
            { }
        }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }

        [DataMember]
        [XmlElement("station")]
        public MitaRia_StationInfo Station { get; set; }

        /// <summary>
        /// Builds a display line from the station, ShortName and _Edrpou. The parenthesized station
        /// part appears only when Station exists with both EsrCode and Name set; otherwise the text
        /// starts with " - ". A null ShortName or _Edrpou formats as empty text. EsrCode 100, Name
        /// X, ShortName Co and Edrpou 123 give "(100) X - Co (ЄДРПОУ:123)".
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string ShowText
        {
            get
            {
                var esrNameText = string.Empty;
                if (Station != null && !string.IsNullOrEmpty(Station.EsrCode) && !string.IsNullOrEmpty(Station.Name))
                {
                    esrNameText = string.Format("({0}) {1}", Station.EsrCode, Station.Name);
                }
                return string.Format("{0} - {1} (ЄДРПОУ:{2})", esrNameText, ShortName, _Edrpou);
            }
            set
            { }
        }
    }

    [Serializable]
    [DataContract]
    public class RA_CarriageInfo
    {
        [DataMember]
        [XmlAttribute("wag_number")]
        public string WagNumber { get; set; }
        
        [DataMember]
        [XmlAttribute("cnt_number")]
        public string CntNumber { get; set; }

        [DataMember]
        [XmlElement("cargo")]
        public List<RA_CargoInfo> Cargos { get; set; }

        /// <summary>
        /// True when the cargo list is missing or empty, or when any cargo has no EtsngCode; other
        /// cargo fields such as GngCode are not checked.
        /// </summary>
        [XmlIgnore]
        public bool CargosIsWrong
        {
            get
            {
                if (this.Cargos == null || this.Cargos.Count == 0 ||
                    this.Cargos.Exists(x => string.IsNullOrEmpty(x.EtsngCode)))
                {
                    return true;
                }
                return false;
            }
            set
            { }
        }
    }

    [Serializable]
    [DataContract]
    public class RA_CargoInfo
    {
        [DataMember]
        [XmlAttribute("etsng_code")]
        public string EtsngCode { get; set; }

        [DataMember]
        [XmlAttribute("etsng_name")]
        public string EtsngName { get; set; }

        [DataMember]
        [XmlAttribute("gng_code")]
        public string GngCode { get; set; }

        [DataMember]
        [XmlAttribute("gng_name")]
        public string GngName { get; set; }

        [DataMember]
        [XmlAttribute("oversized")]
        public string Oversized { get; set; }
    }


    /// <summary>
    /// One joint entry; IsExit and the other values are kept as raw strings, with no parsing or
    /// checking here.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_JointInfo
    {
        [DataMember]
        [XmlAttribute("num")]
        public string Number { get; set; }

        [DataMember]
        [XmlAttribute("is_exit")]
        public string IsExit { get; set; }

        [DataMember]
        [XmlAttribute("port_name")]
        public string PortName { get; set; }

        [DataMember]
        [XmlElement("station")]
        public MitaRia_StationInfo Station { get; set; }
    }

    /// <summary>
    /// Groups a carrier's details with its input and output stations and its transit payer; a
    /// readdressing may hold several of these in Carriers, one carrier element each.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RA_Carrier
    {
        [DataMember]
        [XmlElement("carrier-info")]
        public RA_CarrierInfo Info { get; set; }
        
        [DataMember]
        [XmlElement("station-input")]
        public MitaRia_StationInfo StationInput { get; set; }
        
        [DataMember]
        [XmlElement("station-output")]
        public MitaRia_StationInfo StationOutput { get; set; }
        
        [DataMember]
        [XmlElement("transit-payer")]
        public MitaRia_PayerInfo TransitPayer { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RA_CarrierInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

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
        [XmlAttribute("country_code")]
        public string CountryCode { get; set; }

        [DataMember]
        [XmlAttribute("country_name")]
        public string CountryName { get; set; }
    }
}
