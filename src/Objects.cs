/*
 * Declares the data carriers the service passes around: a flat set of optional log parameters, and
 * small records for a recipient, a provider, services and a railway administration. The records
 * map both to XML, as the attributes and elements named by their Xml attributes, and to
 * DataContract JSON. Helper's Serialize and Deserialize handle the XML form, and Helper.FormatText
 * reads LogParam.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;

namespace LordaLia.FenveTro
{
#region TYPES

    /// <summary>
    /// Holds request details for a log entry as public fields, all optional. Helper.FormatText
    /// writes a fixed subset of them: the identifiers, paging, revision, date, planning, ESR, text
    /// and view name fields. It appends Xml and InputMessage as blocks, and the other fields do not
    /// appear in its output.
    /// </summary>
    public class LogParam
    {
        public string DocId;
        public string DocTypeId;
        public string CoverDocId;
        public string CoverDocTypeId;

        public string Edrpou;
        public string Afiliation;
        public string CN;
        public string ContractId;
        public string EkkId;
        public string LogId;
        public string Start;
        public string Count;
        public string Revision;
        public string MinRevision;
        public string Code7;
        public string DateStart;
        public string DateFinish;
        public string PlanningMonth;
        public string WorkKindInfoCode;
        public string SignerEdrpou;
        public string OrgEdrpou;
        
        public string ActState;
        public string InspectionState;
        public string FixationState;
        public string PCMGrantState;
        public string CargoInspectionState;
        public string CarRepairState;
        public string PCMPaidStates;
        public string WorkKindInfoState;
        public string PlanningMonthState;
        public string Scenario;

        public string DepartureEsr;
        public string ArrivalEsr;
        public string Text;

        public string ViewName;

        /// <summary>
        /// Written in full by FormatText after a separator line, below the one-line summary.
        /// </summary>
        public string Xml;
        public string Nomer;
        public string Wagon;
        public string Container;
        public string Vessel;
        public string Order;
        public string Report;
        public string NaturalMassKg;
        public string SummaryClaimUAH;
        public string SummaryClaim;
        /// <summary>
        /// Nullable dates, unlike most fields here, which carry dates as strings in whatever form
        /// the caller supplies.
        /// </summary>
        public DateTime? DocDateFrom;
        public DateTime? DocDateTo;
        public DateTime? TransitionalDateStart;
        public DateTime? TransitionalDateEnd;
        public string AcceptDate;
        public string CreateTSStart;
        public string CreateTSEnd;
        public string CarTypeCode;
        public string DocCode;
        public string PassportCode;
        public string Station;
        public string ReceiverStation;
        public string ReceiverCode;
        public string ReceiverName;
        public string SenderStation;
        public string SenderCode;
        public string SenderName;
        public string ActId;
        public string IsArchive;
        public string EventId;
        public string RailwayCupCode;
        public string PayloadRateCodes;
        public string DocDateFromInterval;
        public string TransitionalDateFromInterval;
        public string CurrencyCode;
        public string InvoiceNum;
        public string LLTCListCode7;
        public string PayerCode;
        public string TransferType;
        public string SrcDocNum;
        public string SrcDocDate;
        public string DocLocalNum;
        public string DocEarly;
        public string CriteriaId;
        public string ExternalMsgId;
        public string InputMessage;

        public string NomerVideschennya;
        public string DateFrom;
        public string DateTo;
        public string OKPO;
        public string OIMNstFrom;
        public string OIMNstTo;
        public string OIMNst;  
        public string DateShow;      
        public string OtpravlSmoName;

        public string PartyType;

        public string Year;
        public string Month;
        public string OldFinKontolName;
        public string OldFinKontolDate;
        public string FinKontolName;
        public string FinKontolDate;
        public string Master;
        public string DepartureStation;
        public string ArrivalStation;
        public string TransitStation;
        public string KeySummary;
        /// <summary>
        /// Pairs of claim keys and values; FormatText leaves them out.
        /// </summary>
        public List<KeyValuePair<string, string>> KeyClaims;

        public string StationCode;
        public string StationOkpo;
        public string EventCode;
        public string BasisCode;
        public string SizeTarifDataCode;
        public string TransuserName;
        public string DocTextBasisCode;    
    }

    /// <summary>
    /// Root element pcm_granted_search_params with one recipient child. RecipientInfo's XmlRoot
    /// applies only when that type is itself the root, so here the element is named recipient.
    /// </summary>
    [DataContract]
    [XmlRoot("pcm_granted_search_params")]
    public class PCM_GrantedSearchParams
    {
        [DataMember]
        [XmlElement("recipient")]
        public RecipientInfo Recipient { get; set; }
    }

    /// <summary>
    /// Every property maps to an XML attribute, so a recipient is a single empty element, and null
    /// properties are left out of the XML.
    /// </summary>
    [XmlRoot("RecipientInfo"), DataContract]
    public class RecipientInfo
    {
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }
        [DataMember]
        [XmlAttribute("branch_code")]
        public string BranchCode { get; set; }
        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }
    }

    [XmlRoot("ProviderInfo"), DataContract]
    public class ProviderInfo
    {
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }
        /// <summary>
        /// The attribute names, such as ageree_id_ref, must match the exchanged XML exactly as
        /// spelled here.
        /// </summary>
        [DataMember]
        [XmlAttribute("ageree_id_ref")]
        public string AgereeIdRef { get; set; }
        [DataMember]
        [XmlAttribute("payercode")]
        public string PayerCode { get; set; }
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
        [XmlAttribute("ageree_num")]
        public string AgereeNum { get; set; }
        [DataMember]
        [XmlAttribute("ageree_date")]
        public string AgereeDate { get; set; }
        [DataMember]
        [XmlAttribute("ageree_date_end")]
        public string AgereeDateEnd { get; set; }
        [DataMember]
        [XmlAttribute("ageree_type")]
        public string AgereeType { get; set; }
    }

    /// <summary>
    /// One service entry. Its on/off flag travels as the bool State in JSON and as the integer
    /// attribute state in XML.
    /// </summary>
    [XmlRoot("Service"), DataContract]
    public class PCM_Service
    {
        [XmlAttribute("id"), DataMember]
        public string Id { get; set; }
        [XmlAttribute("name"), DataMember]
        public string Name { get; set; }
        [XmlAttribute("literal"), DataMember]
        public string Literal { get; set; }
        [XmlAttribute("type"), DataMember]
        public string Type { get; set; }
        /// <summary>
        /// Hidden from XML so that StateInt alone carries the flag there.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool State { get; set; }

        /// <summary>
        /// Not a DataMember, so JSON carries only State. Writing gives 1 or 0, and reading treats
        /// any nonzero value as true, so state="2" reads as true and is written back as 1.
        /// </summary>
        [XmlAttribute("state")]
        public int StateInt 
        {
            get
            {
                return Convert.ToInt32(this.State);
            }
            set
            {
                this.State = Convert.ToBoolean(value);
            }
        }


    }
    /// <summary>
    /// XmlElement on the lists writes each service directly under Services as repeated Departure or
    /// Arrival elements, with no wrapping list element; a null list writes nothing.
    /// </summary>
    [XmlRoot("Services"), DataContract]
    public class PCM_Services
    {
        [XmlElement("Departure")]
        [DataMember]
        public List<PCM_Service> DepartureServices { get; set; }
        [XmlElement("Arrival")]
        [DataMember]
        public List<PCM_Service> ArrivalServices { get; set; }
    }
    

    /// <summary>
    /// The property names differ from the attribute names, so the JSON keys
    /// (RailwayAdministrationCode) differ from the XML ones (admin_code).
    /// </summary>
    [XmlRoot("RailwayAdministration"), DataContract]
    public class PCM_RailwayAdministration
    {
        [XmlAttribute("admin_code"), DataMember]
        public string RailwayAdministrationCode { get; set; }
        [XmlAttribute("admin_name"), DataMember]
        public string RailwayAdministrationName { get; set; }
    }
#endregion

}
