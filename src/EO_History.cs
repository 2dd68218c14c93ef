/*
 * Records one history entry for a document. The action, organization name, requested and
 * reconciled weights and wagon counts, dl counts and document id are string attributes, while
 * state, approver and signer are objects written as child elements. Null members are left out of
 * data-contract output, so an entry with no approver or signer carries no such element.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_History {
	
		[XmlAttribute("action")]
		[DataMemberAttribute(Name="action", EmitDefaultValue=false)]
		public string action {
			get; set;
		}
		
		[XmlAttribute("org_name")]
		[DataMemberAttribute(Name="org_name", EmitDefaultValue=false)]
		public string org_name {
			get; set;
		}
		
		[XmlAttribute("total_weight")]
		[DataMemberAttribute(Name="total_weight", EmitDefaultValue=false)]
		public string total_weight {
			get; set;
		}
		
		[XmlAttribute("reconciled_total_weight")]
		[DataMemberAttribute(Name="reconciled_total_weight", EmitDefaultValue=false)]
		public string reconciled_total_weight {
			get; set;
		}
		
		[XmlAttribute("wagons_count")]
		[DataMemberAttribute(Name="wagons_count", EmitDefaultValue=false)]
		public string wagons_count {
			get; set;
		}
		
		[XmlAttribute("reconciled_wagons_count")]
		[DataMemberAttribute(Name="reconciled_wagons_count", EmitDefaultValue=false)]
		public string reconciled_wagons_count {
			get; set;
		}
		
		/// <summary>
		/// The dl_ counts sit beside wagons_count and reconciled_wagons_count as separate strings;
		/// nothing here derives one from another.
		/// </summary>
		[XmlAttribute("dl_wagons_count")]
		[DataMemberAttribute(Name="dl_wagons_count", EmitDefaultValue=false)]
		public string dl_wagons_count {
			get; set;
		}
		
		[XmlAttribute("dl_reconciled_wagons_count")]
		[DataMemberAttribute(Name="dl_reconciled_wagons_count", EmitDefaultValue=false)]
		public string dl_reconciled_wagons_count {
			get; set;
		}
		
		[XmlAttribute("doc_id")]
		[DataMemberAttribute(Name="doc_id", EmitDefaultValue=false)]
		public string doc_id {
			get; set;
		}
		
		/// <summary>
		/// Each of the three nested objects is its own class, so each becomes a separate child
		/// element carrying its own attributes.
		/// </summary>
		[XmlElement("state")]
		[DataMemberAttribute(Name="state", EmitDefaultValue=false)]
		public EO_History_State state {
			get; set;
		}
		
		[XmlElement("approver")]
		[DataMemberAttribute(Name="approver", EmitDefaultValue=false)]
		public EO_History_Approver approver {
			get; set;
		}
		
		[XmlElement("signer")]
		[DataMemberAttribute(Name="signer", EmitDefaultValue=false)]
		public EO_History_Signer signer {
			get; set;
		}
	}
}
