/*
 * Identifies the receiver at a polygon by an actor reference, the Edrpou value and a name. All
 * three are kept as raw string attributes for XML and data-contract serialization.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Receiver")]
    [DataContract]
    public class PCM_Receiver
    {
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public String ActorIdRef { get; set; }
        [DataMember]
        [XmlAttribute("edrpou")]
        public String Edrpou { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public String Name { get; set; }

        public PCM_Receiver()
        {
        }
    }
}
