/*
 * Records one execution event of a load: its type, a wagon count and a set time, all strings
 * written as XML attributes and dropped from data-contract output when null.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_LoadExecutionInfo {
	
		[XmlAttribute("type")]
		[DataMemberAttribute(Name="type", EmitDefaultValue=false)]
		public string type {
			get; set;
		}
		
		[XmlAttribute("wag_count")]
		[DataMemberAttribute(Name="wag_count", EmitDefaultValue=false)]
		public string wag_count {
			get; set;
		}
		
		[XmlAttribute("set_time")]
		[DataMemberAttribute(Name="set_time", EmitDefaultValue=false)]
		public string set_time {
			get; set;
		}
	}
}
