/*
 * Holds one ra_id string, written as an XML attribute and as a data member that is omitted when
 * null.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class JCOM_OBJ
    {
        [XmlAttribute("ra_id")]
        [DataMember(Name = "ra_id", EmitDefaultValue = false)]
        public string RAId { get; set; }
    }
}
