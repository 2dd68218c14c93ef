/*
 * Wraps a list of per-load calculation entries; in XML each entry is a separate calc_load element
 * with no enclosing wrapper, while the data contract names the list calc_loads.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_CalcInfo {
	
		[XmlElement("calc_load")]
		[DataMemberAttribute(Name="calc_loads", EmitDefaultValue=false)]
		public System.Collections.Generic.List<EO_CalcLoadInfo> calc_loads {
			get; set;
		}
	}
}
