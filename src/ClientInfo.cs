/*
 * Defines serializable data classes for a client record and its parts, such as bank accounts,
 * addresses, stations, cargo and agreements, readable by both XmlSerializer and
 * DataContractSerializer. XML names come from the attribute tags, not the property names, so
 * renaming a property leaves documents unchanged. A few members are computed rather than stored:
 * Stamp is derived from HasEPP, MitaRia_ClientInfo.Edrpou splits and rejoins a base code and
 * branch code, and ShowText, Code and KATOTTG NodeType are built from other fields. Members marked
 * XmlIgnore travel only in the data-contract form, and Stamp, which has no DataMember, travels
 * only in XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Root of the client XML document. Scalar identity fields become attributes and nested parts
    /// become child elements. Lists tagged XmlElement have no wrapper element, so two accounts are
    /// written as two account elements directly under client.
    /// </summary>
    [Serializable]
    [XmlRoot("client")]
    [DataContract]
    public class ClientInfo
    {
        /// <summary>
        /// Kept only in the data-contract form, because XmlIgnore removes it from XML.
        /// </summary>
        [DataMember][XmlIgnore] public string ActorIdRef { get; set; }
        [DataMember][XmlAttribute("type_of_ownership")] public string TypeOfOwnership { get; set; }
        [DataMember][XmlAttribute("edrpou")] public string Edrpou { get; set; }
        [DataMember][XmlAttribute("branch_code")] public string BranchCode { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("short_name")] public string ShortName { get; set; }
        [DataMember][XmlAttribute("name_ru")] public string NameRU { get; set; }
        [DataMember][XmlAttribute("short_name_ru")] public string ShortNameRU { get; set; }
        [DataMember][XmlAttribute("name_en")] public string NameEN { get; set; }
        [DataMember][XmlAttribute("short_name_en")] public string ShortNameEN { get; set; }
        [DataMember][XmlAttribute("ipn")] public string IPN { get; set; }

        [DataMember][XmlAttribute("main_organization_name")] public string MainOrganizationName { get; set; }
        [DataMember][XmlAttribute("main_organization_edrpou")] public string MainOrganizationEdrpou { get; set; }

        /// <summary>
        /// Has no XML attribute of its own. In XML it is carried by whether a stamp element is
        /// present, through Stamp. Both null and false mean no stamp.
        /// </summary>
        [DataMember][XmlIgnore] public bool? HasEPP { get; set; }

        [DataMember][XmlElement("account")] public List<MitaRia_AccountInfo> Account { get; set; }
        [DataMember][XmlElement("address")] public List<MitaRia_AddressInfo> Address { get; set; }

        [DataMember][XmlElement("sender")] public MitaRia_SenderInfo Sender { get; set; }
        [DataMember][XmlElement("agreement")] public MitaRia_AgreementInfo Agreement { get; set; }
        [DataMember][XmlElement("payer")] public MitaRia_PayerInfo Payer { get; set; }
        [DataMember][XmlElement("transit-payer")] public MitaRia_TransitPayerInfo TransitPayer { get; set; }
        /// <summary>
        /// Recipient and Elevator both use MitaRia_ClientInfo, so they get its split Edrpou
        /// handling and its computed ShowText and Code.
        /// </summary>
        [DataMember][XmlElement("recipient")] public MitaRia_ClientInfo Recipient { get; set; }
        [DataMember][XmlElement("elevator")] public MitaRia_ClientInfo Elevator { get; set; }

        [DataMember][XmlElement("cargo")] public MitaRia_CargoInfo Cargo { get; set; }
        [DataMember][XmlElement("export")] public MitaRia_ExportInfo Export { get; set; }
        [DataMember][XmlElement("station")] public MitaRia_StationInfo Station { get; set; }
        [DataMember][XmlElement("station-departure")] public MitaRia_StationInfo StationDeparture { get; set; }
        [DataMember][XmlElement("station-arrival")] public MitaRia_StationInfo StationArrival { get; set; }
        [DataMember][XmlElement("station-arrival-new")] public MitaRia_StationInfo StationArrivalNew { get; set; }
        [DataMember][XmlElement("station-departure-empty")] public MitaRia_StationInfo StationDepartureEmpty { get; set; }
        [DataMember][XmlElement("station-departure-empty-new")] public MitaRia_StationInfo StationDepartureEmptyNew { get; set; }

        [DataMember][XmlElement("date")] public MitaRia_DateInfo DepartureDate { get; set; }
        [DataMember][XmlElement("wagon")] public MitaRia_WagonInfo WagonInfo { get; set; }
        [DataMember][XmlElement("service-period")] public MitaRia_ServicePeriodInfo ServicePeriodInfo { get; set; }
        [DataMember][XmlElement("bid")] public MitaRia_BidInfo BidInfo { get; set; }
        [DataMember][XmlElement("auction")] public MitaRia_AuctionInfo AuctionInfo { get; set; }
        /// <summary>
        /// In XML each item is an application element. Changing the attribute name, not the
        /// property name, changes the documents.
        /// </summary>
        [DataMember][XmlElement("application")] public List<MitaRia_CoverDocInfo> CoverDocs { get; set; }
        [DataMember][XmlElement("restriction")] public List<MitaRia_RestrictionInfo> Restriction { get; set; }
        [DataMember][XmlElement("public-agreement")] public MitaRia_PublicAgreementInfo PublicAgreement { get; set; }
        [DataMember][XmlElement("additional-service")] public MitaRia_AdditionalServiceInfo AdditionalService { get; set; }
        [DataMember][XmlElement("manager")] public List<MitaRia_Manager> Managers { get; set; }

        /// <summary>
        /// The getter builds a new stamp with a fixed name on every read while HasEPP is true, so a
        /// name given through the setter is not kept. The setter keeps only whether the value was
        /// non-null. Reading a stamp element from XML therefore sets HasEPP to true, and an absent
        /// element leaves it unset.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp 
        { 
            get 
            {
                if (!HasEPP.HasValue || !HasEPP.Value) 
                {
                    return null;
                }
                return new MitaRia_StampInfo()
                {
                    Name = "Електронна печатка підприємства"
                };
            }
            set { HasEPP = value != null; } 
        }
        [DataMember][XmlElement("remark")] public MitaRia_RemarkInfo Remark { get; set; }

        [DataMember][XmlElement("request")] public DocDataInfo RequestDoc { get; set; }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Declaring it explicitly keeps it
        /// in place if other constructors are added.
        /// </summary>
        public ClientInfo() { } 
    }

    [Serializable]
    [DataContract]
    public class MitaRia_CargoInfo
    {
        [DataMember][XmlAttribute("code")] public string Code { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("code_level")] public string Level { get; set; }

        [DataMember][XmlAttribute("gng_code")] public string GNGCode { get; set; }
        [DataMember][XmlAttribute("gng_name")] public string GNGName { get; set; }

    }

    /// <summary>
    /// AgreementDate is kept as the raw attribute string and is never parsed as a date.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WL_TerminalInfo
    {
        [DataMember][XmlAttribute("code")] public string Code { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("short_name")] public string ShortName { get; set; }
        [DataMember][XmlAttribute("agr_num")] public string AgreementNumber { get; set; }
        [DataMember][XmlAttribute("agr_date")] public string AgreementDate { get; set; }
    }

    /// <summary>
    /// Describes a party such as a recipient or elevator. XML stores the base code (edrpou) and
    /// branch_code as separate attributes, and Edrpou offers a combined view of the two.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MitaRia_ClientInfo
    {
        [DataMember][XmlIgnore] public string ActorIdRef { get; set; }
        [DataMember][XmlAttribute("type")] public string Type { get; set; }

        /// <summary>
        /// This property, not Edrpou, is bound to the edrpou XML attribute. It holds only the base
        /// code, without the branch part.
        /// </summary>
        [DataMember][XmlAttribute("edrpou")] public string _Edrpou { get; set; }
        [DataMember][XmlIgnore] 
        public string Edrpou 
        {
            // Joins the base code and branch with an underscore. For example, "12345678" and "001"
            // give "12345678_001". If the base is empty the result is null, even when a branch is
            // set.
            get 
            {
                if (string.IsNullOrEmpty(_Edrpou)) { return null; }
                return _Edrpou + (!string.IsNullOrEmpty(BranchCode) ? "_" + BranchCode : "");
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The pattern is not anchored, so any text before the first run of 8 digits
                    // and after the match is ignored. The greedy first group takes up to 10
                    // digits, then an optional underscore, then any further digits.
                    System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(value, @"(\d{8,10})(_?)(\d+)?");
                    if (m.Success)
                    {
                        // The first 8 to 10 digits become the base code before the branch is
                        // worked out.
                        _Edrpou = string.Format("{0:00000000}", m.Groups[1].Value);
                        // With no trailing digits there is no branch, and an earlier one is cleared.
                        if (!string.IsNullOrEmpty(m.Groups[3].Value))
                        {
                            if (!string.IsNullOrEmpty(m.Groups[2].Value) && !string.IsNullOrEmpty(m.Groups[3].Value))
                            {
                                // An underscore separates the two parts. "12345678_001" yields
                                // base "12345678" and branch "001", and the getter returns the
                                // same combined string.
                                BranchCode = string.Format("{0:00000000}", m.Groups[3].Value);
                            }
                            else if (string.IsNullOrEmpty(m.Groups[2].Value) && !string.IsNullOrEmpty(m.Groups[3].Value))
                            {
                                // This branch is reached only with a run of more than 10 digits
                                // and no underscore. The first ten digits form group 1, and the
                                // rest are appended back. So "123456789012" gives base
                                // "123456789012" and no branch.
                                BranchCode = null;
                                _Edrpou += string.Format("{0:00000000}", m.Groups[3].Value);
                            }
                        }
                        else
                        {
                            BranchCode = null;
                        }
                    }
                    else
                    {
                        // Input without 8 digits in a row, such as "1234567", clears both parts
                        // instead of keeping old values.
                        _Edrpou = null;
                        BranchCode = null;
                    }
                }
                else
                {
                    // A null or empty value clears both the base code and the branch.
                    _Edrpou = null;
                    BranchCode = null;
                }
            } 
        }
        /// <summary>
        /// BranchCode is written on its own in XML. Setting Edrpou overwrites it, and setting it
        /// afterwards changes what Edrpou returns.
        /// </summary>
        [DataMember][XmlAttribute("branch_code")] public string BranchCode { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("short_name")] public string ShortName { get; set; }

        [DataMember][XmlIgnore] 
        public string ShowText
        { 
            get
            {
                // Uses the combined Edrpou. For example, base "12345678", branch "001" and
                // ShortName "X" give "(12345678_001) X". With no code, the result is ShortName
                // alone.
                string res = !string.IsNullOrEmpty(Edrpou) ? string.Format("({0}) {1}", Edrpou, ShortName) : ShortName;
                if (!string.IsNullOrEmpty(SubCodeEdrpou) || !string.IsNullOrEmpty(SubCodeName))
                {
                    string scodeEdrpou = SubCodeEdrpou ?? string.Empty;
                    string scodeName = SubCodeName ?? string.Empty;
                    // The semicolon appears only when both sub-code parts are present. Codes
                    // "87654321" and "Y" give " (для 87654321;Y)", while a name alone gives " (для
                    // Y)".
                    string divider = (!string.IsNullOrEmpty(SubCodeEdrpou) && !string.IsNullOrEmpty(SubCodeName)) ? ";" : string.Empty;
                    res = string.Format("{0} (для {1}{2}{3})", res, scodeEdrpou, divider, scodeName);
                }
                return res;
            }
            // Incoming values are discarded, so a deserialized ShowText never replaces the
            // computed text.
            set {}
        }

        [DataMember][XmlIgnore]
        public string Code { 
            get
            {
                // Prefers SubCode4 when it is non-empty and otherwise falls back to Code4. The
                // empty setter below ignores assignments in the same way.
                if (string.IsNullOrEmpty(SubCode4))
                {
                    return Code4;
                }
                else
                {
                    return SubCode4;
                }
            }
            set { }
        }

        [DataMember][XmlAttribute("code4")] public string Code4 { get; set; }
        [DataMember][XmlIgnore] public bool? SubCode4_Exists { get; set; }
        [DataMember][XmlAttribute("subcode4")] public string SubCode4 { get; set; }
        [DataMember][XmlAttribute("subcode_edrpou")] public string SubCodeEdrpou { get; set; }
        [DataMember][XmlAttribute("subcode_name")] public string SubCodeName { get; set; }

        [DataMember][XmlAttribute("address")] public string Address { get; set; }
        [DataMember][XmlAttribute("phone")] public string Phone { get; set; }

    }

    /// <summary>
    /// Unlike MitaRia_ClientInfo, Edrpou here is a plain stored value with no branch splitting.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ElevatorInfo
    {
        [DataMember][XmlIgnore] public string ActorIdRef { get; set; }
        [DataMember][XmlAttribute("edrpou")] public string Edrpou { get; set; }
        [DataMember][XmlAttribute("branch_code")] public string BranchCode { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("short_name")] public string ShortName { get; set; }

        [DataMember][XmlIgnore] public bool? HasEPP { get; set; }
        [DataMember][XmlElement("notification")] public NotificationInfo Notification { get; set; }
        [DataMember][XmlElement("address")] public List<MitaRia_AddressInfo> Address { get; set; }
        [DataMember][XmlElement("manager")] public List<MitaRia_Manager> Managers { get; set; }

        /// <summary>
        /// Works like ClientInfo.Stamp. A fixed-name stamp is created on each read while HasEPP is
        /// true, and the setter records only whether the value was non-null.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp
        {
            get
            {
                if (!HasEPP.HasValue || !HasEPP.Value)
                {
                    return null;
                }
                return new MitaRia_StampInfo()
                {
                    Name = "Електронна печатка підприємства"
                };
            }
            set { HasEPP = value != null; }
        }
    }

    [Serializable]
    [DataContract]
    public class MitaRia_AddressType
    {
        [DataMember][XmlAttribute("category_type")] public string CategoryType { get; set; }
        [DataMember][XmlAttribute("code")] public string Code { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("short_name")] public string ShortName { get; set; }
        [DataMember][XmlAttribute("short_name_ru")] public string ShortNameRU { get; set; }
    }

    /// <summary>
    /// KOATUU and KATOTTG codes and names are stored side by side as separate attributes. Nothing
    /// in this class keeps them consistent with each other.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MitaRia_AddressInfo
    {
        [DataMember][XmlAttribute("type")] public string Type { get; set; }

        [DataMember][XmlAttribute("koatuu")] public string KOATUUCode { get; set; }
        [DataMember][XmlAttribute("koatuu_name")] public string KOATUUName { get; set; }
        [DataMember][XmlAttribute("koatuu_name_ru")] public string KOATUUNameRU { get; set; }

        [DataMember][XmlAttribute("katottg")] public string KATOTTGCode { get; set; }
        [DataMember][XmlAttribute("katottg_name")] public string KATOTTGName { get; set; }
        [DataMember][XmlAttribute("katottg_name_ru")] public string KATOTTGNameRU { get; set; }


        [DataMember][XmlAttribute("country")] public string Country { get; set; }
        [DataMember][XmlAttribute("country_ru")] public string CountryRU { get; set; }

        [DataMember][XmlAttribute("zip")] public string ZIP { get; set; }

        [DataMember][XmlAttribute("city")] public string City { get; set; }
        [DataMember][XmlAttribute("city_ru")] public string CityRU { get; set; }

        [DataMember][XmlAttribute("street")] public string Street { get; set; }
        [DataMember][XmlAttribute("street_ru")] public string StreetRU { get; set; }

        [DataMember][XmlAttribute("e-mail")] public string EMail { get; set; }
        [DataMember][XmlAttribute("e-mail-financial")] public string EMailFinancial { get; set; }

        [DataMember][XmlAttribute("phone")] public string Phone { get; set; }

        [DataMember][XmlAttribute("building_type")] public string BuildingType { get; set; }
        [DataMember][XmlAttribute("building_type_name")] public string BuildingTypeName { get; set; }
        [DataMember][XmlAttribute("building_type_name_short_ua")] public string BuildingTypeNameShort { get; set; }
        [DataMember][XmlAttribute("building_type_name_short_ru")] public string BuildingTypeNameShortRU { get; set; }
        [DataMember][XmlAttribute("building_num")] public string BuildingNumber { get; set; }
        [DataMember][XmlAttribute("section_type")] public string SectionType { get; set; }
        [DataMember][XmlAttribute("section_type_name")] public string SectionTypeName { get; set; }
        [DataMember][XmlAttribute("section_type_name_short_ua")] public string SectionTypeNameShort { get; set; }
        [DataMember][XmlAttribute("section_type_name_short_ru")] public string SectionTypeNameShortRU { get; set; }
        [DataMember][XmlAttribute("section_num")] public string SectionNumber { get; set; }
        [DataMember][XmlAttribute("room_type")] public string RoomType { get; set; }
        [DataMember][XmlAttribute("room_type_name")] public string RoomTypeName { get; set; }
        [DataMember][XmlAttribute("room_type_name_short_ua")] public string RoomTypeNameShort { get; set; }
        [DataMember][XmlAttribute("room_type_name_short_ru")] public string RoomTypeNameShortRU { get; set; }
        [DataMember][XmlAttribute("room_num")] public string RoomNumber { get; set; }

        [DataMember][XmlAttribute("e-mail-violation")] public string EMailViolation { get; set; }
        [DataMember][XmlAttribute("url_site")] public string UrlSite { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MitaRia_KOATUU
    {
        [DataMember][XmlAttribute("code")] public string Code { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("full_name")] public string FullName { get; set; }
        [DataMember][XmlAttribute("full_name_ru")] public string FullNameRU { get; set; }
        [DataMember][XmlAttribute("node_type")] public string NodeType { get; set; }  
    }

    [Serializable]
    [DataContract]
    public class MitaRia_KATOTTG
    {
        [DataMember][XmlAttribute("prefix")] public string Prefix { get; set; }
        [DataMember][XmlAttribute("code")] public string Code { get; set; }
        [DataMember][XmlAttribute("name")] public string Name { get; set; }
        [DataMember][XmlAttribute("full_name")] public string FullName { get; set; }
        [DataMember][XmlAttribute("full_name_ru")] public string FullNameRU { get; set; }
        [DataMember][XmlAttribute("category")] public string Category { get; set; }
        [DataMember][XmlAttribute("level")] public string Level { get; set; }

        /// <summary>
        /// Both arrays exist because the Cyrillic and Latin forms of these letters look alike but
        /// are different characters. Contains compares strings exactly and case-sensitively, so a
        /// lowercase category does not match.
        /// </summary>
        private static string[] endLevels_RU = new string[] { "К", "М", "Т", "С", "Х" };
        private static string[] endLevels_EN = new string[] { "K", "M", "T", "C", "X" };

        [DataMember][XmlAttribute("node_type")]
        public string NodeType 
        { 
            // Returns "l" when Category equals one of the ten listed letters and "b" otherwise.
            // For example, Cyrillic "М" and Latin "M" both give "l", while null or "O" give "b".
            get 
            {
                if (endLevels_RU.Contains(Category) || endLevels_EN.Contains(Category)) 
                {
                    return "l"; 
                }
                return "b"; 
            } 
            // Assignments are ignored, so the node_type read from XML or a data contract never
            // overrides the value computed from Category.
            set { }
        }

    }

    [Serializable]
    [DataContract]
    public class MitaRia_BankInfo
    {
        [DataMember][XmlAttribute("mfo")] public string MFO { get; set; }
        [DataMember][XmlAttribute("bank_name")] public string BankName { get; set; }
        [DataMember][XmlAttribute("bank_short_name")] public string BankShortName { get; set; }
    }

    /// <summary>
    /// Inherits MFO and the bank names, so an account element carries the base bank attributes next
    /// to account and iban.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MitaRia_AccountInfo : MitaRia_BankInfo
    {
        [DataMember][XmlAttribute("account")] public string Account { get; set; }
        [DataMember][XmlAttribute("iban")] public string IBAN { get; set; }
    }

    /// <summary>
    /// Date is kept as the raw attribute string and is not parsed or checked.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MitaRia_AgreementInfo
    {
        [DataMember][XmlAttribute("number")] public string Number { get; set; }
        [DataMember][XmlAttribute("date")] public string Date { get; set; }
        [DataMember][XmlAttribute("type")] public string Type { get; set; }
        [DataMember][XmlAttribute("payercode")] public string PayerCode { get; set; }
    }
}
