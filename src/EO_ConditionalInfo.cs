/*
 * Describes a conditional entry as string attributes plus a computed display text.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_ConditionalInfo
    {
        [DataMember, XmlAttribute("type")]
        public string Type { get; set; }
        [DataMember, XmlAttribute("num")]
        public string Number { get; set; }
        [DataMember, XmlAttribute("sub_num")]
        public string SubNumber { get; set; }
        [DataMember, XmlAttribute("date")]
        public string Date { get; set; }
        [DataMember, XmlAttribute("wag_count")]
        public string WagCount { get; set; }
        [DataMember, XmlAttribute("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Derived label: with Type "6", Number "12", SubNumber "3" and Date "D" it gives "12 / 3 /
        /// D"; any other Type, including null, returns Number alone.
        /// </summary>
        [DataMember, XmlIgnore]
        public string ShowText
        {
            get
            {
                if (Type != "6")
                    return Number;
                else
                    return string.Format("{0} / {1} / {2}", Number, SubNumber, Date);
            }
            // The empty setter lets data-contract deserialization assign ShowText without error,
            // and the incoming value is discarded.
            set { }
        }
    }
}
