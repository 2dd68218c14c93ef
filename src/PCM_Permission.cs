/*
 * Describes the permission document that sits inside the signed payload, along with its cause and
 * auction records. Most members carry both XmlSerializer attributes and DataMember, so one object
 * graph serves both the XML document and data-contract transfer. Members marked XmlIgnore, such as
 * the cause and most auction fields, travel only through the data contract. Scalar values stay as
 * strings, and repeated children map to flat lists of elements.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Has no XML mapping and is reached only through XmlIgnore members, so it exists only in
    /// data-contract form. File content is held as a string, not as bytes.
    /// </summary>
    [DataContract]
    public class PCM_Cause
    {
        public PCM_Cause()
        {
        }

        [DataMember]
        public String Id { get; set; }
        [DataMember]
        public String Number { get; set; }
        [DataMember]
        public String Date { get; set; }
        [DataMember]
        public String FileName { get; set; }
        [DataMember]
        public String FileData { get; set; }
    }

    [XmlRoot("Auction")]
    [DataContract]
    public class PCM_Auction
    {
        [DataMember]
        [XmlAttribute("type")]
        public String Type { get; set; }
        [DataMember]
        [XmlAttribute("num")]
        public String Number { get; set; }
        [DataMember]
        [XmlIgnore]
        public String AuctionType { get; set; }
        [DataMember]
        [XmlIgnore]
        public String Bid { get; set; }
        [DataMember]
        [XmlIgnore]
        public String WagCount { get; set; }
        /// <summary>
        /// Computed display text. When Type is empty or "1", it joins AuctionType, Number, WagCount
        /// and Bid: AuctionType "A", Number "7", WagCount "3" and Bid "500" give "A - 7 - 3ваг. -
        /// 500грн.". Any other type yields just Number, and an empty Number gives null in both
        /// branches. The empty setter exists because the data contract serializer requires a set
        /// accessor on its members; any incoming value is discarded.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string ShowText
        {
            get
            {
                if (String.IsNullOrEmpty(Type) || Type == "1")
                {
                    if (String.IsNullOrEmpty(Number))
                        return null;
                    return String.Format("{0} - {1} - {2}ваг. - {3}грн.", AuctionType, Number, WagCount, Bid);
                }
                if (String.IsNullOrEmpty(Number))
                    return null;
                return Number;
            }
            set { }
        }
        [DataMember]
        [XmlIgnore]
        public String DateStart { get; set; }
        [DataMember]
        [XmlIgnore]
        public String DateFinish { get; set; }

        public PCM_Auction()
        {
        }
    }

    [XmlRoot("Permission")]
    [DataContract]
    public class PCM_Permission
    {
        [XmlAttribute("revision")]
        [DataMember]
        public String Revision { get; set; }
        [XmlAttribute("doc_id")]
        [DataMember]
        public String Id { get; set; }
        [XmlAttribute("doc_type")]
        [DataMember]
        public String DocType { get; set; }
        [XmlAttribute("doc_kind")]
        [DataMember]
        public String DocKind { get; set; }
        [XmlAttribute("status_id")]
        [DataMember]
        public String StateCode { get; set; }
        [XmlAttribute("doc_num")]
        [DataMember]
        public String DocNumber { get; set; }
        [XmlAttribute("doc_date")]
        [DataMember]
        public String DocDate { get; set; }
        [XmlAttribute("date_start")]
        [DataMember]
        public String DateFrom { get; set; }
        [XmlAttribute("date_finish")]
        [DataMember]
        public String DateTo { get; set; }
        /// <summary>
        /// Excluded from XML, so a permission read from the signed payload has a null cause; only
        /// data-contract transfer fills it.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public PCM_Cause Cause { get; set; }
        [XmlElement("Provider")]
        [DataMember]
        public ProviderInfo Provider { get; set; }
        [XmlElement("Recipient")]
        [DataMember]
        public RecipientInfo Recipient { get; set; }
        [XmlElement("Auction")]
        [DataMember]
        public PCM_Auction Auction { get; set; }
        /// <summary>
        /// XmlElement on a list writes each service as its own DepartureService element directly
        /// under Permission, with no wrapper element. The polygon and cargo lists below follow the
        /// same rule.
        /// </summary>
        [XmlElement("DepartureService")]
        [DataMember]
        public System.Collections.Generic.List<PCM_Service> DepartureServices { get; set; }
        [XmlElement("ArrivalService")]
        [DataMember]
        public System.Collections.Generic.List<PCM_Service> ArrivalServices { get; set; }
        [XmlElement("DeparturePolygon")]
        [DataMember]
        public System.Collections.Generic.List<PCM_Area> DepartureAreas { get; set; }
        [XmlElement("ArrivalPolygon")]
        [DataMember]
        public System.Collections.Generic.List<PCM_Area> ArrivalAreas { get; set; }
        [XmlElement("Cargo")]
        [DataMember]
        public System.Collections.Generic.List<PCM_Cargo> Cargos { get; set; }
        [XmlElement("RollingStock")]
        [DataMember]
        public PCM_RollingStock RollingStock { get; set; }

        [XmlElement("Parent")]
        [DataMember]
        public PCM_Parent Parent { get; set; }

        [XmlElement("Reason")]
        [DataMember]
        public PCM_Reason Reason { get; set; }

        [XmlAttribute("signer_post")]
        [DataMember]
        public String SignerPost { get; set; }
        [XmlAttribute("signer_ini")]
        [DataMember]
        public String SignerFIO { get; set; }
        [XmlAttribute("signature_info")]
        [DataMember]
        public String SignatureInfo { get; set; }
        [XmlAttribute("signature_dt")]
        [DataMember]
        public String SignatureDT { get; set; }

        [XmlAttribute("related_doc_id")]
        [DataMember]
        public String RelatedDocId { get; set; }

        public PCM_Permission()
        {
        }
    }
}
