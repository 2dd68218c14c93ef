 /*
  * Locomotive usage row holding the owner, the bounds of an area, and the entry and exit stations,
  * all as strings written as XML attributes and data members.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_LocomotiveInfo
	{
		[DataMember]
		[XmlAttribute("country_code")]
		public string CountryCode { get; set; }

		[DataMember]
		[XmlAttribute("owner_code")]
		public string OwnerCode { get; set; }

		[DataMember]
		[XmlAttribute("owner_name")]
		public string OwnerName { get; set; }

		[DataMember]
		[XmlAttribute("edrpou")]
		public string Edrpou { get; set; }

		[DataMember]
		[XmlAttribute("area_begin_esr")]
		public string AreaBeginEsr { get; set; }

		/// <summary>
		/// The area names go to area_begin_name and area_end_name, not names built from the ESR
		/// property names.
		/// </summary>
		[DataMember]
		[XmlAttribute("area_begin_name")]
		public string AreaBeginEsrName { get; set; }

		[DataMember]
		[XmlAttribute("area_end_esr")]
		public string AreaEndEsr { get; set; }

		[DataMember]
		[XmlAttribute("area_end_name")]
		public string AreaEndEsrName { get; set; }

		[DataMember]
		[XmlAttribute("esr_in")]
		public string EsrIn { get; set; }

		/// <summary>
		/// Entry and exit station names are stored under the name_in and name_out attributes.
		/// </summary>
		[DataMember]
		[XmlAttribute("name_in")]
		public string EsrInName { get; set; }

		[DataMember]
		[XmlAttribute("esr_out")]
		public string EsrOut { get; set; }

		[DataMember]
		[XmlAttribute("name_out")]
		public string EsrOutName { get; set; }

		/// <summary>
		/// Idx is written as the order attribute.
		/// </summary>
		[DataMember]
		[XmlAttribute("order")]
		public string Idx { get; set; }
	}
}
