/*
 * Summarizes a permission for listing. Document identity, dates, status names, payer, provider and
 * recipient references and signer details are all flattened into string attributes. Related
 * documents nest as further headers of the same type. The cause is carried only through the data
 * contract, because XML ignores it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("PermissionHeader")]
    [DataContract]
    public class PCM_PermissionHeader
    {
        /// <summary>
        /// Creating the list here lets callers and XmlSerializer append RelatedDoc entries without
        /// a null check. DataContractSerializer does not run constructors, so after data-contract
        /// deserialization the list holds only what the payload supplied.
        /// </summary>
        public PCM_PermissionHeader()
        {
            RelatedDocHeaders = new List<PCM_PermissionHeader>();
        }

        [XmlAttribute("revision")]
        [DataMember]
        public String Revision { get; set; }
        [XmlAttribute("doc_id")]
        [DataMember]
        public String Id { get; set; }
        [XmlAttribute("doc_type_code")]
        [DataMember]
        public String DocType { get; set; }
        [XmlAttribute("doc_type_name")]
        [DataMember]
        public String DocTypeName { get; set; }
        [XmlAttribute("doc_kind")]
        [DataMember]
        public String DocKind { get; set; }
        [XmlAttribute("doc_date")]
        [DataMember]
        public String Date { get; set; }
        [XmlAttribute("doc_num")]
        [DataMember]
        public String Number { get; set; }
        [XmlAttribute("date_start")]
        [DataMember]
        public String DateBegin { get; set; }
        [XmlAttribute("date_end")]
        [DataMember]
        public String DateEnd { get; set; }
        [XmlAttribute("state_code")]
        [DataMember]
        public String StateCode { get; set; }
        [XmlAttribute("state_name")]
        [DataMember]
        public String StateName { get; set; }
        [XmlAttribute("state_ext_code")]
        [DataMember]
        public String StateExtCode { get; set; }
        [XmlAttribute("state_ext_name")]
        [DataMember]
        public String StateExtName { get; set; }
        [XmlAttribute("payer_code")]
        [DataMember]
        public String PayerCode { get; set; }
        [XmlAttribute("provider_id_ref")]
        [DataMember]
        public String ProviderIdRef { get; set; }
        [XmlAttribute("provider_short_name")]
        [DataMember]
        public String ProviderShortName { get; set; }
        [XmlAttribute("provider_ag_id_ref")]
        [DataMember]
        public String ProviderAgereeIdRef { get; set; }
        [XmlAttribute("recipient_id_ref")]
        [DataMember]
        public String RecipientIdRef { get; set; }
        [XmlAttribute("recipient_short_name")]
        [DataMember]
        public String RecipientShortName { get; set; }
        [XmlAttribute("reason")]
        [DataMember]
        public String Reason { get; set; }
        [XmlAttribute("date_from")]
        [DataMember]
        public String DateFrom { get; set; }
        [XmlAttribute("edoc_id")]
        [DataMember]
        public String eDocId { get; set; }
        [XmlAttribute("signer_post")]
        [DataMember]
        public String SignerPost { get; set; }
        [XmlAttribute("signer_fio")]
        [DataMember]
        public String SignerFIO { get; set; }
        [XmlAttribute("signature_dt")]
        [DataMember]
        public String SignatureDT { get; set; }
        [XmlAttribute("related_doc_id")]
        [DataMember]
        public String RelatedDocId { get; set; }
        /// <summary>
        /// Each RelatedDoc element is read as a full header with its own list, so nesting goes as
        /// deep as the XML does. An empty list writes no RelatedDoc elements.
        /// </summary>
        [XmlElement("RelatedDoc")]
        [DataMember]
        public List<PCM_PermissionHeader> RelatedDocHeaders { get; set; }
        [XmlIgnore]
        [DataMember]
        public PCM_Cause Cause { get; set; }
    }
}
