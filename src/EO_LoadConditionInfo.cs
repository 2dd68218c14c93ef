 /*
  * Load condition holder with four string values and one computed display text.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_LoadConditionInfo
	{
		[DataMember]
		[XmlAttribute("type")]
		public string Type { get; set; }

		[DataMember]
		[XmlAttribute("num")]
		public string Number { get; set; }

		[DataMember]
		[XmlAttribute("sub_num")]
		public string SubNumber { get; set; }

		[DataMember]
		[XmlAttribute("date")]
		public string Date { get; set; }

		/// <summary>
		/// Type "6" joins number, sub-number and date, giving for example "A / B / C"; any other
		/// Type, null included, shows Number alone. XmlIgnore keeps it out of XML, and the empty
		/// setter throws away values arriving through data contracts.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public string ShowText { get { return Type != "6" ? Number : string.Format("{0} / {1} / {2}", Number, SubNumber, Date); } set { } }
	}
}
