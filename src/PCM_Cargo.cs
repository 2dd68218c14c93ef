/*
 * Maps one cargo entry of a permission to XML attributes and data-contract members. Every value,
 * the level included, is kept as a raw string, so nothing is parsed or checked here.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Cargo")]
    [DataContract]
    public class PCM_Cargo
    {
        [DataMember]
        [XmlAttribute("cargo_id")]
        public String Id { get; set; }
        [DataMember]
        [XmlAttribute("code")]
        public String Code { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public String Name { get; set; }
        [DataMember]
        [XmlAttribute("code_level")]
        public String Level { get; set; }

        public PCM_Cargo()
        {
        }
    }
}
