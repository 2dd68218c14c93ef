 /*
  * Plan row for one exit station that flattens its administration, country, payer, carrier and
  * expeditor into string attributes. Carrier and expeditor values appear here with carrier_ and
  * expeditor_ prefixes and their own administration codes, instead of as nested holders.
  */
 using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_PlanInfo
	{
		[DataMember]
		[XmlAttribute("esr_out")]
		public string EsrOut { get; set; }

		[DataMember]
		[XmlAttribute("esr_out_name")]
		public string EsrOutName { get; set; }

		[DataMember]
		[XmlAttribute("adm_code")]
		public string AdministrationCode { get; set; }

		/// <summary>
		/// The administration names use adm_name and adm_short_name here, while the other plan row
		/// uses administration_name and administration_abbreviation.
		/// </summary>
		[DataMember]
		[XmlAttribute("adm_name")]
		public string AdministrationName { get; set; }

		[DataMember]
		[XmlAttribute("adm_short_name")]
		public string AdministrationShortName { get; set; }

		[DataMember]
		[XmlAttribute("country_code")]
		public string CountryCode { get; set; }

		[DataMember]
		[XmlAttribute("country_name")]
		public string CountryName { get; set; }

		[DataMember]
		[XmlAttribute("payer_code")]
		public string PayerCode { get; set; }

		[DataMember]
		[XmlAttribute("payer_name")]
		public string PayerName { get; set; }

		[DataMember]
		[XmlAttribute("carrier_code")]
		public string CarrierCode { get; set; }

		[DataMember]
		[XmlAttribute("carrier_name")]
		public string CarrierName { get; set; }

		[DataMember]
		[XmlAttribute("carrier_short_name")]
		public string CarrierShortName { get; set; }

		[DataMember]
		[XmlAttribute("carrier_adm_code")]
		public string CarrierAdmCode { get; set; }

		[DataMember]
		[XmlAttribute("expeditor_code")]
		public string ExpeditorCode { get; set; }

		[DataMember]
		[XmlAttribute("expeditor_name")]
		public string ExpeditorName { get; set; }

		[DataMember]
		[XmlAttribute("expeditor_short_name")]
		public string ExpeditorShortName { get; set; }

		[DataMember]
		[XmlAttribute("expeditor_adm_code")]
		public string ExpeditorAdmCode { get; set; }

		/// <summary>
		/// Edited is kept as a free string, and no format is enforced for it.
		/// </summary>
		[DataMember]
		[XmlAttribute("edited")]
		public string Edited { get; set; }

		/// <summary>
		/// Idx is written as the order attribute, the same name the other plan row uses for its
		/// order member.
		/// </summary>
		[DataMember]
		[XmlAttribute("order")]
		public string Idx { get; set; }
	}
}
