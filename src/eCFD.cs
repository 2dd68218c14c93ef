/*
 * Root ecfd envelope that holds the outermost UzRwcCFD layer. Each accessor returns null when no
 * layer is set and otherwise delegates to the chain. The list getters reverse the outermost-first
 * order that the Fill methods produce, so results run from the innermost layer to the outermost.
 * GetDataForNewSign and the two delete methods replace or change the held layer, so calls made
 * afterwards see the altered chain.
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
    [XmlRoot("ecfd")]
    [DataContract]
    public class eCFD
    {
        [XmlElement("uz-rwc-cfd")]
        public UzRwcCFD UzRwcCFD { get; set; }

        /// <summary>
        /// UzRwcCFD must be set before this is read or assigned. In the ecfd XML, the uz-rwc-cfd
        /// element has to come before uz-rwc-cfd-changes.
        /// </summary>
        [XmlElement("uz-rwc-cfd-changes")]
        public UzRwcCFDChanges CFDChanges
        {
            get { return UzRwcCFD.CFDChanges; }
            set { UzRwcCFD.CFDChanges = value; }
        }

        public byte[] GetXsl()
        {
            if (UzRwcCFD == null) return null;
            return UzRwcCFD.GetXsl();
        }

        public CFDData GetData()
        {
            if (UzRwcCFD == null) return null;
            return UzRwcCFD.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (UzRwcCFD == null) return null;
            return UzRwcCFD.GetDataBytes();
        }

        public List<SignerInfo> GetSignerInfo()
        {
            if (UzRwcCFD == null) return null;
            List<SignerInfo> signerInfo = new List<SignerInfo>();
            UzRwcCFD.FillSignerInfo(ref signerInfo);
            // Turns [outer, middle, inner] into [inner, middle, outer].
            signerInfo.Reverse();
            return signerInfo;
        }

        public List<UzRwcCFDChanges> GetChanges()
        {
            if (UzRwcCFD == null) return null;
            List<UzRwcCFDChanges> changes = new List<UzRwcCFDChanges>();
            UzRwcCFD.FillChanges(ref changes);
            changes.Reverse();
            return changes;
        }

        public string GetSignature()
        {
            if (UzRwcCFD == null) return null;
            return UzRwcCFD.Signature;
        }

        public List<VerifyData> GetVerifyData()
        {
            if (UzRwcCFD == null) return null;
            List<VerifyData> data = new List<VerifyData>();
            UzRwcCFD.FillVerifyData(ref data);
            data.Reverse();
            return data;
        }

        public byte[] GetDataForSign()
        {
            if (UzRwcCFD == null) return null;
            return UzRwcCFD.DocumentData;
        }

        /// <summary>
        /// This call has a side effect. If the current layer is already signed, it is wrapped in a
        /// new unsigned layer that replaces UzRwcCFD. A second call before any signature is set
        /// then finds that layer unsigned and returns the same bytes without wrapping again.
        /// </summary>
        public byte[] GetDataForNewSign()
        {
            if (UzRwcCFD == null) return null;
            if (String.IsNullOrEmpty(UzRwcCFD.Signature)) return UzRwcCFD.DocumentData;
            UzRwcCFD = UzRwcCFD.BuildNewUzRwcCFD();
            return UzRwcCFD.DocumentData;
        }

        /// <summary>
        /// Drops only the outermost layer. When just one layer remains, its signature and signer
        /// are cleared instead, so the base data is kept.
        /// </summary>
        public void DelLastSign()
        {
            if (UzRwcCFD != null)
            {
                if (UzRwcCFD.PrevDocumentData != null)
                {
                    UzRwcCFD = UzRwcCFD.PrevDocumentData;
                }
                else
                {
                    UzRwcCFD.Signature = null;
                    UzRwcCFD.SignerInfo = null;
                }
            }
        }

        /// <summary>
        /// Strips layers until the innermost one is reached, then clears that layer's signature and
        /// signer and stops.
        /// </summary>
        public void DelAllSign()
        {
            while (UzRwcCFD != null)
            {
                if (UzRwcCFD.PrevDocumentData != null)
                {
                    UzRwcCFD = UzRwcCFD.PrevDocumentData;
                }
                else
                {
                    UzRwcCFD.Signature = null;
                    UzRwcCFD.SignerInfo = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Requires UzRwcCFD to be set. The log text is reparsed and written back with indentation
        /// as UTF-8 without a BOM.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<ecfd>{0}</ecfd>", UzRwcCFD.ToLog());
            using (MemoryStream stream = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = true;
                using (XmlWriter xmlWriter = XmlWriter.Create(stream, settings))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(sb.ToString());
                    doc.Save(xmlWriter);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
