/*
 * Models a chain of signed document envelopes. An envelope either holds the original data with its
 * template, or it wraps the previous signed envelope inside a document-data element, together with
 * any changes made before the next signature. XmlSerializer hands that element to DocumentDataXml;
 * its setter keeps the exact bytes for signing and rebuilds the nested objects, and its getter
 * rebuilds the element from those objects when writing. Data, template, signers and changes are
 * found by walking inward through PrevDocumentData. eMPCFD is the root wrapper that reads the
 * chain, adds an unsigned layer before a new signature and removes the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("uz-rwc-mpcfd")]
    [DataContract]
    public class UzRwcMPCFD
    {
        /// <summary>
        /// Bytes of the document-data element as last given to the DocumentDataXml setter, UTF-8
        /// without BOM or declaration; GetDataForSign hands them out as the data to sign.
        /// </summary>
        byte[] _DocumentData;
        /// <summary>
        /// Set when document-data wraps an earlier envelope. The setter branch that fills it clears
        /// _eData, and the data branch does the reverse.
        /// </summary>
        UzRwcMPCFD _PrevDocumentData;
        eMPCFDData _eData;

        [XmlElement("signer")]
        public SignerInfo SignerInfo { get; set; }

        [XmlIgnore]
        public byte[] DocumentData
        {
            get
            {
                return _DocumentData;
            }
        }

        /// <summary>
        /// XmlAnyElement routes here a child element that is neither signer nor signature, that is,
        /// document-data. The getter prefers leaf data. For a wrapping envelope it rebuilds
        /// document-data from the previous envelope's XML followed by that envelope's changes,
        /// which must be appended by hand because Changes is XmlIgnore. Returning null makes
        /// XmlSerializer write nothing.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement DocumentDataXml
        {
            get
            {
                if (_eData != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Helper.GetXmlString(_eData));
                    return doc.DocumentElement;
                }
                else if (_PrevDocumentData != null)
                {
                    string strUzRwcMPCFDChanges = null;

                    XmlDocument prevDoc = new XmlDocument();
                    prevDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData));

                    if (_PrevDocumentData.Changes != null)
                    {
                        XmlDocument changesDoc = new XmlDocument();
                        changesDoc.LoadXml(Helper.GetXmlString(_PrevDocumentData.Changes));
                        strUzRwcMPCFDChanges = changesDoc.DocumentElement.OuterXml;
                    }

                    XmlDocument doc = new XmlDocument();
                    XmlElement elem = doc.CreateElement("document-data");
                    elem.InnerXml = prevDoc.DocumentElement.OuterXml +
                        (!string.IsNullOrEmpty(strUzRwcMPCFDChanges) ? strUzRwcMPCFDChanges : "");

                    doc.AppendChild(elem);

                    return doc.DocumentElement;
                }
                return null;
            }
            set
            {
                // Null clears only the stored bytes; any PrevDocumentData or eData built earlier
                // stays as it was.
                if (value == null)
                {
                    _DocumentData = null;
                    return;
                }

                // Re-saving through XmlDocument with a BOM-free UTF-8 writer and no declaration
                // fixes the byte form that is later handed out for signing.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = new UTF8Encoding(false);
                    settings.OmitXmlDeclaration = true;
                    using (XmlWriter writer = XmlWriter.Create(ms, settings))
                    {
                        XmlDocument tmpXmlDoc = new XmlDocument();
                        tmpXmlDoc.LoadXml(value.OuterXml);
                        tmpXmlDoc.Save(writer);
                    }
                    _DocumentData = ms.ToArray();
                }

                // Child order matters: a uz-rwc-mpcfd-changes element is attached only after a
                // uz-rwc-mpcfd element has been read, and it then belongs to that previous
                // envelope. Text and whitespace nodes match no branch and are skipped.
                foreach (XmlNode node in value)
                {
                    if (node.LocalName == "uz-rwc-mpcfd")
                    {
                        _PrevDocumentData = Helper.Deserialize<UzRwcMPCFD>(System.Text.Encoding.UTF8.GetBytes(node.OuterXml));
                        _eData = null;
                    }
                    else if (node.LocalName == "uz-rwc-mpcfd-changes"
                        && _PrevDocumentData != null)
                    {
                        _PrevDocumentData.Changes =
                            Helper.Deserialize<UzRwcMPCFDChanges>(System.Text.Encoding.UTF8.GetBytes(node.OuterXml));
                    }
                    else if (node.LocalName == "data")
                    {
                        _PrevDocumentData = null;
                        // The whole value, not just the data child, is deserialized, because
                        // eMPCFDData's root is document-data holding both data and template.
                        _eData =
                            Helper.Deserialize<eMPCFDData>(System.Text.Encoding.UTF8.GetBytes(value.OuterXml));
                    }
                }
            }
        }

        [XmlIgnore]
        public UzRwcMPCFD PrevDocumentData
        {
            get
            {
                return _PrevDocumentData;
            }
        }

        [XmlIgnore]
        public eMPCFDData eData
        {
            get
            {
                return _eData;
            }
        }

        /// <summary>
        /// Changes made on top of this envelope when the next one wrapped it; XmlIgnore because
        /// they are written as a sibling after the envelope, by DocumentDataXml or by eMPCFD.
        /// </summary>
        [XmlIgnore]
        public UzRwcMPCFDChanges Changes { get; set; }

        [XmlElement("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// The newest template wins: this envelope's Changes template first, then the leaf
        /// template, otherwise the search moves inward. Example: for a leaf L wrapped by O, where
        /// L's Changes carries a template, O finds neither, recurses, and returns L's Changes
        /// template. Needs eData or PrevDocumentData to be set.
        /// </summary>
        public byte[] GetXsl()
        {
            if (Changes != null
                && Changes.Template != null)
            {
                return Changes.Template.Data;
            }
            if (eData != null)
            {
                return eData.Template.Data;
            }
            return PrevDocumentData.GetXsl();
        }

        /// <summary>
        /// Returns the leaf's own data object, found by walking inward, so edits to it change the
        /// chain; Data inside any changes is not merged in.
        /// </summary>
        public MPCFDData GetData()
        {
            if (eData != null)
            {
                return eData.Data;
            }
            return PrevDocumentData.GetData();
        }

        /// <summary>
        /// Serializes the leaf data afresh on each call instead of returning stored bytes.
        /// </summary>
        public byte[] GetDataBytes()
        {
            if (eData != null)
            {
                return Helper.Serialize(eData.Data);
            }
            return PrevDocumentData.GetDataBytes();
        }

        /// <summary>
        /// Collects outermost first: this envelope's signer, then each inner one, so callers
        /// reverse the list to get signing order.
        /// </summary>
        public void FillSignerInfo(ref List<SignerInfo> signerInfo)
        {
            if (this.SignerInfo != null)
                signerInfo.Add(this.SignerInfo);
            if (PrevDocumentData != null)
                PrevDocumentData.FillSignerInfo(ref signerInfo);
        }
        public void FillChanges(ref List<UzRwcMPCFDChanges> changes)
        {
            if (Changes != null)
                changes.Add(Changes);
            if (PrevDocumentData != null)
                PrevDocumentData.FillChanges(ref changes);
        }

        /// <summary>
        /// Serializes this whole envelope, with its signer and signature, plus its Changes into a
        /// new document-data element and passes it to a new envelope's setter. The result holds a
        /// re-deserialized copy of this envelope as PrevDocumentData, fresh signing bytes, and no
        /// signer or signature of its own.
        /// </summary>
        public UzRwcMPCFD BuildNewUzRwc()
        {
            string strUzRwcMPCFDChanges = null;

            XmlDocument prevDoc = new XmlDocument();
            prevDoc.LoadXml(Helper.GetXmlString(this));

            if (Changes != null)
            {
                XmlDocument changesDoc = new XmlDocument();
                changesDoc.LoadXml(Helper.GetXmlString(this.Changes));
                strUzRwcMPCFDChanges = changesDoc.DocumentElement.OuterXml;
            }

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("document-data");
            elem.InnerXml = prevDoc.DocumentElement.OuterXml +
                (!string.IsNullOrEmpty(strUzRwcMPCFDChanges) ? strUzRwcMPCFDChanges : "");

            doc.AppendChild(elem);

            return new UzRwcMPCFD { DocumentDataXml = doc.DocumentElement };
        }

        /// <summary>
        /// The log text mirrors the XML layout: signer, document-data and signature inside the
        /// envelope tag, then the changes after its closing tag.
        /// </summary>
        public string ToLog()
        {
            string sign = this.SignerInfo != null ? Helper.GetXmlString<SignerInfo>(this.SignerInfo, true) : "";
            string data = _eData != null ? _eData.ToLog()
                    : "<document-data>" + _PrevDocumentData.ToLog() + "</document-data>";
            string sig = !string.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>" : "";
            string changes = Changes != null ? Helper.GetXmlString<UzRwcMPCFDChanges>(this.Changes, true) : "";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<uz-rwc-mpcfd>{0}{1}{2}</uz-rwc-mpcfd>{3}",
                sign, data, sig, changes);
            return sb.ToString();
        }
    }

    [XmlRoot("mpcfd")]
    [DataContract]
    public class eMPCFD
    {
        [XmlElement("uz-rwc-mpcfd")]
        public UzRwcMPCFD UzRwc { get; set; }

        /// <summary>
        /// Forwards to UzRwc.Changes, so UzRwc must be set: when reading, uz-rwc-mpcfd must come
        /// before uz-rwc-mpcfd-changes, and writing calls this getter.
        /// </summary>
        [XmlElement("uz-rwc-mpcfd-changes")]
        public UzRwcMPCFDChanges Changes
        {
            get { return UzRwc.Changes; }
            set { UzRwc.Changes = value; }
        }

        public byte[] GetXsl()
        {
            if (UzRwc == null) return null;
            return UzRwc.GetXsl();
        }

        public MPCFDData GetData()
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
        /// For envelopes A (innermost), B and C, FillSignerInfo yields C, B, A and the reverse
        /// gives A, B, C; an envelope without a signer adds nothing.
        /// </summary>
        public List<SignerInfo> GetSignerInfo()
        {
            if (UzRwc == null) return null;
            List<SignerInfo> signerInfo = new List<SignerInfo>();
            UzRwc.FillSignerInfo(ref signerInfo);
            signerInfo.Reverse();
            return signerInfo;
        }

        public List<UzRwcMPCFDChanges> GetChanges()
        {
            if (UzRwc == null) return null;
            List<UzRwcMPCFDChanges> changes = new List<UzRwcMPCFDChanges>();
            UzRwc.FillChanges(ref changes);
            changes.Reverse();
            return changes;
        }

        public string GetSignature()
        {
            if (UzRwc == null) return null;
            return UzRwc.Signature;
        }

        public byte[] GetDataForSign()
        {
            if (UzRwc == null) return null;
            return UzRwc.DocumentData;
        }

        /// <summary>
        /// An unsigned outer envelope's bytes are returned as they are. Once it is signed, a new
        /// unsigned layer wrapping it replaces UzRwc, so this call changes the object. The five
        /// identifiers are read before the rebuild and written back afterwards, so their in-memory
        /// values reach the copied data whether or not they survive serialization. The returned
        /// bytes were fixed by the rebuild, before the write-back.
        /// </summary>
        public byte[] GetDataForNewSign()
        {
            if (UzRwc == null) return null;

            if (string.IsNullOrEmpty(UzRwc.Signature))
                return UzRwc.DocumentData;

            var doc_id = UzRwc.GetData().DocId;
            var rtt_id = UzRwc.GetData().RTTId;
            var service_id = UzRwc.GetData().ServiceId;
            var auction_id = UzRwc.GetData().AuctionId;
            var auction_type = UzRwc.GetData().AuctionType;
            UzRwc = UzRwc.BuildNewUzRwc();
            UzRwc.GetData().DocId = doc_id;
            UzRwc.GetData().RTTId = rtt_id;
            UzRwc.GetData().ServiceId = service_id;
            UzRwc.GetData().AuctionId = auction_id;
            UzRwc.GetData().AuctionType = auction_type;

            return UzRwc.DocumentData;
        }

        /// <summary>
        /// Drops the outer envelope when it wraps another, leaving the inner one's signer,
        /// signature and Changes in place; a lone envelope instead loses its signer and signature
        /// but keeps its data.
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
        /// Reparsing the concatenated text and saving it indented gives readable UTF-8 XML with a
        /// declaration; text that is not well-formed makes LoadXml throw.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<mpcfd>{0}</mpcfd>", UzRwc.ToLog());

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    XmlDocument tmpXmlDoc = new XmlDocument();
                    tmpXmlDoc.LoadXml(sb.ToString());
                    tmpXmlDoc.Save(writer);
                }
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    [XmlRoot("mpcfd-info")]
    [DataContract]
    public class eMPCFDInfo
    {
        [DataMember]
        [XmlElement("data")]
        public MPCFDData Data { get; set; }

        [DataMember]
        [XmlElement("answer")]
        public eMPCFDInfo Answer { get; set; }

        [XmlAttribute("status")]
        [DataMember]
        public string Status { get; set; }

        [XmlIgnore]
        [DataMember]
        public bool? CanRebid { get; set; }
        /// <summary>
        /// Tri-state: exactly "1" or "0" sets true or false, and any other text sets null; a null
        /// value returns null, so the attribute is left out.
        /// </summary>
        [XmlAttribute("can_rebid")]
        public string _CanRebid
        {
            get
            {
                if (CanRebid == null)
                    return null;
                return CanRebid.Value ? "1" : "0";
            }
            set
            {
                if (value == "1")
                    CanRebid = true;
                else if (value == "0")
                    CanRebid = false;
                else
                    CanRebid = null;
            }
        }

        /// <summary>
        /// Unlike the filter lists, XmlArray wraps the signers in one signer-info element with a
        /// signer element for each item.
        /// </summary>
        [DataMember]
        [XmlArray("signer-info")]
        [XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo))]
        public List<SignerInfo> SignerInfo { get; set; }
    }

    [XmlRoot("document-data")]
    [DataContract]
    public class eMPCFDData
    {
        [XmlElement("data")]
        public MPCFDData Data { get; set; }

        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        /// <summary>
        /// Needs Template to be set.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<document-data>{0}{1}</document-data>", Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }

    [XmlRoot("uz-rwc-mpcfd-changes")]
    [DataContract]
    public class UzRwcMPCFDChanges
    {
        [DataMember]
        [XmlElement("data")]
        public MPCFDData Data { get; set; }

        [DataMember]
        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<uz-rwc-mpcfd-changes>{0}{1}</uz-rwc-mpcfd-changes>",
                Helper.GetXmlString(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }

    [Serializable]
    [XmlRoot("changes")]
    [DataContract]
    public class MPCFDChangesHistory
    {
        [DataMember]
        [XmlElement("change")]
        public List<UzRwcMPCFDChanges> Changes { get; set; }

        /// <summary>
        /// Each UzRwcMPCFDChanges item is logged as a change element; needs Changes to be non-null
        /// and each item's Template to be set.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<changes>");
            foreach (var c in Changes)
            {
                sb.AppendFormat("<change>{0}{1}</change>", Helper.GetXmlString(c.Data, true), c.Template.ToLog());
            }
            sb.Append("</changes>");
            return sb.ToString();
        }
    }
}
