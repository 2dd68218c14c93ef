/*
 * Defines data-contract shapes for telegram data whose station, railway, administration and cargo
 * references come from the Nsi types. NsiKzoTelegramParam nests NsiKzoArea and NsiKzoCargo, and
 * its ToString turns whichever parts are filled into readable lines, one section per line.
 * NsiKzoTelegramInfo and NsiKzoAdditionalInfo are flat string records mapped to XML attributes. On
 * NsiKzoTelegramInfo, a State value is computed from StartDate against the current clock each time
 * it is read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using LordaLia.WebOffice.Dom;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// One end of a route: a Type plus optional station, second station, railway and
    /// administration; ToString prints the area only when Type is non-empty.
    /// </summary>
    [DataContract]
    public class NsiKzoArea
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public Nsi.Station Station { get; set; }
        [DataMember]
        public Nsi.Station Station3rd { get; set; }
        [DataMember]
        public Nsi.Railway Railway { get; set; }
        [DataMember]
        public Nsi.RailwayAdministration RailwayAdministration { get; set; }

        /// <summary>
        /// Nullable, so an unset value prints as False through GetValueOrDefault; only the arrival
        /// section prints it.
        /// </summary>
        [DataMember]
        public bool? ChainObject { get; set; }
    }

    /// <summary>
    /// Cargo Type with optional EtsngInfo and GngInfo code/name pairs; skipped by ToString when
    /// Type is empty.
    /// </summary>
    [DataContract]
    public class NsiKzoCargo
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public Nsi.EtsngInfo EtsngInfo { get; set; }
        [DataMember]
        public Nsi.GngInfo GngInfo { get; set; }
    }

    /// <summary>
    /// Nested telegram parameters with no XML attributes, so they are shaped only by the data
    /// contract.
    /// </summary>
    [DataContract]
    public class NsiKzoTelegramParam
    {
        [DataMember]
        public string Number { get; set; }
        [DataMember]
        public string Date { get; set; }
        [DataMember]
        public NsiKzoArea ArrivalArea { get; set; }
        [DataMember]
        public NsiKzoArea DepartureArea { get; set; }

        [DataMember]
        public string SenderCode4 { get; set; }
        [DataMember]
        public string RecipientCode4 { get; set; }
        [DataMember]
        public NsiKzoCargo Cargo { get; set; }

        /// <summary>
        /// Appends each section only if its key data is present, ending each with
        /// Environment.NewLine; the result is an empty string when nothing is filled.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Either field alone opens the header, e.g. Number "12" with Date null gives "Telegram
            // [ num=12 ]".
            if (!String.IsNullOrEmpty(Number) || !String.IsNullOrEmpty(Date))
            {
                sb.AppendFormat("Telegram [");
                if (!String.IsNullOrEmpty(Number))
                {
                    sb.AppendFormat(" num={0}", Number);
                }
                if (!String.IsNullOrEmpty(Date))
                {
                    sb.AppendFormat(" date={0}", Date);
                }
                sb.AppendFormat(" ]{0}", Environment.NewLine);
            }

            if (ArrivalArea != null && !String.IsNullOrEmpty(ArrivalArea.Type))
            {
                sb.AppendFormat("ArrivalArea [ type={0}", ArrivalArea.Type);
                if (ArrivalArea.Station != null)
                {
                    sb.AppendFormat(" station_code={0} station_name={1}", ArrivalArea.Station.EsrCode, ArrivalArea.Station.Name);
                }
                if (ArrivalArea.Station3rd != null)
                {
                    // Uses the same station_code/station_name labels as Station, so a line can
                    // carry those labels twice.
                    sb.AppendFormat(" station_code={0} station_name={1}", ArrivalArea.Station3rd.EsrCode, ArrivalArea.Station3rd.Name);
                }
                if (ArrivalArea.Railway != null)
                {
                    sb.AppendFormat(" rw_code={0} rw_name={1}", ArrivalArea.Railway.Code, ArrivalArea.Railway.Name);
                }
                if (ArrivalArea.RailwayAdministration != null)
                {
                    sb.AppendFormat(" adm_code={0} adm_name={1}", ArrivalArea.RailwayAdministration.Code, ArrivalArea.RailwayAdministration.Name);
                }
                // Closes the arrival line; e.g. Type "S" with only ChainObject null ends as
                // "chain_obj=False ]".
                sb.AppendFormat(" chain_obj={0} ]{1}", ArrivalArea.ChainObject.GetValueOrDefault(), Environment.NewLine);
            }

            if (DepartureArea != null && !String.IsNullOrEmpty(DepartureArea.Type))
            {
                sb.AppendFormat("DepartureArea [ type={0}", DepartureArea.Type);
                if (DepartureArea.Station != null)
                {
                    sb.AppendFormat(" station_code={0} station_name={1}", DepartureArea.Station.EsrCode, DepartureArea.Station.Name);
                }
                if (DepartureArea.Station3rd != null)
                {
                    sb.AppendFormat(" station_code={0} station_name={1}", DepartureArea.Station3rd.EsrCode, DepartureArea.Station3rd.Name);
                }
                if (DepartureArea.Railway != null)
                {
                    sb.AppendFormat(" rw_code={0} rw_name={1}", DepartureArea.Railway.Code, DepartureArea.Railway.Name);
                }
                if (DepartureArea.RailwayAdministration != null)
                {
                    sb.AppendFormat(" adm_code={0} adm_name={1}", DepartureArea.RailwayAdministration.Code, DepartureArea.RailwayAdministration.Name);
                }
                // The departure line closes without chain_obj, even when DepartureArea.ChainObject
                // is set.
                sb.AppendFormat(" ]{0}", Environment.NewLine);
            }

            if (!String.IsNullOrEmpty(SenderCode4))
            {
                sb.AppendFormat("Sender [ code4={0} ]{1}", SenderCode4, Environment.NewLine);
            }

            if (!String.IsNullOrEmpty(RecipientCode4))
            {
                sb.AppendFormat("Recipient [ code4={0} ]{1}", RecipientCode4, Environment.NewLine);
            }

            // A Cargo object with an empty Type is left out entirely, even if its EtsngInfo or
            // GngInfo are set.
            if (Cargo != null && !String.IsNullOrEmpty(Cargo.Type))
            {
                sb.AppendFormat("Cargo [ type={0}", Cargo.Type);
                if (Cargo.EtsngInfo != null)
                {
                    sb.AppendFormat(" etsng_code={0} etsng_name={1}", Cargo.EtsngInfo.Code, Cargo.EtsngInfo.Name);
                }
                if (Cargo.GngInfo != null)
                {
                    sb.AppendFormat(" gng_code={0} gng_name={1}", Cargo.GngInfo.Code, Cargo.GngInfo.Name);
                }
                sb.AppendFormat(" ]{0}", Environment.NewLine);
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Flat record whose areas, clients and cargo are plain strings, unlike the nested
    /// NsiKzoTelegramParam.
    /// </summary>
    [XmlRoot("NsiKzoTelegramInfo")]
    [DataContract]
    public class NsiKzoTelegramInfo
    {
        [XmlAttribute("tel_id")]
        [DataMember]
        public string TelId { get; set; }
        /// <summary>
        /// TelIdMain is read from and written to the cond_id attribute.
        /// </summary>
        [XmlAttribute("cond_id")]
        [DataMember]
        public string TelIdMain { get; set; }
        [XmlAttribute("tel_vid")]
        [DataMember]
        public string TelVid { get; set; }
        [XmlAttribute("order_num")]
        [DataMember]
        public string OrderNum { get; set; }
        [XmlAttribute("order_date")]
        [DataMember]
        public string OrderDate { get; set; }

        [XmlAttribute("start_date")]
        [DataMember]
        public string StartDate { get; set; }
        [XmlAttribute("start_date_text")]
        [DataMember]
        public string StartDateText { get; set; }

        [XmlAttribute("stop_date")]
        [DataMember]
        public string StopDate { get; set; }
        [XmlAttribute("stop_date_text")]
        [DataMember]
        public string StopDateText { get; set; }

        /// <summary>
        /// Left out of XML but sent as a data member, with its value computed at the moment of
        /// serialization.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public string State
        {
            get
            {
                // State - признак состояния телеграммы
                // принимает значения:
                //"1" - активная
                //"2" - будущая

                if (!String.IsNullOrEmpty(StartDate))
                {
                    DateTime today = DateTime.Now;

                    // Compares local DateTime.Now with the parsed StartDate: a start still ahead
                    // gives "2", and a start equal to or before now gives "1"; an empty StartDate
                    // gives null.
                    if (today < Helper.ParseDateString(StartDate))
                    {
                        return "2";
                    }
                    else
                    {
                        return "1";
                    }
                }
                return null;
            }
            // The empty setter gives the data-contract serializer a set accessor while any
            // incoming value is dropped, so State always reflects the clock at read time.
            set { /* get-only property */ }
        }

        [XmlAttribute("arrival_area")]
        [DataMember]
        public string ArrivalArea { get; set; }
        [XmlAttribute("arrival_client")]
        [DataMember]
        public string ArrivalClient { get; set; }

        [XmlAttribute("departure_area")]
        [DataMember]
        public string DepartureArea { get; set; }
        [XmlAttribute("departure_client")]
        [DataMember]
        public string DepartureClient { get; set; }

        [XmlAttribute("cargo")]
        [DataMember]
        public string Cargo { get; set; }

        /// <summary>
        /// Kept only in the data contract; XML output and input skip it.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public string Text { get; set; }
        /// <summary>
        /// Without an XmlArray wrapper, each list item is written as its own repeated ADDITIONAL
        /// element.
        /// </summary>
        [XmlElement("ADDITIONAL")]
        [DataMember]
        public List<NsiKzoAdditionalInfo> AdditionalInfo { get; set; }
    }

    /// <summary>
    /// Uses the same attribute names as NsiKzoTelegramInfo, but has no area, client, cargo or State
    /// fields.
    /// </summary>
    [XmlRoot("NsiKzoAdditionalInfo")]
    [DataContract]
    public class NsiKzoAdditionalInfo
    {
        [XmlAttribute("tel_id")]
        [DataMember]
        public string TelId { get; set; }
        [XmlAttribute("cond_id")]
        [DataMember]
        public string TelIdMain { get; set; }
        [XmlAttribute("tel_vid")]
        [DataMember]
        public string TelVid { get; set; }
        [XmlAttribute("order_num")]
        [DataMember]
        public string OrderNum { get; set; }
        [XmlAttribute("order_date")]
        [DataMember]
        public string OrderDate { get; set; }

        [XmlAttribute("start_date")]
        [DataMember]
        public string StartDate { get; set; }
        [XmlAttribute("start_date_text")]
        [DataMember]
        public string StartDateText { get; set; }

        [XmlAttribute("stop_date")]
        [DataMember]
        public string StopDate { get; set; }
        [XmlAttribute("stop_date_text")]
        [DataMember]
        public string StopDateText { get; set; }

        /// <summary>
        /// Like the Text on NsiKzoTelegramInfo, this goes through the data contract only and is
        /// never read from or written to XML.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public string Text { get; set; }
    }
}
