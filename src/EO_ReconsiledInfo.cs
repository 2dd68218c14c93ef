/*
 * Holds reconciled totals (weight, wagon count and total_summ) as strings written as XML
 * attributes; null values are omitted from data-contract output, and no value is derived from
 * another here.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_ReconsiledInfo {
	
		[XmlAttribute("total_weight")]
		[DataMemberAttribute(Name="total_weight", EmitDefaultValue=false)]
		public string total_weight {
			get; set;
		}
		
		[XmlAttribute("wagons_count")]
		[DataMemberAttribute(Name="wagons_count", EmitDefaultValue=false)]
		public string wagons_count {
			get; set;
		}
		
		[XmlAttribute("total_summ")]
		[DataMemberAttribute(Name="total_summ", EmitDefaultValue=false)]
		public string total_summ {
			get; set;
		}
	}
}
