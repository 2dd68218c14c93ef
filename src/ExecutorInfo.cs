/*
 * Carries a phone string and a name string for DataContract, binary and XML serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class ExecutorInfo
    {

        /// <summary>
        /// XmlSerializer writes both properties as attributes of the element rather than as child
        /// elements.
        /// </summary>
        [DataMember]
        [XmlAttribute("phone")]
        public String Phone { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public String Name { get; set; }
    }
}
