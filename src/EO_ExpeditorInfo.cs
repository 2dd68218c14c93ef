 /*
  * Expeditor data holder with four string values, written as XML attributes and data members; it
  * has the carrier holder's layout minus the addressee.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
	public class EO_ExpeditorInfo
	{
        [DataMember]
		[XmlAttribute("adm_code")]
		public string AdministrationCode { get; set; }

        [DataMember]
		[XmlAttribute("code")]
		public string ExpeditorCode { get; set; }

        [DataMember]
		[XmlAttribute("name")]
		public string ExpeditorName { get; set; }

        [DataMember]
		[XmlAttribute("short_name")]
		public string ExpeditorShortName { get; set; }
	}
}
