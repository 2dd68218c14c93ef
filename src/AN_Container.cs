/*
 * Holds a container quantity as text, written by XmlSerializer as the quantity attribute of a
 * container element.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [XmlRoot("container")]
    [DataContractAttribute]
    public class AN_Container
    {
        [DataMemberAttribute]
        [XmlAttribute("quantity")]
        public string Quantity { get; set; }
    }
}
