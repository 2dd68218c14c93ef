/*
 * Defines the data contracts for searching approvals and the XML model of a document that is
 * signed in nested layers. Each UzRwcEOCFD layer holds a signer, a signature and a document-data
 * payload. The payload is either the base data plus template, or the whole previous layer
 * serialized together with its optional changes, so each signature wraps the earlier ones. eEOCFD
 * is the root wrapper. It walks the chain through the Fill methods and reverses the collected
 * lists so the innermost layer comes first. It also produces the bytes for the next signature,
 * wrapping a new layer when the current one is already signed. EOCFDData members marked XmlIgnore
 * travel only through data contracts and never enter the signed XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using LordaLia.WebOffice.Dom;
using LordaLia.WCFErrorHandlers;

namespace LordaLia.FenveTro
{
    #region Параметры запросов

    #region Поиск согласований

    /// <summary>
    /// Filter set for searching approvals, carried only as a data contract; unlike the filter types
    /// it holds, it has no XML attribute markings.
    /// </summary>
    [DataContract]
    public class EO_ApproveSearchParams
    {
        [DataMember]
        public string EOrderType { get; set; }

        [DataMember]
        public EO_FilterStation DepartureStation { get; set; }

        [DataMember]
        public EO_FilterRailway DepartureRailway { get; set; }

        [DataMember]
        public EO_FilterStation ArrivalStation { get; set; }

        [DataMember]
        public EO_FilterRailway ArrivalRailway { get; set; }

        [DataMember]
        public EO_FilterRecipient Recipient { get; set; }

        [DataMember]
        public EO_FilterCargo Cargo { get; set; }

        [DataMember]
        public EO_FilterNumber WagonsCount { get; set; }

        [DataMember]
        public EO_FilterNumber TotalWeight { get; set; }

        [DataMember]
        public WL_RollingStock KRS { get; set; }

        [DataMember]
        public string WagonProperty { get; set; }

        [DataMember]
        public MitaRia_AdministrationInfo WagonAdministrationOwner { get; set; }

        [DataMember]
        public EO_FilterRSOwner RSOwner { get; set; }
    }

    /// <summary>
    /// The filter types below mark each property with both DataMember and XmlAttribute. Under
    /// XmlSerializer they become flat attributes, and under the data contract serializer they
    /// become members.
    /// </summary>
    [DataContract]
    public class EO_FilterState
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute("value")]
        public bool Value { get; set; }
    }

    /// <summary>
    /// Rule and Number are both plain strings, so no numeric check or rule validation happens at
    /// this level.
    /// </summary>
    [DataContract]
    public class EO_FilterNumber
    {
        [DataMember]
        [XmlAttribute("rule")]
        public string Rule { get; set; }

        [DataMember]
        [XmlAttribute("number")]
        public string Number { get; set; }
    }

    [DataContract]
    public class EO_FilterCargo
    {
        [DataMember]
        [XmlAttribute("ng_code")]
        public string NGCode { get; set; }

        [DataMember]
        [XmlAttribute("ng_name")]
        public string NGName { get; set; }

        [DataMember]
        [XmlAttribute("etsng_code")]
        public string EtsngCode { get; set; }

        [DataMember]
        [XmlAttribute("etsng_name")]
        public string EtsngName { get; set; }
    }

    [DataContract]
    public class EO_FilterStation
    {
        [DataMember]
        [XmlAttribute("code")]
        public string EsrCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    [DataContract]
    public class EO_FilterRailway
    {
        [DataMember]
        [XmlAttribute("code")]
        public string RailwayCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string RailwayName { get; set; }
    }

    [DataContract]
    public class EO_FilterRSOwner
    {
        [DataMember]
        [XmlAttribute("code")]
        public string OwnerCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string OwnerName { get; set; }
    }

    [DataContract]
    public class EO_FilterRecipient
    {
        [DataMember]
        [XmlAttribute("code4")]
        public string Code4 { get; set; }
    }

    [DataContract]
    public class EO_FilterPayer
    {
        [DataMember]
        [XmlAttribute("code")]
        public string PayerCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string PayerName { get; set; }
    }

    #endregion

    /// <summary>
    /// Pairs a document identifier with its payload; both are strings written as XML attributes.
    /// </summary>
    [DataContract]
    public class DocForSign
    {
        [DataMember]
        [XmlAttribute("doc_id")]
        public string DocId { get; set; }

        [DataMember]
        [XmlAttribute("doc_data")]
        public string DocData { get; set; }
    }

    #endregion

    #region Объекты запросов

    /// <summary>
    /// One signing layer of a document; layers nest through the document-data payload, with the
    /// outermost layer holding the last signature.
    /// </summary>
    [XmlRoot("uz-rwc-eocfd")]
    [DataContract]
    public class UzRwcEOCFD
    {
        [XmlElement("signer")]
        public SignerInfo SignerInfo { get; set; }

        /// <summary>
        /// Previous signed layer parsed out of this layer's document-data. The DocumentDataXml
        /// setter clears _eData whenever it sets this field.
        /// </summary>
        private UzRwcEOCFD _PrevDocumentData;
        /// <summary>
        /// Base payload (data plus template) held only by the innermost layer; the setter clears
        /// _PrevDocumentData when it sets this field.
        /// </summary>
        private eEOCFDData _eData;

        /// <summary>
        /// Bytes that are signed or verified for this layer: DocumentDataXml re-serialized as
        /// UTF-8. The result is null when the layer has no payload.
        /// </summary>
        [XmlIgnore]
        public byte[] DocumentData
        {
            get
            {
                if (DocumentDataXml == null)
                    return null;
                using (var _stream = new MemoryStream())
                {
                    var _settings = new XmlWriterSettings();
                    // With no BOM and no declaration, the bytes depend only on the element
                    // content. Changing these settings changes the bytes that existing signatures
                    // were made over.
                    _settings.Encoding = new UTF8Encoding(false);
                    _settings.OmitXmlDeclaration = true;

                    using (var writer = XmlWriter.Create(_stream, _settings))
                    {
                        var _doc = new XmlDocument();
                        // Loading through OuterXml copies the element into a standalone document
                        // before it is written out.
                        _doc.LoadXml(DocumentDataXml.OuterXml);
                        _doc.Save(writer);
                    }

                    return _stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Payload of this layer as an XML element. It is rebuilt from the parsed state on every
        /// get, so edits made to the returned element are not kept.
        /// </summary>
        [XmlAnyElement]
        public XmlElement DocumentDataXml
        {
            get
            {
                // Innermost layer: eEOCFDData serializes with the root element document-data, so
                // it needs no extra wrapping.
                if (_eData != null)
                {
                    var _doc = new XmlDocument();
                    _doc.LoadXml(Helper.GetXmlString<eEOCFDData>(_eData));
                    return _doc.DocumentElement;
                }
                // Outer layer: Changes is XmlIgnore, so the previous layer's serialized XML lacks
                // its changes. They are appended after it as a sibling uz-rwc-eocfd-changes
                // element inside a new document-data element.
                if (_PrevDocumentData != null)
                {
                    string _ch = null;
                    var _prevDoc = new XmlDocument();
                    _prevDoc.LoadXml(Helper.GetXmlString<UzRwcEOCFD>(_PrevDocumentData));
                    if (_PrevDocumentData.Changes != null)
                    {
                        var _changesDoc = new XmlDocument();
                        _changesDoc.LoadXml(Helper.GetXmlString<UzRwcEOCFDChanges>(_PrevDocumentData.Changes));
                        _ch = _changesDoc.DocumentElement.OuterXml;
                    }
                    var _dataDoc = new XmlDocument();
                    var _dataElement = _dataDoc.CreateElement("document-data");
                    _dataElement.InnerXml = _prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(_ch) ? _ch : "");
                    _dataDoc.AppendChild(_dataElement);

                    return _dataDoc.DocumentElement;
                }
                return null;
            }
            set
            {
                // Walks the children of the incoming element in document order, so the order of
                // elements matters.
                foreach (System.Xml.XmlNode _node in value)
                    if (_node.LocalName == "uz-rwc-eocfd")
                    {
                        // A uz-rwc-eocfd child becomes the previous layer and discards any base
                        // payload.
                        _PrevDocumentData = Helper.Deserialize<UzRwcEOCFD>(Encoding.UTF8.GetBytes(_node.OuterXml));
                        _eData = null;
                    }
                    else if (_node.LocalName == "uz-rwc-eocfd-changes" && _PrevDocumentData != null)
                    {
                        // Changes attach only to a previous layer that has already been parsed. A
                        // changes element that comes before the uz-rwc-eocfd element is ignored.
                        _PrevDocumentData.Changes = Helper.Deserialize<UzRwcEOCFDChanges>(Encoding.UTF8.GetBytes(_node.OuterXml));
                    }
                    else if (_node.LocalName == "data")
                    {
                        // A data child means the incoming element is itself a base document-data,
                        // so the whole value is deserialized, not just the child.
                        _PrevDocumentData = null;
                        _eData = Helper.Deserialize<eEOCFDData>(Encoding.UTF8.GetBytes(value.OuterXml));
                    }
            }
        }

        [XmlIgnore]
        public UzRwcEOCFD PrevDocumentData { get { return _PrevDocumentData; } }

        [XmlIgnore]
        public eEOCFDData eData { get { return _eData; } }

        [XmlIgnore]
        public UzRwcEOCFDChanges Changes { get; set; }

        [XmlElement("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// Searches nearest first: this layer's changes template, then the base template, then the
        /// same search one layer down. For example, with layers A (base), B (changes with a
        /// template) and C (no changes), calling C.GetXsl() returns B's template.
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
        /// Changes.Data is not consulted here. The result is the innermost base data object,
        /// reached by recursion through the previous layers.
        /// </summary>
        public EOCFDData GetData()
        {
            if (eData != null)
                return eData.Data;
            return PrevDocumentData.GetData();
        }

        /// <summary>
        /// Serializes the base data anew rather than returning any layer's signed bytes.
        /// </summary>
        public byte[] GetDataBytes()
        {
            if (eData != null)
                return Helper.Serialize<EOCFDData>(eData.Data);
            return PrevDocumentData.GetDataBytes();
        }

        /// <summary>
        /// Adds this layer before recursing, so the list runs outermost first; eEOCFD reverses it
        /// afterwards.
        /// </summary>
        public void FillSignerInfo(ref List<SignerInfo> signerInfo)
        {
            if (SignerInfo != null)
                signerInfo.Add(SignerInfo);

            if (PrevDocumentData != null)
                PrevDocumentData.FillSignerInfo(ref signerInfo);
        }

        public void FillChanges(ref List<UzRwcEOCFDChanges> changes)
        {
            if (Changes != null)
                changes.Add(Changes);
            if (PrevDocumentData != null)
                PrevDocumentData.FillChanges(ref changes);
        }

        /// <summary>
        /// Each entry pairs a layer's signed bytes with its Base64-decoded signature, or with null
        /// when the layer is unsigned. A layer without a payload adds no entry but still recurses.
        /// </summary>
        public void FillVerifyData(ref List<VerifyData> data)
        {
            if (DocumentData != null)
            {
                data.Add(new VerifyData
                {
                    DataForSign = DocumentData,
                    Signature = !string.IsNullOrEmpty(Signature) ? Convert.FromBase64String(Signature) : null
                });
            }

            if (PrevDocumentData != null)
                PrevDocumentData.FillVerifyData(ref data);
        }

        /// <summary>
        /// Wraps this whole layer in a fresh outer layer. It serializes this layer (signer,
        /// payload, signature), appends its changes as a sibling element, and passes the resulting
        /// document-data element to the setter, which parses it back into PrevDocumentData. The new
        /// layer has no signer, signature or changes of its own.
        /// </summary>
        public UzRwcEOCFD BuildNewUzRwc()
        {
            string _ch = null;
            var _prevDoc = new XmlDocument();
            _prevDoc.LoadXml(Helper.GetXmlString<UzRwcEOCFD>(this));
            if (this.Changes != null)
            {
                var _changesDoc = new XmlDocument();
                _changesDoc.LoadXml(Helper.GetXmlString<UzRwcEOCFDChanges>(Changes));
                _ch = _changesDoc.DocumentElement.OuterXml;
            }
            var _dataDoc = new XmlDocument();
            var _dataElement = _dataDoc.CreateElement("document-data");
            _dataElement.InnerXml = _prevDoc.DocumentElement.OuterXml + (!string.IsNullOrEmpty(_ch) ? _ch : "");
            _dataDoc.AppendChild(_dataElement);

            return new UzRwcEOCFD { DocumentDataXml = _dataDoc.DocumentElement };
        }

        /// <summary>
        /// Builds a log string with the same nesting as DocumentDataXml, using each layer's own
        /// ToLog; the changes are written after the closing tag.
        /// </summary>
        public string ToLog()
        {
            var _signer = SignerInfo != null ? Helper.GetXmlString<SignerInfo>(SignerInfo, true) : "";
            var _data = _eData != null ? _eData.ToLog() : "<document-data>" + _PrevDocumentData.ToLog() + "</document-data>";
            var _signature = !string.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>": "";
            var _changes = Changes != null ? Helper.GetXmlString<UzRwcEOCFDChanges>(Changes, true) : "";
            var _sb = new StringBuilder();
            _sb.AppendFormat("<uz-rwc-eocfd>{0}{1}{2}</uz-rwc-eocfd>{3}", _signer, _data, _signature, _changes);
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Root of the signed chain; UzRwc is the outermost layer.
    /// </summary>
    [XmlRoot("eocfd")]
    [DataContract]
    public class eEOCFD
    {
        [XmlElement("uz-rwc-eocfd")]
        public UzRwcEOCFD UzRwc { get; set; }

        /// <summary>
        /// Delegates to the layer, so UzRwc must be set before either accessor runs. On XML read,
        /// the uz-rwc-eocfd element must therefore come before this one.
        /// </summary>
        [XmlElement("uz-rwc-eocfd-changes")]
        public UzRwcEOCFDChanges Changes
        {
            get { return UzRwc.Changes; }
            set { UzRwc.Changes = value; }
        }

        public byte[] GetXsl()
        {
            if (UzRwc == null)
                return null;
            return UzRwc.GetXsl();
        }

        public EOCFDData GetData()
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
        /// Reversed so the first signer (innermost layer) comes first. For layers A, B and C, the
        /// walk yields C, B, A, and A, B, C is returned.
        /// </summary>
        public List<SignerInfo> GetSignerInfo()
        {
            if (UzRwc == null)
                return null;
            var _signerInfo = new List<SignerInfo>();
            UzRwc.FillSignerInfo(ref _signerInfo);
            _signerInfo.Reverse();

            return _signerInfo;
        }

        public List<UzRwcEOCFDChanges> GetChanges()
        {
            if (UzRwc == null)
                return null;
            var _changes = new List<UzRwcEOCFDChanges>();
            UzRwc.FillChanges(ref _changes);
            _changes.Reverse();
            return _changes;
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
            var _data = new List<VerifyData>();
            UzRwc.FillVerifyData(ref _data);
            _data.Reverse();
            return _data;
        }

        /// <summary>
        /// Bytes of the outermost layer as it stands, used to check the last signature.
        /// </summary>
        public byte[] GetDataForSign()
        {
            if (UzRwc == null)
                return null;

            return UzRwc.DocumentData;
        }

        /// <summary>
        /// Returns the bytes for the next signature. If Signature is empty and no signer name is
        /// set, the outer layer is signed in place. Otherwise, a new unsigned layer is wrapped
        /// around it and its bytes are returned.
        /// </summary>
        public byte[] GetDataForNewSign()
        {
            if (UzRwc == null)
                return null;

            if (string.IsNullOrEmpty(UzRwc.Signature))
                if (UzRwc.SignerInfo == null || string.IsNullOrEmpty(UzRwc.SignerInfo.SignerFIO))
                    return UzRwc.DocumentData;

            // DocId and EOId are XmlIgnore and are lost when BuildNewUzRwc round-trips through
            // XML. They are read first and written back onto the new innermost data object.
            var _docId = UzRwc.GetData().DocId;
            var _eoId = UzRwc.GetData().EOId;
            UzRwc = UzRwc.BuildNewUzRwc();
            UzRwc.GetData().DocId = _docId;
            UzRwc.GetData().EOId = _eoId;

            return UzRwc.DocumentData;
        }

        /// <summary>
        /// Removes the outermost signature. When a layer exists below, the whole outer layer is
        /// dropped, including its changes. On a single layer, only the signature and signer are
        /// cleared and the base payload is kept.
        /// </summary>
        public void DelLastSign()
        {
            if (UzRwc != null)
            {
                if (UzRwc.PrevDocumentData != null)
                    UzRwc = UzRwc.PrevDocumentData;
                else
                {
                    UzRwc.Signature = null;
                    UzRwc.SignerInfo = null;
                }
            }
        }

        /// <summary>
        /// UzRwc must be set. The chain log is wrapped in eocfd, parsed and re-saved as indented
        /// UTF-8 text without a BOM.
        /// </summary>
        public string ToLog()
        {
            var _sb = new StringBuilder();
            _sb.AppendFormat("<eocfd>{0}</eocfd>", UzRwc.ToLog());
            using (var _stream = new MemoryStream())
            {
                var _settings = new XmlWriterSettings();
                _settings.Encoding = new UTF8Encoding(false);
                _settings.Indent = true;

                using (var writer = XmlWriter.Create(_stream, _settings))
                {
                    var _doc = new XmlDocument();
                    _doc.LoadXml(_sb.ToString());
                    _doc.Save(writer);
                }

                return System.Text.Encoding.UTF8.GetString(_stream.ToArray());
            }
        }
    }

    /// <summary>
    /// Document information returned as a data contract: data, status, a list of signers, moving
    /// volumes and an optional nested answer of the same type.
    /// </summary>
    [XmlRoot("eocfd-info")]
    [DataContract]
    public class eEOCFDInfo
    {
        [DataMember]
        [XmlElement("data")]
        public EOCFDData Data { get; set; }

        [DataMember]
        [XmlElement("answer")]
        public eEOCFDInfo Answer { get; set; }

        [XmlAttribute("status")]
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        [XmlArray("signer-info")]
        [XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo))]
        public List<SignerInfo> SignerInfo { get; set; }

        [DataMember]
        [XmlElement("moving-volumes")]
        public EO_MovingVolumes MovingVolumes { get; set; }
    }

    /// <summary>
    /// Base payload of the innermost layer: the data together with the template that GetXsl returns
    /// when no changes template overrides it.
    /// </summary>
    [XmlRoot("document-data")]
    [DataContract]
    public class eEOCFDData
    {
        [XmlElement("data")]
        public EOCFDData Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        /// <summary>
        /// Template must be non-null here, since its ToLog is called unconditionally.
        /// </summary>
        public string ToLog()
        {
            var _sb = new StringBuilder();
            _sb.AppendFormat("<document-data>{0}{1}</document-data>",
                Helper.GetXmlString<EOCFDData>(this.Data, true), Template.ToLog());
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Amendments attached to a signed layer: new data and a template, which GetXsl prefers over
    /// the base template.
    /// </summary>
    [XmlRoot("uz-rwc-eocfd-changes")]
    [DataContract]
    public class UzRwcEOCFDChanges
    {
        [DataMember]
        [XmlElement("data")]
        public EOCFDData Data { get; set; }

        [DataMember]
        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        public string ToLog()
        {
            var _sb = new StringBuilder();
            _sb.AppendFormat("<uz-rwc-eocfd-changes>{0}{1}</uz-rwc-eocfd-changes>",
                Helper.GetXmlString<EOCFDData>(this.Data, true), Template.ToLog());
            return _sb.ToString();
        }
    }

    /// <summary>
    /// Members marked XmlIgnore travel only through the data contract and never appear in the
    /// signed XML bytes.
    /// </summary>
    [XmlRoot("data")]
    [DataContract]
    [Serializable]
    public class EOCFDData
    {
        [XmlIgnore]
        [DataMember]
        public string EOId { get; set; }

        [XmlIgnore]
        [DataMember]
        public string EOState { get; set; }

        [XmlIgnore]
        [DataMember]
        public string EOStateName { get; set; }

        /// <summary>
        /// Written back by eEOCFD.GetDataForNewSign after a re-wrap, together with EOId, because
        /// XML serialization drops it.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public string DocId { get; set; }

        [XmlAttribute("doc_type")]
        [DataMember]
        public string DocType { get; set; }

        [XmlIgnore]
        [DataMember]
        public string DocTypeName { get; set; }

        [XmlAttribute("doc_num")]
        [DataMember]
        public string DocNumber { get; set; }

        [XmlAttribute("doc_date")]
        [DataMember]
        public string DocDate { get; set; }

        [XmlAttribute("ident")]
        [DataMember]
        public string Ident { get; set; }

        [XmlAttribute("type")]
        [DataMember]
        public string Type { get; set; }

        [XmlAttribute("number")]
        [DataMember]
        public string Number { get; set; }

        [XmlAttribute("short_number")]
        [DataMember]
        public string ShortNumber { get; set; }

        [XmlElement("client")]
        [DataMember]
        public EO_ClientInfo Client { get; set; }

        [XmlElement("approver")]
        [DataMember]
        public EO_ApproverInfo Approver { get; set; }

        [XmlElement("uz")]
        [DataMember]
        public UZInfo UZ { get; set; }

        [XmlElement("request2foreign")]
        [DataMember]
        public EO_Request2Foreign Request2Foreign { get; set; }
    }
    #endregion
}
