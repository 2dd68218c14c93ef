/*
 * These types model a signed document as a chain of layers, plus the request parameters, data and
 * validation around it. Each UzRwcRACFD layer holds either the document data and template directly
 * (eData) or a previous layer (PrevDocumentData) with optional changes. The DocumentDataXml setter
 * keeps the exact bytes that were signed and parses the child elements to pick between these two
 * forms. eRACFD walks the chain: it gathers signers, changes and verification pairs newest-first,
 * then reverses them so the oldest comes first. GetDataForNewSign wraps a signed layer in a new
 * unsigned one, and DelLastSign unwraps the outermost layer.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using LordaLia.WebOffice.Dom;
using System.Security.Cryptography.X509Certificates;


namespace LordaLia.FenveTro
{
	/// <summary>
	/// Row start and count are kept as strings, so no numeric parsing or range check happens here;
	/// with EmitDefaultValue false, a null value is left out of data-contract output.
	/// </summary>
	[XmlRoot("nsi_parameter")]
	[DataContract]
	public class NsiParam : BaseParam
	{

		[XmlAttribute("row_start")]
		[DataMember(Name = "row_start", EmitDefaultValue = false)]
		public string Start
		{
			get;
			set;
		}

		[XmlAttribute("row_count")]
		[DataMember(Name = "row_count", EmitDefaultValue = false)]
		public string Count
		{
			get;
			set;
		}

	}

	/// <summary>
	/// Filter values for a document lookup, all optional strings; with EmitDefaultValue false,
	/// unset ones are omitted from data-contract output rather than sent as null.
	/// </summary>
	[XmlRoot("doc_parameter")]
	[DataContract]
	public class DocParam : BaseParam
	{

		[XmlAttribute("doc_id")]
		[DataMember(Name = "doc_id", EmitDefaultValue = false)]
		public string DocId
		{
			get;
			set;
		}

		[XmlAttribute("departure_esr")]
		[DataMember(Name = "departure_esr", EmitDefaultValue = false)]
		public string DepartureEsr
		{
			get;
			set;
		}

		[XmlAttribute("sender_edrpou")]
		[DataMember(Name = "sender_edrpou", EmitDefaultValue = false)]
		public string SenderEdrpou
		{
			get;
			set;
		}

		[XmlAttribute("arrival_esr")]
		[DataMember(Name = "arrival_esr", EmitDefaultValue = false)]
		public string ArrivalEsr
		{
			get;
			set;
		}

		[XmlAttribute("recipient_edrpou")]
		[DataMember(Name = "recipient_edrpou", EmitDefaultValue = false)]
		public string RecipientEdrpou
		{
			get;
			set;
		}

		[XmlAttribute("doc_number")]
		[DataMember(Name = "doc_number", EmitDefaultValue = false)]
		public string DocNumber
		{
			get;
			set;
		}

		[XmlAttribute("wag_number")]
		[DataMember(Name = "wag_number", EmitDefaultValue = false)]
		public string WagNumber
		{
			get;
			set;
		}

		[XmlAttribute("readdressing_property")]
		[DataMember(Name = "readdressing_property", EmitDefaultValue = false)]
		public string ReaddressingProperty
		{
			get;
			set;
		}

	}

	/// <summary>
	/// One signed layer of the document: an optional signer and Base64 signature over the bytes in
	/// DocumentData, which describe either the base data or an earlier layer.
	/// </summary>
	[XmlRoot("uz-rwc-racfd")]
	[DataContract]
	public class UzRwcRACFD
	{
		
		[XmlElement("signer")]
		public SignerInfo SignerInfo
		{
			get;
			set;
		}

		/// <summary>
		/// Holds the UTF-8 bytes written from the element given to the DocumentDataXml setter;
		/// FillVerifyData pairs these bytes with the signature, so they are kept as captured rather
		/// than rebuilt from the parsed objects.
		/// </summary>
		private byte[] _DocumentData = null;
		[XmlIgnore]
		public byte[] DocumentData
		{
			get
			{
				return _DocumentData;
			}
		}

		[XmlAnyElement]
		public XmlElement DocumentDataXml
		{
			get
			{
				// eData takes priority; a layer only falls back to rebuilding from the previous
				// layer when it has no base data of its own.
				if (_eData != null)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(Helper.GetXmlString<eRACFDData>(_eData));
					return doc.DocumentElement;
				}
				else if (_PrevDocumentData != null)
				{
					// Produces a document-data element holding the previous layer's serialized
					// markup, followed by its changes element when present, the same shape that
					// the setter parses back.
					string sChanges = null;
					XmlDocument docPrev = new XmlDocument();
					docPrev.LoadXml(Helper.GetXmlString<UzRwcRACFD>(_PrevDocumentData));
					if (_PrevDocumentData.Changes != null)
					{
						XmlDocument docChanges = new XmlDocument();
						docChanges.LoadXml(Helper.GetXmlString<UzRwcRACFDChanges>(_PrevDocumentData.Changes));
						sChanges = docChanges.DocumentElement.OuterXml;
					}
					XmlDocument _doc = new XmlDocument();
					XmlElement dataElem = _doc.CreateElement("document-data");
					dataElem.InnerXml = docPrev.DocumentElement.OuterXml + (!String.IsNullOrEmpty(sChanges) ? sChanges : "");
					_doc.AppendChild(dataElem);
					return _doc.DocumentElement;
				}
				return null;
			}
			set
			{
				// A null value clears only the stored bytes; any parsed previous layer or base
				// data already set stays in place.
				if (value == null)
				{
					_DocumentData = null;
					return;
				}
				using (MemoryStream ms = new MemoryStream())
				{
					// No BOM and no XML declaration are written, so the stored bytes contain only
					// the element markup.
					XmlWriterSettings xmlSettings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true };
					using (XmlWriter xmlWriter = XmlWriter.Create(ms, xmlSettings))
					{
						var xmlDoc = new XmlDocument();
						xmlDoc.LoadXml(value.OuterXml);
						xmlDoc.Save(xmlWriter);
					}
					_DocumentData = ms.ToArray();
				}
				// Child nodes are read in document order, so a changes element is only attached
				// when a uz-rwc-racfd element came before it; a data child switches the layer to
				// base data and drops any previous layer.
				foreach (XmlNode item in value)
				{
					if (item.LocalName == "uz-rwc-racfd")
					{
						_PrevDocumentData = Helper.Deserialize<UzRwcRACFD>(Encoding.UTF8.GetBytes(item.OuterXml));
						_eData = null;
					}
					else if (item.LocalName == "uz-rwc-racfd-changes" && _PrevDocumentData != null)
					{
						// The changes are attached to the inner layer, not this one, so GetXsl and
						// FillChanges find them one level down.
						_PrevDocumentData.Changes = Helper.Deserialize<UzRwcRACFDChanges>(Encoding.UTF8.GetBytes(item.OuterXml));
					}
					else if (item.LocalName == "data")
					{
						_PrevDocumentData = null;
						// The whole document-data element is deserialized here, not just the data
						// child, because eRACFDData also carries the template element.
						_eData = Helper.Deserialize<eRACFDData>(Encoding.UTF8.GetBytes(value.OuterXml));
					}
				}
			}
		}

		private UzRwcRACFD _PrevDocumentData = null;
		[XmlIgnore]
		public UzRwcRACFD PrevDocumentData
		{
			get { return _PrevDocumentData; }
		}
		private eRACFDData _eData = null;
		[XmlIgnore]
		public eRACFDData eData
		{
			get { return _eData; }
		}

		[XmlIgnore]
		public UzRwcRACFDChanges Changes
		{
			get;
			set;
		}

		[XmlElement("signature")]
		public string Signature
		{
			get;
			set;
		}

		/// <summary>
		/// The newest template wins: this layer's changes template, then its own base template,
		/// then the previous layer's. The chain must end in a layer with eData, or the recursion
		/// reaches a null PrevDocumentData.
		/// </summary>
		public byte[] GetXsl()
		{
			if (Changes != null && Changes.Template != null)
				return Changes.Template.Data;
			if (eData != null)
				return eData.Template.Data;
			return PrevDocumentData.GetXsl();
		}

		/// <summary>
		/// Returns only the innermost base data; the Data of any changes along the chain is not
		/// merged in.
		/// </summary>
		public RACFDData GetData()
		{
			if (eData != null)
				return eData.Data;
			return PrevDocumentData.GetData();
		}

		public byte[] GetDataBytes()
		{
			if (eData != null)
				return Helper.Serialize<RACFDData>(eData.Data);
			return PrevDocumentData.GetDataBytes();
		}
		
		/// <summary>
		/// Adds this layer's signer before recursing, so the list runs from the newest signer to
		/// the oldest; eRACFD reverses it.
		/// </summary>
		public void FillSignerInfo(ref List<SignerInfo> signerInfo)
		{
			if (this.SignerInfo != null)
				signerInfo.Add(this.SignerInfo);
            if (PrevDocumentData != null)
            	PrevDocumentData.FillSignerInfo(ref signerInfo);
		}

		public void FillChanges(ref List<UzRwcRACFDChanges> changes)
		{
			if (Changes != null)
				changes.Add(Changes);
			if (PrevDocumentData != null)
				PrevDocumentData.FillChanges(ref changes);
		}

		/// <summary>
		/// Each layer with stored bytes adds one pair; an unsigned layer contributes a null
		/// signature, not a skipped entry.
		/// </summary>
		public void FillVerifyData(ref List<VerifyData> data)
		{
			if (DocumentData != null)
				data.Add(new VerifyData { DataForSign = DocumentData, Signature = !String.IsNullOrEmpty(this.Signature) ? Convert.FromBase64String(this.Signature) : null });
			if (PrevDocumentData != null)
				PrevDocumentData.FillVerifyData(ref data);
		}

		/// <summary>
		/// Serializes this whole layer, including signer and signature, together with its changes,
		/// and feeds the result through the DocumentDataXml setter. The new layer therefore gets
		/// fresh DocumentData bytes, an unsigned state and a previous layer re-parsed from XML
		/// rather than this instance.
		/// </summary>
		public UzRwcRACFD BuildNewUzRwc()
		{
			string sChanges = null;
			XmlDocument docPrev = new XmlDocument();
			docPrev.LoadXml(Helper.GetXmlString<UzRwcRACFD>(this));
			if (Changes != null)
			{
				XmlDocument docChanges = new XmlDocument();
				docChanges.LoadXml(Helper.GetXmlString<UzRwcRACFDChanges>(Changes));
				sChanges = docChanges.DocumentElement.OuterXml;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement dataElem = doc.CreateElement("document-data");
			dataElem.InnerXml = docPrev.DocumentElement.OuterXml + (!String.IsNullOrEmpty(sChanges) ? sChanges : "");
			doc.AppendChild(dataElem);
			return new UzRwcRACFD { DocumentDataXml = doc.DocumentElement };
		}

		/// <summary>
		/// Changes are appended after the closing uz-rwc-racfd tag, mirroring how they sit beside
		/// the layer in document-data.
		/// </summary>
		public string ToLog()
		{
			string signerLog = SignerInfo != null ? Helper.GetXmlString<SignerInfo>(SignerInfo, true) : "";
			string dataLog = eData != null ? eData.ToLog() : "<document-data>" + PrevDocumentData.ToLog() + "</document-data>";
			string signatureLog = !String.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>" : "";
			string changesLog = Changes != null ? Helper.GetXmlString<UzRwcRACFDChanges>(Changes, true) : "";
			StringBuilder log = new StringBuilder();
			log.AppendFormat(@"<uz-rwc-racfd>{0}{1}{2}</uz-rwc-racfd>{3}", signerLog, dataLog, signatureLog, changesLog);
			return log.ToString();
		}
	}

	[XmlRoot("racfd")]
	[DataContract]
	public class eRACFD
	{

		[XmlElement("uz-rwc-racfd")]
		public UzRwcRACFD UzRwc
		{
			get;
			set;
		}

		/// <summary>
		/// Proxies the top layer's changes, so UzRwc must already be set before this property is
		/// read or written.
		/// </summary>
		[XmlElement("uz-rwc-racfd-changes")]
		public UzRwcRACFDChanges Changes
		{
			get
			{
				return UzRwc.Changes;
			}
			set
			{
				UzRwc.Changes = value;
			}
		}

		public byte[] GetXsl()
		{
			if (UzRwc == null)
				return null;
			return UzRwc.GetXsl();
	    }

		public RACFDData GetData()
		{
			if (UzRwc == null)
				return null;
			return UzRwc.GetData();
		}

		public byte[] GetDataBytes()
		{
			if (UzRwc == null)
				return null;
			return UzRwc.GetDataBytes();
		}

		/// <summary>
		/// Example: inner layer signed by S1 wrapped by a layer signed by S2 gives [S2, S1] from
		/// the fill, then [S1, S2] after Reverse.
		/// </summary>
		public List<SignerInfo> GetSignerInfo()
		{
			if (UzRwc == null)
				return null;
			List<SignerInfo> signerInfo = new List<SignerInfo>();
			UzRwc.FillSignerInfo(ref signerInfo);
			signerInfo.Reverse();
			return signerInfo;
		}

		public List<UzRwcRACFDChanges> GetChanges()
		{
			if (UzRwc == null)
				return null;
			List<UzRwcRACFDChanges> changes = new List<UzRwcRACFDChanges>();
			UzRwc.FillChanges(ref changes);
			changes.Reverse();
			return changes;
		}

		public string GetSignature()
		{
			if (UzRwc == null)
				return null;
			return UzRwc.Signature;
		}

		public List<VerifyData> GetVerifyData()
		{
			if (UzRwc == null)
				return null;
			List<VerifyData> data = new List<VerifyData>();
			UzRwc.FillVerifyData(ref data);
			data.Reverse();
			return data;
		}

		/// <summary>
		/// Returns the top layer's captured bytes as they are, without wrapping, unlike
		/// GetDataForNewSign.
		/// </summary>
		public byte[] GetDataForSign()
		{
			if (UzRwc == null)
				return null;
			return UzRwc.DocumentData;
		}

		/// <summary>
		/// An unsigned top layer is signed as is. A signed one is wrapped first, replacing UzRwc,
		/// so calling this twice on a signed document nests twice.
		/// </summary>
		public byte[] GetDataForNewSign()
		{
			if (UzRwc == null)
				return null;
			if (String.IsNullOrEmpty(UzRwc.Signature))
				return UzRwc.DocumentData;
			// DocId and RAId are XmlIgnore, so the XML round trip in BuildNewUzRwc loses them;
			// they are saved here and copied onto the re-parsed data.
			string docId = UzRwc.GetData().DocId;
			string raId = UzRwc.GetData().RAId;
			UzRwc = UzRwc.BuildNewUzRwc();
			UzRwc.GetData().DocId = docId;
			UzRwc.GetData().RAId = raId;
			return UzRwc.DocumentData;
		}

		/// <summary>
		/// With more than one layer, the outermost is discarded whole; a single layer keeps its
		/// data and only loses its signer and signature.
		/// </summary>
		public void DelLastSign()
		{
			if (UzRwc != null)
			{
				if (UzRwc.PrevDocumentData != null)
				{
					UzRwc = UzRwc.PrevDocumentData;
				}
				else
				{
					UzRwc.Signature = null;
					UzRwc.SignerInfo = null;
				}
			}
		}
		/// <summary>
		/// The combined log markup is parsed and written back indented, so it must be well-formed
		/// XML, and UzRwc must be non-null.
		/// </summary>
		public string ToLog()
		{
			StringBuilder log = new StringBuilder();
			log.AppendFormat(@"<racfd>{0}</racfd>", UzRwc.ToLog());
			string logXML = "";
			using (MemoryStream ms = new MemoryStream())
			{
				XmlWriterSettings xmlSettings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
				using (XmlWriter xmlWriter = XmlWriter.Create(ms, xmlSettings))
				{
					var xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(log.ToString());
					xmlDoc.Save(xmlWriter);
				}
				logXML = Encoding.UTF8.GetString(ms.ToArray());
			}
			return logXML;
		}
		
	}

	/// <summary>
	/// Answer has the same type, so a reply can nest its own data, cover documents and signers
	/// under the original.
	/// </summary>
	[XmlRoot("racfd-info")]
	[DataContract]
	public class eRACFDInfo
	{
		
		[XmlElement("data")]
		[DataMember]
		public RACFDData Data
		{
			get;
			set;
		}

		[XmlElement("answer")]
		[DataMember]
		public eRACFDInfo Answer
		{
			get;
			set;
		}

		[XmlElement("cover_doc")]
		[DataMember]
		public List<MitaRia_CoverDocInfo> CoverDocs
		{
			get;
			set;
		}

		[XmlAttribute("status")]
		[DataMember]
		public string Status
		{
			get;
			set;
		}

		[XmlArray("signer-info")]
		[XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo))]
		[DataMember]
		public List<SignerInfo> SignerInfo
		{
			get;
			set;
		}
	}

	[XmlRoot("document-data")]
	[DataContract]
	public class eRACFDData
	{

		[XmlElement("data")]
		public RACFDData Data
		{
			get;
			set;
		}

		[XmlElement("template")]
		public TemplateInfo Template
		{
			get;
			set;
		}

		/// <summary>
		/// Template must be non-null, since its ToLog is called without a check.
		/// </summary>
		public string ToLog()
		{
			StringBuilder log = new StringBuilder();
			log.AppendFormat(@"<document-data>{0}{1}</document-data>", Helper.GetXmlString<RACFDData>(this.Data, true), this.Template.ToLog());
			return log.ToString();
		}
	}

	[XmlRoot("uz-rwc-racfd-changes")]
	[DataContract]
	public class UzRwcRACFDChanges
	{

		[XmlElement("data")]
		[DataMember]
		public RACFDData Data
		{
			get;
			set;
		}

		[XmlElement("template")]
		[DataMember]
		public TemplateInfo Template
		{
			get;
			set;
		}

		public string ToLog()
		{
			StringBuilder log = new StringBuilder();
			log.AppendFormat(@"<uz-rwc-racfd-changes>{0}{1}</uz-rwc-racfd-changes>", Helper.GetXmlString<RACFDData>(this.Data, true), this.Template.ToLog());
			return log.ToString();
		}
	}

	/// <summary>
	/// RAId, DocId and DocTypeName are data-contract only; XML serialization drops them, which is
	/// why GetDataForNewSign restores two of them.
	/// </summary>
	[XmlRoot("data")]
	[Serializable]
	[DataContract]
	public class RACFDData
	{

		[XmlIgnore]
		[DataMember]
		public string RAId
		{
			get;
			set;
		}

		[XmlIgnore]
		[DataMember]
		public string DocId
		{
			get;
			set;
		}

		[XmlAttribute("doc_type")]
		[DataMember]
		public string DocType
		{
			get;
			set;
		}

		[XmlIgnore]
		[DataMember]
		public string DocTypeName
		{
			get;
			set;
		}

		[XmlAttribute("doc_num")]
		[DataMember]
		public string DocNumber
		{
			get;
			set;
		}

		[XmlAttribute("doc_num_short")]
		[DataMember]
		public string DocNumberShort
		{
			get;
			set;
		}

		[XmlAttribute("doc_date")]
		[DataMember]
		public string DocDate
		{
			get;
			set;
		}

		[XmlElement("client")]
		[DataMember]
		public RA_ClientInfo Client
		{
			get;
			set;
		}

		[XmlElement("uz")]
		[DataMember]
		public UZInfo UZ
		{
			get;
			set;
		}
    }

	[XmlRoot("client")]
	[Serializable]
	[DataContract]
	public class RA_ClientInfo
	{

		[XmlIgnore]
		[DataMember]
		public string ActorIdRef
		{
			get;
			set;
		}

		[XmlAttribute("type_of_ownership")]
		[DataMember]
		public string TypeOfOwnership
		{
			get;
			set;
		}

		[XmlAttribute("edrpou")]
		[DataMember]
		public string Edrpou
		{
			get;
			set;
		}

		[XmlAttribute("branch_code")]
		[DataMember]
		public string BranchCode
		{
			get;
			set;
		}

		[XmlAttribute("name")]
		[DataMember]
		public string Name
		{
			get;
			set;
		}

		[XmlAttribute("short_name")]
		[DataMember]
		public string ShortName
		{
			get;
			set;
		}

		[XmlAttribute("name_ru")]
		[DataMember]
		public string NameRU
		{
			get;
			set;
		}

		[XmlAttribute("short_name_ru")]
		[DataMember]
		public string ShortNameRU
		{
			get;
			set;
		}

		[XmlAttribute("name_en")]
		[DataMember]
		public string NameEN
		{
			get;
			set;
		}

		[XmlAttribute("short_name_en")]
		[DataMember]
		public string ShortNameEN
		{
			get;
			set;
		}

		[XmlAttribute("ipn")]
		[DataMember]
		public string IPN
		{
			get;
			set;
		}

		[XmlAttribute("code4")]
		[DataMember]
		public string Code4
		{
			get;
			set;
		}

		[XmlIgnore]
		[DataMember]
		public bool? HasEPP
		{
			get;
			set;
		}

		[XmlElement("request")]
		[DataMember]
		public DocDataInfo RequestDoc
		{
			get;
			set;
		}

		[XmlElement("agreement")]
		[DataMember]
		public MitaRia_AgreementInfo Agreement
		{
			get;
			set;
		}

		[XmlElement("addressee")]
		[DataMember]
		public MitaRia_Manager Addressee
		{
			get;
			set;
		}

		[XmlElement("before")]
		[DataMember]
		public RA_BeforeInfo Before
		{
			get;
			set;
		}

		[XmlElement("after")]
		[DataMember]
		public RA_AfterInfo After
		{
			get;
			set;
		}

		[XmlElement("remark")]
		[DataMember]
		public MitaRia_RemarkInfo Remark
		{
			get;
			set;
		}

		[XmlElement("executor")]
		[DataMember]
		public MitaRia_ExecutorInfo Executor
		{
			get;
			set;
		}

		[XmlElement("notification")]
		[DataMember]
		public NotificationInfo Notification
		{
			get;
			set;
		}

		[XmlElement("application")]
		[DataMember]
		public List<MitaRia_CoverDocInfo> CoverDocs
		{
			get;
			set;
		}

		[XmlElement("manager")]
		[DataMember]
		public List<MitaRia_Manager> Managers
		{
			get;
			set;
		}
				
		/// <summary>
		/// When HasEPP is true, writing emits a stamp element with a fixed name. When reading, the
		/// presence of any stamp element sets HasEPP to true, and the stamp's own content is not
		/// kept.
		/// </summary>
		[XmlElement("stamp")]
		public MitaRia_StampInfo Stamp
		{
			get
			{
				if (HasEPP != null && HasEPP == true)
					return new MitaRia_StampInfo { Name = "Електронна печатка підприємства" };
				return null;
			}
			set
			{
				HasEPP = value != null;
			}
		}

		/// <summary>
		/// Needs Before and After set. It is true only when every shipping document has arrival
		/// status "6", the client matches the original recipient by Edrpou and branch,
		/// After.Property is "by_new_document", and each document with valid carriages shares at
		/// least one wagon number with some readdressing entry. Documents whose carriages are wrong
		/// skip the wagon check. The empty setter discards writes.
		/// </summary>
		[XmlIgnore]
		public bool CanReaddressPartly
		{
			get
			{
				if (Before.ShippingDocs == null || Before.ShippingDocs.Count == 0)
					return false;
				if (Before.ShippingDocs.Exists(x => x.ArrivalStatus != "6"))
					return false;
				if (this.Edrpou != Before.Recipient._Edrpou || this.BranchCode != Before.Recipient.BranchCode)
					return false;
				if (After.Property != "by_new_document")
					return false;
				foreach (var ship in Before.ShippingDocs)
				{
					if (!ship.CarriagesIsWrong)
					{
						List<string> wags = new List<string>();
						ship.Carriages.ForEach(x => wags.Add(x.WagNumber));
						if (!After.ReaddressingInfo.Exists(x => x.Carriages.Exists(y => wags.Contains(y.WagNumber))))
							return false;
					}
				}
				return true;
			}
			set { }
		}
	}

	[Serializable]
	[DataContract]
	public class RA_BeforeInfo
	{

		[XmlAttribute("carriage_type")]
		[DataMember]
		public string CarriageType
		{
			get;
			set;
		}

		[XmlElement("station-departure")]
		[DataMember]
		public MitaRia_StationInfo StationDeparture
		{
			get;
			set;
		}

		[XmlElement("station-arrival")]
		[DataMember]
		public MitaRia_StationInfo StationArrival
		{
			get;
			set;
		}

		[XmlElement("sender")]
		[DataMember]
		public MitaRia_ClientInfo Sender
		{
			get;
			set;
		}

		[XmlElement("recipient")]
		[DataMember]
		public MitaRia_ClientInfo Recipient
		{
			get;
			set;
		}

		[XmlElement("doc")]
		[DataMember]
		public List<RA_ShippingDocInfo> ShippingDocs
		{
			get;
			set;
		}

		/// <summary>
		/// True for no documents, any document without a number or any document with wrong
		/// carriages; the empty setter discards writes.
		/// </summary>
		[XmlIgnore]
		public bool ShippingDocsIsWrong
		{
			get
			{
				if (ShippingDocs == null || ShippingDocs.Count == 0)
					return true;
				if (ShippingDocs.Exists(x => String.IsNullOrEmpty(x.Number)))
					return true;
				if (ShippingDocs.Exists(x => x.CarriagesIsWrong))
					return true;
				return false;
			}
			set { }
		}
	}

	[Serializable]
	[DataContract]
	public class RA_AfterInfo
	{

		[XmlAttribute("property")]
		[DataMember]
		public string Property
		{
			get;
			set;
		}

		[XmlIgnore]
		[DataMember]
		public bool? WagonsForRepair
		{
			get;
			set;
		}

		/// <summary>
		/// Maps to the nullable flag: "1" gives true, "0" gives false, and any other text, for
		/// example "yes", gives null, which is then omitted on write.
		/// </summary>
		[XmlAttribute("wagons_for_repair")]
		public string _WagonsForRepair
		{
			get
			{
				if (WagonsForRepair == null)
					return null;
				if (WagonsForRepair == false)
					return "0";
				return "1";
			}
			set
			{
				if (value == "1")
					WagonsForRepair = true;
				else if (value == "0")
					WagonsForRepair = false;
				else
					WagonsForRepair = null;
			}
		}

		[XmlElement("station-readdressing")]
		[DataMember]
		public MitaRia_StationInfo StationReaddressing
		{
			get;
			set;
		}

		[XmlElement("readdressing-info")]
		[DataMember]
		public List<RA_ReaddressingInfo> ReaddressingInfo
		{
			get;
			set;
		}

		/// <summary>
		/// Checks run in order and the first failure returns true. Repair company details are
		/// required only when WagonsForRepair is true.
		/// </summary>
		[XmlIgnore]
		public bool ReaddressingInfoIsWrong
		{
			get
			{
				if (ReaddressingInfo == null || ReaddressingInfo.Count == 0)
					return true;
				if (ReaddressingInfo.Exists(x => x.CarriagesIsWrong))
					return true;
				if (WagonsForRepair == true)
				{
					if (ReaddressingInfo.Exists(x => x.WagonRepairCompany == null || String.IsNullOrEmpty(x.WagonRepairCompany.Edrpou)))
						return true;
				}
				// The arrival station is checked before the recipient test, so the CountryCode
				// lookup below never sees a null StationArrival; country code "804" also requires
				// a recipient Edrpou.
				if (ReaddressingInfo.Exists(x => x.StationArrival == null || String.IsNullOrEmpty(x.StationArrival.EsrCode)))
					return true;
				if (ReaddressingInfo.Exists(x => x.Recipient == null || String.IsNullOrEmpty(x.Recipient.Code4) || (x.StationArrival.CountryCode == "804" && String.IsNullOrEmpty(x.Recipient.Edrpou))))
					return true;
				if (ReaddressingInfo.Exists(x => x.TariffPayer == null || String.IsNullOrEmpty(x.TariffPayer.Type) || String.IsNullOrEmpty(x.TariffPayer.PayerCode)))
					return true;
				// The additional-fees payer always needs a type, and also a payer code unless the
				// type is "4".
				if (ReaddressingInfo.Exists(x => x.AdditionalFeesPayer == null || String.IsNullOrEmpty(x.AdditionalFeesPayer.Type) || (x.AdditionalFeesPayer.Type != "4" && String.IsNullOrEmpty(x.AdditionalFeesPayer.PayerCode))))
					return true;
				return false;
			}
			set { }
		}
	}
}
