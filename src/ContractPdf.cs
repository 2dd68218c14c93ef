/*
 * Maps PDF page areas to named parameters. ContractPdf holds a list of ContractPage entries, each
 * a rectangle given as integer page index, position and size, plus a parameter name and a text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("Contract_Page")]
    public class ContractPage
    {
        [XmlAttribute("page_idx")]
        public int page_idx { get; set; }

        [XmlAttribute("rect_x")]
        public int rect_x { get; set; }

        [XmlAttribute("rect_y")]
        public int rect_y { get; set; }

        [XmlAttribute("rect_width")]
        public int rect_width { get; set; }
        
        [XmlAttribute("rect_height")]
        public int rect_height { get; set; }

        [XmlAttribute("param_name")]
        public string param_name { get; set; }

        [XmlAttribute("strict_text")]
        public string strict_text { get; set; }
    }

    [XmlRoot("Contract_PDF")]
    public class ContractPdf
    {
        /// <summary>
        /// Serialized as a Pages wrapper holding one Page element per entry, each with its values
        /// as attributes.
        /// </summary>
        [XmlArray("Pages")]
        [XmlArrayItem(ElementName = "Page", Type = typeof(ContractPage))] 
        public List<ContractPage> Pages { get; set; }
    }
}
