/*
 * Holds a load state's id, name, client name and date as plain strings, named the same as XML
 * attributes and data-contract members. Null members are left out of data-contract output because
 * EmitDefaultValue is off.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [Serializable]
    public class EO_Load_State
    {
        [XmlAttribute("id")]
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string id { get; set; }

        [XmlAttribute("name")]
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string name { get; set; }

        [XmlAttribute("client_name")]
        [DataMember(Name = "client_name", EmitDefaultValue = false)]
        public string client_name { get; set; }

        [XmlAttribute("date")]
        [DataMember(Name = "date", EmitDefaultValue = false)]
        public string date { get; set; }
    }
}
