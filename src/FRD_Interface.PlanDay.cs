/*
 * Describes one planning day and its per-prefix request counts in XML and data-contract form, and
 * renders it as a compact XML-like log line. FRD_PlanDay owns a list of FRD_DayInfo entries. ToLog
 * walks that list and writes one self-closing element for each entry it keeps, using a per-day
 * form or a totals form depending on the Day value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [DataContract]
    [XmlRoot("PlanDay")]
    public class FRD_PlanDay
    {
        [DataMember]
        [XmlAttribute("day")]
        public string Day { get; set; }

        [DataMember]
        [XmlAttribute("can_click")]
        public bool CanClick { get; set; }

        [DataMember]
        [XmlElement("DayInfo")]
        public List<FRD_DayInfo> DayInfo { get; set; }

        /// <summary>
        /// Both Day and DayInfo must be non-null: a null list fails the foreach and a null Day
        /// fails the Equals call, each with NullReferenceException. Elements are joined with no
        /// separator, and an empty list yields an empty string.
        /// </summary>
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();

            foreach (FRD_DayInfo item in this.DayInfo)
            {
                // The match is ordinal and case-sensitive, so only the exact text "Total" selects
                // the totals form, and then every entry is written even without a prefix.
                // Otherwise entries with an empty prefix are skipped: Day "Mon" with entries (A,
                // 5) and (empty, 3) gives <Day day="Mon" prefix="A" frd_request_count="5" />.
                if (!this.Day.Equals("Total"))
                {
                    if (!string.IsNullOrEmpty(item.Prefix))
                    {
                        sb.Append("<Day");
                        if (!string.IsNullOrEmpty(this.Day))
                        {
                            sb.AppendFormat(" day=\"{0}\"", this.Day);
                        }
                        if (!string.IsNullOrEmpty(item.Prefix))
                        {
                            sb.AppendFormat(" prefix=\"{0}\"", item.Prefix);
                        }
                        // Empty values leave the attribute out rather than writing it as an empty
                        // string.
                        if (!string.IsNullOrEmpty(item.FRDRequestCount))
                        {
                            sb.AppendFormat(" frd_request_count=\"{0}\"", item.FRDRequestCount);
                        }
                        sb.Append(" />");
                    }
                }
                else
                {
                    sb.Append("<Total");
                    if (!string.IsNullOrEmpty(item.FRDRequestCount))
                    {
                        sb.AppendFormat(" frd_request_count=\"{0}\"", item.FRDRequestCount);
                    }
                    sb.Append(" />");
                }
            }
            return sb.ToString();
        }
    }

    [DataContract]
    [XmlRoot("DayInfo")]
    public class FRD_DayInfo
    {
        [DataMember]
        [XmlAttribute("result_property")]
        public string ResultProperty { get; set; }

        [DataMember]
        [XmlAttribute("prefix")]
        public string Prefix { get; set; }

        [DataMember]
        [XmlAttribute("dispatch_sub")]
        public string DispatchSub { get; set; }

        [DataMember]
        [XmlAttribute("frd_request_count")]
        public string FRDRequestCount { get; set; }
    }
}
