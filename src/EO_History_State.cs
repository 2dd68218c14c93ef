/*
 * Holds a history state's id, name and date, all as strings; the date is not parsed, so its format
 * is whatever the source supplied.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	[Serializable]
	[DataContractAttribute()]
	public class EO_History_State {
	
		[XmlAttribute("id")]
		[DataMemberAttribute(Name="id", EmitDefaultValue=false)]
		public string id {
			get; set;
		}
		
		[XmlAttribute("name")]
		[DataMemberAttribute(Name="name", EmitDefaultValue=false)]
		public string name {
			get; set;
		}
		
		[XmlAttribute("date")]
		[DataMemberAttribute(Name="date", EmitDefaultValue=false)]
		public string date {
			get; set;
		}
	}
}
