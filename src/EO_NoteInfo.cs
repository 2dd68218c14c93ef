/*
 * Represents a note attached to an item: its own id, eo_id, user and actor references,
 * organization type and name, executor, text, and creation and edit dates. Every member is a
 * string except own, which is a boolean.
 */
namespace LordaLia.FenveTro {
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[Serializable]
	[DataContractAttribute()]
	public class EO_NoteInfo {
	
		[XmlAttribute("id")]
		[DataMemberAttribute(Name="id", EmitDefaultValue=false)]
		public string id {
			get; set;
		}
		
		[XmlAttribute("eo_id")]
		[DataMemberAttribute(Name="eo_id", EmitDefaultValue=false)]
		public string eo_id {
			get; set;
		}
		
		[XmlAttribute("user_id")]
		[DataMemberAttribute(Name="user_id", EmitDefaultValue=false)]
		public string user_id {
			get; set;
		}
		
		/// <summary>
		/// With EmitDefaultValue=false, own is written to data-contract output only when true, and
		/// a missing member deserializes as false.
		/// </summary>
		[XmlAttribute("own")]
		[DataMemberAttribute(Name="own", EmitDefaultValue=false)]
		public bool own {
			get; set;
		}
		
		[XmlAttribute("actor_id_ref")]
		[DataMemberAttribute(Name="actor_id_ref", EmitDefaultValue=false)]
		public string actor_id_ref {
			get; set;
		}
		
		[XmlAttribute("org_type")]
		[DataMemberAttribute(Name="org_type", EmitDefaultValue=false)]
		public string org_type {
			get; set;
		}
		
		[XmlAttribute("org_name")]
		[DataMemberAttribute(Name="org_name", EmitDefaultValue=false)]
		public string org_name {
			get; set;
		}
		
		[XmlAttribute("executor")]
		[DataMemberAttribute(Name="executor", EmitDefaultValue=false)]
		public string executor {
			get; set;
		}
		
		[XmlAttribute("note")]
		[DataMemberAttribute(Name="note", EmitDefaultValue=false)]
		public string note {
			get; set;
		}
		
		[XmlAttribute("create_date")]
		[DataMemberAttribute(Name="create_date", EmitDefaultValue=false)]
		public string create_date {
			get; set;
		}
		
		/// <summary>
		/// edit_date is kept apart from create_date; nothing here orders or compares the two, and a
		/// null value leaves the member out.
		/// </summary>
		[XmlAttribute("edit_date")]
		[DataMemberAttribute(Name="edit_date", EmitDefaultValue=false)]
		public string edit_date {
			get; set;
		}
	}
}
