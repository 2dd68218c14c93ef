/*
 * Models a signed document as nested layers. Each layer holds an optional signer, a signature and
 * a document-data element, which contains either the payload with its template or a whole earlier
 * layer. Payload and template reads walk down to the innermost layer, while signer and
 * verification lists are gathered outermost-first and then reversed. Adding a signature wraps the
 * signed layer in a fresh unsigned one, whose document-data bytes become the data to sign;
 * removing a signature unwraps one layer.
 */
using System;
using LordaLia.FenveTro;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Every Get method returns null when no layer is loaded and otherwise delegates to the
    /// outermost layer.
    /// </summary>
    [XmlRoot("epcm")]
    [DataContract]
    public class ePCM
    {
        [XmlElement("uz-rwc-pcm")]
        public UzRwcPCM UzRwcPCM { get; set; }

        public byte[] GetXsl()
        {
            if (UzRwcPCM == null) 
                return null;
            return UzRwcPCM.GetXsl();
        }

        public PCMData GetData()
        {
            if (UzRwcPCM == null) 
                return null;
            return UzRwcPCM.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (UzRwcPCM == null) 
                return null;
            return UzRwcPCM.GetDataBytes();
        }

        /// <summary>
        /// FillSignerInfo adds a layer's signer before recursing inward, so layers A wrapping B
        /// wrapping C yield A, B, C. Reverse turns that into C, B, A, the order in which the
        /// signatures were added. Layers without a signer add nothing.
        /// </summary>
        public System.Collections.Generic.List<SignerInfo> GetSignerInfo()
        {
            if (UzRwcPCM == null) 
                return null;
            var result = new System.Collections.Generic.List<SignerInfo>();
            UzRwcPCM.FillSignerInfo(ref result);
            result.Reverse();
            return result;
        }

        public String GetSignature()
        {
            if (UzRwcPCM == null) 
                return null;
            return UzRwcPCM.Signature;
        }

        /// <summary>
        /// Pairs each layer's stored bytes with its decoded signature, oldest first. After
        /// GetDataForNewSign, the unsigned outer layer appears last with a null signature.
        /// </summary>
        public System.Collections.Generic.List<VerifyData> GetVerifyData()
        {
            if (UzRwcPCM == null)
                return null;
            var result = new System.Collections.Generic.List<VerifyData>();
            UzRwcPCM.FillVerifyData(ref result);
            result.Reverse();
            return result;
        }

        /// <summary>
        /// Returns the bytes the document-data setter produced, not a fresh serialization of the
        /// current objects.
        /// </summary>
        public byte[] GetDataForSign()
        {
            if (UzRwcPCM == null) 
                return null;
            return UzRwcPCM.DocumentData;
        }

        /// <summary>
        /// An unsigned outer layer is returned as it stands, so repeated calls before signing do
        /// not stack wrappers. Otherwise the signed layer is wrapped and replaced, and the next
        /// signature covers it together with its signature.
        /// </summary>
        public byte[] GetDataForNewSign()
        {
            if (UzRwcPCM == null) 
                return null;
            if (String.IsNullOrEmpty(UzRwcPCM.Signature))
                return UzRwcPCM.DocumentData;
            UzRwcPCM = UzRwcPCM.BuildNewUzRwcPCM();
            return UzRwcPCM.DocumentData;
        }

        /// <summary>
        /// When an inner layer exists, the outer layer is dropped whole. A single layer keeps its
        /// payload and loses only its signature and signer.
        /// </summary>
        public void DelLastSign()
        {
            if (UzRwcPCM != null)
            {
                if (UzRwcPCM.PrevDocumentData != null)
                    UzRwcPCM = UzRwcPCM.PrevDocumentData;
                else
                {
                    UzRwcPCM.Signature = null;
                    UzRwcPCM.SignerInfo = null;
                }
            }
        }

        /// <summary>
        /// Parses the concatenated log text and writes it back indented as UTF-8 without a byte
        /// order mark. LoadXml throws if the text is not well-formed XML.
        /// </summary>
        public String ToLog()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("<epcm>{0}</epcm>", UzRwcPCM.ToLog());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                System.Xml.XmlWriterSettings xSettings = new System.Xml.XmlWriterSettings
                {
                    Encoding = new System.Text.UTF8Encoding(false),
                    Indent = true
                };
                using (System.Xml.XmlWriter sw = System.Xml.XmlWriter.Create(ms, xSettings))
                {
                    System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                    xDoc.LoadXml(sb.ToString());
                    xDoc.Save(sw);
                }
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    /// <summary>
    /// The document-data setter fills at most one of the payload and previous-layer fields, and
    /// that choice decides which branch each recursive method takes.
    /// </summary>
    [XmlRoot("uz-rwc-pcm")]
    [DataContract]
    public class UzRwcPCM
    {
        private Byte[] _DocumentData = null;
        private UzRwcPCM _PrevDocumentData = null;
        private ePCMData _PCMData = null;
        [XmlElement("signer")]
        public LordaLia.FenveTro.SignerInfo SignerInfo { get; set; }
        [XmlIgnore]
        public Byte[] DocumentData { get { return _DocumentData; } }
        /// <summary>
        /// XmlAnyElement routes the unclaimed document-data element here. The getter rebuilds XML
        /// from the objects rather than from the stored bytes, wrapping an inner layer in a new
        /// document-data element.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement DocumentDataXml
        {
            get
            {
                if (_PCMData != null)
                {
                    System.Xml.XmlDocument ownerDocument = new System.Xml.XmlDocument();
                    ownerDocument.LoadXml(Helper.GetXmlString<ePCMData>(_PCMData));
                    return ownerDocument.DocumentElement;
                }
                if (_PrevDocumentData != null)
                {
                    System.Xml.XmlDocument ownerDocument = new System.Xml.XmlDocument();
                    ownerDocument.LoadXml(Helper.GetXmlString<UzRwcPCM>(_PrevDocumentData));
                    System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                    System.Xml.XmlElement documentData = xmlDocument.CreateElement("document-data");
                    documentData.InnerXml = ownerDocument.DocumentElement.OuterXml;
                    xmlDocument.AppendChild(documentData);

                    return xmlDocument.DocumentElement;
                }
                return null;
            }
            set
            {
                if (value == null)
                    _DocumentData = null;
                // The element is saved without a declaration as UTF-8 without a byte order mark,
                // and those bytes become DocumentData, the data that is signed and verified.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    System.Xml.XmlWriterSettings xSettings = new System.Xml.XmlWriterSettings
                    {
                        Encoding = new System.Text.UTF8Encoding(false),
                        OmitXmlDeclaration = true
                    };
                    using (System.Xml.XmlWriter sw = System.Xml.XmlWriter.Create(ms, xSettings))
                    {
                        System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                        xDoc.LoadXml(value.OuterXml);
                        xDoc.Save(sw);
                    }
                    _DocumentData = ms.ToArray();
                }
                // A uz-rwc-pcm first child marks an earlier signed layer; any other child means
                // the whole element is the payload and template.
                System.Xml.XmlNode child = value.FirstChild;
                if (child.LocalName == "uz-rwc-pcm")
                {
                    _PrevDocumentData = Helper.Deserialize<UzRwcPCM>(System.Text.Encoding.UTF8.GetBytes(child.OuterXml));
                    _PCMData = null;
                }
                else
                {
                    _PrevDocumentData = null;
                    _PCMData = Helper.Deserialize<ePCMData>(System.Text.Encoding.UTF8.GetBytes(value.OuterXml));
                }
            }
        }
        [XmlIgnore]
        public UzRwcPCM PrevDocumentData { get { return _PrevDocumentData; } }
        [XmlIgnore]
        public ePCMData PCMData { get { return _PCMData; } }
        [XmlElement("signature")]
        public String Signature { get; set; }

        /// <summary>
        /// Recurses inward until a layer holds the payload; GetData and GetDataBytes follow the
        /// same path.
        /// </summary>
        public byte[] GetXsl()
        {
            if (PCMData != null)
                return PCMData.Template.Data;
            else return PrevDocumentData.GetXsl();
        }

        public PCMData GetData()
        {
            if (PCMData != null)
                return PCMData.Data;
            else
                return PrevDocumentData.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (PCMData != null)
                return Helper.Serialize<PCMData>(PCMData.Data);
            else
                return PrevDocumentData.GetDataBytes();
        }

        public void FillSignerInfo(ref System.Collections.Generic.List<SignerInfo> signerInfo)
        {
            if (SignerInfo != null)
                signerInfo.Add(SignerInfo);
            if (PrevDocumentData != null)
                PrevDocumentData.FillSignerInfo(ref signerInfo);
        }

        public void FillVerifyData(ref System.Collections.Generic.List<VerifyData> data)
        {
            if (DocumentData != null)
                data.Add(new VerifyData { DataForSign = DocumentData, Signature = !String.IsNullOrEmpty(Signature)? Convert.FromBase64String(Signature) : null });
            if (PrevDocumentData != null)
                PrevDocumentData.FillVerifyData(ref data);
        }

        /// <summary>
        /// Serializes this whole layer, signer and signature included, into a new document-data
        /// wrapper. The setter then keeps this layer as PrevDocumentData and captures the wrapper's
        /// bytes as the new data to sign.
        /// </summary>
        public UzRwcPCM BuildNewUzRwcPCM()
        {
            System.Xml.XmlDocument ownerDocument = new System.Xml.XmlDocument();
            ownerDocument.LoadXml(Helper.GetXmlString<UzRwcPCM>(this));
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlElement documentData = xmlDocument.CreateElement("document-data");
            documentData.InnerXml = ownerDocument.DocumentElement.OuterXml;
            xmlDocument.AppendChild(documentData);

            return new UzRwcPCM { DocumentDataXml = xmlDocument.DocumentElement };
        }

        /// <summary>
        /// Builds the fragment by hand. The signer is written only when set and the signature only
        /// when non-empty, and an inner layer's log is wrapped in document-data.
        /// </summary>
        public String ToLog()
        {
            String signerInfo = SignerInfo != null? Helper.GetXmlString<SignerInfo>(SignerInfo, true) : "";
            String documentData = 
                _PCMData != null? 
                _PCMData.ToLog() 
                : "<document-data>"+ _PrevDocumentData.ToLog() + "</document-data>";
            String signature = !String.IsNullOrEmpty(Signature) ? "<signature>" + Signature + "</signature>" : "";
 
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("<uz-rwc-pcm>{0}{1}{2}</uz-rwc-pcm>", signerInfo, documentData, signature);
            return sb.ToString();
        }
    }

    [XmlRoot("data")]
    [DataContract]
    public class PCMData
    {
        [DataMember]
        [XmlElement("Permission")]
        public PCM_Permission Permission { get; set; }
    }

    [XmlRoot("document-data")]
    [DataContract]
    public class ePCMData
    {
        [XmlElement("data")]
        public PCMData Data { get; set; }
        [XmlElement("template")]
        public TemplateInfo Template { get; set; }

        public String ToLog()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("<document-data>{0}{1}</document-data>", Helper.GetXmlString<PCMData>(Data, true), Template.ToLog());
            return sb.ToString();
        }
    }
}
