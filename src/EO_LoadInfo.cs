 /*
  * Load record that holds its own attributes, an optional condition and notification, and a list
  * of wagons. XmlSerializer sees only the attribute values and the condition, notification and
  * wagon elements. Data contracts also carry the state fields, the approval and execution lists,
  * and the two nullable flags. In XML, each flag travels through a string twin mapped to "1", "0"
  * or no attribute.
  */
 using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
    [DataContract]
	public class EO_LoadInfo
	{
		/// <summary>
		/// The order id and the state values are data-contract only; XmlIgnore keeps them out of
		/// the XML form.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public string EOId { get; set; }

		[DataMember]
		[XmlIgnore]
		public string StateCode { get; set; }

		[DataMember]
		[XmlIgnore]
		public string StateDate { get; set; }

		[DataMember]
		[XmlIgnore]
		public string StateName { get; set; }

		[DataMember]
		[XmlAttribute("id")]
		public string Id { get; set; }

		/// <summary>
		/// Idx maps to the XML attribute num, while Number maps to number.
		/// </summary>
		[DataMember]
		[XmlAttribute("num")]
		public string Idx { get; set; }

		[DataMember]
		[XmlAttribute("short_num")]
		public string ShortNum { get; set; }

		[DataMember]
		[XmlAttribute("number")]
		public string Number { get; set; }

		[DataMember]
		[XmlAttribute("date")]
		public string Date { get; set; }

		[DataMember]
		[XmlAttribute("wag_count")]
		public string WagCount { get; set; }

		[DataMember]
		[XmlAttribute("rate")]
		public string Rate { get; set; }

		[DataMember]
		[XmlAttribute("cost")]
		public string Cost { get; set; }

		[DataMember]
		[XmlIgnore]
		public bool? DoubleOper { get; set; }

		/// <summary>
		/// On write, true gives "1", false gives "0", and null leaves the attribute out; on read,
		/// any value but "1" or "0" sets DoubleOper to null.
		/// </summary>
		[XmlAttribute("double_operation_mark")]
		public string _DoubleOper 
		{ 
			get { return this.DoubleOper.HasValue ? (this.DoubleOper.Value ? "1" : "0") : null; }
			set { if (value == "1") this.DoubleOper = true; else if (value == "0") this.DoubleOper = false; else this.DoubleOper = null; }
		}

		[DataMember]
		[XmlIgnore]
		public bool? ShuttleTrain { get; set; }

		[XmlAttribute("shuttle_train")]
		public string _ShuttleTrain 
		{ 
			get { return this.ShuttleTrain.HasValue ? (this.ShuttleTrain.Value ? "1" : "0") : null; }
			set { if (value == "1") this.ShuttleTrain = true; else if (value == "0") this.ShuttleTrain = false; else this.ShuttleTrain = null; }
		}

        [DataMember]
		[XmlElement("condition")]
		public EO_LoadConditionInfo Condition { get; set; }

		[DataMember]
		[XmlElement("notification")]
		public NotificationInfo Notification { get; set; }

		/// <summary>
		/// XmlElement on a list writes each wagon as a sibling wagon element with no wrapper, and a
		/// null list writes none.
		/// </summary>
		[DataMember]
		[XmlElement("wagon")]
        public List<EO_LoadWagonInfo> Wagons { get; set; }

		[DataMember]
		[XmlIgnore]
		public List<EO_LoadApproveInfo> Approve { get; set; }

		[DataMember]
		[XmlIgnore]
		public List<EO_LoadApproveInfo> ApproveUZ { get; set; }

		[DataMember]
		[XmlIgnore]
		public List<EO_LoadExecutionInfo> Execution { get; set; }

		[DataMember]
		[XmlAttribute("wag_count_approved")]
		public string WagCountApproved { get; set; }

		[DataMember]
		[XmlAttribute("wag_count_executed")]
		public string WagCountExecuted { get; set; }

		[DataMember]
		[XmlAttribute("wag_count_available")]
		public string WagCountAvailable { get; set; }

	}
}
