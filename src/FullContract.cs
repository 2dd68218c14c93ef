using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Contract with its info, key-value data, signature and PDF.
    /// </summary>
    [XmlRoot("FullContract")]
    [DataContract]
    public class FullContract
    {
        [DataMember]
        public ContractInfo ContractInfo { get; set; }

        [DataMember]
        public ContractData<String,String> ContractData { get; set; }

        /// <summary>
        /// The PDF travels only over the data contract; XmlIgnore keeps the large base64 text out
        /// of XML.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public string PdfBase64 { get; set; }

        [XmlAttribute("signature")]
        [DataMember]
        public string Signature { get; set; }
    }
}
