/*
 * Carries an rs owner and a payer, each as a code and a name, with two wagon counts. Each member
 * has the same name as an XML attribute and as a data-contract member.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [Serializable]
    public class EO_AvailableVolumes_Owner
    {
        /// <summary>
        /// With EmitDefaultValue off, a false check is left out of data-contract output, as is any
        /// null string below. A reader gets false or null back, so nothing is lost.
        /// </summary>
        [XmlAttribute("check")]
        [DataMember(Name = "check", EmitDefaultValue = false)]
        public bool check { get; set; }

        [XmlAttribute("id_approver")]
        [DataMember(Name = "id_approver", EmitDefaultValue = false)]
        public string id_approver { get; set; }

        [XmlAttribute("rs_owner_code")]
        [DataMember(Name = "rs_owner_code", EmitDefaultValue = false)]
        public string rs_owner_code { get; set; }

        [XmlAttribute("rs_owner_name")]
        [DataMember(Name = "rs_owner_name", EmitDefaultValue = false)]
        public string rs_owner_name { get; set; }

        [XmlAttribute("payer_code")]
        [DataMember(Name = "payer_code", EmitDefaultValue = false)]
        public string payer_code { get; set; }

        [XmlAttribute("payer_name")]
        [DataMember(Name = "payer_name", EmitDefaultValue = false)]
        public string payer_name { get; set; }

        /// <summary>
        /// Both counts are kept as text and are never parsed or checked here.
        /// </summary>
        [XmlAttribute("wagons_count")]
        [DataMember(Name = "wagons_count", EmitDefaultValue = false)]
        public string wagons_count { get; set; }
        
        [XmlAttribute("remaining_wag_count")]
        [DataMember(Name = "remaining_wag_count", EmitDefaultValue = false)]
        public string remaining_wag_count { get; set; }
    }
}
