/*
 * Models a client's per-day loading plan for XML and data-contract serialization, and renders it
 * as a compact log string. A ClientRoutePlan holds station attributes and a list of PlanDay
 * entries, and each PlanDay carries DayInfo count records stored as strings. DayInfo splits its
 * wagon, route and RTT counts into Uz and Own figures according to WagonOwnerType. When no
 * explicit value was set, it falls back to the general counts. ClientRoutePlan.Total sums those
 * figures across all days into a synthetic PlanDay named "Total", and ToLog walks the days and
 * then that total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Counts are strings so they map directly onto XML attributes. Any getter that adds them uses
    /// Convert.ToInt32, which treats null as zero but throws on an empty or non-numeric string.
    /// </summary>
    [XmlRoot("DayInfo")]
    [DataContract]
    public class DayInfo
    {
        [DataMember]
        [XmlAttribute("busy_property")]
        public String BusyProperty { get; set; }

        [DataMember]
        [XmlAttribute("result_property")]
        public String ResultProperty { get; set; }

        [DataMember]
        [XmlAttribute("prefix")]
        public String Prefix { get; set; }

        [DataMember]
        [XmlAttribute("dispatch_sub")]
        public String DispatchSub { get; set; }

        [DataMember]
        [XmlAttribute("wagon_owner_type")]
        public String WagonOwnerType { get; set; }

        [DataMember]
        [XmlAttribute("wag_count")]
        public String WagCount { get; set; }

        [DataMember]
        [XmlAttribute("wag_count_dop")]
        public String WagCountDop { get; set; }

        [DataMember]
        [XmlAttribute("route_count")]
        public String RouteCount { get; set; }

        [DataMember]
        [XmlAttribute("rtt_count")]
        public String RTTCount { get; set; }

        /// <summary>
        /// Backing value for UzWagCountAll. Being private, it reaches neither serializer except
        /// through the public property.
        /// </summary>
        [XmlIgnore]
        private String _UzWagCountAll { get; set; }

        [DataMember]
        [XmlAttribute("uz_wag_count_all")]
        public String UzWagCountAll
        {
            get
            {
                // An explicitly set value wins. Otherwise, for owner type "1", the figure is
                // derived as WagCount plus WagCountDop: "3" and "2" give "5", and a null
                // WagCountDop counts as 0. For any other owner type the stored value, possibly
                // null, comes back unchanged.
                if (String.IsNullOrEmpty(this._UzWagCountAll) && WagonOwnerType == "1")
                    return (Convert.ToInt32(WagCount) + Convert.ToInt32(WagCountDop)).ToString();
                return _UzWagCountAll;
            }
            set
            {
                _UzWagCountAll = value;
            }
        }

        [XmlIgnore]
        private String _UzRouteCount { get; set; }
        [DataMember]
        [XmlAttribute("uz_route_count")]
        public String UzRouteCount
        {
            get
            {
                // Falls back to the shared RouteCount only for owner type "1". Nothing is parsed
                // here, so whatever string RouteCount holds passes through.
                if (String.IsNullOrEmpty(this._UzRouteCount) && WagonOwnerType == "1")
                    return RouteCount;
                return _UzRouteCount;
            }
            set
            {
                _UzRouteCount = value;
            }
        }

        [XmlIgnore]
        private String _UzRTTCount { get; set; }
        [DataMember]
        [XmlAttribute("uz_rtt_count")]
        public String UzRTTCount
        {
            get
            {
                // Same fallback rule as UzRouteCount, applied to RTTCount.
                if (String.IsNullOrEmpty(this._UzRTTCount) && WagonOwnerType == "1")
                    return RTTCount;
                return _UzRTTCount;
            }
            set
            {
                _UzRTTCount = value;
            }
        }

        [XmlIgnore]
        private String _OwnWagCountAll { get; set; }

        [DataMember]
        [XmlAttribute("own_wag_count_all")]
        public String OwnWagCountAll
        {
            get
            {
                // Mirrors the Uz rule for owner type "0": WagCount "4" with no WagCountDop gives
                // "4". Without explicit values, a record's derived counts land on the Uz side or
                // the Own side, never both.
                if (String.IsNullOrEmpty(this._OwnWagCountAll) && WagonOwnerType == "0")
                    return (Convert.ToInt32(WagCount) + Convert.ToInt32(WagCountDop)).ToString();
                return _OwnWagCountAll;
            }
            set
            {
                _OwnWagCountAll = value;
            }
        }

        [XmlIgnore]
        private String _OwnRouteCount { get; set; }
        [DataMember]
        [XmlAttribute("own_route_count")]
        public String OwnRouteCount
        {
            get
            {
                // Falls back to RouteCount only for owner type "0", the counterpart of
                // UzRouteCount.
                if (String.IsNullOrEmpty(this._OwnRouteCount) && WagonOwnerType == "0")
                    return RouteCount;
                return _OwnRouteCount;
            }
            set
            {
                _OwnRouteCount = value;
            }
        }

        [XmlIgnore]
        private String _OwnRTTCount { get; set; }
        [DataMember]
        [XmlAttribute("own_rtt_count")]
        public String OwnRTTCount
        {
            get
            {
                if (String.IsNullOrEmpty(this._OwnRTTCount) && WagonOwnerType == "0")
                    return RTTCount;
                return _OwnRTTCount;
            }
            set
            {
                _OwnRTTCount = value;
            }
        }
    }

    [XmlRoot("PlanDay")]
    [DataContract]
    public class PlanDay
    {
        [DataMember]
        [XmlAttribute("day")]
        public String Day { get; set; }

        [DataMember]
        [XmlAttribute("can_click")]
        public bool CanClick { get; set; }

        [DataMember]
        [XmlElement("DayInfo")]
        public List<DayInfo> DayInfo { get; set; }

        /// <summary>
        /// Emits one self-closing element per DayInfo. When Day is "Total", each element is a Total
        /// element with wag_count, route_count and rtt_count. Otherwise it is a Day element,
        /// skipped entirely unless the record has a Prefix or BusyProperty. Attributes with null or
        /// empty values are left out. DayInfo must be non-null, and Day must be non-null whenever
        /// DayInfo has entries, or the call throws.
        /// </summary>
        public String ToLog()
        {
            StringBuilder sb = new StringBuilder();

            foreach (var info in DayInfo)
            {
                if (Day.Equals("Total"))
                {
                    sb.Append("<Total");
                    if (!String.IsNullOrEmpty(info.WagCount))
                        sb.AppendFormat(" wag_count=\"{0}\"", info.WagCount);
                    if (!String.IsNullOrEmpty(info.RouteCount))
                        sb.AppendFormat(" route_count=\"{0}\"", info.RouteCount);

                    if (!String.IsNullOrEmpty(info.RTTCount))
                        sb.AppendFormat(" rtt_count=\"{0}\"", info.RTTCount);
                    sb.Append(" />");
                }
                else
                {
                    if (!String.IsNullOrEmpty(info.Prefix) || !String.IsNullOrEmpty(info.BusyProperty))
                    {
                        sb.Append("<Day");
                        if (!String.IsNullOrEmpty(Day))
                            sb.AppendFormat(" day=\"{0}\"", Day);
                        if (!String.IsNullOrEmpty(info.BusyProperty))
                            sb.AppendFormat(" busy_property=\"{0}\"", info.BusyProperty);
                        if (!String.IsNullOrEmpty(info.Prefix))
                            sb.AppendFormat(" prefix=\"{0}\"", info.Prefix);
                        if (!String.IsNullOrEmpty(info.WagCount))
                            sb.AppendFormat(" wag_count=\"{0}\"", info.WagCount);
                        if (!String.IsNullOrEmpty(info.WagCountDop))
                            sb.AppendFormat(" wag_count_dop=\"{0}\"", info.WagCountDop);
                        if (!String.IsNullOrEmpty(info.RouteCount))
                            sb.AppendFormat(" route_count=\"{0}\"", info.RouteCount);

                        if (!String.IsNullOrEmpty(info.RTTCount))
                            sb.AppendFormat(" rtt_count=\"{0}\"", info.RTTCount);
                        sb.Append(" />");
                    }
                }
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Station-level plan row. Days holds the per-day breakdown, and Total is rebuilt from it
    /// rather than stored.
    /// </summary>
    [XmlRoot("ClientRoutePlan")]
    [DataContract]
    public class ClientRoutePlan
    {
        [DataMember]
        [XmlAttribute("load_esr")]
        public String LoadEsr { get; set; }

        [DataMember]
        [XmlAttribute("load_esr_name")]
        public String LoadEsrName { get; set; }

        [DataMember]
        [XmlAttribute("load_zal")]
        public String LoadZal { get; set; }

        [DataMember]
        [XmlAttribute("load_zal_name")]
        public String LoadZalName { get; set; }

        [DataMember]
        [XmlAttribute("station_category")]
        public String StationCategory { get; set; }

        [DataMember]
        [XmlAttribute("station_property")]
        public String StationProperty { get; set; }

        [DataMember]
        [XmlElement("Day")]
        public List<PlanDay> Days { get; set; }

        /// <summary>
        /// Total is recomputed on every read. The empty setter lets both serializers treat it as a
        /// read/write member and write it out, while any Total read from input is discarded.
        /// </summary>
        [DataMember]
        [XmlElement("Total")]
        public PlanDay Total
        {
            get
            {
                // Returns null when Days is null or when both the route and RTT sums are zero, so
                // a plan with wagons but no routes or RTT gets no Total. Every DayInfo list must
                // be non-null for these sums.
                if (Days != null && (Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.RouteCount))) > 0 ||
                    Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.RTTCount))) > 0))
                {
                    // The Uz and Own sums go through the DayInfo getters, so derived fallbacks
                    // count too. Example: day one has owner "1", WagCount 3, WagCountDop 1 and
                    // RouteCount 2; day two has owner "0", WagCount 4 and RTTCount 1. The results
                    // are UzRouteCount 2, UzWagCountAll 4, OwnRTTCount 1 and OwnWagCountAll 4.
                    int UzRouteCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.UzRouteCount)));
                    int UzRTTCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.UzRTTCount)));
                    int UzWagCountAll = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.UzWagCountAll)));

                    int OwnRouteCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.OwnRouteCount)));
                    int OwnRTTCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.OwnRTTCount)));
                    int OwnWagCountAll = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.OwnWagCountAll)));

                    int RouteCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.RouteCount)));
                    int RTTCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.RTTCount)));

                    // Folds WagCountDop into one wagon figure. In the example above it is 3 + 1 +
                    // 4 + 0 = 8.
                    int WagCount = Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.WagCount))) + Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.WagCountDop)));

                    return new PlanDay()
                    {
                        Day = "Total",
                        DayInfo = new List<DayInfo>()
                        {
                            { 
                                new DayInfo()
                                {
                                    // Zero totals become empty strings, which ToLog then omits.
                                    // The new DayInfo has no WagonOwnerType, so its getters return
                                    // exactly these stored values.
                                    UzRouteCount = UzRouteCount != 0 ? UzRouteCount.ToString(): "",
                                    UzRTTCount = UzRTTCount != 0 ? UzRTTCount.ToString(): "",
                                    UzWagCountAll = UzWagCountAll != 0 ? UzWagCountAll.ToString(): "",
 
                                    OwnRouteCount = OwnRouteCount!=0 ? OwnRouteCount.ToString():"",
                                    OwnRTTCount = OwnRTTCount != 0 ? OwnRTTCount.ToString():"",
                                    OwnWagCountAll = OwnWagCountAll != 0 ? OwnWagCountAll.ToString():"",

                                    RouteCount = RouteCount!=0 ? RouteCount.ToString(): "",
                                    RTTCount = RTTCount!=0 ? RTTCount.ToString() :"", 
                                    WagCount = WagCount!=0 ? WagCount.ToString():""  
                                } 
                            }
                        }
                    };
                }
                return null;
            }
            set { }
        }

        /// <summary>
        /// Writes each non-empty station attribute with a leading space, then "&gt;", then every
        /// day's fragment and finally the Total fragment. The result carries no element name of its
        /// own, and StationProperty is not written. Days must be non-null, because the loop runs
        /// before the Total check.
        /// </summary>
        public String ToLog()
        {
            StringBuilder sb = new StringBuilder();

            if (!String.IsNullOrEmpty(LoadEsr))
                sb.AppendFormat(" load_esr=\"{0}\"", LoadEsr);
            if (!String.IsNullOrEmpty(LoadEsrName))
                sb.AppendFormat(" load_esr_name=\"{0}\"", LoadEsrName);
            if (!String.IsNullOrEmpty(LoadZal))
                sb.AppendFormat(" load_zal=\"{0}\"", LoadZal);
            if (!String.IsNullOrEmpty(LoadZalName))
                sb.AppendFormat(" load_zal_name=\"{0}\"", LoadZalName);
            if (!String.IsNullOrEmpty(StationCategory))
                sb.AppendFormat(" station_category=\"{0}\"", StationCategory);

            sb.Append(">");

            foreach (var day in Days)
                sb.Append(day.ToLog());

            // Total is computed twice here, once for the check and once for the output.
            if (Total != null)
                sb.Append(Total.ToLog());

            return sb.ToString();
        }
    }
}
