/*
 * Defines the data shapes for a request to a foreign party and the nested types it shares with the
 * client and approver models. Each type maps its members to XML attributes or elements and marks
 * them as data contract members. Almost every value is stored as a string, so nothing here parses
 * or checks numbers except the derived properties. EtsngCodeLevel comes from the length of the
 * cargo code, and the two Remains properties in EO_VolumeInfo are reconciled minus executed
 * figures. OwnersIsWrong checks a wagon's owner list. These derived properties have empty setters,
 * so incoming values are discarded and recomputed from the other members on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// EO_Request2Foreign has no XmlRoot, so when it is serialized as a root, XmlSerializer names
    /// the element after the class.
    /// </summary>
    [Serializable] 
    [DataContract]
    public class EO_Request2Foreign
    {
        [DataMember]
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "track_width")]
        public string TrackWidth { get; set; }

        [DataMember]
        [XmlElement(ElementName = "country")]
        public MitaRia_CountryInfo Country { get; set; }

        [DataMember]
        [XmlElement(ElementName = "carrier")]
        public EO_CarrierInfo Carrier { get; set; }

        [DataMember]
        [XmlElement(ElementName = "planning-month")]
        public MitaRia_DateInfo PlanningMonth { get; set; }

        [DataMember]
        [XmlElement(ElementName = "requested")]
        public EO_RequestedInfo Requested { get; set; }

        [DataMember]
        [XmlElement(ElementName = "remark")]
        public MitaRia_RemarkInfo Remark { get; set; }

        /// <summary>
        /// Each order summary in EOInfo is written as a repeated "eo" element with no wrapping list
        /// element.
        /// </summary>
        [DataMember]
        [XmlElement("eo")]
        public List<EO_OrderShortInfo> EOInfo { get; set; }

        [DataMember]
        [XmlElement("manager")]
        public List<MitaRia_Manager> Managers { get; set; }

        [DataMember]
        [XmlElement("executor")]
        public MitaRia_ExecutorInfo Executor { get; set; }
    }

    /// <summary>
    /// EO_RequestedInfo keeps all four figures as strings, so whatever text arrives is written back
    /// unchanged and no arithmetic is done on them here.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_RequestedInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "wagons_count_sd")]
        public string WagonsCount_SD { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "wagons_count_abs")]
        public string WagonsCount_ABS { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "weight_sd")]
        public string Weight_SD { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "weight_abs")]
        public string Weight_ABS { get; set; }
    }

    /// <summary>
    /// EO_OrderShortInfo is one order summary listed under EOInfo. It reuses the same dispatch,
    /// station, cargo, payer, wagon and volume types as the full client model, so changes to those
    /// types affect both shapes.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_OrderShortInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "ident")]
        public string Ident { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
        
        [DataMember]
        [XmlAttribute(AttributeName = "number")]
        public string Number { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "short_number")]
        public string ShortNumber { get; set; }

        [DataMember]
        [XmlElement(ElementName = "dispatch")]
        public EO_DispatchInfo Dispatch { get; set; }

        [DataMember]
        [XmlElement("sender")]
        public MitaRia_ClientInfo Sender { get; set; }

        [DataMember]
        [XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }

        [DataMember]
        [XmlElement(ElementName = "arrival")]
        public MitaRia_StationInfo Arrival { get; set; }

        [DataMember]
        [XmlElement(ElementName = "cargo")]
        public EO_CargoInfo Cargo { get; set; }

        [DataMember]
        [XmlElement("payer")]
        public MitaRia_PayerInfo Payer { get; set; }

        [DataMember]
        [XmlElement("wagon")]
        public EO_WagonInfo Wagon { get; set; }

        [DataMember]
        [XmlElement(ElementName = "uz-enter")]
        public MitaRia_StationInfo UZEnter { get; set; }

        [DataMember]
        [XmlElement(ElementName = "uz-exit")]
        public MitaRia_StationInfo UZExit { get; set; }

        [DataMember]
        [XmlElement(ElementName = "volume")]
        public EO_VolumeInfo Volume { get; set; }

        [DataMember]
        [XmlElement(ElementName = "remark")]
        public MitaRia_RemarkInfo Remark { get; set; }
    }

    [Serializable]
    [DataContract]
    public class EO_CargoInfo
    {
        /// <summary>
        /// EtsngCodeLevel is written only through the data contract. Its empty setter means a
        /// deserialized value is ignored and recomputed from EtsngCode. For example, "123456" gives
        /// "2", "123" gives "1", and "12345" gives null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string EtsngCodeLevel
        {
            get
            {
                // A missing code ranks the same as a six-character code, so a cargo with no ETSNG
                // code still reports level "2".
                if (string.IsNullOrEmpty(EtsngCode) || EtsngCode.Length == 6) return "2";

                if (!string.IsNullOrEmpty(EtsngCode) && EtsngCode.Length == 3) return "1";

                return null;
            }
            set
            {
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "etsng_code")]
        public string EtsngCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "etsng_name")]
        public string EtsngName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "gng_code")]
        public string GngCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "gng_name")]
        public string GngName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "ng_code")]
        public string NGCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "ng_name")]
        public string NGName { get; set; }
    }

    /// <summary>
    /// EO_VolumeInfo holds planned, reconciled and executed weight, wagon count and sum as strings.
    /// It also derives the remaining weight and wagon count from the reconciled and executed
    /// figures.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_VolumeInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "total_weight")]
        public string TotalWeight { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "wagons_count")]
        public string WagonsCount { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "total_summ")]
        public string TotalSumm { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "reconciled_total_weight")]
        public string ReconsiledTotalWeight { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "reconciled_wagons_count")]
        public string ReconsiledWagonsCount { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "reconciled_total_summ")]
        public string ReconsiledTotalSumm { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "executed_total_weight")]
        public string ExecutedTotalWeight { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "executed_wagons_count")]
        public string ExecutedWagonsCount { get; set; }

        /// <summary>
        /// RemainsTotalWeight is emitted by both serializers, but its empty setter drops any
        /// incoming value. It returns null, which omits the attribute, whenever
        /// ReconsiledTotalWeight is null or empty. For example, reconciled "120" and executed "45"
        /// give "75"; executed "130" gives "-10".
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "remains_total_weight")]
        public string RemainsTotalWeight 
        { 
            get 
            {
                // Convert.ToInt32 turns a null string into 0, so a missing executed weight leaves
                // the full reconciled weight as the remainder. An empty or non-numeric value
                // throws FormatException, and a number beyond Int32 throws OverflowException.
                if (!string.IsNullOrEmpty(ReconsiledTotalWeight)) return (Convert.ToInt32(ReconsiledTotalWeight) - Convert.ToInt32(ExecutedTotalWeight)).ToString();

                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// RemainsWagonsCount follows the same rule with wagon counts. For example, reconciled "10"
        /// with no executed count gives "10", and with executed "4" gives "6".
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "remains_wagons_count")]
        public string RemainsWagonsCount
        {
            get
            {
                if (!string.IsNullOrEmpty(ReconsiledWagonsCount)) return (Convert.ToInt32(ReconsiledWagonsCount) - Convert.ToInt32(ExecutedWagonsCount)).ToString();

                return null;
            }

            set
            {
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "reason")]
        public string Reason { get; set; }

        [DataMember]
        [XmlElement("previous_reconsiled_info")]
        public EO_PreviousReconsiledInfo PreviousReconsiledInfo { get; set; }
    }

    [Serializable]
    [DataContract]
    public class EO_OnBehalfInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "attorney_num")]
        public string AttorneyNum { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "attorney_date")]
        public string AttorneyDate { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "reason")]
        public string Reason { get; set; }
    }

    /// <summary>
    /// EO_WagonInfo describes the requested wagon kind and ownership. Owners lists per-owner wagon
    /// counts as repeated "owner" elements, and OwnersIsWrong checks that list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_WagonInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "krs")]
        public string KRSCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "krs_name")]
        public string KRSName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "krs_short_name")]
        public string KRSShortName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "conditional_type")]
        public string ConditionalType { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "property")]
        public string Property { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "owner_kind")]
        public string OwnerKind { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "owner_type")]
        public string OwnerType { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "owner_code")]
        public string OwnerCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "owner_code6")]
        public string OwnerCode6 { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "owner_name")]
        public string OwnerName { get; set; }

        [DataMember]
        [XmlElement("administration-owner")]
        public MitaRia_AdministrationInfo AdministrationOwner { get; set; }

        [DataMember]
        [XmlElement("owner")]
        public List<EO_OwnerWagonsInfo> Owners { get; set; }

        /// <summary>
        /// OwnersIsWrong is never serialized, and its empty setter ignores assignments. It returns
        /// true as soon as one of the checks below fails.
        /// </summary>
        [XmlIgnore]
        public bool OwnersIsWrong
        {
            get
            {
                // For OwnerKind exactly "3", the list must exist and hold at least one owner. For
                // other kinds, a null or empty list passes.
                if (OwnerKind == "3")
                {
                    if (Owners == null || Owners.Count == 0) return true;
                }

                if (Owners == null) return false;

                // Every owner needs a Name and a WagCount. WagCount fails only when it is empty or
                // exactly "0", because the code compares the text and does not parse it.
                if (Owners.Exists(x => string.IsNullOrEmpty(x.Name) || string.IsNullOrEmpty(x.WagCount) || x.WagCount == "0")) return true; 

                // Duplicate names are detected by grouping with ordinary case-sensitive string
                // equality. For example, names "A", "A" and "B" form two groups for three owners,
                // so the result is true, while "A" and "a" count as distinct.
                if (Owners.GroupBy(x => x.Name).ToList().Count != Owners.Count) return true;

                return false;
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// EO_OwnerInfo describes a single owner using unprefixed "type", "code", "code6" and "name"
    /// attributes, unlike the owner_-prefixed attributes on EO_WagonInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_OwnerInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "type")]
        public string OwnerType { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "code")]
        public string OwnerCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "code6")]
        public string OwnerCode6 { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name")]
        public string OwnerName { get; set; }
    }

    /// <summary>
    /// EO_OwnerWagonsInfo is one entry of EO_WagonInfo.Owners. All counts stay strings, and
    /// OwnersIsWrong reads only Name and WagCount.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_OwnerWagonsInfo 
    {
        [DataMember]
        [XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "code6")]
        public string Code6 { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "payer_code")]
        public string PayerCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "payer_name")]
        public string PayerName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "wag_count")]
        public string WagCount { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "wag_count_preapproved")]
        public string WagCountPreApproved { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "wag_count_executed")]
        public string WagCountExecuted { get; set; }
    }

    /// <summary>
    /// EO_LocomotiveOwnerInfo identifies a locomotive owner by country code, code, name and edrpou,
    /// all written as plain string attributes.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EO_LocomotiveOwnerInfo
    {
        [DataMember]
        [XmlAttribute(AttributeName = "country_code")]
        public string CountryCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "code")]
        public string OwnerCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name")]
        public string OwnerName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "edrpou")]
        public string Edrpou { get; set; }
    }
}
