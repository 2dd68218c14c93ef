/*
 * Holds one calendar day's wagon planning figures for a load date: planned wagon counts for the
 * client and for others at departure and at the terminal, plus several capacity figures. Every
 * value is a string written as an XML attribute. Null values are left out of data-contract output,
 * so a missing figure reads back as null rather than zero.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_CalendarDayMaxWag {
	
		[XmlAttribute("load_date")]
		[DataMemberAttribute(Name="load_date", EmitDefaultValue=false)]
		public string load_date {
			get; set;
		}
		
		/// <summary>
		/// Departure and terminal figures come in parallel pairs, a client plan and an others plan,
		/// each in its own attribute; nothing here checks them against the ability values.
		/// </summary>
		[XmlAttribute("departure_client_plan_wag_count")]
		[DataMemberAttribute(Name="departure_client_plan_wag_count", EmitDefaultValue=false)]
		public string departure_client_plan_wag_count {
			get; set;
		}
		
		[XmlAttribute("departure_others_plan_wag_count")]
		[DataMemberAttribute(Name="departure_others_plan_wag_count", EmitDefaultValue=false)]
		public string departure_others_plan_wag_count {
			get; set;
		}
		
		[XmlAttribute("departure_place_processing_ability")]
		[DataMemberAttribute(Name="departure_place_processing_ability", EmitDefaultValue=false)]
		public string departure_place_processing_ability {
			get; set;
		}
		
		[XmlAttribute("departure_station_processing_ability")]
		[DataMemberAttribute(Name="departure_station_processing_ability", EmitDefaultValue=false)]
		public string departure_station_processing_ability {
			get; set;
		}
		
		/// <summary>
		/// load_ability stands apart from the departure and terminal groups and, like them, is
		/// plain text.
		/// </summary>
		[XmlAttribute("load_ability")]
		[DataMemberAttribute(Name="load_ability", EmitDefaultValue=false)]
		public string load_ability {
			get; set;
		}
		
		[XmlAttribute("terminal_processing_ability")]
		[DataMemberAttribute(Name="terminal_processing_ability", EmitDefaultValue=false)]
		public string terminal_processing_ability {
			get; set;
		}
		
		[XmlAttribute("terminal_client_plan_wag_count")]
		[DataMemberAttribute(Name="terminal_client_plan_wag_count", EmitDefaultValue=false)]
		public string terminal_client_plan_wag_count {
			get; set;
		}
		
		[XmlAttribute("terminal_others_plan_wag_count")]
		[DataMemberAttribute(Name="terminal_others_plan_wag_count", EmitDefaultValue=false)]
		public string terminal_others_plan_wag_count {
			get; set;
		}
		
		[XmlAttribute("terminal_ability")]
		[DataMemberAttribute(Name="terminal_ability", EmitDefaultValue=false)]
		public string terminal_ability {
			get; set;
		}
	}
}
