/*
 * Carries an approver total: an order-count attribute and repeated days_itog elements, each
 * holding a load date and its total as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_ApproverTotal
    {
        public EO_ApproverTotal()
        {
            // Data-contract deserialization skips constructors, so a payload with no days_itog
            // member leaves this list null.
            DaysItog = new List<EO_ApproverDaysItog>();
        }
        [DataMember, XmlAttribute("actual_order_count")]
        public string ActualOrderCount { get; set; }
        [DataMember, XmlElement("days_itog")]
        public List<EO_ApproverDaysItog> DaysItog { get; set; }
    }

    [Serializable]
    [DataContract]
    public class EO_ApproverDaysItog
    {
        [DataMember, XmlAttribute("load_date")]
        public string LoadDate { get; set; }
        [DataMember, XmlAttribute("total")]
        public string Total { get; set; }
    }
}
