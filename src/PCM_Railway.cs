/*
 * Adds railway code and name attributes on top of the administration mapping it inherits. It is in
 * turn the base of the department, station and polygon mappings.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Railway")]
    [DataContract]
    public class PCM_Railway : PCM_RailwayAdministration
    {
        [XmlAttribute("rw_code")]
        [DataMember]
        public String RailwayCode { get; set; }
        [XmlAttribute("rw_name")]
        [DataMember]
        public String RailwayName { get; set; }

        public PCM_Railway()
        {
        }
    }
}
