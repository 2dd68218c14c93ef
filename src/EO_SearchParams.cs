/*
 * A serializable set of search criteria. Every one of its fourteen properties is a DataMember, so
 * DataContractSerializer writes and reads each of them. Plain text values sit alongside typed
 * filter objects for stations, railways, recipient, cargo, rolling stock, owners and payer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// The members set no Name, so the wire names are the property names. They set no
    /// EmitDefaultValue either, so null members are still written rather than left out.
    /// </summary>
    [DataContract]
    public class EO_SearchParams
    {
        [DataMember]
        public String EOrderType { get; set; }

        [DataMember]
        public List<EO_FilterState> StateList { get; set; }

        [DataMember]
        public String Direction { get; set; }

        [DataMember]
        public EO_FilterStation DepartureStation { get; set; }

        [DataMember]
        public EO_FilterRailway DepartureRailway { get; set; }

        [DataMember]
        public EO_FilterStation ArrivalStation { get; set; }

        [DataMember]
        public EO_FilterRailway ArrivalRailway { get; set; }

        [DataMember]
        public EO_FilterRecipient Recipient { get; set; }

        [DataMember]
        public EO_FilterCargo Cargo { get; set; }

        [DataMember]
        public WL_RollingStock KRS { get; set; }

        [DataMember]
        public String WagonProperty { get; set; }

        [DataMember]
        public MitaRia_AdministrationInfo WagonAdministrationOwner { get; set; }

        [DataMember]
        public EO_FilterRSOwner RSOwner { get; set; }

        [DataMember]
        public EO_FilterPayer Payer { get; set; }
    }
}
