/*
 * Maps a track's id and name as string attributes of the Track element used inside a polygon
 * entry.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Track")]
    [DataContract]
    public class PCM_Track
    {
        [XmlAttribute("id")]
        [DataMember]
        public String Id { get; set; }
        [XmlAttribute("name")]
        [DataMember]
        public String Name { get; set; }

        public PCM_Track()
        {
        }
    }
}
