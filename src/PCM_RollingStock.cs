/*
 * Describes which wagons a permission allows: a set of ownership flags, a list of railway
 * administrations and a list of owners. These map to the WagonType, Administration and Owner
 * elements and to data-contract members.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LordaLia.FenveTro
{
    [XmlRoot("RollingStockOwner")]
    [DataContract]
    public class PCM_RollingStockOwner
    {
        [DataMember]
        [XmlAttribute("code")]
        public String OwnerCode { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public String OwnerName { get; set; }

        public PCM_RollingStockOwner()
        {
        }
    }

    /// <summary>
    /// Each flag is a separate boolean attribute, so several can be true at once. XmlSerializer
    /// reads them by XML boolean rules, accepting true, false, 1 and 0, and an absent attribute
    /// leaves its flag false.
    /// </summary>
    [DataContract]
    public class PCM_RollingStockOwnerType
    {
        [DataMember]
        [XmlAttribute("uz")]
        public Boolean UZ { get; set; }
        [DataMember]
        [XmlAttribute("inventory")]
        public Boolean Inventory { get; set; }
        [DataMember]
        [XmlAttribute("rented")]
        public Boolean Rented { get; set; }
        [DataMember]
        [XmlAttribute("own")]
        public Boolean Own { get; set; }

        public PCM_RollingStockOwnerType()
        {
        }
    }

    [XmlRoot("RollingStock")]
    [DataContract]
    public class PCM_RollingStock
    {
        [DataMember]
        [XmlElement("WagonType")]
        public PCM_RollingStockOwnerType OwnerType { get; set; }

        [DataMember]
        [XmlElement("Administration")]
        public List<PCM_RailwayAdministration> Administrations { get; set; }

        [DataMember]
        [XmlElement("Owner")]
        public List<PCM_RollingStockOwner> Owners { get; set; }

        public PCM_RollingStock()
        {
        }
    }
}
