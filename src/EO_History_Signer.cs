/*
 * Holds a signer's post and fio as two string attributes of a history entry's signer element; null
 * values are omitted from data-contract output.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	[Serializable]
	[DataContractAttribute()]
	public class EO_History_Signer {
	
		[XmlAttribute("post")]
		[DataMemberAttribute(Name="post", EmitDefaultValue=false)]
		public string post {
			get; set;
		}
		
		[XmlAttribute("fio")]
		[DataMemberAttribute(Name="fio", EmitDefaultValue=false)]
		public string fio {
			get; set;
		}
	}
}
