/*
 * Describes one wagon on a load: its number, krs, property, holder_edrpou and holder name, empty
 * weight, ident with a has_ident flag, and an approval type. Every value is a string, including
 * has_ident, so that flag is not limited to true or false.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_JsonObj_LoadWagonInfo {
	
		[XmlAttribute("wag_num")]
		[DataMemberAttribute(Name="wag_num", EmitDefaultValue=false)]
		public string wag_num {
			get; set;
		}
		
		[XmlAttribute("krs")]
		[DataMemberAttribute(Name="krs", EmitDefaultValue=false)]
		public string krs {
			get; set;
		}
		
		[XmlAttribute("property")]
		[DataMemberAttribute(Name="property", EmitDefaultValue=false)]
		public string property {
			get; set;
		}
		
		[XmlAttribute("holder_edrpou")]
		[DataMemberAttribute(Name="holder_edrpou", EmitDefaultValue=false)]
		public string holder_edrpou {
			get; set;
		}
		
		[XmlAttribute("holder_name")]
		[DataMemberAttribute(Name="holder_name", EmitDefaultValue=false)]
		public string holder_name {
			get; set;
		}
		
		/// <summary>
		/// empty_weight is text, so any weight sum must parse it first; a null value is omitted
		/// from data-contract output.
		/// </summary>
		[XmlAttribute("empty_weight")]
		[DataMemberAttribute(Name="empty_weight", EmitDefaultValue=false)]
		public string empty_weight {
			get; set;
		}
		
		[XmlAttribute("ident")]
		[DataMemberAttribute(Name="ident", EmitDefaultValue=false)]
		public string ident {
			get; set;
		}
		
		[XmlAttribute("has_ident")]
		[DataMemberAttribute(Name="has_ident", EmitDefaultValue=false)]
		public string has_ident {
			get; set;
		}
		
		[XmlAttribute("wag_approval_type")]
		[DataMemberAttribute(Name="wag_approval_type", EmitDefaultValue=false)]
		public string wag_approval_type {
			get; set;
		}
	}
}
