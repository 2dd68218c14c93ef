/*
 * Carries an approval decision for a load. The notification type, approved wagon count, approver
 * type code, name, mode and reason are string attributes, and the prior decision is nested as a
 * previous child element, so the current and earlier decisions travel in one object.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_LoadApproveInfo {
	
		[XmlAttribute("notification_type")]
		[DataMemberAttribute(Name="notification_type", EmitDefaultValue=false)]
		public string notification_type {
			get; set;
		}
		
		/// <summary>
		/// wag_count_approved is a string, so a count such as "12" travels as text and must be
		/// parsed before it is compared with the previous count.
		/// </summary>
		[XmlAttribute("wag_count_approved")]
		[DataMemberAttribute(Name="wag_count_approved", EmitDefaultValue=false)]
		public string wag_count_approved {
			get; set;
		}
		
		[XmlAttribute("eo_approver_type_code")]
		[DataMemberAttribute(Name="eo_approver_type_code", EmitDefaultValue=false)]
		public string eo_approver_type_code {
			get; set;
		}
		
		[XmlAttribute("eo_approver_name")]
		[DataMemberAttribute(Name="eo_approver_name", EmitDefaultValue=false)]
		public string eo_approver_name {
			get; set;
		}
		
		[XmlAttribute("approver_mode")]
		[DataMemberAttribute(Name="approver_mode", EmitDefaultValue=false)]
		public string approver_mode {
			get; set;
		}
		
		[XmlAttribute("reason")]
		[DataMemberAttribute(Name="reason", EmitDefaultValue=false)]
		public string reason {
			get; set;
		}
		
		/// <summary>
		/// A class-typed member, so its XML form is a child element.
		/// </summary>
		[XmlElement("previous")]
		[DataMemberAttribute(Name="previous", EmitDefaultValue=false)]
		public EO_LoadPreviousApproveInfo previous {
			get; set;
		}
	}
}
