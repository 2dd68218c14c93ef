/*
 * Declares the data shapes this program serializes in two ways: as XML through XmlSerializer
 * attributes, and through data-contract serialization. Most members are plain string attributes.
 * TemplateInfo and UzRwcContract keep embedded XML as UTF-8 bytes with no byte-order mark and no
 * declaration, so the exact bytes can be kept and reused. UzRwcContract forms a chain in which
 * each link wraps the previous serialized contract and its changes. Its reader methods recurse
 * down that chain to the link that holds eContractData, and its Fill methods collect entries from
 * the newest link to the oldest. Some members appear in only one of the two serializations, such
 * as UZInfo's HasEPP flag and the Stamp element derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using LordaLia.WebOffice.Dom;


namespace LordaLia.FenveTro
{
    #region UZInfo
    /// <summary>
    /// Identification codes and names are XML attributes, while the documents, notification,
    /// addresses and managers are child elements. Address and Managers carry XmlElement, so each
    /// item is written as a repeated element with no wrapping list element.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UZInfo
	{
		[DataMember]
        [XmlAttribute("edrpou")]
		public string Edrpou
		{
			get;
			set;
		}
		[DataMember]
        [XmlAttribute("branch_code")]
		public string BranchCode
		{
			get;
			set;
		}
		[DataMember]
        [XmlAttribute("name")]
		public string Name
		{
			get;
			set;
		}
		[DataMember]
        [XmlAttribute("short_name")]
		public string ShortName
		{
			get;
			set;
		}

        /// <summary>
        /// The flag travels only in data-contract serialization. In XML it is represented by the
        /// Stamp element. Null and false both mean no stamp.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? HasEPP
        {
            get;
            set;
        }

        [DataMember]
        [XmlElement("request")]
		public DocDataInfo RequestDoc {
			get;
			set;
        }

        [DataMember]
        [XmlElement("response")]
		public DocDataInfo ResponseDoc {
			get;
			set;
        }

        [DataMember]
        [XmlElement("notification")]
		public NotificationInfo Notification {
			get;
			set;
        }

        [DataMember]
        [XmlElement("address")]
		public List<MitaRia_AddressInfo> Address
		{
			get;
			set;
		}

        [DataMember]
        [XmlElement("manager")]
		public List<MitaRia_Manager> Managers
		{
			get;
			set;
        }

        /// <summary>
        /// Stamp has no DataMember, so it exists only in XML. It is computed from HasEPP on every
        /// read rather than stored.
        /// </summary>
        [XmlElement("stamp")]
        public MitaRia_StampInfo Stamp
        {
            get
            {
                // Both null and false give a null stamp, so XmlSerializer writes no stamp element
                // for either.
                if (!HasEPP.HasValue || !HasEPP.Value)
                    return null;
                // Each read builds a new object with a fixed name. Any name read from XML is not
                // kept, only the fact that a stamp was present.
                return new MitaRia_StampInfo { Name = "Електронна печатка підприємства" };
            }
            // Reading XML that contains a stamp element sets HasEPP to true. If the element is
            // absent, the setter is not called and HasEPP keeps its previous value, which is null
            // on a new object.
            set { HasEPP = (value != null); }
        }
    }
    #endregion

    #region TemplateInfo
    /// <summary>
    /// Holds a template as raw bytes and exposes it to XmlSerializer as an arbitrary XML child
    /// element. Type, Description and Date are written as attributes of the template element.
    /// </summary>
    [Serializable]
    [XmlRoot("template")]
    [DataContract]
    public class TemplateInfo
    {
        /// <summary>
        /// UTF-8 bytes of the template document, without a byte-order mark or XML declaration. The
        /// DataXml setter fills this field and the Data property exposes it.
        /// </summary>
        private byte[] _Data;

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("date")]
        public string Date { get; set; }

        [XmlIgnore]
        public byte[] Data { get { return _Data; } }

        /// <summary>
        /// XmlAnyElement lets the serializer write the template's root element directly inside the
        /// template element, and pass an unknown child element back into the setter on read.
        /// </summary>
        [XmlAnyElement]
        public XmlElement DataXml
        {
            get
            {
                // Each get parses _Data again and returns a new element, so edits to the returned
                // element do not change _Data. _Data must already be set, because the MemoryStream
                // constructor rejects a null array.
                using (MemoryStream ms = new MemoryStream(_Data))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(ms);
                    return doc.DocumentElement;
                }
            }
            set
            {
                // A null element clears the stored bytes, so Data becomes null afterwards.
                if (value == null)
                {
                    _Data = null;
                    return;
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    // UTF8Encoding(false) suppresses the byte-order mark, and OmitXmlDeclaration
                    // drops the declaration, so _Data holds only the element markup.
                    using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
                    {
                        XmlDocument doc = new XmlDocument();
                        // Loading OuterXml into a new document detaches the element from its owner
                        // document, so it is saved as a standalone root.
                        doc.LoadXml(value.OuterXml);
                        doc.Save(writer);
                    }
                    // ToArray runs after the writer's using block closes, so all buffered output
                    // has been flushed into the stream before the bytes are copied.
                    _Data = ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the metadata and the byte count instead of the template content, to keep log
        /// lines short. Data must be non-null here, because its Length is read.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("<template type=\"{0}\" desc=\"{1}\" date=\"{2}\">Template size = {3} bytes</template>",
                this.Type, this.Description, this.Date, this.Data.Length);

            return sb.ToString();
        }
    }
    #endregion
    #region UzRwcContract
    /// <summary>
    /// One link in a chain of signed contract versions. A link holds either eContractData, the
    /// original contract, or a previous UzRwcContract plus the changes made to it. SignerInfo and
    /// Signature belong to this link only.
    /// </summary>
    [XmlRoot("uz-rwc-contract")]
    [DataContract]
    public class UzRwcContract
    {
        /// <summary>
        /// Exact bytes of the element passed to the DocumentDataXml setter. FillVerifyData uses
        /// them as the data that was signed, so they are kept as received rather than rebuilt.
        /// </summary>
        private byte[] _DocumentData;
        /// <summary>
        /// The older contract that this link wraps, parsed from a uz-rwc-contract child. It is
        /// mutually exclusive with _ContractData.
        /// </summary>
        private UzRwcContract _PrevDocumentData;
        /// <summary>
        /// Set only on the innermost link of the chain, parsed from an element that has a data
        /// child.
        /// </summary>
        private eContractData _ContractData;

        [XmlElement("signer")]
        public SignerInfo SignerInfo
        {
            get;
            set;
        }

        /// <summary>
        /// This is null on objects whose DocumentDataXml setter was never called. FillVerifyData
        /// skips such links.
        /// </summary>
        [XmlIgnore]
        public byte[] DocumentData { get { return _DocumentData; } }

        /// <summary>
        /// The get rebuilds XML from the parsed objects, while the set stores the incoming bytes
        /// and parses them. The get output therefore matches the received bytes only if
        /// serialization round-trips exactly.
        /// </summary>
        [XmlAnyElement]
        public XmlElement DocumentDataXml
        {
            get
            {
                // An original contract is serialized as itself, with no document-data wrapper.
                if (_ContractData != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Helper.GetXmlString(_ContractData));
                    return doc.DocumentElement;
                }
                else if (_PrevDocumentData != null)
                {
                    // An amended contract becomes a document-data element that holds the previous
                    // contract followed by its changes. This is the same shape that
                    // BuildNewUzRwcContract produces and that the setter parses.
                    string changes = null;
                    XmlDocument prevDoc = new XmlDocument();
                    
                    prevDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData));

                    // The changes go after the previous contract as a sibling element. The setter
                    // attaches changes only when a contract was seen before them, so this order
                    // must be kept.
                    if (_PrevDocumentData.ContractChanges != null)
                    {
                        XmlDocument changesDoc = new XmlDocument();
                        changesDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData.ContractChanges));

                        changes = changesDoc.DocumentElement.OuterXml;
                    }

                    XmlDocument dataDoc = new XmlDocument();
                    XmlElement el = dataDoc.CreateElement("document-data");
                    // Setting InnerXml parses the concatenated markup into child nodes of
                    // document-data. Both parts must therefore be well-formed elements.
                    el.InnerXml = prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(changes) ? changes : "");
                    dataDoc.AppendChild(el);

                    return dataDoc.DocumentElement;
                }

                // Returns null when neither form is present, for example on a new object or after
                // the element was set to null.
                return null;
            }
            // Stores the exact bytes first, then walks the direct children of the element to
            // decide which form of link this is. Child order matters.
            set
            {
                if (value == null)
                {
                    _DocumentData = null;
                    return;
                }

                // Serializes the same way as TemplateInfo.DataXml: a detached copy, UTF-8 without
                // a byte-order mark, and no declaration.
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(value.OuterXml);
                        doc.Save(writer);
                    }
                    _DocumentData = ms.ToArray();
                }

                // Null handling applies only to _DocumentData, so setting null leaves any
                // previously parsed _PrevDocumentData or _ContractData in place.
                foreach (XmlNode item in value)
                {
                    if (item.LocalName == "uz-rwc-contract")
                    {
                        // This recursion builds the whole chain. A nested contract's own
                        // document-data is parsed in turn by its own setter during
                        // deserialization.
                        _PrevDocumentData = Helper.Deserialize<UzRwcContract>(Encoding.UTF8.GetBytes(item.OuterXml));
                        _ContractData = null;
                    }
                    else if (item.LocalName == "uz-rwc-contract-changes" && _PrevDocumentData != null)
                    {
                        // Changes are stored on the previous link, not on this one, so
                        // ContractChanges always describes the edits made to the contract it sits
                        // beside.
                        _PrevDocumentData.ContractChanges = Helper.Deserialize<UzRwcContractChanges>(Encoding.UTF8.GetBytes(item.OuterXml));
                    }
                    else if (item.LocalName == "data")
                    {
                        // A data child marks an original contract. The whole incoming element, not
                        // only the child, is deserialized as eContractData.
                        _PrevDocumentData = null;
                        _ContractData = Helper.Deserialize<eContractData>(Encoding.UTF8.GetBytes(value.OuterXml));
                    }
                }
            }
        }

        /// <summary>
        /// Read-only, because the link is set only by parsing DocumentDataXml.
        /// </summary>
        [XmlIgnore]
        public UzRwcContract PrevDocumentData { get { return _PrevDocumentData; } }

        [XmlIgnore]
        public eContractData ContractData { get { return _ContractData; } }

        /// <summary>
        /// Marked XmlIgnore, so changes never serialize inside the contract element. They travel as
        /// a sibling in the parent's document-data, or after the contract in ToLog.
        /// </summary>
        [XmlIgnore]
        public UzRwcContractChanges ContractChanges { get; set; }

        /// <summary>
        /// A Base64 string. FillVerifyData decodes it, and a malformed value makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        [XmlElement("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Descends the chain to the innermost link, whose template applies to every version. For
        /// example, a contract amended twice descends two links. Every chain must end in a link
        /// with ContractData, otherwise PrevDocumentData is null at the end and the call fails.
        /// </summary>
        public byte[] GetXsl()
        {
            if (this.ContractData != null)
                return this.ContractData.Template.Data;

            return this.PrevDocumentData.GetXsl();
        }

        /// <summary>
        /// Uses the same descent as GetXsl, so it returns the original contract's data. The changes
        /// collected by FillChanges are not applied.
        /// </summary>
        public Data GetData()
        {
            if (this.ContractData != null)
                return this.ContractData.Data;
            
            return this.PrevDocumentData.GetData();
        }

        /// <summary>
        /// The same descent as GetData, with the result serialized through Helper.Serialize.
        /// </summary>
        public byte[] GetDataBytes()
        {
            if (this.ContractData != null)
                return Helper.Serialize(this.ContractData.Data);

            return this.PrevDocumentData.GetDataBytes();
        }

        /// <summary>
        /// Adds this link's signer and then recurses, so the list runs from the newest signer to
        /// the oldest. The caller supplies a non-null list. Links without a signer add nothing but
        /// do not stop the recursion.
        /// </summary>
        public void FillSignerInfo(ref List<SignerInfo> signerInfo)
        {
            if (this.SignerInfo != null)
                signerInfo.Add(this.SignerInfo);

            if (PrevDocumentData != null)
                PrevDocumentData.FillSignerInfo(ref signerInfo);
        }

        /// <summary>
        /// Collects changes from newest to oldest in the same way. Only links that had a
        /// uz-rwc-contract-changes sibling contribute.
        /// </summary>
        public void FillChanges(ref List<UzRwcContractChanges> changes)
        {
            if (ContractChanges != null)
                changes.Add(ContractChanges);

            if (PrevDocumentData != null)
                PrevDocumentData.FillChanges(ref changes);
        }

        /// <summary>
        /// Each entry pairs a link's exact signed bytes with its decoded signature and signer,
        /// ordered from newest to oldest. A link with bytes but an empty Signature yields an entry
        /// with a null Signature.
        /// </summary>
        public void FillVerifyData(ref List<VerifyData> data)
        {
            if (DocumentData != null)
                data.Add(new VerifyData() { DataForSign = this.DocumentData, Signature = !string.IsNullOrEmpty(this.Signature) ? Convert.FromBase64String(this.Signature) : null, SignerInfo = this.SignerInfo });

            if (PrevDocumentData != null)
                PrevDocumentData.FillVerifyData(ref data);
        }

        /// <summary>
        /// Starts a new version on top of this one. This contract, including its signer and
        /// signature, is wrapped with its pending ContractChanges. The result passes through the
        /// DocumentDataXml setter, so the new link's DocumentData holds the bytes to be signed. The
        /// new link has no signer or signature yet.
        /// </summary>
        public UzRwcContract BuildNewUzRwcContract()
        {
            string changes = null;
            XmlDocument prevDoc = new XmlDocument();

            // Serializing the whole object captures the current signature, so signing the new
            // version also covers the previous signature.
            prevDoc.LoadXml(Helper.GetXmlString(this));

            // The pending changes are set on this object by the caller. Once the wrapper is
            // parsed, they reappear as the ContractChanges of the new link's PrevDocumentData.
            if (this.ContractChanges != null)
            {
                XmlDocument changesDoc = new XmlDocument();
                changesDoc.LoadXml(Helper.GetXmlString(this.ContractChanges));

                changes = changesDoc.DocumentElement.OuterXml;
            }

            XmlDocument dataDoc = new XmlDocument();
            XmlElement el = dataDoc.CreateElement("document-data");
            el.InnerXml = prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(changes) ? changes : "");
            dataDoc.AppendChild(el);

            // Using an object initializer runs the setter, which fills DocumentData,
            // PrevDocumentData and ContractChanges from the wrapper.
            return new UzRwcContract { DocumentDataXml = dataDoc.DocumentElement };
        }

        /// <summary>
        /// Builds a compact log form that mirrors the XML layout and recurses through previous
        /// links. The data parts come from each link's ToLog, so large template content is
        /// summarized.
        /// </summary>
        public string ToLog()
        {
            string signer = (this.SignerInfo != null ? Helper.GetXmlString(this.SignerInfo, true) : "");
            // Either ContractData or PrevDocumentData must be set, because otherwise the recursive
            // ToLog call is made on null.
            string dataXml = (this._ContractData != null ? _ContractData.ToLog() : ("<document-data>" + _PrevDocumentData.ToLog() + "</document-data>"));
            string signature = (!string.IsNullOrEmpty(this.Signature) ? "<signature>" + this.Signature + "</signature>" : "");
            // Changes are placed after the closing contract tag, matching their sibling position
            // in document-data.
            string changes = (this.ContractChanges != null ? Helper.GetXmlString(this.ContractChanges, true) : "");
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("<uz-rwc-contract>{0}{1}{2}</uz-rwc-contract>{3}", signer, dataXml, signature, changes);

            return sb.ToString();
        }        
    }
    #endregion

    #region SignerInfo
    /// <summary>
    /// Describes one signature. Some members are marked XmlIgnore, so they travel only in
    /// data-contract serialization.
    /// </summary>
    [Serializable]
    [XmlRoot("signer")]
    [DataContract]
    public class SignerInfo
    {
        /// <summary>
        /// DocID, SignerEdrpou, OrgEdrpou and Text all carry XmlIgnore. They are therefore lost
        /// when a SignerInfo passes through the XML form, including when it is embedded in a
        /// UzRwcContract.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string DocID
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("type")]
        public string Type
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("signer_post")]
        public string SignerPost
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("signer_fio")]
        public string SignerFIO
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("signer_full")]
        public string SignerFIOFull
        {
            get;
            set;
        }

        /// <summary>
        /// The signature time is kept as an unparsed string, so its format is whatever the producer
        /// supplied.
        /// </summary>
        [DataMember]
        [XmlAttribute("dt")]
        public string SignatureDT
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("org_name")]
        public string OrgName
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute("division_name")]
        public string DivisionName
        {
            get;
            set;
        }

        [DataMember]
        [XmlIgnore]
        public string SignerEdrpou
        {
            get;
            set;
        }

        [DataMember]
        [XmlIgnore]
        public string OrgEdrpou
        {
            get;
            set;
        }

        [DataMember]
        [XmlIgnore]
        public string Text
        {
            get;
            set;
        }
    }
    #endregion

    #region SignatureHistory
    /// <summary>
    /// Serializes as a signers element with one signer element per entry, which matches
    /// SignerInfo's own root name.
    /// </summary>
    [Serializable]
    [XmlRoot("signers")]
    [DataContract]
    public class SignatureHistory
    {
        [DataMember]
        [XmlElement("signer")]
        public List<SignerInfo> Signers
        {
            get;
            set;
        }
    }
    #endregion

    #region MitaRia_ContractHeader
    /// <summary>
    /// A flat contract header in which every value, including dates and codes, is a string
    /// attribute left unparsed. Related documents are repeated RelatedDoc child elements.
    /// </summary>
    [XmlRoot("ContractHeader")]
    [DataContract]
    public class MitaRia_ContractHeader
    {
        /// <summary>
        /// A new header carries an empty list instead of null, so callers can add related documents
        /// directly. DataContractSerializer does not run constructors, so a header it creates has
        /// RelatedDocs set only from the incoming data.
        /// </summary>
        public MitaRia_ContractHeader()
        {
            RelatedDocs = new List<MitaRia_Header>();
        }

        [DataMember]
        [XmlAttribute("cr_id")]
        public string ContractId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_number")]
        public string ContractNumber
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_date")]
        public string ContractDate
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_type")]
        public string ContractType
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_dt_start")]
        public string ContractDateStart
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_dt_stop")]
        public string ContractDateStop
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("econtract_id")]
        public string eContractId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("econtract_number")]
        public string eContractNumber
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("econtract_date")]
        public string eContractDate
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("revision")]
        public string Revision
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("hash")]
        public string Hash
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("name")]
        public string Name
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_code")]
        public string StateCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_date")]
        public string StateDate
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_name")]
        public string StateName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_id")]
        public string ClientId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_name")]
        public string ClientName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_edrpou")]
        public string ClientEdrpou
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_branch_code")]
        public string ClientBranchCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_payer_code")]
        public string ClientPayerCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_transit_payer_code")]
        public string ClientTransitPayerCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_transit_payer_code_state")]
        public string ClientTransitPayerCodeState
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_sender_code")]
        public string ClientSenderCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("comment")]
        public string Comment
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_id")]
        public string LocationId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_name")]
        public string LocationName
        {
            get;
            set;
        }
        /// <summary>
        /// XmlElement on a list writes each item as its own RelatedDoc element, with no wrapper
        /// element around them.
        /// </summary>
        [DataMember]
        [XmlElement("RelatedDoc")]
        public List<MitaRia_Header> RelatedDocs
        {
            get;
            set;
        }
    }
    #endregion
    #region MitaRia_Header
    /// <summary>
    /// A document header made of string attributes. The only nesting is InformMessage, another
    /// header of the same type.
    /// </summary>
    [XmlRoot("DocumentHeader")]
    [DataContract]
    public class MitaRia_Header
    {
        [DataMember]
        [XmlAttribute("doc_id")]
        public string DocId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("parent_doc_id")]
        public string ParentDocId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("edoc_id")]
        public string eDocId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("econtract_id")]
        public string eContractId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("contract_id")]
        public string ContractId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("doc_type_id")]
        public string DocType
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("doc_type_name")]
        public string DocTypeName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_code")]
        public string StateCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_name")]
        public string StateName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("doc_date")]
        public string Date
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("doc_num")]
        public string Number
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_id")]
        public string ClientId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_name")]
        public string ClientName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("creator_id")]
        public string CreatorId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("creator_name")]
        public string CreatorName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("signer_id_uz")]
        public string SignerId_UZ
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("signer_fio_uz")]
        public string SignerFIO_UZ
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("signature_dt_uz")]
        public string SignatureDT_UZ
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("signer_fio_client")]
        public string SignerFIO_Client
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("signature_dt_client")]
        public string SignatureDT_Client
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_id")]
        public string LocationId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_name")]
        public string LocationName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("executor_id")]
        public string ExecutorId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("executor_name")]
        public string ExecutorName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("executor_date_begin")]
        public string ExecutorDateBegin
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("executor_date_end")]
        public string ExecutorDateEnd
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cover_doc_count")]
        public string CoverDocCount
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_id")]
        public string AdsId
        {
            get;
            set;
        }
        /// <summary>
        /// Because the type is recursive, an inform message can itself carry an inform message.
        /// Serialization follows the nesting until it reaches a null.
        /// </summary>
        [DataMember]
        [XmlElement("InformMessage")]
        public MitaRia_Header InformMessage
        {
            get;
            set;
        }
    }
    #endregion
    #region MitaRia_AdsHeader
    [XmlRoot("AdsHeader")]
    [DataContract]
    public class MitaRia_AdsHeader
    {
        /// <summary>
        /// This is initialised for the same reason as MitaRia_ContractHeader.RelatedDocs.
        /// </summary>
        public MitaRia_AdsHeader()
        {
            RelatedDocs = new List<MitaRia_Header>();
        }

        [DataMember]
        [XmlAttribute("ads_id")]
        public string AdsId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_type_id")]
        public string AdsTypeId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_type_name")]
        public string AdsTypeName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_type_sh_name")]
        public string AdsTypeShName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("esr_code")]
        public string EsrCode
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("station_name")]
        public string StationName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("wag_requested")]
        public string WagRequested
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("wag_approved")]
        public string WagApproved
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_dt_start")]
        public string AdsDtStart
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("ads_dt_stop")]
        public string AdsDtStop
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_id")]
        public string CrId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_number")]
        public string CrNumber
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_date")]
        public string CrDate
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("cr_type")]
        public string CrType
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_id")]
        public string StateId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("state_date")]
        public string StateDate
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_id")]
        public string LocationId
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("location_name")]
        public string LocationName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_state_name")]
        public string ClientStateName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("uz_state_name")]
        public string UzStateName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("client_name")]
        public string ClientName
        {
            get;
            set;
        }
        [DataMember]
        [XmlAttribute("executor_date")]
        public string ExecutorDate
        {
            get;
            set;
        }
        /// <summary>
        /// Uses the same flattened RelatedDoc layout as MitaRia_ContractHeader.
        /// </summary>
        [DataMember]
        [XmlElement("RelatedDoc")]
        public List<MitaRia_Header> RelatedDocs
        {
            get;
            set;
        }
    }
    #endregion

    #region NameValue
    /// <summary>
    /// A simple pair that is written as two attributes on a NameValue element.
    /// </summary>
    [Serializable]
    [XmlRoot("NameValue")]
    [DataContract]
    public class NameValue
    {
        [XmlAttribute("name")]
        [DataMember]
        public string Name { get; set; }

        [XmlAttribute("value")]
        [DataMember]
        public string Value { get; set; }
    }
    #endregion
    #region CodeName
    /// <summary>
    /// A code and its display name, both strings written as attributes.
    /// </summary>
    [XmlRoot("CodeName")]
    [DataContract]
    public class CodeName
    {
        [XmlAttribute("code")]
        [DataMember]
        public string Code { get; set; }

        [XmlAttribute("name")]
        [DataMember]
        public string Name { get; set; }
    }
    #endregion
    #region IdName
    /// <summary>
    /// An identifier and a name, plus an optional enabled flag.
    /// </summary>
    [XmlRoot("IdName")]
    [DataContract]
    public class IdName
    {
        [XmlAttribute("id")]
        [DataMember]
        public string Id { get; set; }

        [XmlAttribute("name")]
        [DataMember]
        public string Name { get; set; }

        [XmlAttribute("enabled")]
        [DataMember]
        public bool? Enabled { get; set; }
    }
    #endregion
}
