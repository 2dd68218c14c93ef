 /*
  * Port holder that pairs a port id and name with a recipient id and name, all strings written as
  * XML attributes and data members.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_PortInfo
    {
        [DataMember]
		[XmlAttribute("id")]
        public string Id { get; set; }

        [DataMember]
		[XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
		[XmlAttribute("recipient_id")]
        public string RecipientId { get; set; }

        [DataMember]
		[XmlAttribute("recipient_name")]
        public string RecipientName { get; set; }    
	}
}
