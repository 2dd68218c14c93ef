/*
 * Holds an earlier reconciliation result: the decision and its date, the reconciled wagon count
 * and total weight, an approval volume type and a reason, all as string attributes. These figures
 * mirror reconciled_wagons_count and reconciled_total_weight in EO_AvailableVolumes and EO_History
 * but are stored separately, so nothing links or recomputes them.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_PreviousReconsiledInfo {
		
		[XmlAttribute("decision")]
		[DataMemberAttribute(Name="decision", EmitDefaultValue=false)]
		public string decision {
			get; set;
		}
		
		[XmlAttribute("decision_date")]
		[DataMemberAttribute(Name="decision_date", EmitDefaultValue=false)]
		public string decision_date {
			get; set;
		}
		
		[XmlAttribute("reconciled_wagons_count")]
		[DataMemberAttribute(Name="reconciled_wagons_count", EmitDefaultValue=false)]
		public string reconciled_wagons_count {
			get; set;
		}
		
		[XmlAttribute("reconciled_total_weight")]
		[DataMemberAttribute(Name="reconciled_total_weight", EmitDefaultValue=false)]
		public string reconciled_total_weight {
			get; set;
		}
		
		[XmlAttribute("approval_volume_type")]
		[DataMemberAttribute(Name="approval_volume_type", EmitDefaultValue=false)]
		public string approval_volume_type {
			get; set;
		}
		
		[XmlAttribute("reason")]
		[DataMemberAttribute(Name="reason", EmitDefaultValue=false)]
		public string reason {
			get; set;
		}
	}
}
