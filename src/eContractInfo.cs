/*
 * Summarises an econtract: its Data, cover documents, status and signatures. Cover documents come
 * out as repeated cover_doc elements, while the signatures sit inside one signer-info element with
 * a signer element each.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("econtract-info")]
    [DataContract]
    public class eContractInfo
    {
        [DataMember]
        [XmlElement("data")]
        public Data Data { get; set; }

        [DataMember]
        [XmlElement("cover_doc")]
        public List<MitaRia_CoverDocInfo> CoverDocs { get; set; }
        [XmlAttribute("status")]
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// Список подписей
        /// </summary>
        [DataMember]
        [XmlArray("signer-info")]
        [XmlArrayItem(ElementName = "signer", Type = typeof(SignerInfo))]
        public List<SignerInfo> SignerInfo { get; set; }
    }
}
