/*
 * Holds the free text of a permission's reason as one XML attribute and data-contract member.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Reason")]
    [DataContract]
    public class PCM_Reason
    {
        [DataMember]
        [XmlAttribute("text")]
        public String Text { get; set; }

        public PCM_Reason()
        {
        }
    }
}
