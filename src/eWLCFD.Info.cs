/*
 * Defines the data shapes for a document exchanged both as XML (through XmlSerializer attributes)
 * and through data-contract serialization. eWLCFDInfo wraps one WLCFDData together with cover
 * documents, signers and an optional nested answer of its own type. eWLCFDData and
 * UzRwcWLCFDChanges pair the same WLCFDData with a template and render both into a log string.
 * WLCFDData carries the client block, and WL_ClientInfo holds the nested stations, dispatch,
 * rolling stock, dates and parties. A few properties are computed over other state:
 * WagonDeliveryDate over the Date list, Stamp over HasEPP, and ShowText and ContractText over
 * their sibling fields. WL_Header keeps a flat, attribute-only summary of the same kind of values.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;


namespace LordaLia.FenveTro
{
    /// <summary>
    /// Root container written as "wlcfd-info". Answer has this same type, so a reply nests as
    /// another element of the same shape inside the first. The constructor sets nothing, so Data,
    /// Answer and both lists stay null until they are assigned or deserialized.
    /// </summary>
    [XmlRoot("wlcfd-info")]
    [DataContract()]
    public class eWLCFDInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlElement("data")]
        public WLCFDData Data { get; set; }

        [DataMember()]
        [XmlElement("answer")]
        public eWLCFDInfo Answer { get; set; }

        /// <summary>
        /// XmlElement on a list writes each item as a repeated sibling cover_doc element with no
        /// wrapper element. SignerInfo below is written differently.
        /// </summary>
        [DataMember()]
        [XmlElement("cover_doc")]
        public List<MitaRia_CoverDocInfo> CoverDocs { get; set; }

        [DataMember()]
        [XmlAttribute("status")]
        public string Status { get; set; }

        /// <summary>
        /// XmlArray plus XmlArrayItem wraps the items as signer-info containing one signer element
        /// per entry. A null list produces no wrapper at all.
        /// </summary>
        [DataMember()]
        [XmlArray("signer-info")]
        [XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo))]
        public List<SignerInfo> SignerInfo { get; set; }

        #endregion


        #region Constructor

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object while
        /// reading XML.
        /// </summary>
        public eWLCFDInfo()
        {
        }

        #endregion
    }


    /// <summary>
    /// None of the properties carry DataMember. Under the DataContract attribute only DataMember
    /// members are serialized, so Data and Template travel only through the XML attributes.
    /// </summary>
    [XmlRoot("document-data")]
    [DataContract()]
    public class eWLCFDData
    {
        #region Public Properties

        [XmlElement("data")]
        public WLCFDData Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        #endregion


        #region Public Methods

        /// <summary>
        /// Produces a document-data fragment whose content is the XML text of Data from
        /// Helper.GetXmlString, followed directly by Template.ToLog(). Template is dereferenced
        /// without a check, so it must be set before this is called.
        /// </summary>
        public string ToLog()
        {
            var sb = new StringBuilder();
            sb.AppendFormat(@"<document-data>{0}{1}</document-data>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }

        #endregion
    }


    /// <summary>
    /// Same pairing of data and template as eWLCFDData, under a different root name. Here both
    /// members are also DataMember, so they travel through data-contract serialization as well.
    /// </summary>
    [XmlRoot("uz-rwc-wlcfd-changes")]
    [DataContract()]
    public class UzRwcWLCFDChanges
    {
        #region Public Properties

        [DataMember()]
        [XmlElement("data")]
        public WLCFDData Data { get; set; }


        [DataMember()]
        [XmlElement("template")]
        public TemplateInfo Template { get; set; } // Блок описывающий шаблон даного документа

        #endregion


        #region Public Methods

        /// <summary>
        /// Builds the log string the same way as eWLCFDData.ToLog, inside uz-rwc-wlcfd-changes
        /// tags. It needs a non-null Template for the same reason.
        /// </summary>
        public string ToLog()
        {
            var sb = new StringBuilder();
            sb.AppendFormat(@"<uz-rwc-wlcfd-changes>{0}{1}</uz-rwc-wlcfd-changes>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }

        #endregion
    }


    /// <summary>
    /// Document body. Identifiers and the type display name are XmlIgnore, so they exist only in
    /// data-contract messages. Type, number and date become attributes of the data element, and the
    /// client becomes its only child element.
    /// </summary>
    [XmlRoot("data")]
    [Serializable]
    [DataContract()]
    public class WLCFDData
    {
        #region Public Properties

        /// <summary>
        /// WLId, DocId and DocTypeName are never written to or read from XML; XmlSerializer leaves
        /// them null on deserialization.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public string WLId { get; set; }

        [DataMember()]
        [XmlIgnore]
        public string DocId { get; set; }

        [DataMember()]
        [XmlAttribute("doc_type")]
        public string DocType { get; set; }

        [DataMember()]
        [XmlIgnore]
        public string DocTypeName { get; set; }

        [DataMember()]
        [XmlAttribute("doc_num")]
        public string DocNumber { get; set; }

        [DataMember()]
        [XmlAttribute("doc_date")]
        public string DocDate { get; set; }


        [DataMember()]
        [XmlElement("client")]
        public WL_ClientInfo Client { get; set; }

        #endregion
    }
    /// <summary>
    /// Client block. Scalar identity fields are written as attributes of the client element, and
    /// related objects become child elements.
    /// </summary>
    [XmlRoot("client")]
    [Serializable]
    [DataContract()]
    public class WL_ClientInfo
    {
        #region Public Properties

        /// <summary>
        /// Present only in data-contract messages.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public string ActorIdRef { get; set; }

        [DataMember()]
        [XmlAttribute("type_of_ownership")]
        public string TypeOfOwnership { get; set; }

        [DataMember()]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        [DataMember()]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }

        [DataMember()]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember()]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }

        /// <summary>
        /// The RU and EN name variants sit beside Name and ShortName as independent attributes;
        /// nothing here derives one from another.
        /// </summary>
        [DataMember()]
        [XmlAttribute("name_ru")]
        public string NameRU { get; set; }

        [DataMember()]
        [XmlAttribute("short_name_ru")]
        public string ShortNameRU { get; set; }

        [DataMember()]
        [XmlAttribute("name_en")]
        public string NameEN { get; set; }

        [DataMember()]
        [XmlAttribute("short_name_en")]
        public string ShortNameEN { get; set; }


        [DataMember()]
        [XmlAttribute("ipn")]
        public string IPN { get; set; }

        [DataMember()]
        [XmlAttribute("code4")]
        public string Code4 { get; set; }

        /// <summary>
        /// Nullable flag kept out of the XML itself. In XML it surfaces only through the Stamp
        /// property below, which maps true to a stamp element and treats both null and false as no
        /// stamp.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public bool? HasEPP { get; set; }


        [DataMember()]
        [XmlElement("agreement")]
        public MitaRia_AgreementInfo Agreement { get; set; }

        /// <summary>
        /// The four station roles share one type and differ only by element name.
        /// </summary>
        [DataMember()]
        [XmlElement("station-departure")]
        public MitaRia_StationInfo StationDeparture { get; set; }

        [DataMember()]
        [XmlElement("station-arrival")]
        public MitaRia_StationInfo StationArrival { get; set; }

        [DataMember()]
        [XmlElement("station-uz-entry")]
        public MitaRia_StationInfo StationUZEntry { get; set; }

        [DataMember()]
        [XmlElement("station-uz-exit")]
        public MitaRia_StationInfo StationUZExit { get; set; }

        [DataMember()]
        [XmlElement("dispatch")]
        public WL_DispatchInfo Dispatch { get; set; }

        [DataMember()]
        [XmlElement("rolling-stock")]
        public WL_RollingStockInfo RollingStock { get; set; }

        /// <summary>
        /// Typed date entries written as repeated date elements. WagonDeliveryDate below reads and
        /// edits the entry whose Type is "wagon-delivery".
        /// </summary>
        [DataMember()]
        [XmlElement("date")]
        public List<MitaRia_DateInfo> Date { get; set; }

        /// <summary>
        /// Convenience view over the Date list, ignored by XML so the value is not written twice.
        /// As a DataMember it is sent alongside Date. With the default alphabetical member order,
        /// Date is read first, so the setter then finds the entry already present and only rewrites
        /// its value.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public string WagonDeliveryDate
        {
            get
            {
                // Returns null when the list is null or has no matching entry. When several
                // entries match, Find returns the first one, so that first entry's value wins.
                if (Date != null)
                {
                    if (Date.Exists(delegate(MitaRia_DateInfo x) { return x.Type.Equals("wagon-delivery"); }))
                    {
                        return Date.Find(delegate(MitaRia_DateInfo x) { return x.Type.Equals("wagon-delivery"); }).Value;
                    }
                }
                return null;
            }
            set
            {
                // i is the index of the first "wagon-delivery" entry, or -1 when the list is null
                // or holds no such entry.
                int i = Date != null ? Date.FindIndex(delegate(MitaRia_DateInfo x) { return x.Type.Equals("wagon-delivery"); }) : -1;
                // A null or empty value removes only the first matching entry; any further
                // duplicates stay. When nothing matches, nothing happens, and a null list stays
                // null.
                if (string.IsNullOrEmpty(value))
                {
                    if (i != -1) Date.RemoveAt(i);
                }
                else
                {
                    // Example: with Date = [{Type "load"}], setting "05" finds i = -1 and appends
                    // a new entry at index 1. Setting "07" then overwrites that entry in place,
                    // and setting "" removes it again. A null list is replaced by a new one-item
                    // list.
                    if (i == -1)
                    {
                        if (Date != null) Date.Add(new MitaRia_DateInfo { Type = "wagon-delivery", Value = value });
                        else Date = new List<MitaRia_DateInfo> { new MitaRia_DateInfo { Type = "wagon-delivery", Value = value } };
                    }
                    else Date[i].Value = value;
                }
            }
        }

        [DataMember()]
        [XmlElement("exporter")]
        public WL_ExporterInfo Exporter { get; set; }

        [DataMember()]
        [XmlElement("load-country")]
        public WL_CountryInfo LoadCountry { get; set; }

        /// <summary>
        /// Repeated outside elements, one per entry.
        /// </summary>
        [DataMember()]
        [XmlElement("outside")]
        public List<WL_OutsideInfo> Outside { get; set; }

        [DataMember()]
        [XmlElement("recipient")]
        public WL_RecipientInfo Recipient { get; set; }

        [DataMember()]
        [XmlElement("rate")]
        public WL_RateInfo Rate { get; set; }

        [DataMember()]
        [XmlElement("cargo")]
        public MitaRia_CargoInfo Cargo { get; set; }

        [DataMember()]
        [XmlElement("terminal")]
        public WL_TerminalInfo Terminal { get; set; }

        [DataMember()]
        [XmlElement("station-terminal")]
        public MitaRia_StationInfo StationTerminal { get; set; }

        [DataMember()]
        [XmlElement("planning-period")]
        public MitaRia_DateInfo PlanningPeriod { get; set; }

        [DataMember()]
        [XmlElement("plan")]
        public WL_PlanInfo Plan { get; set; }

        [DataMember()]
        [XmlElement("executor")]
        public MitaRia_ExecutorInfo Executor { get; set; }

        /// <summary>
        /// Repeated manager elements.
        /// </summary>
        [DataMember()]
        [XmlElement("manager")]
        public List<MitaRia_Manager> Managers { get; set; }

        /// <summary>
        /// The same cover-document type as in eWLCFDInfo, but written here under the element name
        /// application instead of cover_doc.
        /// </summary>
        [DataMember()]
        [XmlElement("application")]
        public List<MitaRia_CoverDocInfo> CoverDocs { get; set; }

        /// <summary>
        /// XML-only projection of HasEPP (it has no DataMember). When HasEPP is true the getter
        /// returns a stamp; otherwise it returns null, and XmlSerializer then omits the element.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp
        {
            get
            {
                if (HasEPP.HasValue && HasEPP.Value)
                {
                    // A new object is built on every read with a fixed Ukrainian name, so any
                    // change made to the returned stamp is lost.
                    return new MitaRia_StampInfo
                    {
                        Name = "Електронна печатка підприємства"
                    };
                }
                return null;
            }
            set
            {
                // Any stamp element present in the XML sets HasEPP to true, whatever it contains;
                // its Name is discarded. If the element is absent, this setter is not called and
                // HasEPP stays null.
                HasEPP = value != null;
            }
        }

        #endregion
    }
    /// <summary>
    /// Base rolling-stock fields written as the krs, krs_name and krs_short_name attributes.
    /// WL_RollingStockInfo inherits these attributes.
    /// </summary>
    [XmlRoot("RollingStock")]
    [Serializable]
    [DataContract()]
    public class WL_RollingStock
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("krs")]
        public string Code { get; set; }

        [DataMember()]
        [XmlAttribute("krs_name")]
        public string Name { get; set; }

        [DataMember()]
        [XmlAttribute("krs_short_name")]
        public string ShortName { get; set; }


        /// <summary>
        /// Display text. With both Code and Name it gives "(Code) Name", for example Code "12" and
        /// Name "X" give "(12) X". With Name alone it gives Name. With Code alone, or with neither,
        /// it gives null.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public string ShowText
        {
            get
            {
                if (!string.IsNullOrEmpty(Code) && !string.IsNullOrEmpty(Name))
                {
                    return string.Format(@"({0}) {1}", Code, Name);
                }
                if (!string.IsNullOrEmpty(Name))
                {
                    return Name;
                }
                return null;
            }
            // The empty setter lets DataContractSerializer treat this read-only value as a
            // DataMember. Incoming values are dropped, and the text is always recomputed from Code
            // and Name.
            set
            {
            }
        }

        #endregion
    }
    /// <summary>
    /// Dispatch attributes, all kept as raw strings with no parsing or validation.
    /// </summary>
    [XmlRoot("dispatch")]
    [Serializable]
    [DataContract()]
    public class WL_DispatchInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("pay_type")]
        public string PayType { get; set; }

        [DataMember()]
        [XmlAttribute("track_width_out")]
        public string TrackWidthOut { get; set; }

        [DataMember()]
        [XmlAttribute("additional_info")]
        public string AdditionalInfo { get; set; }

        #endregion
    }
    /// <summary>
    /// Extends the base type, so one rolling-stock element carries the inherited krs attributes
    /// plus the quantity, owner type and requirements. The quantity is kept as text.
    /// </summary>
    [XmlRoot("rolling-stock")]
    [Serializable]
    [DataContract()]
    public class WL_RollingStockInfo : WL_RollingStock
    {
        #region Public Properties


        [DataMember()]
        [XmlAttribute("wagon_qty")]
        public string WagonQuantity { get; set; }

        [DataMember()]
        [XmlAttribute("owner_type")]
        public string OwnerType { get; set; }

        [DataMember()]
        [XmlAttribute("requirements")]
        public string Requirements { get; set; }

        [DataMember()]
        [XmlElement("administration-owner")]
        public MitaRia_AdministrationInfo AdministrationOwner { get; set; }

        [DataMember()]
        [XmlElement("owner")]
        public WL_OwnerInfo Owner { get; set; }

        #endregion
    }
    /// <summary>
    /// Wagon owner, with the contract number and date as separate attributes.
    /// </summary>
    [XmlRoot("owner")]
    [Serializable]
    [DataContract()]
    public class WL_OwnerInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        [DataMember()]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }

        [DataMember()]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember()]
        [XmlAttribute("agr_num")]
        public string ContractNumber { get; set; }

        [DataMember()]
        [XmlAttribute("agr_date")]
        public string ContractDate { get; set; }

        /// <summary>
        /// Combines the contract fields. With both present it joins them with " від ", so "A-1" and
        /// "01.02" give "A-1 від 01.02". Otherwise it returns whichever one is non-empty, or null
        /// when both are empty. The setter ignores input, as ShowText's does.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        public string ContractText
        {
            get
            {
                if (!string.IsNullOrEmpty(ContractNumber) && !string.IsNullOrEmpty(ContractDate))
                {
                    return string.Format(@"{0} від {1}", ContractNumber, ContractDate);
                }
                if (!string.IsNullOrEmpty(ContractNumber))
                {
                    return ContractNumber;
                }
                if (!string.IsNullOrEmpty(ContractDate))
                {
                    return ContractDate;
                }
                return null;
            }
            set
            {
            }
        }

        #endregion
    }
    /// <summary>
    /// Holds only the plan number, as an attribute.
    /// </summary>
    [XmlRoot("plan")]
    [Serializable]
    [DataContract()]
    public class WL_PlanInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("number")]
        public string Number { get; set; }

        #endregion
    }
    /// <summary>
    /// Code and name pair, used here for the load country.
    /// </summary>
    [XmlRoot("country")]
    [Serializable]
    [DataContract()]
    public class WL_CountryInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember()]
        [XmlAttribute("name")]
        public string Name { get; set; }

        #endregion
    }
    /// <summary>
    /// Exporter attributes, including its country code and name.
    /// </summary>
    [XmlRoot("exporter")]
    [Serializable]
    [DataContract()]
    public class WL_ExporterInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember()]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember()]
        [XmlAttribute("country_code")]
        public string CountryCode { get; set; }

        [DataMember()]
        [XmlAttribute("country_name")]
        public string CountryName { get; set; }

        #endregion
    }
    /// <summary>
    /// One entry per outside segment. Idx maps to the order attribute and is kept as text,
    /// unparsed.
    /// </summary>
    [XmlRoot("outside")]
    [Serializable]
    [DataContract()]
    public class WL_OutsideInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("country_code")]
        public string CountryCode { get; set; }

        [DataMember()]
        [XmlAttribute("country_name")]
        public string CountryName { get; set; }

        [DataMember()]
        [XmlAttribute("carrier_code")]
        public string CarrierCode { get; set; }

        [DataMember()]
        [XmlAttribute("carrier_name")]
        public string CarrierName { get; set; }

        [DataMember()]
        [XmlAttribute("payer_code")]
        public string PayerCode { get; set; }

        [DataMember()]
        [XmlAttribute("payer_name")]
        public string PayerName { get; set; }

        [DataMember()]
        [XmlAttribute("order")]
        public string Idx { get; set; }

        #endregion
    }
    /// <summary>
    /// Recipient code, name and address as attributes.
    /// </summary>
    [XmlRoot("recipient")]
    [Serializable]
    [DataContract()]
    public class WL_RecipientInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember()]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember()]
        [XmlAttribute("address")]
        public string Address { get; set; }

        #endregion
    }
    /// <summary>
    /// Rate values, all kept as strings.
    /// </summary>
    [XmlRoot("rate")]
    [Serializable]
    [DataContract()]
    public class WL_RateInfo
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("delivery")]
        public string Delivery { get; set; }

        [DataMember()]
        [XmlAttribute("usage")]
        public string Usage { get; set; }

        [DataMember()]
        [XmlAttribute("usage_over_360h")]
        public string UsageOver360h { get; set; }

        #endregion
    }


    /// <summary>
    /// Flat header in which nearly every value is an attribute, mirroring fields that WLCFDData
    /// keeps in nested objects, such as stations, cargo, krs and owner. These are independent
    /// properties, so whatever fills them must keep them consistent with the full document.
    /// </summary>
    [XmlRoot("WLHeader")]
    [DataContract()]
    public class WL_Header
    {
        #region Public Properties

        [DataMember()]
        [XmlAttribute("revision")]
        public string Revision { get; set; }

        [DataMember()]
        [XmlAttribute("id")]
        public string WLId { get; set; }

        [DataMember()]
        [XmlAttribute("number")]
        public string Number { get; set; }

        [DataMember()]
        [XmlAttribute("date")]
        public string Date { get; set; }

        [DataMember()]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember()]
        [XmlAttribute("type_name")]
        public string TypeName { get; set; }

        [DataMember()]
        [XmlAttribute("state_code")]
        public string StateCode { get; set; }

        [DataMember()]
        [XmlAttribute("state_date")]
        public string StateDate { get; set; }

        [DataMember()]
        [XmlAttribute("state_name")]
        public string StateName { get; set; }

        [DataMember()]
        [XmlAttribute("client_id")]
        public string ClientId { get; set; }

        [DataMember()]
        [XmlAttribute("client_name")]
        public string ClientName { get; set; }

        [DataMember()]
        [XmlAttribute("client_edrpou")]
        public string ClientEdrpou { get; set; }

        [DataMember()]
        [XmlAttribute("client_branch_code")]
        public string ClientBranchCode { get; set; }

        [DataMember()]
        [XmlAttribute("client_payer_code")]
        public string ClientPayerCode { get; set; }


        [DataMember()]
        [XmlAttribute("departure_esr")]
        public string StationDepartureEsr { get; set; }

        [DataMember()]
        [XmlAttribute("departure_name")]
        public string StationDepartureName { get; set; }

        [DataMember()]
        [XmlAttribute("arrival_esr")]
        public string StationArrivalEsr { get; set; }

        [DataMember()]
        [XmlAttribute("arrival_name")]
        public string StationArrivalName { get; set; }


        [DataMember()]
        [XmlAttribute("load_country_code")]
        public string LoadCountryCode { get; set; }

        [DataMember()]
        [XmlAttribute("load_country_name")]
        public string LoadCountryName { get; set; }


        [DataMember()]
        [XmlAttribute("exit_esr")]
        public string StationUZExitEsr { get; set; }

        [DataMember()]
        [XmlAttribute("exit_name")]
        public string StationUZExitName { get; set; }

        [DataMember()]
        [XmlAttribute("track_width_out")]
        public string TrackWidthOut { get; set; }

        [DataMember()]
        [XmlAttribute("pay_type")]
        public string PayType { get; set; }


        [DataMember()]
        [XmlAttribute("cargo_code")]
        public string CargoCode { get; set; }

        [DataMember()]
        [XmlAttribute("cargo_name")]
        public string CargoName { get; set; }

        [DataMember()]
        [XmlAttribute("cargo_gnv_code")]
        public string CargoGNVCode { get; set; }

        [DataMember()]
        [XmlAttribute("cargo_gnv_name")]
        public string CargoGNVName { get; set; }


        [DataMember()]
        [XmlAttribute("krs")]
        public string KRS { get; set; }

        [DataMember()]
        [XmlAttribute("krs_name")]
        public string KRSName { get; set; }


        [DataMember()]
        [XmlAttribute("adm_owner_code")]
        public string AdministrationOwnerCode { get; set; }

        [DataMember()]
        [XmlAttribute("adm_owner_name")]
        public string AdministrationOwnerName { get; set; }

        [DataMember()]
        [XmlAttribute("wagon_owner_name")]
        public string WagonOwnerName { get; set; }

        /// <summary>
        /// A single attribute holding contract number and date together, the way
        /// WL_OwnerInfo.ContractText combines them.
        /// </summary>
        [DataMember()]
        [XmlAttribute("contract_number_date")]
        public string ContractNumberAndDate { get; set; }


        [DataMember()]
        [XmlAttribute("terminal_code")]
        public string TerminalCode { get; set; }

        [DataMember()]
        [XmlAttribute("terminal_name")]
        public string TerminalName { get; set; }


        [DataMember()]
        [XmlAttribute("recipient_code")]
        public string RecipientCode { get; set; }

        [DataMember()]
        [XmlAttribute("recipient_name")]
        public string RecipientName { get; set; }


        [DataMember()]
        [XmlAttribute("uz_entry_esr")]
        public string StationUZEntryEsr { get; set; }

        [DataMember()]
        [XmlAttribute("uz_entry_name")]
        public string StationUZEntryName { get; set; }

        [DataMember()]
        [XmlAttribute("wagon_qty")]
        public string WagonQuantity { get; set; }

        /// <summary>
        /// A plain string here, unlike the computed property of the same name in WL_ClientInfo.
        /// </summary>
        [DataMember()]
        [XmlAttribute("wagon_delivery_date")]
        public string WagonDeliveryDate { get; set; }

        [DataMember()]
        [XmlAttribute("plan_number")]
        public string PlanNumber { get; set; }

        [DataMember()]
        [XmlAttribute("planning_month")]
        public string PlanningMonth { get; set; }


        [DataMember()]
        [XmlAttribute("comment")]
        public string Comment { get; set; }


        /// <summary>
        /// Outside is written as repeated outside elements and RelatedDocs as repeated RelatedDoc
        /// elements, with no wrapper; an empty list writes nothing.
        /// </summary>
        [DataMember()]
        [XmlElement("outside")]
        public List<WL_OutsideInfo> Outside { get; set; }

        [DataMember()]
        [XmlElement("RelatedDoc")]
        public List<WL_DocHeader> RelatedDocs { get; set; }

        #endregion


        #region Constructors

        /// <summary>
        /// Starting with empty lists lets callers add items directly, and XmlSerializer appends
        /// items it reads into these lists. DataContractSerializer does not run constructors, so
        /// after data-contract deserialization either list may still be null when it was absent.
        /// </summary>
        public WL_Header()
        {
            // убираем NULL
            Outside = new List<WL_OutsideInfo>();
            RelatedDocs = new List<WL_DocHeader>();
        }

        #endregion
    }
}
