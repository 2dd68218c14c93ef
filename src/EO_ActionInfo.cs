/*
 * Carries an action's type and date as plain strings, written as XML attributes and as
 * data-contract members, with null values left out of data-contract output.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_ActionInfo {
	
		[XmlAttribute("type")]
		[DataMemberAttribute(Name="type", EmitDefaultValue=false)]
		public string type {
			get; set;
		}
		
		[XmlAttribute("date")]
		[DataMemberAttribute(Name="date", EmitDefaultValue=false)]
		public string date {
			get; set;
		}
	}
}
