/*
 * Holds a contract's signing state as string attributes for both XmlSerializer and the
 * data-contract serializer. IsAccept and IsSended are not stored but computed from SigningTime, so
 * they always agree with it.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("ContractInfo")]
    [DataContract]
    public class ContractInfo
    {
        /// <summary>
        /// True exactly when SigningTime is non-empty. The empty setter lets both serializers treat
        /// the property as read/write, and any value read back is dropped.
        /// </summary>
        [XmlAttribute("is_accept")]
        [DataMember]
        public bool IsAccept
        {
            get { return !string.IsNullOrEmpty(SigningTime); } 
            set {}
        }

        /// <summary>
        /// Runs the same test as IsAccept but as text: a non-empty SigningTime gives "1", and a
        /// null or empty one gives "0".
        /// </summary>
        [XmlAttribute("is_sended")]
        [DataMember]
        public string IsSended
        {
            get
            {
                if (!string.IsNullOrEmpty(SigningTime))
                    return "1";
                return "0";
            }
            set { }
        }

        [XmlAttribute("sign_contract_type")]
        [DataMember]
        public string SignContractType { get; set; }

        [XmlAttribute("attorney_number")]
        [DataMember]
        public string AttorneyNumber { get; set; }

        [XmlAttribute("attorney_date")]
        [DataMember]
        public string AttorneyDate { get; set; }

        [XmlAttribute("status")]
        [DataMember]
        public string Status { get; set; }

        [XmlAttribute("signing_pos")]
        [DataMember]
        public string SigningPost { get; set; }

        [XmlAttribute("signing_person")]
        [DataMember]
        public string SigningPerson { get; set; }

        [XmlAttribute("signing_person_ini")]
        [DataMember]
        public string SigningPersonIni { get; set; }

        [XmlAttribute("signing_time")]
        [DataMember]
        public string SigningTime { get; set; }

        [XmlAttribute("ekk_registration_info")]
        [DataMember]
        public string EkkRegistrationInfo { get; set; }

        [XmlAttribute("ageree_number")]
        [DataMember]
        public string AgereeNumber { get; set; }

        [XmlAttribute("code7")]
        [DataMember]
        public string Code7 { get; set; }
    }
}
