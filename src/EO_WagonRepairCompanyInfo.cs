 /*
  * Wagon repair company holder with EDRPOU, branch, names and a nested station, plus two derived
  * strings for display.
  */
 using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
	[Serializable]
	[DataContract]
	public class EO_WagonRepairCompanyInfo
	{
		[DataMember]
		[XmlAttribute("edrpou")]
		public string Edrpou { get; set; }

		[DataMember]
		[XmlAttribute("branch_code")]
		public string BranchCode { get; set; }

		/// <summary>
		/// Joins the codes the same way as the terminal holder: null without Edrpou, otherwise
		/// Edrpou with "_" and BranchCode appended when set.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public string _Edrpou
		{
			get { return string.IsNullOrEmpty(Edrpou) ? null : Edrpou + (!string.IsNullOrEmpty(BranchCode) ? "_" + BranchCode : ""); }
			set { }
		}

		[DataMember]
		[XmlAttribute("name")]
		public string Name { get; set; }

		[DataMember]
		[XmlAttribute("short_name")]
		public string ShortName { get; set; }

		[DataMember]
		[XmlElement("station")]
		public MitaRia_StationInfo Station { get; set; }

		/// <summary>
		/// Gives, for example, "Depot (ЄДРПОУ:12345678_02)"; a null joined code leaves nothing
		/// after the colon.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public string ShowText { get { return string.Format("{0} (ЄДРПОУ:{1})", ShortName, _Edrpou); } set { } }
	}
}
