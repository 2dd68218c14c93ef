/*
 * Reads a data element that holds a planning month and repeated client route plans. XmlSerializer
 * throws if the month attribute is not an integer.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LordaLia.FenveTro
{
    [XmlRoot("data")]
    public class VPEO_Data
    {
        [XmlAttribute("month")]
        public int PlanningMonth { get; set; }

        [XmlElement("client_route_plan")]
        public List<VPEO_ClientRoutePlan> ClientRoutePlans { get; set; }

        public VPEO_Data()
        {
        }
    }
}
