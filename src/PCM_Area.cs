/*
 * Maps one polygon entry of a permission for XML and data-contract serialization. It adds a
 * polygon id, a track and a receiver to the station, department and railway attributes it
 * inherits.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Area")]
    [DataContract]
    public class PCM_Area : PCM_Station
    {
        [DataMember]
        [XmlAttribute("polygon_id")]
        public String Id { get; set; }
        [DataMember]
        [XmlElement("Track")]
        public PCM_Track Track { get; set; }
        [DataMember]
        [XmlElement("Receiver")]
        public PCM_Receiver Receiver { get; set; }

        public PCM_Area()
        {
        }
    }
}
