/*
 * Holds one load condition read from XML attributes. It adds show_text, a display string computed
 * from the other fields that is sent only through the data contract.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [Serializable]
    public class EO_Load_Condition
    {
        [XmlAttribute("type")]
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string type { get; set; }

        [XmlAttribute("type_name")]
        [DataMember(Name = "type_name", EmitDefaultValue = false)]
        public string type_name { get; set; }

        [XmlAttribute("num")]
        [DataMember(Name = "num", EmitDefaultValue = false)]
        public string num { get; set; }

        [XmlAttribute("date")]
        [DataMember(Name = "date", EmitDefaultValue = false)]
        public string date { get; set; }

        [XmlAttribute("sub_num")]
        [DataMember(Name = "sub_num", EmitDefaultValue = false)]
        public string sub_num { get; set; }

        [DataMember]
        [XmlIgnore]
        public string show_text
        {
            // For type "6" the number, sub-number and date are joined: num "12", sub_num "3" and
            // date "d" give "12 / 3 / d". Any other type, null included, gives num alone.
            get 
            {
                if (type != "6")
                    return num;
                return string.Format("{0} / {1} / {2}", num, sub_num, date);
            }
            set { }
        }
    }
}
