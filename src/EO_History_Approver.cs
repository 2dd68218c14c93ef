/*
 * Holds an approver's type id, approval state, mode and reason from a history entry as string
 * attributes; all are optional, since nulls are left out of data-contract output.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	[Serializable]
	[DataContractAttribute()]
	public class EO_History_Approver {
		
		[XmlAttribute("approver_type_id")]
		[DataMemberAttribute(Name="approver_type_id", EmitDefaultValue=false)]
		public string approver_type_id {
			get; set;
		}
		
		[XmlAttribute("approval_state")]
		[DataMemberAttribute(Name="approval_state", EmitDefaultValue=false)]
		public string approval_state {
			get; set;
		}
		
		[XmlAttribute("approver_mode")]
		[DataMemberAttribute(Name="approver_mode", EmitDefaultValue=false)]
		public string approver_mode {
			get; set;
		}
		
		/// <summary>
		/// reason is free text that is neither parsed nor constrained here.
		/// </summary>
		[XmlAttribute("reason")]
		[DataMemberAttribute(Name="reason", EmitDefaultValue=false)]
		public string reason {
			get; set;
		}
	}
}
