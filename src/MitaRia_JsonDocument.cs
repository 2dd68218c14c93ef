/*
 * Plain data classes that describe an agreement, its payers, stations, wagons, auction, managers
 * and attached documents, so that one object graph can be written and read both as XML by
 * XmlSerializer and by the WCF data-contract serializer. Each property chooses its channel:
 * XmlAttribute or XmlElement members appear in XML, XmlIgnore members travel only through the data
 * contract, and members with no Xml attribute use XmlSerializer's default element naming. Nullable
 * flags never reach XML directly; a string shadow property converts them to and from attribute
 * text. A few read-only display properties (ShowText, PayerCode, IsLoaded) are computed from
 * sibling fields and have setters that discard their input. There are no methods and no shared
 * state, so objects can be filled in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel.Dispatcher;
using LordaLia.WebOffice.Dom;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Agreement header; the two nullable flags reach XML only as "0"/"1" attributes, and every
    /// other value is kept as raw text with no parsing or range check.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_PublicAgreementInfo
    {
        /// <summary>
        /// XmlIgnore keeps the bool? out of XmlSerializer's output; the data contract carries it
        /// with null intact, while XML sees only _IsConcluded.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? IsConcluded { get; set; }
        /// <summary>
        /// Shadow property that exists only for XmlSerializer; code should read and write
        /// IsConcluded instead.
        /// </summary>
        [XmlAttribute("is_concluded")]
        public string _IsConcluded
        {
            get
            {
                // Null and false both become "0", so null does not survive an XML round trip: null
                // is written as "0" and read back as false.
                if (!IsConcluded.HasValue || !IsConcluded.Value)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                // Only the exact text "1" gives true; "true", " 1", an empty string or null all
                // give false, and this setter never restores null.
                IsConcluded = value == "1";
            }
        }

        /// <summary>
        /// Same "0"/"1" scheme and the same loss of null through XML as IsConcluded.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? IsBudgetManager { get; set; }
        [XmlAttribute("is_budget_manager")]
        public string _IsBudgetManager
        {
            get
            {
                if (!IsBudgetManager.HasValue || !IsBudgetManager.Value)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                IsBudgetManager = value == "1";
            }
        }

        [DataMember]
        [XmlAttribute("number")]
        public string Number { get; set; }

        /// <summary>
        /// Date and DateEnd stay as strings in whatever format the source supplies; nothing here
        /// checks or compares them.
        /// </summary>
        [DataMember]
        [XmlAttribute("date")]
        public string Date { get; set; }

        [DataMember]
        [XmlAttribute("date_end")]
        public string DateEnd { get; set; }

        /// <summary>
        /// The XML name is "sum" but the data-contract member name is the property name Summ, so
        /// renaming the property changes the data-contract wire name while leaving the XML
        /// unchanged.
        /// </summary>
        [DataMember]
        [XmlAttribute("sum")]
        public string Summ { get; set; }

        [DataMember]
        [XmlAttribute("vat")]
        public string VAT { get; set; }

        [DataMember]
        [XmlAttribute("classifier_code")]
        public string ClassifierCode { get; set; }

        [DataMember]
        [XmlAttribute("wag_count")]
        public string WagonCount { get; set; }
    }


    /// <summary>
    /// One additional service; the three station members share one type and are told apart only by
    /// their XmlElement names, which replace the type's own "station" root name when nested.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_AdditionalServiceInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }
        [DataMember]
        [XmlAttribute("wagon_qty")]
        public string WagonQty { get; set; }

        [DataMember]
        [XmlElement("station")]
        public MitaRia_StationInfo Station { get; set; }
        [DataMember]
        [XmlElement("station-nearest")]
        public MitaRia_StationInfo StationNearest { get; set; }
        [DataMember]
        [XmlElement("station-arrival")]
        public MitaRia_StationInfo StationArrival { get; set; }

        [DataMember]
        [XmlElement("distance")]
        public NameValue Distance { get; set; }

        /// <summary>
        /// A single remark child; when null, XmlSerializer writes no "remark" element.
        /// </summary>
        [DataMember]
        [XmlElement("remark")]
        public MitaRia_RemarkInfo Remark { get; set; }
    }


    [Serializable()]
    [DataContract]
    public class MitaRia_SenderInfo
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }
        [DataMember]
        [XmlAttribute("rw_code")]
        public string RwCode { get; set; }
    }


    /// <summary>
    /// Payer details, all text; PayerCode is a read-only view of Code meant for data-contract
    /// consumers.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_PayerInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        /// <summary>
        /// Derived from Code with empty normalised to null, e.g. Code "" gives null and Code "123"
        /// gives "123"; it is XmlIgnore, so it appears only in the data contract.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string PayerCode
        {
            get
            {
                if (string.IsNullOrEmpty(Code))
                {
                    return null;
                }
                return Code;
            }
            // The data-contract serializer needs a setter on a DataMember property; this one
            // discards the value it receives, so an incoming PayerCode never overrides Code.
            set
            {

            }
        }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }

        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        [DataMember]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }

        [DataMember]
        [XmlAttribute("basis_for_payment")]
        public string BasisForPayment { get; set; }

        [DataMember]
        [XmlAttribute("out_type")]
        public string OutType { get; set; }

        [DataMember]
        [XmlAttribute("out_code")]
        public string OutCode { get; set; }

        [DataMember]
        [XmlAttribute("out_name")]
        public string OutName { get; set; }
    }


    /// <summary>
    /// Transit payer with a list of currencies; XmlElement on a List writes each entry as its own
    /// repeated "currency" element directly under the parent, with no wrapping list element.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_TransitPayerInfo
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember]
        [XmlElement("currency")]
        public List<MitaRia_CurrencyInfo> Currency { get; set; }
    }


    [Serializable()]
    [DataContract]
    public class MitaRia_CurrencyInfo
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Priority is text, so any ordering done on it as a string would put "10" before "2"
        /// unless a caller parses it first.
        /// </summary>
        [DataMember]
        [XmlAttribute("priority")]
        public string Priority { get; set; }
    }


    [Serializable()]
    [DataContract]
    public class MitaRia_ExportInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }
    }


    /// <summary>
    /// XmlRoot("station") applies only when a station is serialized on its own; nested uses take
    /// the element name set on the referring member.
    /// </summary>
    [Serializable()]
    [XmlRoot("station")]
    [DataContract]
    public class MitaRia_StationInfo
    {
        [DataMember]
        [XmlAttribute("esr")]
        public string EsrCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember]
        [XmlAttribute("adm_code")]
        public string AdministrationCode { get; set; }

        [DataMember]
        [XmlAttribute("rw")]
        public string Railway { get; set; }

        [DataMember]
        [XmlAttribute("dn_code")]
        public string DepartmentCode { get; set; }

        [DataMember]
        [XmlAttribute("dn")]
        public string Department { get; set; }

        [DataMember]
        [XmlAttribute("country_code")]
        public string CountryCode { get; set; }

        [DataMember]
        [XmlAttribute("country_name")]
        public string CountryName { get; set; }

        [DataMember]
        [XmlAttribute("place_id")]
        public string PlaceId { get; set; }


        [DataMember]
        [XmlAttribute("place_name")]
        public string PlaceName { get; set; }

        [DataMember]
        [XmlAttribute("country_code_cargo")]
        public string CountryCodeCargo { get; set; }

        [DataMember]
        [XmlAttribute("country_name_cargo")]
        public string CountryNameCargo { get; set; }

        /// <summary>
        /// Tri-state flag; unlike the "0"/"1" flags elsewhere, its XML form is "true"/"false" and
        /// null is preserved.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? IsPort { get; set; }
        [XmlAttribute("is_port")]
        public string _IsPort
        {
            get
            {
                // Returning null makes XmlSerializer omit the is_port attribute entirely, which is
                // how null round-trips through XML.
                if (IsPort == null)
                {
                    return null;
                }
                return IsPort.Value == false ? "false" : "true";
            }
            set
            {
                // Matching is exact and case-sensitive: "True", "1" or an absent attribute all
                // give null rather than a boolean.
                if (value == "true")
                {
                    IsPort = true;
                }
                else if (value == "false")
                {
                    IsPort = false;
                }
                else
                {
                    IsPort = null;
                }
            }
        }

        /// <summary>
        /// Same "true"/"false"/omitted scheme as IsPort, so null, true and false all survive an XML
        /// round trip.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? IsExport { get; set; }
        [XmlAttribute("is_export")]
        public string _IsExport
        {
            get
            {
                if (IsExport == null)
                {
                    return null;
                }
                return IsExport.Value == false ? "false" : "true";
            }
            set
            {
                if (value == "true")
                {
                    IsExport = true;
                }
                else if (value == "false")
                {
                    IsExport = false;
                }
                else
                {
                    IsExport = null;
                }
            }
        }

        /// <summary>
        /// XmlIgnore string, so this value and the adjacent administration and country fields below
        /// travel only through the data contract.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string IsLandFerryExport { get; set; }

        [DataMember]
        [XmlAttribute("adjacent_ers")]
        public string AdjacentEsrCode { get; set; }

        [DataMember]
        [XmlAttribute("adjacent_name")]
        public string AdjacentName { get; set; }

        /// <summary>
        /// Together with the next four members these are invisible to XML; after an XML read they
        /// remain null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string AdjacentAdministrationCode { get; set; }

        [DataMember]
        [XmlIgnore]
        public string AdjacentAdministrationName { get; set; }

        [DataMember]
        [XmlIgnore]
        public string AdjacentAdministrationShortName { get; set; }

        [DataMember]
        [XmlIgnore]
        public string AdjacentCountryCode { get; set; }

        [DataMember]
        [XmlIgnore]
        public string AdjacentCountryName { get; set; }
    }


    [Serializable()]
    [XmlRoot("administration")]
    [DataContract]
    public class MitaRia_AdministrationInfo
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
        [XmlAttribute("country_code")]
        public string CountryCode { get; set; }

        [DataMember]
        [XmlAttribute("country_name")]
        public string CountryName { get; set; }
    }


    [Serializable()]
    [XmlRoot("country")]
    [DataContract]
    public class MitaRia_CountryInfo
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }


    /// <summary>
    /// One dated entry; Type distinguishes entries in a route's list, and Value and ValueNew are
    /// both raw text with no parsing.
    /// </summary>
    [Serializable()]
    [XmlRoot("date")]
    [DataContract]
    public class MitaRia_DateInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember]
        [XmlAttribute("value")]
        public string Value { get; set; }

        [DataMember]
        [XmlAttribute("value_new")]
        public string ValueNew { get; set; }
    }


    /// <summary>
    /// Wagon group; RTTEmpty reaches XML only through _RTTEmpty, and IsLoaded is derived from it
    /// together with OwnerType.
    /// </summary>
    [Serializable()]
    [XmlRoot("wagon")]
    [DataContract]
    public class MitaRia_WagonInfo
    {
        [DataMember]
        [XmlAttribute("krs")]
        public string RollingStock { get; set; }

        [DataMember]
        [XmlAttribute("krs-name")]
        public string RollingStockName { get; set; }

        [DataMember]
        [XmlAttribute("qty")]
        public string Quantity { get; set; }

        [DataMember]
        [XmlAttribute("average_qty")]
        public string QuantityAverage { get; set; }

        [DataMember]
        [XmlAttribute("owner_type")]
        public string OwnerType { get; set; }

        /// <summary>
        /// XmlIgnore keeps null available for the data contract, while XML sees only the "0"/"1"
        /// attribute.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? RTTEmpty { get; set; }

        /// <summary>
        /// Computed for data-contract readers only; the setter below ignores incoming values.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string IsLoaded
        {
            get
            {
                // "0" results only when RTTEmpty is true and OwnerType is exactly "0"; RTTEmpty
                // true with OwnerType "1" gives "1", and RTTEmpty null or false gives "1" whatever
                // the owner type.
                if (RTTEmpty.HasValue && RTTEmpty.Value == true && OwnerType == "0")
                {
                    return "0";
                }
                return "1";
            }
            set
            {

            }
        }

        [XmlAttribute("rtt_empty")]
        public string _RTTEmpty
        {
            get
            {
                // Null and false both write "0", so after an XML round trip a null RTTEmpty
                // becomes false; IsLoaded is unaffected because it returns "1" for either.
                if (!RTTEmpty.HasValue || !RTTEmpty.Value)
                {
                    return "0";
                }

                return "1";
            }
            set
            {
                // Anything other than exactly "1" reads back as false.
                RTTEmpty = value == "1";
            }
        }
    }


    [Serializable()]
    [XmlRoot("service-period")]
    [DataContract]
    public class MitaRia_ServicePeriodInfo
    {
        [DataMember]
        [XmlAttribute("start")]
        public string Start { get; set; }

        [DataMember]
        [XmlAttribute("stop")]
        public string Stop { get; set; }

        [DataMember]
        [XmlAttribute("months")]
        public string Months { get; set; }

        [DataMember]
        [XmlAttribute("cancel")]
        public string Cancel { get; set; }
    }


    /// <summary>
    /// A single bid value with its date, both kept as text.
    /// </summary>
    [Serializable()]
    [XmlRoot("bid")]
    [DataContract]
    public class MitaRia_BidInfo
    {
        [DataMember]
        [XmlAttribute("value")]
        public string Value { get; set; }

        [DataMember]
        [XmlAttribute("date")]
        public string Date { get; set; }
    }


    /// <summary>
    /// Auction reference; Number and Date go to XML, while Bid and WagCount travel only through the
    /// data contract and feed ShowText.
    /// </summary>
    [Serializable()]
    [XmlRoot("auction")]
    [DataContract]
    public class MitaRia_AuctionInfo
    {
        [DataMember]
        [XmlAttribute("num")]
        public string Number { get; set; }

        [DataMember]
        [XmlAttribute("date")]
        public string Date { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Bid { get; set; }

        [DataMember]
        [XmlIgnore]
        public string WagCount { get; set; }

        [DataMember]
        [XmlIgnore]
        public string ShowText
        {
            get
            {
                // Number alone decides whether there is anything to show; when Number is empty the
                // result is null even if Bid and WagCount are set.
                if (string.IsNullOrEmpty(Number))
                {
                    return null;
                }
                else
                {
                    // Example: Number "12", WagCount "3", Bid "500" gives "12 - 3ваг. - 500грн.";
                    // a null WagCount or Bid is formatted as empty text, giving "12 - ваг. -
                    // 500грн.".
                    return string.Format("{0} - {1}ваг. - {2}грн.", Number, WagCount, Bid);
                }
            }
            set
            {

            }
        }
    }


    [Serializable()]
    [XmlRoot("vsp_location")]
    [DataContract]
    public class MitaRia_Location
    {
        /// <summary>
        /// Id is XmlIgnore, so an XML-read location carries only its name.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string Id { get; set; }

        [DataMember]
        [XmlAttribute("location_name")]
        public string Name { get; set; }
    }


    /// <summary>
    /// Signing manager; ShowText picks one display line from Post, ShortName or LocationName.
    /// </summary>
    [Serializable()]
    [XmlRoot("manager")]
    [DataContract]
    public class MitaRia_Manager
    {
        [DataMember]
        [XmlIgnore]
        public string Id { get; set; }

        [DataMember]
        [XmlAttribute("location_name")]
        public string LocationName { get; set; }

        [DataMember]
        [XmlAttribute("location_short_name")]
        public string LocationShortName { get; set; }

        [DataMember]
        [XmlAttribute("post")]
        public string Post { get; set; }

        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }

        [DataMember]
        [XmlIgnore]
        public string ShowText
        {
            get
            {
                // Post takes precedence: Post "Director" with ShortName "Smith" gives "Director
                // Smith", and a null ShortName leaves a trailing space, "Director ".
                if (!string.IsNullOrEmpty(Post))
                {
                    return string.Format("{0} {1}", Post, ShortName);
                }
                else if (!string.IsNullOrEmpty(LocationName))
                {
                    return string.Format("{0}", LocationName);
                }
                else
                {
                    return null;
                }
            }
            // Empty setter so the data-contract serializer accepts the member; incoming values are
            // dropped and the text is always recomputed.
            set
            {

            }
        }

        [DataMember]
        [XmlAttribute("post_gc")]
        public string PostGC { get; set; }

        [DataMember]
        [XmlAttribute("name_gc")]
        public string NameGC { get; set; }

        /// <summary>
        /// Document type and attorney number and date are plain text with no check that they agree
        /// with each other.
        /// </summary>
        [DataMember]
        [XmlAttribute("document_type")]
        public string DocumentType { get; set; }

        [DataMember]
        [XmlAttribute("attorney_num")]
        public string AttorneyNum { get; set; }

        [DataMember]
        [XmlAttribute("attorney_date")]
        public string AttorneyDate { get; set; }

        [DataMember]
        [XmlAttribute("order")]
        public string Order { get; set; }

        [DataMember]
        [XmlAttribute("phone")]
        public string Phone { get; set; }
    }


    [Serializable()]
    [DataContract]
    public class MitaRia_StampInfo
    {
        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }


    /// <summary>
    /// Executor contact, all three values as attributes.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_ExecutorInfo
    {
        [DataMember]
        [XmlAttribute("post")]
        public string Post { get; set; }

        [DataMember]
        [XmlAttribute("phone")]
        public string Phone { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }


    [Serializable()]
    [XmlRoot("reason")]
    [DataContract]
    public class MitaRia_ReasonInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }
        [DataMember]
        [XmlAttribute("text")]
        public string Text { get; set; }
    }


    /// <summary>
    /// Route; departure and arrival share the station type under different element names, and Date
    /// becomes repeated "date" elements, matching the element name of MitaRia_DateInfo.
    /// </summary>
    [Serializable()]
    [XmlRoot("route")]
    [DataContract]
    public class MitaRia_RouteInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }
        /// <summary>
        /// The XML attribute is "np" although the property is TrainThreadNumber; the XML name must
        /// stay as is to read existing documents.
        /// </summary>
        [DataMember]
        [XmlAttribute("np")]
        public string TrainThreadNumber { get; set; }
        [DataMember]
        [XmlAttribute("num_train")]
        public string TrainNumber { get; set; }

        [DataMember]
        [XmlElement("station-departure")]
        public MitaRia_StationInfo StationDeparture { get; set; }
        [DataMember]
        [XmlElement("station-arrival")]
        public MitaRia_StationInfo StationArrival { get; set; }

        [DataMember]
        [XmlElement("date")]
        public List<MitaRia_DateInfo> Date { get; set; }
    }


    [Serializable()]
    [XmlRoot("remark")]
    [DataContract]
    public class MitaRia_RemarkInfo
    {
        [DataMember]
        [XmlAttribute("text")]
        public string Text { get; set; }
    }


    [Serializable()]
    [XmlRoot("restriction")]
    [DataContract]
    public class MitaRia_RestrictionInfo
    {
        [DataMember]
        [XmlAttribute("text")]
        public string Text { get; set; }
    }


    /// <summary>
    /// Identifiers for a cover document; with no Xml attributes, XmlSerializer would write each as
    /// a child element named after the property.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_CoverDoc_RetID
    {
        [DataMember]
        public string ContractId { get; set; }

        [DataMember]
        public string AdsId { get; set; }

        [DataMember]
        public string ParentId { get; set; }

        [DataMember]
        public string DocId { get; set; }
    }


    /// <summary>
    /// Attached document with signer details; identifiers, type, mandatory flag and date travel
    /// only through the data contract.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MitaRia_CoverDocInfo
    {
        [DataMember]
        [XmlIgnore]
        public string DocTypeID { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
        [DataMember]
        [XmlAttribute("description")]
        public string Description { get; set; }
        [DataMember]
        [XmlIgnore]
        public string IsMandatory { get; set; }
        [DataMember]
        [XmlIgnore]
        public string DocID { get; set; }
        [DataMember]
        [XmlIgnore]
        public string DocDate { get; set; }

        [DataMember]
        [XmlAttribute("signer_post")]
        public string SignerPost { get; set; }
        [DataMember]
        [XmlAttribute("signer_fio")]
        public string SignerFIO { get; set; }
        [DataMember]
        [XmlAttribute("signer_full")]
        public string SignerFIOFull { get; set; }
        [DataMember]
        [XmlAttribute("signature_dt")]
        public string SignatureDT { get; set; }
        /// <summary>
        /// XmlElement makes the signature the text content of a "signature" child element rather
        /// than an attribute.
        /// </summary>
        [DataMember]
        [XmlElement("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Raw document bytes are XmlIgnore, so they never appear in XML; the data-contract
        /// serializer writes a byte array as base64 text.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public byte[] Data { get; set; }
    }
}
