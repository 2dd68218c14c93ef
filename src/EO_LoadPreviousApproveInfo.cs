/*
 * Holds the earlier approval decision nested under EO_LoadApproveInfo as its previous element:
 * decision date, notification type, approved wagon count and reason, all as strings. Because null
 * members are omitted, an entry with no prior decision date simply has no such attribute.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_LoadPreviousApproveInfo {
	
		[XmlAttribute("decision_date")]
		[DataMemberAttribute(Name="decision_date", EmitDefaultValue=false)]
		public string decision_date {
			get; set;
		}
		
		[XmlAttribute("notification_type")]
		[DataMemberAttribute(Name="notification_type", EmitDefaultValue=false)]
		public string notification_type {
			get; set;
		}
		
		[XmlAttribute("wag_count_approved")]
		[DataMemberAttribute(Name="wag_count_approved", EmitDefaultValue=false)]
		public string wag_count_approved {
			get; set;
		}
		
		[XmlAttribute("reason")]
		[DataMemberAttribute(Name="reason", EmitDefaultValue=false)]
		public string reason {
			get; set;
		}
	}
}
