/*
 * Describes one shipping route plan (a sender, its railway and per-day request counts) for XML and
 * data-contract serialization, and renders it as a log fragment. Total is computed from Days each
 * time it is read. ToLog emits the attributes and the day fragments but no element name or closing
 * tag, so the caller must wrap it; FRD_PlanningCalendar.ToLog writes "<Plan " before it and
 * "</Plan>" after it.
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
  /// Отгрузочный маршрут
  /// </summary>
  [XmlRoot("ClientRoutePlan")]
  [DataContract]
  public class FRD_ClientRoutePlan
  {
    /// <summary>
    /// Код отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_esr")]
    public string LoadEsr { get; set; }

    /// <summary>
    /// Название отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_esr_name")]
    public string LoadEsrName { get; set; }

    /// <summary>
    /// Дорога отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_zal")]
    public string LoadZal { get; set; }

    /// <summary>
    /// Название дороги отправителя
    /// </summary>
    [DataMember]
    [XmlAttribute("load_zal_name")]
    public string LoadZalName { get; set; }

    /// <summary>
    /// Дни планирования маршрута
    /// </summary>
    [DataMember]
    [XmlElement("Day")]
    public List<FRD_PlanDay> Days { get; set; }

    /// <summary>
    /// Итого
    /// </summary>
    [DataMember]
    [XmlElement("Total")]
    public FRD_PlanDay Total
    {
      get
      {
        // Adds up FRDRequestCount over every DayInfo of every day. Convert.ToInt32 turns a null
        // string into 0 and throws on non-numeric text. For example, days holding "2" and "3" and
        // a day holding "5" give a Total day labelled "Total" with a single count "10". If Days is
        // null or the sum is not positive, Total is null, so nothing is serialized or logged for
        // it.
        if (this.Days != null && this.Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.FRDRequestCount))) > 0)
        {
          var totalSum = this.Days.Sum(x => x.DayInfo.Sum(y => Convert.ToInt32(y.FRDRequestCount)));
          return new FRD_PlanDay() { Day = "Total", DayInfo = new List<FRD_DayInfo>() {  new FRD_DayInfo() {FRDRequestCount = totalSum != 0 ? totalSum.ToString() : ""} } };
        }
        return null;
      }
      // Any value assigned here, including one read back by a deserializer, is discarded, so Total
      // always reflects the current Days.
      set
      {
      }
    }

    /// <summary>
    /// Each attribute is written only when it has a value. Days must not be null, because the
    /// foreach throws on a null list.
    /// </summary>
    public string ToLog()
    {
      StringBuilder sbLog = new StringBuilder();

      if (!string.IsNullOrEmpty(this.LoadEsr))
      {
        sbLog.AppendFormat(" load_esr=\"{0}\"", LoadEsr);
      }
      if (!string.IsNullOrEmpty(this.LoadEsrName))
      {
        sbLog.AppendFormat(" load_esr_name=\"{0}\"", this.LoadEsrName);
      }
      if (!string.IsNullOrEmpty(this.LoadZal))
      {
        sbLog.AppendFormat(" load_zal=\"{0}\"", this.LoadZal);
      }
      if (!string.IsNullOrEmpty(this.LoadZalName))
      {
        sbLog.AppendFormat(" load_zal_name=\"{0}\"", this.LoadZalName);
      }
      sbLog.Append(">");
      foreach (var day in this.Days)
      {
        sbLog.Append(day.ToLog());
      }
      // Adds the Total fragment only when some day has a positive request count.
      if (Total != null)
      {
        sbLog.Append(this.Total.ToLog());
      }

      return sbLog.ToString();
    }
  }
}
