/*
 * Carries request parameters as XML attributes and data-contract members of the same names.
 * BaseParam holds the actor reference and login, and eContractParam adds document, contract, ads,
 * parent document and location ids.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("base_parameter")]
    [DataContract]
    public class BaseParam
    {
        [DataMember(Name = "actor_id_ref", EmitDefaultValue = false)]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }


        /// <summary>
        /// The property UserCN is serialized under the name login in both forms.
        /// </summary>
        [DataMember(Name = "login", EmitDefaultValue = false)]
        [XmlAttribute("login")]
        public string UserCN { get; set; }
    }

    [XmlRoot("econtract_parameter")]
    [DataContract]
    public class eContractParam : BaseParam
    {
        /// <summary>
        /// Null ids are left out of data-contract output, because EmitDefaultValue is off on every
        /// member here.
        /// </summary>
        [DataMember(Name = "doc_type_id", EmitDefaultValue = false)]
        [XmlAttribute("doc_type_id")]
        public string DocTypeId { get; set; }

        [DataMember(Name = "doc_id", EmitDefaultValue = false)]
        [XmlAttribute("doc_id")]
        public string DocId { get; set; }

        [DataMember(Name = "contract_id", EmitDefaultValue = false)]
        [XmlAttribute("contract_id")]
        public string ContractId { get; set; }

        [DataMember(Name = "ads_id", EmitDefaultValue = false)]
        [XmlAttribute("ads_id")]
        public string AdsId { get; set; }

        [DataMember(Name = "parent_doc_id", EmitDefaultValue = false)]
        [XmlAttribute("parent_doc_id")]
        public string ParentDocId { get; set; }

        [DataMember(Name = "location_id", EmitDefaultValue = false)]
        [XmlAttribute("location_id")]
        public string LocationId { get; set; }
    }
}
