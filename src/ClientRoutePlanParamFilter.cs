/*
 * Describes a route-plan query filter that can be written by XmlSerializer as attributes and child
 * elements, or by a data-contract serializer as plain members. Ten flags are each held in a bool
 * property hidden from XML. Each is mirrored by a string property that XmlSerializer reads and
 * writes as the attribute, so both views share one value. Lists of senders, stations, railways,
 * categories and dispatch types become repeated child elements, and each item's fields are written
 * as attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    public class ClientRoutePlanParamFilter
    {
        /// <summary>
        /// The data-contract view of the flag; XmlIgnore stops XmlSerializer from writing it a
        /// second time beside the wag_owner attribute.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool WagonOwner { get; set; }
        /// <summary>
        /// XML view of WagonOwner and not a DataMember. It always writes "1" or "0", so the
        /// attribute is always present. Reading accepts exactly "true" or "1", compared
        /// case-sensitively; any other text, such as "True" or "0", sets false. When the attribute
        /// is missing, the setter is not called and the flag keeps its current value.
        /// </summary>
        [XmlAttribute("wag_owner")]
        public string _wag_owner
        {
            get
            {
                return WagonOwner ? "1" : "0";
            }
            set
            {
                WagonOwner = value == "true" || value == "1";
            }
        }

        /// <summary>
        /// Same pairing as WagonOwner: the bool holds the value and the underscored string is its
        /// uz_wagon attribute form; the nine flags below repeat it with their own attribute names.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool UzWagon { get; set; }
        [XmlAttribute("uz_wagon")]
        public string _uz_wagon
        {
            get
            {
                return UzWagon ? "1" : "0";
            }
            set
            {
                UzWagon = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool OwnWagon { get; set; }
        [XmlAttribute("own_wagon")]
        public string _own_wagon
        {
            get
            {
                return OwnWagon ? "1" : "0";
            }
            set
            {
                OwnWagon = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool ConfirmedRtt { get; set; }
        [XmlAttribute("confirmed_rtt")]
        public string _confirmed_rtt
        {
            get
            {
                return ConfirmedRtt ? "1" : "0";
            }
            set
            {
                ConfirmedRtt = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool UnConfirmedRtt { get; set; }
        [XmlAttribute("unconfirmed_rtt")]
        public string _unconfirmed_rtt
        {
            get
            {
                return UnConfirmedRtt ? "1" : "0";
            }
            set
            {
                UnConfirmedRtt = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool StationsWithRouteOnly { get; set; }
        [XmlAttribute("stations_with_route_only")]
        public string _stations_with_route_only
        {
            get
            {
                return StationsWithRouteOnly ? "1" : "0";
            }
            set
            {
                StationsWithRouteOnly = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool StationsWithSendersRouteOnly { get; set; }
        [XmlAttribute("stations_with_senders_route_only")]
        public string _stations_with_senders_route_only
        {
            get
            {
                return StationsWithSendersRouteOnly ? "1" : "0";
            }
            set
            {
                StationsWithSendersRouteOnly = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool StationsRoute { get; set; }
        [XmlAttribute("stations_route")]
        public string _stations_route
        {
            get
            {
                return StationsRoute ? "1" : "0";
            }
            set
            {
                StationsRoute = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool StationsNoRoute { get; set; }
        [XmlAttribute("stations_no_route")]
        public string _stations_no_route
        {
            get
            {
                return StationsNoRoute ? "1" : "0";
            }
            set
            {
                StationsNoRoute = value == "true" || value == "1";
            }
        }

        [DataMember]
        [XmlIgnore]
        public bool FromAuction { get; set; }
        [XmlAttribute("from_auction")]
        public string _from_auction
        {
            get
            {
                return FromAuction ? "1" : "0";
            }
            set
            {
                FromAuction = value == "true" || value == "1";
            }
        }

        /// <summary>
        /// Nullable flags with no XML counterpart: they travel only through data contracts, and
        /// null keeps "not given" apart from false.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool? ElevatorStations { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool? ElevatorStationsCanChange { get; set; }

        /// <summary>
        /// XmlElement on a list, without XmlArray, writes each item as its own station_category
        /// element directly under the filter, with no wrapping element. A null list writes nothing,
        /// and reading gathers every matching element into the list.
        /// </summary>
        [DataMember]
        [XmlElement("station_category")]
        public List<Filter_Category> StationCategory { get; set; }

        [DataMember]
        [XmlElement("sender")]
        public List<Filter_Sender> Senders { get; set; }

        [DataMember]
        [XmlElement("station")]
        public List<Filter_Station> Stations { get; set; }

        /// <summary>
        /// Uses the same Filter_Station type as Stations but the station-arrival element name, so
        /// the two station lists stay apart only by element name.
        /// </summary>
        [DataMember]
        [XmlElement("station-arrival")]
        public List<Filter_Station> StationsArrival { get; set; }

        [DataMember]
        [XmlElement("rw")]
        public List<Filter_Railway> Railways { get; set; }

        [DataMember]
        [XmlElement("dispatch_type")]
        public List<Filter_DispatchType> DispatchTypes { get; set; }
    }

    [DataContract]
    public class Filter_Sender
    {
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }

        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }

        /// <summary>
        /// Name travels in the user_cn attribute; the XML name, not the property name, is what the
        /// exchanged documents must match.
        /// </summary>
        [DataMember]
        [XmlAttribute("user_cn")]
        public string Name { get; set; }
    }

    [DataContract]
    public class Filter_DispatchType
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    [DataContract]
    public class Filter_Category
    {
        [DataMember]
        [XmlAttribute("code")]
        public string Code { get; set; }
        [DataMember]
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    [DataContract]
    public class Filter_Station
    {
        [DataMember]
        [XmlAttribute("esr")]
        public string EsrCode { get; set; }

        [DataMember]
        [XmlAttribute("esr_name")]
        public string EsrName { get; set; }

        /// <summary>
        /// Ignored by XmlSerializer, so it is carried only through data-contract serialization;
        /// stations read from XML leave it null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string IsLandFerryExport { get; set; }
    }

    [DataContract]
    public class Filter_Railway
    {
        [DataMember]
        [XmlAttribute("code")]
        public string RwCode { get; set; }

        [DataMember]
        [XmlAttribute("name")]
        public string RwName { get; set; }
    }
}
