/*
 * Holds volume figures tied to a related document, with every count and weight kept as a string so
 * values pass through serialization unparsed. Two read-only totals add up remaining_wag_count
 * across the owner list and the load list. Both totals are data-contract members but are ignored
 * by XmlSerializer, so they appear only in data-contract output.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_AvailableVolumes {

		/// <summary>
		/// No Name is given, so the data-contract member is called RelatedDoc, and without
		/// EmitDefaultValue=false a null value is still written.
		/// </summary>
		[DataMemberAttribute()]
		[XmlElement("related_doc")]
		public EO_DocHeader RelatedDoc {
			get; set;
		}
		
		[XmlAttribute("wagons_count")]
		[DataMemberAttribute(Name="wagons_count", EmitDefaultValue=false)]
		public string wagons_count {
			get; set;
		}
		
		[XmlAttribute("total_weight")]
		[DataMemberAttribute(Name="total_weight", EmitDefaultValue=false)]
		public string total_weight {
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
		
		[XmlAttribute("remaining_total_weight")]
		[DataMemberAttribute(Name="remaining_total_weight", EmitDefaultValue=false)]
		public string remaining_total_weight {
			get; set;
		}
		
		[XmlAttribute("moving_total_weight")]
		[DataMemberAttribute(Name="moving_total_weight", EmitDefaultValue=false)]
		public string moving_total_weight {
			get; set;
		}
		
		/// <summary>
		/// In XML each list item becomes its own rs_owner element with no wrapper, while the data
		/// contract names the member rs_owners.
		/// </summary>
		[XmlElement("rs_owner")]
		[DataMemberAttribute(Name="rs_owners", EmitDefaultValue=false)]
		public System.Collections.Generic.List<EO_AvailableVolumes_Owner> rs_owners {
			get; set;
		}

		[DataMemberAttribute()]
		[XmlIgnore]
		public string remaining_owners_wag_count {
			// Converts each owner's remaining_wag_count with Convert.ToInt32 and sums them: counts
			// "2", null and "5" give "7", since null converts to 0. A non-numeric count throws
			// FormatException, a sum past int range throws OverflowException, and a null list
			// yields "0".
			get {
				if (rs_owners != null)
					return rs_owners.Sum(x => Convert.ToInt32(x.remaining_wag_count)).ToString();
				else
					return "0";
			}
			// Discards any assigned value; the accessor exists only so the property can serve as a
			// data member for a serializer that needs a setter when reading data back.
			set {

			}
		}

		[XmlElement("load")]
		[DataMemberAttribute(Name = "loads", EmitDefaultValue = false)]
		public System.Collections.Generic.List<EO_AvailableVolumes_Load> loads {
			get; set;
		}

		[DataMemberAttribute()]
		[XmlIgnore]
		public string remaining_loads_wag_count {
			// Sums the loads the same way as the owner total, so an empty list gives "0", just as
			// a null one does.
			get {
				if (loads != null)
					return loads.Sum(x => Convert.ToInt32(x.remaining_wag_count)).ToString();
				else
					return "0";
			}
			set {

			}
		}


	}
}
