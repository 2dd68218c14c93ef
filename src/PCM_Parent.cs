/*
 * Holds the number and date of a parent document, both as raw strings, for XML and data-contract
 * serialization of a permission.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Parent")]
    [DataContract]
    public class PCM_Parent
    {
        [DataMember]
        [XmlAttribute("doc_num")]
        public String DocNumber { get; set; }

        [DataMember]
        [XmlAttribute("doc_date")]
        public String DocDate { get; set; }

        public PCM_Parent()
        {
        }
    }
}
