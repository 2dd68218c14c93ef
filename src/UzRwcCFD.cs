/*
 * Models one signed layer of a document. A layer holds either base data with its template, or a
 * previous signed layer plus that layer's changes, along with signer info and a Base64 signature.
 * Assigning DocumentDataXml during XML deserialization keeps the exact bytes of the document-data
 * element and parses its children into that chain. The data getters and the Fill methods then
 * recurse down the chain. BuildNewUzRwcCFD wraps the current layer in a fresh unsigned layer so
 * that a further signature can be added over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;

namespace LordaLia.FenveTro
{
    [XmlRoot("uz-rwc-cfd")]
    [DataContract]
    public class UzRwcCFD
    {
        /// <summary>
        /// Holds the bytes of the document-data element as the setter rewrote them. FillVerifyData
        /// and eCFD pair these bytes with the signature, so they are the form that signing and
        /// checking operate on.
        /// </summary>
        private byte[] _DocumentData;
        /// <summary>
        /// After the setter has run, at most one of _PrevDocumentData and _CFDData is non-null,
        /// because reading either kind of child clears the other.
        /// </summary>
        private UzRwcCFD _PrevDocumentData;
        private eCFDData _CFDData;


        [XmlElement("signer")]
        public SignerInfo SignerInfo { get; set; }

        [XmlIgnore]
        public Byte[] DocumentData
        {
            get { return _DocumentData; }
        }

        /// <summary>
        /// XmlAnyElement routes the unmapped document-data element here as raw XML, which lets the
        /// setter capture its exact bytes before parsing it.
        /// </summary>
        [XmlAnyElement()]
        public XmlElement DocumentDataXml
        {
            get
            {
                if (_CFDData != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Helper.GetXmlString(_CFDData));
                    return doc.DocumentElement;
                }
                // Rebuilds the same shape that BuildNewUzRwcCFD produces: the previous layer's XML
                // followed by its changes element, both inside a document-data wrapper.
                if (_PrevDocumentData != null)
                {
                    String changes = null;
                    XmlDocument cfd = new XmlDocument();
                    cfd.LoadXml(Helper.GetXmlString(_PrevDocumentData));
                    if (_PrevDocumentData.CFDChanges != null)
                    {
                        XmlDocument ch = new XmlDocument();
                        ch.LoadXml(Helper.GetXmlString(_PrevDocumentData.CFDChanges));
                        changes = ch.DocumentElement.OuterXml;
                    }

                    XmlDocument doc = new XmlDocument();
                    XmlElement el = doc.CreateElement("document-data");
                    el.InnerXml = cfd.DocumentElement.OuterXml + (!String.IsNullOrEmpty(changes) ? changes : "");
                    doc.AppendChild(el);
                    return doc.DocumentElement;
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    _DocumentData = null;
                    return;
                }
                // The element is reloaded and written as UTF-8 without a BOM and without an XML
                // declaration. Changing these settings would change the bytes, which would then no
                // longer match signatures made over the earlier form.
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = new UTF8Encoding(false);
                    settings.OmitXmlDeclaration = true;
                    using (XmlWriter xmlWriter = XmlWriter.Create(stream, settings))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(value.OuterXml);
                        doc.Save(xmlWriter);
                    }
                    _DocumentData = stream.ToArray();
                }
                // Children are handled in document order. A uz-rwc-cfd-changes child is attached
                // only if a uz-rwc-cfd child came before it; otherwise it is ignored.
                foreach (XmlNode node in value)
                {
                    if (node.LocalName == "uz-rwc-cfd")
                    {
                        _PrevDocumentData = Helper.Deserialize<UzRwcCFD>(Encoding.UTF8.GetBytes(node.OuterXml));
                        _CFDData = null;
                    }
                    else if (node.LocalName == "uz-rwc-cfd-changes" && _PrevDocumentData != null)
                    {
                        _PrevDocumentData.CFDChanges = Helper.Deserialize<UzRwcCFDChanges>(Encoding.UTF8.GetBytes(node.OuterXml));
                    }
                    else if (node.LocalName == "data")
                    {
                        _PrevDocumentData = null;
                        // The whole value element is deserialized here, not just the node, because
                        // eCFDData is rooted at document-data and reads both the data and template
                        // children from it.
                        _CFDData = Helper.Deserialize<eCFDData>(Encoding.UTF8.GetBytes(value.OuterXml));
                    }
                }
            }
        }

        [XmlIgnore]
        public UzRwcCFD PrevDocumentData
        {
            get { return _PrevDocumentData; }
        }

        [XmlIgnore]
        public eCFDData CFDData
        {
            get { return _CFDData; }
        }

        /// <summary>
        /// This is not part of the layer's own XML. On the wire it is a sibling that follows the
        /// layer, and it is attached by the enclosing layer's setter or through eCFD.
        /// </summary>
        [XmlIgnore]
        public UzRwcCFDChanges CFDChanges { get; set; }

        [XmlElement("signature")]
        public String Signature { get; set; }

        /// <summary>
        /// The call recurses until a layer holding base data is found. For example, with outer
        /// layer A wrapping B, which wraps C with CFDData, A calls B, B calls C, and C returns the
        /// template bytes.
        /// </summary>
        public byte[] GetXsl()
        {
            if (CFDData != null) return CFDData.Template.Data;
            else return PrevDocumentData.GetXsl();
        }

        public CFDData GetData()
        {
            if (CFDData != null) return CFDData.Data;
            else return PrevDocumentData.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (CFDData != null) return Helper.Serialize(CFDData.Data);
            else return PrevDocumentData.GetDataBytes();
        }

        /// <summary>
        /// Collects outermost first, so the chain A→B→C yields [A, B, C]. A layer without signer
        /// info adds nothing, but recursion still continues past it.
        /// </summary>
        public void FillSignerInfo(ref List<SignerInfo> signerInfo)
        {
            if (SignerInfo != null) signerInfo.Add(SignerInfo);
            if (PrevDocumentData != null)
            {
                PrevDocumentData.FillSignerInfo(ref signerInfo);
            }
        }

        public void FillChanges(ref List<UzRwcCFDChanges> changes)
        {
            if (CFDChanges != null) changes.Add(CFDChanges);
            if (PrevDocumentData != null)
            {
                PrevDocumentData.FillChanges(ref changes);
            }
        }

        public void FillVerifyData(ref List<VerifyData> data)
        {
            // An unsigned layer is still listed, with a null Signature, so its bytes are not
            // dropped from the list.
            if (DocumentData != null) data.Add(new VerifyData { DataForSign = DocumentData, Signature = !String.IsNullOrEmpty(Signature) ? Convert.FromBase64String(Signature) : null });
            if (PrevDocumentData != null)
            {
                PrevDocumentData.FillVerifyData(ref data);
            }
        }

        /// <summary>
        /// Serializes this whole layer, including signer and signature, then appends its changes
        /// and wraps both in document-data. Assigning that to DocumentDataXml makes the new
        /// object's setter record fresh bytes and rebuild PrevDocumentData from the XML. The
        /// returned layer has no signer or signature yet.
        /// </summary>
        public UzRwcCFD BuildNewUzRwcCFD()
        {
            String changes = null;
            XmlDocument cfd = new XmlDocument();
            cfd.LoadXml(Helper.GetXmlString(this));
            if (CFDChanges != null)
            {
                XmlDocument ch = new XmlDocument();
                ch.LoadXml(Helper.GetXmlString(CFDChanges));
                changes = ch.DocumentElement.OuterXml;
            }

            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement("document-data");
            el.InnerXml = cfd.DocumentElement.OuterXml + (!String.IsNullOrEmpty(changes) ? changes : "");
            doc.AppendChild(el);

            return new UzRwcCFD
            {
                DocumentDataXml = doc.DocumentElement
            };
        }


        public String ToLog()
        {
            String sSigner = SignerInfo != null ? Helper.GetXmlString(SignerInfo, true) : "";
            // Requires either CFDData or PrevDocumentData to be set. The changes go after the
            // closing tag, matching where the setter expects to find them.
            String cfd = _CFDData != null ? _CFDData.ToLog() : "<document-data>" + _PrevDocumentData.ToLog() + "</document-data>";
            String sSignature = !String.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>" : "";
            String sCFDChanges = CFDChanges != null ? Helper.GetXmlString(CFDChanges, true) : "";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<uz-rwc-cfd>{0}{1}{2}</uz-rwc-cfd>{3}", sSigner, cfd, sSignature, sCFDChanges);
            return sb.ToString();
        }
    }
}
