/*
 * Wraps a list of per-day wagon figures; each day is written as its own calendar_max_wag element,
 * and the data-contract member uses that same name.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_CalendarMaxWag {
	
		[XmlElement("calendar_max_wag")]
		[DataMemberAttribute(Name="calendar_max_wag", EmitDefaultValue=false)]
		public System.Collections.Generic.List<EO_CalendarDayMaxWag> calendar_max_wag {
			get; set;
		}
	}
}
