/*
 * Models a document built from nested signature layers. Each UzRwcWLCFD layer holds signer info, a
 * signature and document data. The data is either base content (eWLCFDData) or a previous layer,
 * optionally followed by changes. The DocumentDataXml setter parses incoming XML into one of those
 * two forms and keeps the raw bytes, while the getter rebuilds the XML. Fill methods walk from the
 * outermost layer inward through PrevDocumentData; the eWLCFD wrapper reverses their output so
 * results run innermost first. GetDataForNewSign wraps a signed layer inside a fresh layer ready
 * for the next signature.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
  [XmlRoot("uz-rwc-wlcfd")]
  [DataContract]
  public class UzRwcWLCFD
  {
    [XmlElement("signer")]
    public SignerInfo SignerInfo { get; set; }

    /// <summary>
    /// Set only by the DocumentDataXml setter. It holds the received document-data element written
    /// back out as UTF-8 with no BOM and no declaration. FillVerifyData pairs these bytes with
    /// Signature.
    /// </summary>
    byte[] _DocumentData;
    [XmlIgnore]
    public byte[] DocumentData
    {
      get { return this._DocumentData; }
    }

    /// <summary>
    /// XmlAnyElement passes the document-data child element to this setter on read and writes the
    /// getter's element on serialization.
    /// </summary>
    [XmlAnyElement]
    public XmlElement DocumentDataXml
    {
      get
      {
        #region Если документ - eWLCFDData, то просто возвращаем его
        // The base layer is serialized back from the parsed eWLCFDData.
        if (_eData != null)
        {
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(Helper.GetXmlString(_eData));
          return doc.DocumentElement;
        }
        #endregion

        #region Иначе составляем поэлементно. Это для того, чтобы работал Service Utils
        // A wrapping layer is rebuilt as document-data holding the previous layer and, after it,
        // that layer's changes. Changes is XmlIgnore on UzRwcWLCFD, so the changes must be
        // appended separately here.
        if (_PrevDocumentData != null)
        {
          string changes = null;

          XmlDocument doc_prev = new XmlDocument();
          doc_prev.LoadXml(Helper.GetXmlString<UzRwcWLCFD>(_PrevDocumentData));

          if (_PrevDocumentData.Changes != null)
          {
            XmlDocument doc_changes = new XmlDocument();
            doc_changes.LoadXml(Helper.GetXmlString(_PrevDocumentData.Changes));
            changes = doc_changes.DocumentElement.OuterXml;
          }

          XmlDocument doc = new XmlDocument();
          XmlElement el_data = doc.CreateElement("document-data");
          el_data.InnerXml = doc_prev.DocumentElement.OuterXml + (!String.IsNullOrEmpty(changes) ? changes : "");
          doc.AppendChild(el_data);

          return doc.DocumentElement;
        }
        #endregion

        // Returns null when neither form has been parsed, for example on a new instance.
        return null;
      }

      set
      {
        // Null clears only the raw bytes; any previously parsed layer or base data stays in place.
        if(value == null)
        {
          this._DocumentData = null;
          return;
        }

        #region Удаляем пространство имен в Data
        // These writer settings decide the exact bytes stored, and those bytes are what signatures
        // are checked against, so changing them changes the verified data.
        using (MemoryStream ms = new MemoryStream())
        {
          using (XmlWriter xmlWr = XmlWriter.Create(ms, new XmlWriterSettings() { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
          {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(value.OuterXml);
            doc.Save(xmlWr);
          }

          this._DocumentData = ms.ToArray();
        }
        #endregion

        // Enumerating an XmlElement visits its child nodes; text, comments and other non-element
        // nodes are skipped.
        foreach (var item in value)
        {
          XmlElement el = item as XmlElement;
          if (el == null)
          {
            continue;
          }

          // A nested layer becomes PrevDocumentData, and any base data is cleared, so only one of
          // the two forms is ever held.
          if(el.LocalName == "uz-rwc-wlcfd")
          {
            _PrevDocumentData = Helper.Deserialize<UzRwcWLCFD>(Encoding.UTF8.GetBytes(el.OuterXml));
            _eData = null;
          }
          else if(el.LocalName == "uz-rwc-wlcfd-changes" && _PrevDocumentData != null)
          {
            _PrevDocumentData.Changes = Helper.Deserialize<UzRwcWLCFDChanges>(Encoding.UTF8.GetBytes(el.OuterXml));
          }
          else if(el.LocalName == "data")
          {
            _PrevDocumentData = null;
            _eData = Helper.Deserialize<eWLCFDData>(Encoding.UTF8.GetBytes(value.OuterXml));
          }
        }
      }
    }

    /// <summary>
    /// Когда DocumentData - ссылка на другой подписант
    /// </summary>
    [XmlIgnore]
    public UzRwcWLCFD PrevDocumentData { get { return this._PrevDocumentData; } }
    /// <summary>
    /// Когда DocumentData - документ типа eWLCFDData
    /// </summary>
    [XmlIgnore]
    public eWLCFDData eData { get { return this._eData; } }

    UzRwcWLCFD _PrevDocumentData = null;
    eWLCFDData _eData = null;

    /// <summary>
    /// XmlIgnore keeps changes out of this layer's own XML; eWLCFD exposes them as a sibling
    /// element, and DocumentDataXml appends them after the nested layer.
    /// </summary>
    [XmlIgnore]
    public UzRwcWLCFDChanges Changes { get; set; }

    [XmlElement("signature")]
    public string Signature { get; set; }

    /// <summary>
    /// Works outward to inward: this layer's changed template wins, then the base template, then
    /// the previous layer's result. With three layers where only the middle one changed the
    /// template, the middle template is returned. Either eData or PrevDocumentData must be set.
    /// </summary>
    public byte[] GetXsl()
    {
      //1. Проверить, есть ли шаблон в Changes - вернуть его, иначе вернуть шаблон из DocumentData
      if (this.Changes != null && this.Changes.Template != null)
      {
        return this.Changes.Template.Data;
      }
      else if(this.eData != null)
      {
        return this.eData.Template.Data;
      }
      else
      {
        return this.PrevDocumentData.GetXsl();
      }
    }

    /// <summary>
    /// Recurses down to the innermost layer, because only the base layer holds the data.
    /// </summary>
    public WLCFDData GetData()
    {
      if (this.eData != null)
      {
        return this.eData.Data;
      }
      else
      {
        return this.PrevDocumentData.GetData();
      }
    }

    /// <summary>
    /// Serializes the innermost layer's data with Helper.Serialize.
    /// </summary>
    public byte[] GetDataBytes()
    {
      if(this.eData != null)
      {
        return Helper.Serialize(eData.Data);
      }
      else
      {
        return this.PrevDocumentData.GetDataBytes();
      }
    }

    /// <summary>
    /// Adds the outermost signer first and skips layers that have no signer.
    /// </summary>
    public void FillSignerInfo(ref List<SignerInfo> signerInfo)
    {
      if (this.SignerInfo != null)
      {
        signerInfo.Add(this.SignerInfo);
      }

      if (this.PrevDocumentData != null)
      {
        this.PrevDocumentData.FillSignerInfo(ref signerInfo);
      }
    }

    /// <summary>
    /// Collects changes from the outermost layer inward and skips layers without changes.
    /// </summary>
    public void FillChanges(ref List<UzRwcWLCFDChanges> changes)
    {
      if (this.Changes != null)
      {
        changes.Add(this.Changes);
      }

      if (this.PrevDocumentData != null)
      {
        this.PrevDocumentData.FillChanges(ref changes);
      }
    }

    /// <summary>
    /// Adds one entry per layer that has raw bytes. An empty Signature gives a null signature;
    /// otherwise Convert.FromBase64String decodes it and throws FormatException on invalid Base64.
    /// </summary>
    public void FillVerifyData(ref List<VerifyData> data)
    {
      if(this.DocumentData != null)
      {
        data.Add(new VerifyData() { DataForSign = this.DocumentData, Signature = !String.IsNullOrEmpty(this.Signature) ? Convert.FromBase64String(this.Signature) : null });
      }

      if(this.PrevDocumentData != null)
      {
        this.PrevDocumentData.FillVerifyData(ref data);
      }
    }

    /// <summary>
    /// Serializes this entire layer (signer, document data and signature) plus its changes into a
    /// new document-data element. Assigning that element through the setter makes a deserialized
    /// copy of this layer the new layer's PrevDocumentData. The new layer has no signer or
    /// signature yet.
    /// </summary>
    public UzRwcWLCFD BuildNewUzRwc()
    {
      string changes = null;

      XmlDocument doc_prev = new XmlDocument();
      doc_prev.LoadXml(Helper.GetXmlString<UzRwcWLCFD>(this));

      if (Changes != null)
      {
        XmlDocument doc_changes = new XmlDocument();
        doc_changes.LoadXml(Helper.GetXmlString(this.Changes));
        changes = doc_changes.DocumentElement.OuterXml;
      }

      XmlDocument doc = new XmlDocument();
      XmlElement el_data = doc.CreateElement("document-data");
      el_data.InnerXml = doc_prev.DocumentElement.OuterXml + (!String.IsNullOrEmpty(changes) ? changes : "");
      doc.AppendChild(el_data);

      return new UzRwcWLCFD() { DocumentDataXml = doc.DocumentElement, };
    }

    /// <summary>
    /// A base layer logs through eData.ToLog; otherwise the log recurses into the previous layer,
    /// so one of the two must be set. Changes are placed after the closing tag, the same sibling
    /// position they take in document data.
    /// </summary>
    public string ToLog()
    {
      string signerinfo = this.SignerInfo != null ? Helper.GetXmlString(this.SignerInfo, true) : "";
      string documentdata = this._eData != null ? this._eData.ToLog() : "<document-data>" + this._PrevDocumentData.ToLog() + "</document-data>";
      string signature = !String.IsNullOrEmpty(this.Signature) ? "<signature>" + this.Signature + "</signature>" : "";
      string changes = this.Changes != null ? Helper.GetXmlString(this.Changes, true) : "";

      StringBuilder sbLog = new StringBuilder();
      sbLog.AppendFormat("<uz-rwc-wlcfd>{0}{1}{2}</uz-rwc-wlcfd>{3}", signerinfo, documentdata, signature, changes);

      return sbLog.ToString();
    }
  }

  /// <summary>
  /// The root wrapper. Each accessor returns null when UzRwc is null.
  /// </summary>
  [XmlRoot("wlcfd")]
  [DataContract]
  public class eWLCFD
  {
    [XmlElement("uz-rwc-wlcfd")]
    public UzRwcWLCFD UzRwc { get; set; }

    [XmlElement("uz-rwc-wlcfd-changes")]
    public UzRwcWLCFDChanges Changes
    {
      // Forwards to UzRwc, which must already be set; on read, the uz-rwc-wlcfd element has to
      // come before the changes element.
      get { return UzRwc.Changes; }
      set { UzRwc.Changes = value; }
    }

    public byte[] GetXsl()
    {
      if(UzRwc == null) { return null; }

      return UzRwc.GetXsl();
    }

    public WLCFDData GetData()
    {
      if (UzRwc == null) { return null; }

      return UzRwc.GetData();
    }

    public byte[] GetDataBytes()
    {
      if (this.UzRwc == null) { return null; }

      return UzRwc.GetDataBytes();
    }

    public List<SignerInfo> GetSignerInfo()
    {
      if (UzRwc == null) { return null; }

      List<SignerInfo> res = new List<SignerInfo>();
      this.UzRwc.FillSignerInfo(ref res);
      // The chain is filled outermost first, so reversing it puts the first signer first.
      res.Reverse();
      return res;
    }

    public List<UzRwcWLCFDChanges> GetChanges()
    {
      if (UzRwc == null) { return null; }

      List<UzRwcWLCFDChanges> res = new List<UzRwcWLCFDChanges>();
      UzRwc.FillChanges(ref res);
      res.Reverse();
      return res;
    }

    public string GetSignature()
    {
      if (UzRwc == null) { return null; }
      return UzRwc.Signature;
    }

    public List<VerifyData> GetVerifyData()
    {
      if (UzRwc == null) { return null; }

      List<VerifyData> res = new List<VerifyData>();
      UzRwc.FillVerifyData(ref res);
      res.Reverse();
      return res;
    }

    public byte[] GetDataForSign()
    {
      if(UzRwc == null) { return null; }
      // Returns the current layer's bytes exactly as they were received.
      return UzRwc.DocumentData;
    }

    public byte[] GetDataForNewSign()
    {
      if (UzRwc == null) { return null; }

      // An unsigned layer is signed as is; only a layer that already has a signature gets wrapped
      // in a new layer.
      if (String.IsNullOrEmpty(UzRwc.Signature)) { return UzRwc.DocumentData; }

      // The identifiers are read before UzRwc is replaced and then written onto the data reached
      // through the new layer, which GetData finds by walking down to the copied base layer.
      string docid = this.UzRwc.GetData().DocId;
      string wl_id = this.UzRwc.GetData().WLId;

      this.UzRwc = UzRwc.BuildNewUzRwc();

      this.UzRwc.GetData().DocId = docid;
      this.UzRwc.GetData().WLId = wl_id;

      return UzRwc.DocumentData;
    }

    public void DelLastSign()
    {
      if(UzRwc != null)
      {
        // Removes the outermost layer when an inner one exists. With a single layer, only its
        // signature and signer are cleared and the data is kept.
        if(UzRwc.PrevDocumentData != null)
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
    /// UzRwc must be set. The markup is reparsed only so it can be written indented, with no BOM.
    /// </summary>
    public string ToLog()
    {
      StringBuilder sbLog = new StringBuilder();
      sbLog.AppendFormat("<wlcfd>{0}</wlcfd>", this.UzRwc.ToLog());

      using (var ms = new MemoryStream())
      {
        using (XmlWriter xmlWr = XmlWriter.Create(ms, new XmlWriterSettings() { Encoding = new UTF8Encoding(false), Indent = true }))
        {
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(sbLog.ToString());
          doc.Save(xmlWr);
        }

        return Encoding.UTF8.GetString(ms.ToArray());
      }
    }
  }
}
