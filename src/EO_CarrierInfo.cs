 /*
  * Carrier data holder whose five string values are written by XmlSerializer as attributes of one
  * element and by DataContractSerializer as data members; nothing here parses or checks them.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_CarrierInfo
	{
		[DataMember]
		[XmlAttribute("adm_code")]
		public string AdministrationCode { get; set; }

		[DataMember]
		[XmlAttribute("code")]
		public string CarrierCode { get; set; }

		[DataMember]
		[XmlAttribute("name")]
		public string CarrierName { get; set; }

		[DataMember]
		[XmlAttribute("short_name")]
		public string CarrierShortName { get; set; }

		[DataMember]
		[XmlAttribute("addressee")]
		public string Addressee { get; set; }
	}
}
