/*
 * One load's calculation line: id, number, load date, wagon count, condition number, rate and
 * cost, all kept as unparsed strings, so no numeric or date format is enforced here.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_CalcLoadInfo {
	
		[XmlAttribute("id")]
		[DataMemberAttribute(Name="id", EmitDefaultValue=false)]
		public string id {
			get; set;
		}
		
		[XmlAttribute("num")]
		[DataMemberAttribute(Name="num", EmitDefaultValue=false)]
		public string num {
			get; set;
		}
		
		[XmlAttribute("load_date")]
		[DataMemberAttribute(Name="load_date", EmitDefaultValue=false)]
		public string load_date {
			get; set;
		}
		
		[XmlAttribute("wag_count")]
		[DataMemberAttribute(Name="wag_count", EmitDefaultValue=false)]
		public string wag_count {
			get; set;
		}
		
		[XmlAttribute("condition_num")]
		[DataMemberAttribute(Name="condition_num", EmitDefaultValue=false)]
		public string condition_num {
			get; set;
		}
		
		/// <summary>
		/// Rate and cost are text, so any arithmetic with them or with wag_count must parse them
		/// first; null values are omitted from data-contract output.
		/// </summary>
		[XmlAttribute("rate")]
		[DataMemberAttribute(Name="rate", EmitDefaultValue=false)]
		public string rate {
			get; set;
		}
		
		[XmlAttribute("cost")]
		[DataMemberAttribute(Name="cost", EmitDefaultValue=false)]
		public string cost {
			get; set;
		}
	}
}
