 /*
  * Wagon row used in the wagon lists of both the load record and the reference load record. Six
  * string values become XML attributes, while the approval and ident marks and the Checked flag
  * are data-contract only.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_LoadWagonInfo
	{
		[DataMember]
        [XmlAttribute("num")]
        public string Number { get; set; }

        [DataMember]
        [XmlAttribute("krs")]
        public string KRSCode { get; set; }

        [DataMember]
        [XmlAttribute("property")]
        public string Property { get; set; }

        [DataMember]
        [XmlAttribute("holder_edrpou")]
        public string HolderEdrpou { get; set; }

        [DataMember]
        [XmlAttribute("holder_name")]
        public string HolderName { get; set; }

        [DataMember]
        [XmlAttribute("empty_weight")]
        public string EmptyWeight { get; set; }

        [DataMember]
		[XmlIgnore]
		public string Approved { get; set; }

        [DataMember]
        [XmlIgnore]
		public string HasIdent { get; set; }

		/// <summary>
		/// Checked is a plain bool, so it starts as false and data contracts always write it.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public bool Checked { get; set; }
	}
}
