/*
 * Adds department id, code and name attributes to the railway attributes it inherits. The station
 * and polygon mappings derive from this class, so their elements carry these three attributes too.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Department")]
    [DataContract]
    public class PCM_Department : PCM_Railway
    {
        [XmlAttribute("department_id")]
        [DataMember]
        public String DepartmentId { get; set; }
        [XmlAttribute("department_code")]
        [DataMember]
        public String DepartmentCode { get; set; }
        [XmlAttribute("department_name")]
        [DataMember]
        public String DepartmentName { get; set; }

        public PCM_Department()
        {
        }
    }
}
