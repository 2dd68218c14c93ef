/*
 * Plan row whose property names match its serialized names, so XML attributes and data contract
 * keys are identical, such as esr_out or adm_code. Every data member sets EmitDefaultValue to
 * false, so a null string is left out of data contract output instead of being written as null.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_Json_PlanInfo
	{
        [DataMember(Name="order", EmitDefaultValue=false)]
 		[XmlAttribute("order")]
		public string order { get; set; }

        [DataMember(Name="esr_out", EmitDefaultValue=false)]
		[XmlAttribute("esr_out")]
		public string esr_out { get; set; }

        [DataMember(Name="esr_out_name", EmitDefaultValue=false)]
		[XmlAttribute("esr_out_name")]
		public string esr_out_name { get; set; }

        [DataMember(Name="adm_code", EmitDefaultValue=false)]
		[XmlAttribute("adm_code")]
		public string adm_code { get; set; }

		/// <summary>
		/// Administration name and abbreviation are serialized as administration_name and
		/// administration_abbreviation, where the other plan holder uses adm_name and
		/// adm_short_name.
		/// </summary>
		[DataMember(Name="administration_name", EmitDefaultValue=false)]
		[XmlAttribute("administration_name")]
		public string administration_name { get; set; }

		[DataMember(Name="administration_abbreviation", EmitDefaultValue=false)]
		[XmlAttribute("administration_abbreviation")]
		public string administration_abbreviation { get; set; }

        [DataMember(Name="country_code", EmitDefaultValue=false)]
		[XmlAttribute("country_code")]
		public string country_code { get; set; }

        [DataMember(Name="country_name", EmitDefaultValue=false)]
		[XmlAttribute("country_name")]
		public string country_name { get; set; }
	}
}
