/*
 * Holds the route plans for one planning month and derives a per-day total row across all plans.
 * It can render the whole calendar as indented XML text for logging. TotalDays aligns days by
 * position, using the first plan as the template for day count and labels. ToLog builds the markup
 * as a string from each plan's ToLog and then reparses it so the result comes out indented.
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
  /// <summary>
  /// Календарь планирования
  /// </summary>
  [XmlRoot("PlanningCalendar")]
  [DataContract]
  public class FRD_PlanningCalendar
  {
    /// <summary>
    /// XmlSerializer needs a parameterless constructor; this one chains to the main constructor
    /// with an empty month.
    /// </summary>
    public FRD_PlanningCalendar()
      : this("")
    {
    }

    public FRD_PlanningCalendar(string planning_month)
    {
      this.PlanningMonth = planning_month;
      // Plans starts as an empty list, so ToLog and TotalDays work on a new calendar without any
      // null checks.
      this.Plans = new List<FRD_ClientRoutePlan>();
    }

    /// <summary>
    /// Месяц/год планирования
    /// </summary>
    [DataMember]
    [XmlAttribute("month")]
    public string PlanningMonth { get; set; }

    /// <summary>
    /// Отгрузочные маршруты
    /// </summary>
    [DataMember]
    [XmlElement("Plan")]
    public List<FRD_ClientRoutePlan> Plans { get; set; }

    /// <summary>
    /// Итого по дням
    /// </summary>
    [DataMember]
    [XmlElement("TotalDays")]
    public FRD_ClientRoutePlan TotalDays
    {
        get
        {
          // Returns null when there are no plans, and ToLog then leaves out the TotalDays element.
          if (this.Plans != null && this.Plans.Count > 0)
          {
            List<FRD_PlanDay> calculatedTotalDays = new List<FRD_PlanDay>();
            // Day j of every plan is summed by position and labelled with the first plan's day. A
            // plan with fewer days than the first throws ArgumentOutOfRangeException. For example,
            // two plans with day j counts "2" and "3" give "5"; a zero sum gives a null count.
            for (int j = 0; j < this.Plans[0].Days.Count; j++)
            {
              var totalDay = this.Plans.Sum(x => x.Days[j].DayInfo.Sum(y => Convert.ToInt32(y.FRDRequestCount)));
              calculatedTotalDays.Add(new FRD_PlanDay() { Day = this.Plans[0].Days[j].Day, DayInfo = new List<FRD_DayInfo>() { new FRD_DayInfo() { FRDRequestCount = totalDay != 0 ? totalDay.ToString() : null } } });
            }
            // Only Days is set, so the row's ToLog emits just ">" followed by the day fragments.
            return new FRD_ClientRoutePlan { Days = calculatedTotalDays };
          }
          return null;
        }
        // Assigned values are discarded, and TotalDays is always recomputed from Plans.
        set
        {
        }
      }

    public string ToLog()
    {
      StringBuilder sbLog = new StringBuilder();
      sbLog.AppendFormat("<PlanningCalendar month=\"{0}\">", PlanningMonth);
      foreach (var plan in this.Plans)
      {
        // The plan's ToLog supplies the attributes and the closing ">". With no attributes the tag
        // reads "<Plan >".
        sbLog.AppendFormat("<Plan {0}</Plan>", plan.ToLog());
      }
      if (this.TotalDays != null)
      {
        sbLog.AppendFormat("<TotalDays {0}</TotalDays>", TotalDays.ToLog());
      }
      sbLog.Append("</PlanningCalendar>");

      // The text is reparsed into an XmlDocument only so it can be saved indented. Plan values are
      // inserted without escaping, so they must not contain characters that make the text
      // malformed XML, or LoadXml throws.
      using (var ms = new MemoryStream())
      {
        using (XmlWriter xmlWr = XmlWriter.Create(ms, new XmlWriterSettings() { Encoding = new UTF8Encoding(false), Indent = true }))
        {
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(sbLog.ToString());
          doc.Save(xmlWr);
        }

        // The encoding is created without a BOM, so the decoded string does not begin with a
        // byte-order-mark character.
        return Encoding.UTF8.GetString(ms.ToArray());
      }
    }
  }
}
