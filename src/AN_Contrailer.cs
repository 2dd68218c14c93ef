/*
 * Holds a contrailer quantity as text, written by XmlSerializer as the quantity attribute of a
 * contrailer element.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [XmlRoot("contrailer")]
    [DataContractAttribute]
    public class AN_Contrailer
    {
        [DataMemberAttribute]
        [XmlAttribute("quantity")]
        public string Quantity { get; set; }
    }
}
