/*
 * Describes a client's request as an XML "client" element and as a data contract. It holds
 * identity codes and names, the request document, parties such as sender, recipient, payer and
 * approvers, stations along the route, cargo, volume, wagon, loads, plans, locomotives and
 * managers. Each list is marked XmlElement, so XmlSerializer writes its items as repeated sibling
 * elements with no wrapper. Two members hold logic: PlansIsWrong checks the plans without ever
 * being serialized, and Stamp maps the HasEPP flag onto the presence of a stamp element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace LordaLia.FenveTro
{
    [Serializable]
    [XmlRoot(ElementName = "client")]
    [DataContract]
    public class EO_ClientInfo
    {
        /// <summary>
        /// XmlIgnore drops ActorIdRef from the XML form; only the data contract carries it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string ActorIdRef { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "type_of_ownership")]
        public string TypeOfOwnership { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "edrpou")]
        public string Edrpou { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "branch_code")]
        public string BranchCode { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "short_name")]
        public string ShortName { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name_ru")]
        public string NameRU { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "short_name_ru")]
        public string ShortNameRU { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "name_en")]
        public string NameEN { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "short_name_en")]
        public string ShortNameEN { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "ipn")]
        public string IPN { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "code4")]
        public string Code4 { get; set; }

        [DataMember]
        [XmlElement("request")]
        public DocDataInfo RequestDoc { get; set; }

        /// <summary>
        /// HasEPP is serialized only by the data contract. In XML it is represented by Stamp, and a
        /// null value behaves like false.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Nullable<bool> HasEPP { get; set; }

        [DataMember]
        [XmlElement("address")]
        public List<MitaRia_AddressInfo> Address { get; set; }

        [DataMember]
        [XmlElement("agreement")]
        public MitaRia_AgreementInfo Agreement { get; set; }
        
        [DataMember]
        [XmlElement("sender")]
        public MitaRia_ClientInfo Sender { get; set; }

        [DataMember]
        [XmlElement("planning-month")]
        public MitaRia_DateInfo PlanningMonth { get; set; }

        [DataMember]
        [XmlElement("dispatch")]
        public EO_DispatchInfo Dispatch { get; set; }

        [DataMember]
        [XmlElement("recipient")]
        public MitaRia_ClientInfo Recipient { get; set; }

        [DataMember]
        [XmlElement("departure")]
        public MitaRia_StationInfo Departure { get; set; }

        [DataMember]
        [XmlElement("wagon-repair-company")]
        public EO_WagonRepairCompanyInfo WagonRepairCompany { get; set; }

        [DataMember]
        [XmlElement("arrival")]
        public MitaRia_StationInfo Arrival { get; set; }

        [DataMember]
        [XmlElement("sng-port")]
        public EO_PortInfo SngPort { get; set; }

        [DataMember]
        [XmlElement("uz-enter")]
        public MitaRia_StationInfo UZEnter { get; set; }

        [DataMember]
        [XmlElement("uz-exit")]
        public MitaRia_StationInfo UZExit { get; set; }

        [DataMember]
        [XmlElement("terminal")]
        public EO_TerminalInfo Terminal { get; set; }

        [DataMember]
        [XmlElement("payer")]
        public MitaRia_PayerInfo Payer { get; set; }

        /// <summary>
        /// Approvers uses MitaRia_ClientInfo items, and each item is written as its own "approver"
        /// element directly under the client.
        /// </summary>
        [DataMember]
        [XmlElement("approver")]
        public List<MitaRia_ClientInfo> Approvers { get; set; }

        [DataMember]
        [XmlElement("cargo")]
        public EO_CargoInfo Cargo { get; set; }

        [DataMember]
        [XmlElement("volume")]
        public EO_VolumeInfo Volume { get; set; }

        [DataMember]
        [XmlElement("wagon")]
        public EO_WagonInfo Wagon { get; set; }

        [DataMember]
        [XmlElement("load")]
        public List<EO_LoadInfo> Loads { get; set; }

        [DataMember]
        [XmlElement("plan")]
        public List<EO_PlanInfo> Plans { get; set; }

        /// <summary>
        /// PlansIsWrong has XmlIgnore and no DataMember, so neither serializer emits it, and its
        /// empty setter discards assignments. It returns true when the list is null or empty, or
        /// when any single plan fails one of the checks below; otherwise it returns false. For
        /// example, one plan with a carrier code, country "804" and no expeditor yields false.
        /// </summary>
        [XmlIgnore]
        public bool PlansIsWrong
        {
            get
            {
                if (Plans == null || Plans.Count == 0) return true;

                // One plan with an empty or null CarrierCode is enough to mark the whole list
                // wrong.
                if (Plans.Exists(x => string.IsNullOrEmpty(x.CarrierCode))) return true;

                // A plan needs an ExpeditorCode when Helper.isSNDCountry accepts its CountryCode,
                // except for "804", which is exempt from this requirement.
                if (Plans.Exists(x => Helper.isSNDCountry(x.CountryCode) && x.CountryCode != "804" && string.IsNullOrEmpty(x.ExpeditorCode))) return true;

                // The rule applies to every plan, whatever its country: an ExpeditorCode given
                // without an ExpeditorName fails.
                if (Plans.Exists(x => !string.IsNullOrEmpty(x.ExpeditorCode) && string.IsNullOrEmpty(x.ExpeditorName))) return true;

                return false;
            }
            set
            {
            }
        }

        [DataMember]
        [XmlElement("locomotive")]
        public List<EO_LocomotiveInfo> Locomotives { get; set; }

        [DataMember]
        [XmlElement("date")]
        public MitaRia_DateInfo Date { get; set; }

        [DataMember]
        [XmlElement("remark")]
        public MitaRia_RemarkInfo Remark{ get; set; }

        [DataMember]
        [XmlElement("executor")]
        public MitaRia_ExecutorInfo Executor { get; set; }

        [DataMember]
        [XmlElement("manager")]
        public List<MitaRia_Manager> Managers { get; set; }

        /// <summary>
        /// Stamp has no DataMember, so only XML uses it. Each get returns a new object with a fixed
        /// Name when HasEPP is true. Set records only non-null versus null, so the contents of an
        /// incoming stamp element are not kept.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp 
        { 
            get 
            {
                if (!HasEPP.HasValue || !HasEPP.Value) return null;

                return new MitaRia_StampInfo(){
                    Name = "Електронна печатка підприємства"
                };
            }

            set 
            {
                HasEPP = value != null;
            }
        }        
    }
}
