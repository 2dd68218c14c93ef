/*
 * Defines data contracts for a monthly planning calendar and for related order, document and
 * bidder records. Each type is marked for both XmlSerializer (element and attribute names) and
 * DataContractSerializer. PlanningCalendar holds per-client route plans and derives a TotalDays
 * plan by summing each day's counters across all clients. ToLog renders the calendar, its plans
 * and the totals as XML text, then reparses it and writes it out indented. Most other types hold
 * plain strings, and a few getters convert those strings to numbers or dates when read.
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
    [XmlRoot("PlanningCalendar")]
    [DataContract]
    public class PlanningCalendar
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It chains to the other constructor,
        /// so a new calendar has an empty month string and an empty Plans list rather than null.
        /// </summary>
        public PlanningCalendar()
            : this("")
        { }

        public PlanningCalendar(string planning_month)
        {
            this.PlanningMonth = planning_month;
            // Because Plans starts as an empty list, ToLog can iterate and TotalDays can return
            // null on a fresh object without throwing.
            this.Plans = new List<ClientRoutePlan>();
        }

        [XmlAttribute("month")]
        [DataMember]
        public string PlanningMonth { get; set; }
        [XmlElement("Plan")]
        [DataMember]
        public List<ClientRoutePlan> Plans { get; set; }
        [XmlElement("TotalDays")]
        [DataMember]
        public ClientRoutePlan TotalDays { 
            get { 
                // A null or empty Plans yields null, and ToLog uses that null to skip the
                // TotalDays element.
                if (this.Plans != null && this.Plans.Count > 0){
                    //посчитать итоги по всем клиентам
                    var full_arr = new List<PlanDay>();
                    // Day positions come from the first plan, and days are matched by index, not
                    // by Day value. Every other plan must have at least as many Days, or the
                    // indexer throws ArgumentOutOfRangeException. Extra days in other plans are
                    // ignored.
                    for (int i = 0; i < this.Plans[0].Days.Count; i++)
                    {
                        // Each total covers every plan and every DayInfo entry at day i.
                        // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                        // non-numeric text. Example: plan A's day 0 has UzRouteCount "2" and null,
                        // and plan B's has "3", giving 5.
                        var uz_route_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.UzRouteCount)));
                        var uz_rtt_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.UzRTTCount)));
                        var uz_wag_count_all_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.UzWagCountAll)));
                        var own_route_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.OwnRouteCount)));
                        var own_rtt_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.OwnRTTCount)));
                        var own_wag_count_all_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.OwnWagCountAll)));

                        var route_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.RouteCount)));
                        var rtt_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.RTTCount)));
                        // The wagon total folds WagCountDop into WagCount, and no separate
                        // WagCountDop total is produced. Example: WagCount values 4 and 6 plus a
                        // WagCountDop of 1 give 11.
                        var wag_count_full = this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.WagCount))) + this.Plans.Sum(x => x.Days[i].DayInfo.Sum(y => Convert.ToInt32(y.WagCountDop)));

                        // The Day label is copied from the first plan's entry at the same index,
                        // and each resulting day holds exactly one DayInfo.
                        full_arr.Add(new PlanDay() { 
                            Day = this.Plans[0].Days[i].Day,
                             DayInfo = new List<DayInfo>(){
                                new DayInfo(){
                                    // A zero total is stored as null rather than "0". A day with
                                    // no activity therefore looks the same as one whose source
                                    // values were all absent.
                                    UzRouteCount = uz_route_count_full == 0 ? null: uz_route_count_full.ToString(),
                                    UzRTTCount = uz_rtt_count_full == 0 ? null: uz_rtt_count_full.ToString(),
                                    UzWagCountAll = uz_wag_count_all_full == 0 ? null: uz_wag_count_all_full.ToString(),
                                    OwnRouteCount = own_route_count_full == 0 ? null: own_route_count_full.ToString(),
                                    OwnRTTCount = own_rtt_count_full == 0 ? null: own_rtt_count_full.ToString(),
                                    OwnWagCountAll = own_wag_count_all_full == 0 ? null: own_wag_count_all_full.ToString(),
                                    RouteCount = route_count_full == 0 ? null: route_count_full.ToString(),
                                    RTTCount = rtt_count_full == 0 ? null: rtt_count_full.ToString(),
                                    WagCount = wag_count_full == 0 ? null: wag_count_full.ToString()
                                }}
                        });
                    }


                    // The totals plan carries only Days; every other ClientRoutePlan member keeps
                    // its default.
                    return new ClientRoutePlan() { Days = full_arr };
                }
                return null; 
            } 
            // Assignments are discarded, so totals read during deserialization are dropped and the
            // value is always recomputed from Plans. The public setter is what lets XmlSerializer
            // write this read-computed property at all.
            set {
            } 
        }

        /// <summary>
        /// Builds the markup as raw text, then round-trips it through XmlDocument so it is checked
        /// and re-emitted with indentation. Plans must not be null here. The result is the indented
        /// XML decoded back into a string.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            // The month is inserted without escaping. A quote, < or & in PlanningMonth makes the
            // text malformed, and LoadXml below then throws XmlException.
            sb.AppendFormat("<PlanningCalendar month=\"{0}\">",this.PlanningMonth);
            foreach (var p in this.Plans)
            {
                // The format opens "<Plan " and leaves the tag unclosed. Whatever p.ToLog()
                // returns must complete the start tag and its content for the final text to parse.
                sb.AppendFormat("<Plan {0}</Plan>",p.ToLog());
            }
            // Each read of TotalDays recomputes the sums. This check and the next line therefore
            // each make a full pass over all plans.
            if (this.TotalDays != null)
            {
                sb.AppendFormat("<TotalDays {0}</TotalDays>", this.TotalDays.ToLog());
            }
            sb.Append("</PlanningCalendar>");

            using (var ms = new MemoryStream())
            {
                // Disposing this wrapper also closes ms, but MemoryStream.ToArray still works on a
                // closed stream. The inner using must end first, so the writer flushes its
                // buffered output into ms before the bytes are read.
                using (Stream stream = ms)
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings
                            {
                                Encoding = new UTF8Encoding(false),
                                Indent = true
                            }))
                {
                    var doc = new XmlDocument();
                    // LoadXml throws XmlException if the concatenated text is not well-formed, so
                    // a malformed fragment from any plan surfaces here.
                    doc.LoadXml(sb.ToString());
                    doc.Save(writer);
                }

                // The writer's UTF8Encoding(false) writes no byte-order mark, so the decoded
                // string has no leading U+FEFF character.
                return Encoding.UTF8.GetString(ms.ToArray());
            }

        }
    }




    /// <summary>
    /// Holds three creation flags and an order list for one calendar day. None of these members
    /// carries an XmlAttribute, so XmlSerializer writes all four as child elements named after the
    /// properties. Orders is not initialized and can be null.
    /// </summary>
    [XmlRoot("CalendarDayInfo")]
    [DataContract]
    public class CalendarDayInfo
    {
        [DataMember]
        public bool CanCreate_ORTT { get; set; }
        [DataMember]
        public bool CanCreate_ORoute { get; set; }
        [DataMember]
        public bool CanCreate_OWagon { get; set; }
        [DataMember]
        public List<OrderInfo> Orders { get; set; }
    }

    [XmlRoot("OrderInfo")]
    [DataContract]
    public class OrderInfo
    {
        /// <summary>
        /// The eMPCFDInfo members and the bool flags have no XmlAttribute, so XmlSerializer emits
        /// them as child elements. The string members below map to attributes.
        /// </summary>
        [DataMember]
        public eMPCFDInfo Request { get; set; }
        [DataMember]
        public eMPCFDInfo CancelRequest { get; set; }

        [DataMember]
        public bool CanRefuseRequest { get; set; }    
        [DataMember]
        public eMPCFDInfo RefuseRequest { get; set; }

        [DataMember]
        public bool CanAdjustmentRequest { get; set; }

        /// <summary>
        /// A list cannot be an XML attribute, so XmlSerializer writes it as a FreeLoadDateList
        /// element with one child per string.
        /// </summary>
        [DataMember]
        public List<String> FreeLoadDateList { get; set; } //свободные дни на корректировку (пока только для маршрутов)

        [DataMember]
        public eMPCFDInfo AdjustmentRequest { get; set; }

        [XmlAttribute("rtt_id")]
        [DataMember]
        public string RTTId { get; set; }    //id рейса, по которому был создан маршрут
        [XmlAttribute("rtt_state")]
        [DataMember]
        public string RTTState { get; set; } //состояние рейса, по которому был создан маршрут (01,02, 11,12)
        [XmlAttribute("dispatch_sub")]

        [DataMember]
        public string DispatchSub { get; set; }
        [XmlAttribute("ezn_id")]
        [DataMember]
        public string EznId { get; set; }
        [XmlAttribute("ezn_type")]
        [DataMember]
        public string EznType { get; set; }
        [XmlAttribute("ezn_type_name")]
        [DataMember]
        public string EznTypeName { get; set; }
        [XmlAttribute("exp_type")]
        [DataMember]
        public string ExpType { get; set; }
        [XmlAttribute("exp_type_name")]
        [DataMember]
        public string ExpTypeName { get; set; }
        [XmlAttribute("load_date")]
        [DataMember]
        public string LoadDate { get; set; }
        
        [DataMember]
        [XmlAttribute("load_esr")]
        public string LoadEsr { get; set; }
        [DataMember]
        [XmlAttribute("load_esr_name")]
        public string LoadEsrName { get; set; }
        [DataMember]
        [XmlAttribute("load_zal")]
        public string LoadZal { get; set; }
        
        [XmlAttribute("sender_id")]
        [DataMember]
        public string SenderId { get; set; }

        
        [XmlAttribute("sender_edrpou")]
        [DataMember]
        public string SenderEdrpou { get; set; }

        [XmlAttribute("sender_business_unit_num")]
        [DataMember]
        public string SenderBusinessUnitNum { get; set; }

        [XmlAttribute("sender_name")]
        [DataMember]
        public string SenderName { get; set; }


        [XmlAttribute("sender_route_type_name")]
        [DataMember]
        public string SenderRouteTypeName { get; set; }

        [DataMember]
        [XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }

        [DataMember]
        [XmlAttribute("arrival_esr_name")]
        public string ArrivalEsrName { get; set; }

        [DataMember]
        [XmlAttribute("arrival_zal")]
        public string ArrivalZal { get; set; }


        [XmlAttribute("recipient_id")]
        [DataMember]
        public string RecipientId { get; set; }
        
        [XmlAttribute("recipient_edrpou")]
        [DataMember]
        public string RecipientEdrpou { get; set; }
        
        [XmlAttribute("recipient_name")]
        [DataMember]
        public string RecipientName { get; set; }

        [XmlAttribute("cargo_etsnv")]
        [DataMember]
        public string CargoEtsnv { get; set; }
        [XmlAttribute("cargo_name")]
        [DataMember]
        public string CargoName { get; set; }
        [XmlAttribute("wag_operator")]
        [DataMember]
        public string WagOperator { get; set; }
        [XmlAttribute("wag_operator_name")]
        [DataMember]
        public string WagOperatorName { get; set; }
        [XmlAttribute("wag_kind")]
        [DataMember]
        public string WagKind { get; set; }
        /// <summary>
        /// Wagon counts are kept as text, so any arithmetic on them needs an explicit conversion
        /// like the one TotalDays applies to DayInfo values.
        /// </summary>
        [XmlAttribute("wag_count")]
        [DataMember]
        public string WagCount { get; set; }
        [XmlAttribute("wag_count_dop")]
        [DataMember]
        public string WagCountDop { get; set; }

        [XmlAttribute("auction_num")]
        [DataMember]
        public string AuctionNumber { get; set; }

        [XmlAttribute("transplan_number")]
        [DataMember]
        public string TransplanNumber { get; set; }

        [XmlAttribute("transplan_id")]
        [DataMember]
        public string TransplanId { get; set; }

        [XmlAttribute("ship_load_date")]
        [DataMember]
        public string ShipLoadDate { get; set; }
        [XmlAttribute("ozn_vl_k")]
        [DataMember]
        public string OznVl { get; set; }


        [XmlAttribute("pr_marshrut")]
        [DataMember]
        public string PrMarshrut { get; set; }

        [XmlAttribute("num_train")]
        [DataMember]
        public string TrainNumber { get; set; }
        [XmlAttribute("thread_number")]
        [DataMember]
        public string TrainThreadNumber { get; set; }

        [XmlAttribute("train_sender_edrpou")]
        [DataMember]
        public string TrainSenderEdrpou { get; set; }
        [XmlAttribute("train_sender_name")]
        [DataMember]
        public string TrainSenderName { get; set; }


        [XmlAttribute("train_departure_esr")]
        [DataMember]
        public string TrainDepartureStationCode { get; set; }
        [XmlAttribute("train_departure_station_name")]
        [DataMember]
        public string TrainDepartureStationName { get; set; }
        [XmlAttribute("train_departure_date")]
        [DataMember]
        public string TrainDepartureDate { get; set; }

        [XmlAttribute("train_arrival_esr")]
        [DataMember]
        public string TrainArrivalStationCode { get; set; }
        [XmlAttribute("train_arrival_station_name")]
        [DataMember]
        public string TrainArrivalStationName { get; set; }
        [XmlAttribute("train_arrival_date")]
        [DataMember]
        public string TrainArrivalDate { get; set; }

        

        /// <summary>
        /// The XML attribute name differs from the property name here. Code that reads raw XML must
        /// look for train_laden_property, not RouteSign.
        /// </summary>
        [XmlAttribute("train_laden_property")]
        [DataMember]
        public string RouteSign { get; set; }

        /// <summary>
        /// This property and the two that follow have no XmlAttribute. Under XmlSerializer they
        /// appear as child elements, unlike the neighbouring members.
        /// </summary>
        [DataMember]
        public string RouteTypeLetter { get; set; }

        [DataMember]
        public string Title_ArrivalStation { get; set; }

        [DataMember]
        public string Title_Sender { get; set; }

    }

    /// <summary>
    /// Each DataMember name repeats its XML attribute name, so both serializers produce the same
    /// snake_case keys.
    /// </summary>
    [XmlRoot("doc_info")]
    [DataContract]
    public class DocInfo
    {
        [DataMember(Name="doc_id")]
        [XmlAttribute("doc_id")]
        public string DocId { get; set; }

        [DataMember(Name = "doc_type_id")]
        [XmlAttribute("doc_type_id")]
        public string DocTypeId { get; set; }

        [DataMember(Name = "name")]
        [XmlAttribute("name")]
        public string DocTypeName { get; set; }

        [DataMember(Name = "state_id")]
        [XmlAttribute("state_id")]
        public string StateId { get; set; }
        [DataMember(Name = "doc_date")]
        [XmlAttribute("doc_date")]
        public string DocDate { get; set; }
        [DataMember(Name = "placed_date")]
        [XmlAttribute("placed_date")]
        public string PlacedDate { get; set; }
        

        /// <summary>
        /// Parses DocId with Convert.ToInt64: null gives 0, and non-numeric or out-of-range text
        /// throws. The property has no DataMember, so the data contract leaves it out. Its empty
        /// setter discards any incoming value.
        /// </summary>
        public long _DocId{
            get{
                return Convert.ToInt64(DocId);
            }
            set{}
        }
    }

    /// <summary>
    /// Neither list is initialized, so either can be null after construction or after
    /// deserialization when the source lacks it.
    /// </summary>
    [XmlRoot("result-info")]
    [DataContract]
    public class ResultInfo
    {
        [DataMember]
        public List<BidderInfo> Confirmed { get; set; }

        [DataMember]
        public List<BidderInfo> UnConfirmed { get; set; }
    }

    [XmlRoot("bidder-info")]
    [DataContract]
    public class BidderInfo
    {
        [DataMember]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }
        [DataMember]
        [XmlAttribute("edrpou")]
        public string Edrpou { get; set; }
        [DataMember]
        [XmlAttribute("short_name")]
        public string ShortName { get; set; }

        [DataMember]
        [XmlAttribute("departure_esr")]
        public string DepartureEsr { get; set; }
        [DataMember]
        [XmlAttribute("departure_esr_name")]
        public string DepartureEsrName { get; set; }

        [DataMember]
        [XmlAttribute("arrival_esr")]
        public string ArrivalEsr { get; set; }
        [DataMember]
        [XmlAttribute("arrival_esr_name")]
        public string ArrivalEsrName { get; set; }

        [DataMember]
        [XmlAttribute("load_date")]
        public string LoadDate { get; set; }

        [DataMember]
        [XmlAttribute("wagon_owner_type")]
        public string WagonOwnerType { get; set; }

        [DataMember]
        [XmlAttribute("rtt_id")]
        public string RTTId { get; set; }
        [DataMember]
        [XmlAttribute("state_id")]
        public string StateId { get; set; }

        [DataMember]
        [XmlAttribute("rtt_empty")]
        public string RTTEmpty { get; set; }
        [DataMember]
        [XmlAttribute("krs")]
        public string KRS { get; set; }


        [DataMember]
        [XmlAttribute("bid")]
        public string Bid { get; set; }

        public double _Bid {
            get {
                return Convert.ToDouble(this.Bid);
            }
            set { }
        }

        [DataMember]
        [XmlAttribute("placed_date")]
        public string PlacedDate { get; set; }

        /// <summary>
        /// Returns whatever Helper.ParseDateString gives for the raw PlacedDate string. Assignments
        /// are discarded.
        /// </summary>
        public DateTime? _PlacedDate
        {
            get
            {
                return Helper.ParseDateString(this.PlacedDate);
            }
            set { }
        }

        [DataMember]
        [XmlAttribute("reconsiled_load_date")]
        public string ReconsiledLoadDate { get; set; }
        
        [DataMember]
        [XmlAttribute("reconsiled")]
        public string Reconsiled { get; set; }
        
        [DataMember]
        [XmlAttribute("shift_type")]
        public string ShiftType { get; set; }
        [DataMember]
        [XmlAttribute("shift_date")]
        public string ShiftDate { get; set; }
    }

    /// <summary>
    /// Parameter object serialized under the root element name parameter. It adds month, wagon
    /// kind, time and type attributes, plus a nested filter element, to the members inherited from
    /// BaseParam. Filter is not initialized and may be null.
    /// </summary>
    [XmlRoot("parameter")]
    [DataContract]
    public class ClientRoutePlanParam : BaseParam
    {
        [XmlAttribute("month")]
        [DataMember]
        public string PlanningMonth { get; set; }

        [XmlAttribute("wag_kind")]
        [DataMember]
        public string WagKind { get; set; }

        [XmlAttribute("at_time")]
        [DataMember]
        public string AtTime { get; set; }

        [XmlAttribute("type")]
        [DataMember]
        public string Type { get; set; }

        [XmlElement("filter")]
        [DataMember]
        public ClientRoutePlanParamFilter Filter { get; set; }
    }
}
