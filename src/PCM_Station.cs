/*
 * Adds station code and name attributes to the department chain. The polygon mapping derives from
 * this class, so polygon elements carry these attributes too.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Station")]
    [DataContract]
    public class PCM_Station : PCM_Department
    {
        [XmlAttribute("esr_code")]
        [DataMember]
        public String EsrCode { get; set; }
        [XmlAttribute("esr_name")]
        [DataMember]
        public String EsrName { get; set; }

        public PCM_Station()
        {
        }
    }
}
