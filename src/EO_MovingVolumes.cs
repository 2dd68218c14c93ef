/*
 * Pairs a parent_eo_id with an eo_id and carries remaining and moving wagon counts as text. It
 * also holds a list of loads and a list of EO_MovingRSOwner entries, each an owner code with its
 * own moving count.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [Serializable]
    public class EO_MovingVolumes
    {

        [XmlAttribute("parent_eo_id")]
        [DataMember(Name = "parent_eo_id", EmitDefaultValue = false)]
        public string parent_eo_id { get; set; }

        [XmlAttribute("eo_id")]
        [DataMember(Name = "eo_id", EmitDefaultValue = false)]
        public string eo_id { get; set; }

        [XmlAttribute("remaining_wag_count")]
        [DataMember(Name = "remaining_wag_count", EmitDefaultValue = false)]
        public string remaining_wag_count { get; set; }

        [XmlAttribute("moving_wag_count")]
        [DataMember(Name = "moving_wag_count", EmitDefaultValue = false)]
        public string moving_wag_count { get; set; }

        /// <summary>
        /// XmlElement on a list writes each item as its own load element directly under the parent,
        /// with no wrapper. The data contract names this member loads.
        /// </summary>
        [XmlElement("load")]
        [DataMember(Name = "loads", EmitDefaultValue = false)]
        public List<EO_AvailableVolumes_Load> loads { get; set; }

        [XmlElement("rs_owners")]
        [DataMember(Name = "rs_owners", EmitDefaultValue = false)]
        public List<EO_MovingRSOwner> rs_owners { get; set; }
    }

    [DataContract]
    [Serializable]
    public class EO_MovingRSOwner
    {
        /// <summary>
        /// Unlike the other members, code keeps EmitDefaultValue on, so a null code is still
        /// written in data-contract output.
        /// </summary>
        [XmlAttribute("code")]
        [DataMember(Name = "code")]
        public string code { get; set; }

        [XmlAttribute("moving_wag_count")]
        [DataMember(Name = "moving_wag_count", EmitDefaultValue = false)]
        public string moving_wag_count { get; set; }
    }
}
