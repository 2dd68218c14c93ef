/*
 * Describes one load: identifiers, a date and wagon counts as strings, two flag-like string
 * attributes, a boolean check flag, and nested state and condition objects written as child
 * elements.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	[Serializable]
	[DataContractAttribute()]
	public class EO_AvailableVolumes_Load {
		
		/// <summary>
		/// XmlSerializer writes this bool as true or false; with EmitDefaultValue=false, a false
		/// value is left out of data-contract output and reads back as false.
		/// </summary>
		[XmlAttribute("check")]
		[DataMemberAttribute(Name="check", EmitDefaultValue=false)]
		public bool check {
			get; set;
		}
		
		[XmlAttribute("id")]
		[DataMemberAttribute(Name="id", EmitDefaultValue=false)]
		public string id {
			get; set;
		}
		
		[XmlAttribute("number")]
		[DataMemberAttribute(Name="number", EmitDefaultValue=false)]
		public string number {
			get; set;
		}
		
		[XmlAttribute("short_number")]
		[DataMemberAttribute(Name="short_number", EmitDefaultValue=false)]
		public string short_number {
			get; set;
		}
		
		[XmlAttribute("date")]
		[DataMemberAttribute(Name="date", EmitDefaultValue=false)]
		public string date {
			get; set;
		}
		
		[XmlAttribute("wag_count")]
		[DataMemberAttribute(Name="wag_count", EmitDefaultValue=false)]
		public string wag_count {
			get; set;
		}
		
		/// <summary>
		/// EO_AvailableVolumes reads this value with Convert.ToInt32 to build
		/// remaining_loads_wag_count, so it must hold an integer string or be null.
		/// </summary>
		[XmlAttribute("remaining_wag_count")]
		[DataMemberAttribute(Name="remaining_wag_count", EmitDefaultValue=false)]
		public string remaining_wag_count {
			get; set;
		}
		
		[XmlAttribute("moving_wag_count")]
		[DataMemberAttribute(Name="moving_wag_count", EmitDefaultValue=false)]
		public string moving_wag_count {
			get; set;
		}
		
		[XmlAttribute("double_operation_mark")]
		[DataMemberAttribute(Name="double_operation_mark", EmitDefaultValue=false)]
		public string double_operation_mark {
			get; set;
		}
		
		[XmlAttribute("shuttle_train")]
		[DataMemberAttribute(Name="shuttle_train", EmitDefaultValue=false)]
		public string shuttle_train {
			get; set;
		}
		
		/// <summary>
		/// State and condition are class-typed, so they become child elements rather than
		/// attributes.
		/// </summary>
		[XmlElement("state")]
		[DataMemberAttribute(Name="state", EmitDefaultValue=false)]
		public EO_Load_State state {
			get; set;
		}
		
		[XmlElement("condition")]
		[DataMemberAttribute(Name="condition", EmitDefaultValue=false)]
		public EO_Load_Condition condition {
			get; set;
		}
	}
}
