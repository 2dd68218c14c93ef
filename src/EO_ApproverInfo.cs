/*
 * Describes an approver as an XML "approver" element and as a data contract. It carries
 * identification codes, names in three languages, addresses, volume, loads, an on-behalf block and
 * managers. Its one piece of logic ties the Stamp element to the HasEPP flag, so the same fact
 * travels as a bool in the data contract and as the presence or absence of a stamp element in XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [XmlRoot(ElementName = "approver")]
    [DataContract]    
    public class EO_ApproverInfo
    {
        /// <summary>
        /// XmlIgnore keeps ActorIdRef out of the XML form, so it survives only through the data
        /// contract.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string ActorIdRef { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }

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

        /// <summary>
        /// HasEPP stays null until something sets it; null and false both make Stamp return null,
        /// so only true produces a stamp element.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Nullable<bool> HasEPP { get; set; }

        [DataMember]
        [XmlElement("address")]
        public List<MitaRia_AddressInfo> Address { get; set; }

        [DataMember]
        [XmlElement("volume")]
        public EO_VolumeInfo Volume { get; set; }

        [DataMember]
        [XmlElement("load")]
        public List<EO_LoadInfo> Loads { get; set; }

        [DataMember]
        [XmlElement("onbehalf")]
        public EO_OnBehalfInfo OnBehalf { get; set; }

        [DataMember]
        [XmlElement("manager")]
        public List<MitaRia_Manager> Managers { get; set; }

        /// <summary>
        /// Stamp has no DataMember, so only XmlSerializer sees it. The getter builds a new instance
        /// with a fixed Name on every read. The setter keeps only whether a value arrived: reading
        /// a stamp element sets HasEPP to true and drops the element's contents, while a missing
        /// element leaves HasEPP at null.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp
        {
            get
            {
                if (!HasEPP.HasValue || !HasEPP.Value) return null;

                return new MitaRia_StampInfo()
                {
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
