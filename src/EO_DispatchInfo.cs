 /*
  * Dispatch data holder serialized two ways, as XML attributes and as data contract members. The
  * two flags are nullable bools for data contracts. The XML form reads and writes each flag
  * through a string twin, which has no DataMember, so data contracts skip it.
  */
 using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [Serializable]
    [DataContract]
    public class EO_DispatchInfo
    {
        [DataMember]
        [XmlAttribute("type")]
        public string Type { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool? SpecialCondition { get; set; }

        /// <summary>
        /// XML view of SpecialCondition: true gives "1", false gives "0", and null gives null, so
        /// XmlSerializer leaves the attribute out. On read, any value other than "1" or "0", such
        /// as "true" or an empty string, resets the flag to null rather than failing.
        /// </summary>
        [XmlAttribute("spec_cond")]
        public string _SpecialCondition 
        { 
            get { return this.SpecialCondition.HasValue ? (this.SpecialCondition.Value ? "1" : "0") : null; }
            set { if (value == "1") this.SpecialCondition = true; else if (value == "0") this.SpecialCondition = false; else this.SpecialCondition = null; }
        }   

        [DataMember]
        [XmlAttribute("terminal_oper_type")]
        public string TerminalOperType { get; set; }

        [DataMember]
        [XmlAttribute("track_width_sign")]
        public string TrackWidthSign { get; set; }

        [DataMember]
        [XmlAttribute("track_width_out")]
        public string TrackWidthOut { get; set; }

        [DataMember]
        [XmlAttribute("track_width_in")]
        public string TrackWidthIn { get; set; }

        [DataMember]
        [XmlAttribute("normative_fplan")]
        public string NormativeFPlan { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool? ShuttleTrain { get; set; }

        /// <summary>
        /// Uses the same "1"/"0"/null mapping as _SpecialCondition, here for ShuttleTrain.
        /// </summary>
        [XmlAttribute("shuttle_train")]
        public string _ShuttleTrain 
        { 
            get { return this.ShuttleTrain.HasValue ? (this.ShuttleTrain.Value ? "1" : "0") : null; }
            set { if (value == "1") this.ShuttleTrain = true; else if (value == "0") this.ShuttleTrain = false; else this.ShuttleTrain = null; }
        }   
    }
}
