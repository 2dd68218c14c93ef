/*
 * Defines the XML and data-contract shapes for an ANCFD document, its request and search
 * parameters, and the signed envelope chain built around it. UzRwcANCFD is one signing level: its
 * DocumentDataXml setter stores the exact bytes a signature covers, then parses the children
 * either into the original data and template or into a nested previous envelope plus optional
 * changes. Each further signature wraps the previous signed envelope, so the Get and Fill methods
 * walk the chain recursively from the newest level to the innermost one. eANCFD is the root
 * wrapper: it reverses the collected lists so callers see the earliest level first, and it adds or
 * removes signing levels.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Request parameters carried as attributes of ancfd_parameter; with EmitDefaultValue set to
    /// false, a property left null is omitted from data-contract output, and XmlSerializer writes
    /// no attribute for a null string.
    /// </summary>
    [XmlRoot("ancfd_parameter")]
    [DataContract]
    public class eANCFDParam : BaseParam
    {
        [XmlAttribute("doc_type_id"), DataMember(EmitDefaultValue = false, Name = "doc_type_id")]
        public string DocTypeId { get; set; }

        [XmlAttribute("doc_id"), DataMember(EmitDefaultValue = false, Name = "doc_id")]
        public string DocId { get; set; }

        [XmlAttribute("an_id"), DataMember(EmitDefaultValue = false, Name = "an_id")]
        public string ANId { get; set; }

        [XmlAttribute("idf_mod"), DataMember(EmitDefaultValue = false, Name = "idf_mod")]
        public string idfMod { get; set; }

        [XmlAttribute("action"), DataMember(EmitDefaultValue = false, Name = "action")]
        public string Action { get; set; }

        [XmlAttribute("signer_ini"), DataMember(EmitDefaultValue = false, Name = "signer_ini")]
        public string SignerFIO { get; set; }

        [XmlAttribute("signer_post"), DataMember(EmitDefaultValue = false, Name = "signer_post")]
        public string SignerPost { get; set; }

        [XmlAttribute("signature_date"), DataMember(EmitDefaultValue = false, Name = "signature_date")]
        public string SignatureDT { get; set; }

        [XmlAttribute("signature_type"), DataMember(EmitDefaultValue = false, Name = "signature_type")]
        public string SignatureType { get; set; }

    }

    /// <summary>
    /// Flat search criteria, mostly attributes, sent as ancfd_search_parameter.
    /// </summary>
    [XmlRoot("ancfd_search_parameter")]
    [DataContract]
    public class eANCFDSearchParam : BaseParam
    {
        /// <summary>
        /// Each list entry is written as its own repeated state element, with no wrapping container
        /// element.
        /// </summary>
        [XmlElement("state"), DataMember(EmitDefaultValue = false, Name = "state")]
        public List<string> StateCode { get; set; }

        [XmlAttribute("doc_num"), DataMember(EmitDefaultValue = false, Name = "doc_num")]
        public string DocNumber { get; set; }

        [XmlAttribute("doc_date"), DataMember(EmitDefaultValue = false, Name = "doc_date")]
        public string DocDate { get; set; }

        [XmlAttribute("dispatch_doc_num"), DataMember(EmitDefaultValue = false, Name = "dispatch_doc_num")]
        public string DispatchDocNumber { get; set; }

        [XmlAttribute("dispatch_doc_seria"), DataMember(EmitDefaultValue = false, Name = "dispatch_doc_seria")]
        public string DispatchDocSeria { get; set; }

        [XmlAttribute("dispatch_doc_date"), DataMember(EmitDefaultValue = false, Name = "dispatch_doc_date")]
        public string DispatchDocDate { get; set; }

        [XmlAttribute("wagon_num"), DataMember(EmitDefaultValue = false, Name = "wagon_num")]
        public string WagonNumber { get; set; }

        [XmlAttribute("container_num"), DataMember(EmitDefaultValue = false, Name = "container_num")]
        public string ContainerNumber { get; set; }

        [XmlAttribute("departure_esr"), DataMember(EmitDefaultValue = false, Name = "departure_esr")]
        public List<string> DepartureEsr { get; set; }

        [XmlAttribute("arrival_esr"), DataMember(EmitDefaultValue = false, Name = "arrival_esr")]
        public List<string> ArrivalEsr { get; set; }

        [XmlAttribute("sender_edrpou"), DataMember(EmitDefaultValue = false, Name = "sender_edrpou")]
        public string SenderEdrpou { get; set; }

        [XmlAttribute("sender_branch_code"), DataMember(EmitDefaultValue = false, Name = "sender_branch_code")]
        public string SenderBranchCode { get; set; }

        [XmlAttribute("sender_code4"), DataMember(EmitDefaultValue = false, Name = "sender_code4")]
        public string SenderCode4 { get; set; }

        [XmlAttribute("recipient_edrpou"), DataMember(EmitDefaultValue = false, Name = "recipient_edrpou")]
        public string RecipientEdrpou { get; set; }

        [XmlAttribute("recipient_branch_code"), DataMember(EmitDefaultValue = false, Name = "recipient_branch_code")]
        public string RecipientBranchCode { get; set; }

        [XmlAttribute("recipient_code4"), DataMember(EmitDefaultValue = false, Name = "recipient_code4")]
        public string RecipientCode4 { get; set; }

        [XmlAttribute("etsng_code"), DataMember(EmitDefaultValue = false, Name = "etsng_code")]
        public string EtsngCode { get; set; }

        [XmlAttribute("date_set_from"), DataMember(EmitDefaultValue = false, Name = "date_set_from")]
        public string DateSetFrom { get; set; }

        [XmlAttribute("date_set_to"), DataMember(EmitDefaultValue = false, Name = "date_set_to")]
        public string DateSetTo { get; set; }

        [XmlAttribute("date_arrival_from"), DataMember(EmitDefaultValue = false, Name = "date_arrival_from")]
        public string DateArrivalFrom { get; set; }

        [XmlAttribute("date_arrival_to"), DataMember(EmitDefaultValue = false, Name = "date_arrival_to")]
        public string DateArrivalTo { get; set; }

        /// <summary>
        /// Start and Count are kept as strings, so no numeric range is checked here.
        /// </summary>
        [XmlAttribute("start"), DataMember(EmitDefaultValue = false, Name = "start")]
        public string Start { get; set; }

        [XmlAttribute("count"), DataMember(EmitDefaultValue = false, Name = "count")]
        public string Count { get; set; }
    }

    /// <summary>
    /// Unlike eANCFDSearchParam, criteria are grouped into nested elements, and DataMember without
    /// EmitDefaultValue=false writes null members into data-contract output.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "an_search_params")]
    public class AN_SearchParams
    {
        [XmlAttribute("doc_num"), DataMember]
        public string DocNumber { get; set; }

        [XmlAttribute("doc_date"), DataMember]
        public string DocDate { get; set; }

        [XmlAttribute("wagon_num"), DataMember]
        public string WagonNumber { get; set; }

        [XmlAttribute("container_num"), DataMember]
        public string ContainerNumber { get; set; }

        [XmlElement("dispatch-doc"), DataMember]
        public AN_DispatchDoc DispatchDoc { get; set; }

        [XmlElement("state_info"), DataMember]
        public AN_StateInfo StateInfo { get; set; }

        [XmlElement("recipient"), DataMember]
        public MitaRia_ClientInfo Recipient { get; set; }

        [XmlElement("sender"), DataMember]
        public MitaRia_ClientInfo Sender { get; set; }

        [XmlElement("cargo"), DataMember]
        public AN_CargoInfo Cargo { get; set; }

        [XmlElement("station-departure"), DataMember]
        public MitaRia_StationInfo StationDeparture { get; set; }

        [XmlElement("station-arrival"), DataMember]
        public MitaRia_StationInfo StationArrival { get; set; }

        [XmlAttribute("date_set_from"), DataMember]
        public string DateSetFrom { get; set; }

        [XmlAttribute("date_set_to"), DataMember]
        public string DateSetTo { get; set; }

        [XmlAttribute("date_arrival_from"), DataMember]
        public string DateArrivalFrom { get; set; }

        [XmlAttribute("date_arrival_to"), DataMember]
        public string DateArrivalTo { get; set; }
    }

    /// <summary>
    /// One signing level of the document. After the DocumentDataXml setter runs, either _eData is
    /// set (the innermost level, with the original data and template) or _PrevDocumentData is set
    /// (a level wrapping the previous signed envelope). SignerInfo and Signature belong to this
    /// level only.
    /// </summary>
    [XmlRoot("uz-rwc-ancfd")]
    [DataContract]
    public class UzRwcANCFD
    {
        [XmlElement("signer")]
        public SignerInfo SignerInfo { get; set; }

        /// <summary>
        /// Holds the exact bytes this level's signature covers; only the DocumentDataXml setter
        /// fills it, and the getter never rebuilds it.
        /// </summary>
        private byte[] _DocumentData;

        [XmlIgnore]
        public byte[] DocumentData { get { return _DocumentData; } }

        /// <summary>
        /// XmlSerializer hands the element that is not matched as signer or signature to this
        /// property when reading, and writes the getter's result when writing.
        /// </summary>
        [XmlAnyElement]
        public XmlElement DocumentDataXml
        {
            get
            {
                // The innermost level serializes its data and template again from the object model
                // rather than returning the stored bytes.
                if (_eData != null)
                {
                    var xDoc = new XmlDocument();
                    xDoc.LoadXml(Helper.GetXmlString(_eData));
                    return xDoc.DocumentElement;
                }
                // A wrapping level rebuilds document-data as the previous envelope followed by
                // that envelope's changes, which is the same layout the setter parses and
                // BuildNewUzRwc produces.
                if(_PrevDocumentData != null)
                {
                    string changesXml = null;

                    var prevDoc = new XmlDocument();
                    prevDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData));
                    if(_PrevDocumentData.Changes != null)
                    {
                        var changesDoc = new XmlDocument();
                        changesDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData.Changes));
                        changesXml = changesDoc.DocumentElement.OuterXml;
                    }
                    var xDoc = new XmlDocument();
                    var xEl = xDoc.CreateElement("document-data");
                    // Order matters: the nested envelope must come before the changes element,
                    // because the setter attaches changes only once _PrevDocumentData exists.
                    xEl.InnerXml = prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(changesXml) ? changesXml : "");
                    xDoc.AppendChild(xEl);

                    return xDoc.DocumentElement;
                }

                return null;
            }
            set
            {
                // A null value clears only the stored bytes; _eData and _PrevDocumentData keep
                // what they held before.
                if(value == null)
                {
                    _DocumentData = null;
                    return;
                }

                // Reloading and saving through XmlDocument, as UTF-8 without a BOM and without an
                // XML declaration, fixes the byte form stored as the data to sign. Changing these
                // settings changes the bytes that signatures are made and checked over.
                using (var ms = new System.IO.MemoryStream())
                {
                    var settings = new XmlWriterSettings
                    {
                        Encoding = new System.Text.UTF8Encoding(false),
                        OmitXmlDeclaration = true
                    };
                    using (var writer = XmlWriter.Create(ms, settings))
                    {
                        var xDoc = new XmlDocument();
                        xDoc.LoadXml(value.OuterXml);
                        xDoc.Save(writer);
                    }
                    _DocumentData = ms.ToArray();
                }

                // Only direct children are examined. For example, the children uz-rwc-ancfd then
                // uz-rwc-ancfd-changes give a wrapping level whose previous envelope carries those
                // changes, while a data child makes this the innermost level.
                foreach (XmlNode node in value)
                {
                    if (node.LocalName == "uz-rwc-ancfd")
                    {
                        // Setting a previous envelope clears _eData, so only one of the two stays
                        // set after this child.
                        _PrevDocumentData = Helper.Deserialize<UzRwcANCFD>(System.Text.Encoding.UTF8.GetBytes(node.OuterXml));
                        _eData = null;
                    }
                    else if (node.LocalName == "uz-rwc-ancfd-changes" && _PrevDocumentData != null)
                    {
                        // Changes are attached to the previous envelope, not to this level, which
                        // matches the getter reading _PrevDocumentData.Changes.
                        _PrevDocumentData.Changes = Helper.Deserialize<UzRwcANCFDChanges>(System.Text.Encoding.UTF8.GetBytes(node.OuterXml));
                    }
                    else if (node.LocalName == "data")
                    {
                        _PrevDocumentData = null;
                        // The whole value is deserialized, not only the data child, because
                        // eANCFDData's root is document-data and holds both data and template.
                        _eData = Helper.Deserialize<eANCFDData>(System.Text.Encoding.UTF8.GetBytes(value.OuterXml));
                    }
                }
            }
        }

        private UzRwcANCFD _PrevDocumentData;

        [XmlIgnore]
        public UzRwcANCFD PrevDocumentData { get { return _PrevDocumentData; } }

        private eANCFDData _eData;
        [XmlIgnore]
        public eANCFDData eData { get { return _eData; } }

        /// <summary>
        /// Changes is XmlIgnore, so serializing this level leaves it out; BuildNewUzRwc and the
        /// DocumentDataXml getter place it beside the envelope instead.
        /// </summary>
        [XmlIgnore]
        public UzRwcANCFDChanges Changes { get; set; }

        [XmlElement("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Looks for the template from this level inward: this level's changes template comes
        /// first, then the original template, then the previous level's result. If neither applies
        /// here, PrevDocumentData must be set.
        /// </summary>
        public byte[] GetXsl()
        {
            if (Changes != null && Changes.Template != null) return Changes.Template.Data;
            if (eData != null) return eData.Template.Data;
            return PrevDocumentData.GetXsl();
        }

        /// <summary>
        /// Returns the original data from the innermost level; changes recorded on outer levels are
        /// not merged into it.
        /// </summary>
        public ANCFDData GetData()
        {
            if (eData != null) return eData.Data;
            return PrevDocumentData.GetData();
        }

        /// <summary>
        /// Serializes the innermost data again instead of returning DocumentData, so the bytes hold
        /// only the data element, without the template or envelope.
        /// </summary>
        public byte[] GetDataBytes()
        {
            if (eData != null) return Helper.Serialize(eData.Data);
            return PrevDocumentData.GetDataBytes();
        }

        /// <summary>
        /// Adds this level's signer before recursing, so the list runs from the newest signer to
        /// the oldest, and eANCFD.GetSignerInfo reverses it. A level without a signer adds nothing,
        /// so list positions need not match levels.
        /// </summary>
        public void FillSignerInfo(ref List<SignerInfo> signerInfo)
        {
            if (SignerInfo != null)
            {
                signerInfo.Add(SignerInfo);
            }
            if (PrevDocumentData != null) PrevDocumentData.FillSignerInfo(ref signerInfo);
        }

        /// <summary>
        /// Collects changes in the same order, newest level first, skipping levels that have none.
        /// </summary>
        public void FillChanges(ref List<UzRwcANCFDChanges> changes)
        {
            if (Changes != null) changes.Add(Changes);
            if (PrevDocumentData != null) PrevDocumentData.FillChanges(ref changes);
        }

        /// <summary>
        /// Pairs each level's stored bytes with its signature decoded from Base64. A level that has
        /// bytes but no signature still adds an entry with a null Signature, and a level with null
        /// DocumentData is skipped.
        /// </summary>
        public void FillVerifyData(ref List<VerifyData> data)
        {
            if (DocumentData != null)
            {
                data.Add(new VerifyData()
                {
                    DataForSign = DocumentData,
                    Signature = !string.IsNullOrEmpty(Signature) ? Convert.FromBase64String(Signature) : null
                });
            }
            if (PrevDocumentData != null) PrevDocumentData.FillVerifyData(ref data);
        }

        /// <summary>
        /// Wraps this whole envelope, including its signer and signature, together with its
        /// changes, into a new unsigned level. The new object is filled through the DocumentDataXml
        /// setter, so its DocumentData becomes the bytes for the next signature and its
        /// PrevDocumentData is a newly parsed copy, not this instance.
        /// </summary>
        public UzRwcANCFD BuildNewUzRwc()
        {
            string changesXml = null;
            var prevDoc = new XmlDocument();
            // Because Changes is XmlIgnore, this serialization leaves the changes out, and they
            // are appended as a sibling below.
            prevDoc.LoadXml(Helper.GetXmlString(this));
            if (Changes != null)
            {
                var changesDoc = new XmlDocument();
                changesDoc.LoadXml(Helper.GetXmlString(Changes));
                changesXml = changesDoc.DocumentElement.OuterXml;
            }
            var xDoc = new XmlDocument();
            var xEl = xDoc.CreateElement("document-data");
            xEl.InnerXml = prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(changesXml) ? changesXml : "");
            xDoc.AppendChild(xEl);

            return new UzRwcANCFD() { DocumentDataXml = xDoc.DocumentElement };
        }

        /// <summary>
        /// Builds a log form of the chain. When _eData is null, _PrevDocumentData must be set.
        /// Changes_s is appended after the closing uz-rwc-ancfd tag, so the result can have two
        /// top-level elements; it becomes one document only once eANCFD.ToLog wraps it in ancfd.
        /// </summary>
        public string ToLog()
        {
            string SignerInfo_s = SignerInfo != null ? Helper.GetXmlString(SignerInfo, true): "";
            string Data_s = (_eData != null) ? _eData.ToLog() :  "<document-data>" + _PrevDocumentData.ToLog() + "</document-data>";
            string Signature_s = !string.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>": "";
            string Changes_s = Changes != null ? Helper.GetXmlString(Changes, true) : "";
            
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("<uz-rwc-ancfd>{0}{1}{2}</uz-rwc-ancfd>{3}", SignerInfo_s, Data_s, Signature_s, Changes_s);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Root wrapper holding the newest signing level; every accessor returns null when UzRwc is
    /// null.
    /// </summary>
    [XmlRoot("ancfd")]
    [DataContract]
    public class eANCFD
    {
        [XmlElement("uz-rwc-ancfd")]
        public UzRwcANCFD UzRwc { get; set; }

        /// <summary>
        /// Both accessors go through UzRwc, so UzRwc must be set before Changes is read or
        /// assigned.
        /// </summary>
        [XmlElement("uz-rwc-ancfd-changes")]
        public UzRwcANCFDChanges Changes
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
            if (UzRwc == null) return null;
            return UzRwc.GetXsl();
        }

        public ANCFDData GetData()
        {
            if (UzRwc == null) return null;
            return UzRwc.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (UzRwc == null) return null;
            return UzRwc.GetDataBytes();
        }

        /// <summary>
        /// The list is collected newest first and then reversed, so index 0 is the first signer.
        /// For example, an original signed by A, then wrapped and signed by B, gives [A, B].
        /// </summary>
        public List<SignerInfo> GetSignerInfo()
        {
            if (UzRwc == null) return null;
            var signers = new List<SignerInfo>();
            UzRwc.FillSignerInfo(ref signers);
            signers.Reverse();
            return signers;
        }

        /// <summary>
        /// Reversed like the signers, so the earliest level's changes come first.
        /// </summary>
        public List<UzRwcANCFDChanges> GetChanges()
        {
            if (UzRwc == null) return null;
            var changes = new List<UzRwcANCFDChanges>();
            UzRwc.FillChanges(ref changes);
            changes.Reverse();
            return changes;
        }

        public string GetSignature()
        {
            if (UzRwc == null) return null;
            return UzRwc.Signature;
        }

        /// <summary>
        /// Reversed so that entry 0 holds the innermost bytes and signature; unsigned levels appear
        /// with a null signature.
        /// </summary>
        public List<VerifyData> GetVerifyData()
        {
            if (UzRwc == null) return null;
            var verifyData = new List<VerifyData>();
            UzRwc.FillVerifyData(ref verifyData);
            verifyData.Reverse();
            return verifyData;
        }

        /// <summary>
        /// Returns the outermost level's bytes as they stand, without adding a level.
        /// </summary>
        public byte[] GetDataForSign()
        {
            if (UzRwc == null) return null;
            return UzRwc.DocumentData;
        }

        /// <summary>
        /// An unsigned outermost level is signed over its current bytes. Otherwise a new level
        /// wrapping the signed envelope becomes UzRwc, and its bytes are returned. DocId and ANId
        /// are XmlIgnore, so the serialize-and-parse step in BuildNewUzRwc drops them; they are
        /// read first and written back onto the innermost data of the new chain.
        /// </summary>
        public byte[] GetDataForNewSign()
        {
            if (UzRwc == null) return null;
            if (string.IsNullOrEmpty(UzRwc.Signature)) return UzRwc.DocumentData;
            var docId = UzRwc.GetData().DocId;
            var anId = UzRwc.GetData().ANId;

            UzRwc = UzRwc.BuildNewUzRwc();

            UzRwc.GetData().DocId = docId;
            UzRwc.GetData().ANId = anId;
            return UzRwc.DocumentData;
        }

        /// <summary>
        /// Removes the newest signature. A wrapping level is dropped by making its previous
        /// envelope the root, and the dropped level's own Changes go with it. A single level keeps
        /// its data and bytes but loses its signer and signature.
        /// </summary>
        public void DelLastSign()
        {
            if (UzRwc != null)
            {
                if (UzRwc.PrevDocumentData != null) UzRwc = UzRwc.PrevDocumentData;
                else
                {
                    UzRwc.Signature = null;
                    UzRwc.SignerInfo = null;
                }
            }
        }

        /// <summary>
        /// Wraps the chain's log string in ancfd, parses it, and writes it back indented as UTF-8
        /// without a BOM. UzRwc must be set, and the string must be well-formed XML or LoadXml
        /// throws.
        /// </summary>
        public string ToLog()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("<ancfd>{0}</ancfd>", UzRwc.ToLog());

            using (var ms = new System.IO.MemoryStream())
            {
                var settings = new XmlWriterSettings
                {
                    Encoding = new System.Text.UTF8Encoding(false), Indent = true
                };
                using (var writer = XmlWriter.Create(ms, settings))
                {
                    var xDoc = new XmlDocument();
                    xDoc.LoadXml(sb.ToString());
                    xDoc.Save(writer);
                }
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    /// <summary>
    /// Answer nests another eANCFDInfo of the same shape, so a reply can carry its own data, status
    /// and signers.
    /// </summary>
    [XmlRoot("ancfd-info")]
    [DataContract]
    public class eANCFDInfo
    {
        [XmlElement("data"), DataMember]
        public ANCFDData Data { get; set; }

        [XmlAttribute("status"), DataMember]
        public string Status { get; set; }

        [XmlElement("answer"), DataMember]
        public eANCFDInfo Answer { get; set; }

        /// <summary>
        /// Signers are written inside one signer-info element, with a signer child for each entry.
        /// </summary>
        [XmlArray("signer-info"), XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo)), DataMember]
        public List<SignerInfo> SignerInfo { get; set; }

    }

    /// <summary>
    /// Innermost payload; its root name document-data matches the element that the envelope setter
    /// deserializes into it.
    /// </summary>
    [XmlRoot("document-data")]
    [DataContract]
    public class eANCFDData
    {
        [XmlElement("data")]
        public ANCFDData Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        /// <summary>
        /// Template must be non-null, because its ToLog is called without a check.
        /// </summary>
        public string ToLog()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("<document-data>{0}{1}</document-data>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }

    [XmlRoot("uz-rwc-ancfd-changes")]
    [DataContract]
    public class UzRwcANCFDChanges
    {
        [XmlElement("data"), DataMember]
        public ANCFDData Data { get; set; }

        [XmlElement("template"), DataMember]
        public TemplateInfo Template { get; set; }

        /// <summary>
        /// As with eANCFDData.ToLog, Template must be set here.
        /// </summary>
        public string ToLog()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("<uz-rwc-ancfd-changes>{0}{1}</uz-rwc-ancfd-changes>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }

    /// <summary>
    /// Document content shared by the original payload and by changes.
    /// </summary>
    [Serializable, XmlRoot("data"), DataContract]
    public class ANCFDData
    {
        [XmlAttribute("idf_mod"), DataMember]
        public string idfMod { get; set; }

        /// <summary>
        /// ANId, DocId and DocTypeName are XmlIgnore but DataMember: they appear in data-contract
        /// output but never in the XML, so they are absent from signed bytes and from any
        /// parsed-again copy.
        /// </summary>
        [XmlIgnore, DataMember]
        public string ANId { get; set; }

        [XmlIgnore, DataMember]
        public string DocId { get; set; }

        [XmlAttribute("doc_type"), DataMember]
        public string DocType { get; set; }

        [XmlIgnore, DataMember]
        public string DocTypeName { get; set; }

        [XmlAttribute("doc_num"), DataMember]
        public string DocNumber { get; set; }

        [XmlAttribute("doc_date"), DataMember]
        public string DocDate { get; set; }

        [XmlElement("request"), DataMember]
        public DocDataInfo RequestDoc { get; set; }

        [XmlElement("dispatch-doc"), DataMember]
        public AN_DispatchDoc DispatchDoc { get; set; }

        [XmlElement("recipient"), DataMember]
        public MitaRia_ClientInfo Recipient { get; set; }

        [XmlElement("sender"), DataMember]
        public MitaRia_ClientInfo Sender { get; set; }

        [XmlElement("rolling-stock"), DataMember]
        public AN_RollingStock RollingStock { get; set; }

        [XmlElement("wagon"), DataMember]
        public AN_Wagon Wagon { get; set; }

        [XmlElement("container"), DataMember]
        public AN_Container Container { get; set; }

        [XmlElement("contrailer"), DataMember]
        public AN_Contrailer Contrailer { get; set; }

        [XmlElement("cargo"), DataMember]
        public AN_CargoInfo Cargo { get; set; }

        [XmlElement("station-departure"), DataMember]
        public MitaRia_StationInfo StationDeparture { get; set; }

        [XmlElement("station-arrival"), DataMember]
        public MitaRia_StationInfo StationArrival { get; set; }

        /// <summary>
        /// Each list entry is written as a repeated date element.
        /// </summary>
        [XmlElement("date"), DataMember]
        public List<MitaRia_DateInfo> Date { get; set; }
    }

    /// <summary>
    /// Has no XmlRoot; its element name comes from the referencing property, such as state_info.
    /// </summary>
    [Serializable, DataContract]
    public class AN_StateInfo
    {
        [XmlAttribute("code"), DataMember]
        public string Code { get; set; }

        [XmlAttribute("name"), DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Dispatch document reference, used both in search criteria and in the document data.
    /// </summary>
    [Serializable, DataContract]
    public class AN_DispatchDoc
    {
        [XmlAttribute("seria"), DataMember]
        public string Seria { get; set; }

        [XmlAttribute("doc_num"), DataMember]
        public string Number { get; set; }

        [XmlAttribute("ident"), DataMember]
        public string Ident { get; set; }

        [XmlAttribute("date"), DataMember]
        public string Date { get; set; }
    }

    [Serializable, DataContract]
    public class AN_CargoInfo
    {
        [XmlAttribute("etsng_code"), DataMember]
        public string EtsngCode { get; set; }

        [XmlAttribute("etsng_name"), DataMember]
        public string EtsngName { get; set; }

        [XmlAttribute("gnv_code"), DataMember]
        public string GngCode { get; set; }

        [XmlAttribute("gnv_name"), DataMember]
        public string GngName { get; set; }
    }

    /// <summary>
    /// Rolling stock details are written as krs attributes on a rolling-stock element.
    /// </summary>
    [Serializable, XmlRoot("rolling-stock"), DataContract]
    public class AN_RollingStock
    {
        [XmlAttribute("krs"), DataMember]
        public string Code { get; set; }

        [XmlAttribute("krs_name"), DataMember]
        public string Name { get; set; }

        [XmlAttribute("krs_short_name"), DataMember]
        public string ShortName { get; set; }
    }

    [Serializable, XmlRoot("wagon"), DataContract]
    public class AN_Wagon
    {
        /// <summary>
        /// Quantity is kept as text, so no numeric check is made on it.
        /// </summary>
        [XmlAttribute("quantity"), DataMember]
        public string Quantity { get; set; }
    }
}
