/*
 * Carries a client contract's id, number and date, all as strings, written as XML attributes on a
 * ClientContract root and as data-contract members.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("ClientContract")]
    [DataContract]
    public class ClientContract
    {
        [XmlAttribute("CR_ID")]
        [DataMember]
        public string CrId { get; set; }
        [XmlAttribute("CONTRACT_NUMBER")]
        [DataMember]
        public string ContractNumber { get; set; }
        [XmlAttribute("CONTRACT_DATE")]
        [DataMember]
        public string Date { get; set; }

    }
}
