/*
 * Holds the parameters of a document operation, written as attributes on a parameter root element
 * or as named data-contract members. Every value is kept as text, so dates, quantities,
 * coefficients and identifiers are neither parsed nor checked here; whoever fills or reads the
 * object converts them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("parameter")]
    [DataContract]
    public class OrderInfoParam : LordaLia.FenveTro.BaseParam
    {
        /// <summary>
        /// On every property the DataMember Name and the XmlAttribute name are the same string, so
        /// both formats share one wire name that can differ from the C# name, as TypeId is
        /// doc_type_id. Rename a property freely, but keep both names in step.
        /// EmitDefaultValue=false drops a null value from data-contract output, just as
        /// XmlSerializer leaves out a null string attribute.
        /// </summary>
        [DataMember(Name = "doc_type_id", EmitDefaultValue = false)]
        [XmlAttribute("doc_type_id")]
        public string TypeId { get; set; }

        [DataMember(Name = "rtt_id", EmitDefaultValue = false)]
        [XmlAttribute("rtt_id")]
        public string RTTId { get; set; }

        [DataMember(Name = "service_id", EmitDefaultValue = false)]
        [XmlAttribute("service_id")]
        public string ServiceId { get; set; }

        [DataMember(Name = "auction_id", EmitDefaultValue = false)]
        [XmlAttribute("auction_id")]
        public string AuctionId { get; set; }

        [DataMember(Name = "auction_type", EmitDefaultValue = false)]
        [XmlAttribute("auction_type")]
        public string AuctionType { get; set; }

        /// <summary>
        /// Id carries the document identifier as doc_id, apart from TypeId's doc_type_id.
        /// </summary>
        [DataMember(Name = "doc_id", EmitDefaultValue = false)]
        [XmlAttribute("doc_id")]
        public string Id { get; set; }

        [DataMember(Name = "state_id", EmitDefaultValue = false)]
        [XmlAttribute("state_id")]
        public string State { get; set; }

        [DataMember(Name = "action", EmitDefaultValue = false)]
        [XmlAttribute("action")]
        public string Action { get; set; }

        /// <summary>
        /// SignerFIO is signer_ini on the wire.
        /// </summary>
        [DataMember(Name = "signer_ini", EmitDefaultValue = false)]
        [XmlAttribute("signer_ini")]
        public string SignerFIO { get; set; }

        [DataMember(Name = "signer_post", EmitDefaultValue = false)]
        [XmlAttribute("signer_post")]
        public string SignerPost { get; set; }

        [DataMember(Name = "signature_date", EmitDefaultValue = false)]
        [XmlAttribute("signature_date")]
        public string SignatureDT { get; set; }

        [DataMember(Name = "signature_type", EmitDefaultValue = false)]
        [XmlAttribute("signature_type")]
        public string SignatureType { get; set; }

        [DataMember(Name = "signature", EmitDefaultValue = false)]
        [XmlAttribute("signature")]
        public string Signature { get; set; }

        [DataMember(Name = "month", EmitDefaultValue = false)]
        [XmlAttribute("month")]
        public string PlanningMonth { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// LoadEsr is written as plain esr, while the arrival station uses arrival_esr.
        /// </summary>
        [DataMember(Name = "esr", EmitDefaultValue = false)]
        [XmlAttribute("esr")]
        public string LoadEsr { get; set; }

        [DataMember(Name = "arrival_esr", EmitDefaultValue = false)]
        [XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }

        [DataMember(Name = "load_date", EmitDefaultValue = false)]
        [XmlAttribute("load_date")]
        public string LoadDate { get; set; }

        [DataMember(Name = "wagon_qty", EmitDefaultValue = false)]
        [XmlAttribute("wagon_qty")]
        public string WagonQuantity { get; set; }

        [DataMember(Name = "wagon_owner_type", EmitDefaultValue = false)]
        [XmlAttribute("wagon_owner_type")]
        public string WagonOwnerType { get; set; }

        [DataMember(Name = "discard_reason", EmitDefaultValue = false)]
        [XmlAttribute("discard_reason")]
        public string DiscardReason { get; set; }

        [DataMember(Name = "speed_coefficient", EmitDefaultValue = false)]
        [XmlAttribute("speed_coefficient")]
        public string SpeedCoefficient { get; set; }

        [DataMember(Name = "rebid_limit", EmitDefaultValue = false)]
        [XmlAttribute("rebid_limit")]
        public string RebidLimit { get; set; }

        /// <summary>
        /// rebid_posible is the wire name exactly as spelled; changing it in either attribute stops
        /// it from matching documents that use it.
        /// </summary>
        [DataMember(Name = "rebid_posible", EmitDefaultValue = false)]
        [XmlAttribute("rebid_posible")]
        public string RebidPosible { get; set; }
    }
}
