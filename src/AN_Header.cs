using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Arrival notice header. Scalar fields map to XML attributes; stations, clients and cargo map
    /// to child elements. Every value is kept as a string, so dates and counts travel exactly as
    /// the source wrote them.
    /// </summary>
    [XmlRoot("ANHeader")]
    [DataContractAttribute]
    public class AN_Header
    {
        /// <summary>
        /// The constructor creates an empty list so callers can add related documents straight
        /// away.
        /// </summary>
        public AN_Header()
        {
            // The data contract serializer does not run constructors when it deserializes. On that
            // path this list may stay null if the member is missing.
            RelatedDocs = new List<AN_DocHeader>();
        }

        /// <summary>
        /// Ревизия кдумента
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("revision")]
        public string Revision { get; set; }

        /// <summary>
        /// Идентификатор документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("id")]
        public string ANId { get; set; }

        /// <summary>
        /// Номер документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("number")]
        public string Number { get; set; }

        /// <summary>
        /// Дата формированиия документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("date")]
        public string Date { get; set; }
        
        /// <summary>
        /// Код состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_code")]
        public string StateCode { get; set; }
        
        /// <summary>
        /// Дата и время принятия состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_date")]
        public string StateDate { get; set; }
        
        /// <summary>
        /// Название состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_name")]
        public string StateName { get; set; }
        
        /// <summary>
        /// Идентификатор шаблона перевозочного документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("dispatch_doc_ident")]
        public string DispatchDocIdent { get; set; }
        
        /// <summary>
        /// Серия перевозочного документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("dispatch_doc_seria")]
        public string DispatchDocSeria { get; set; }
        
        /// <summary>
        /// Номер перевозочного документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("dispatch_doc_number")]
        public string DispatchDocNumber { get; set; }

        /// <summary>
        /// Станция отправления
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("station_departure")]
        public AN_Header_Station StationDeparture { get; set; }

        /// <summary>
        /// Отправитель
        /// </summary>
        [XmlElement("sender")]
        [DataMemberAttribute]
        public AN_Header_Client Sender { get; set; }

        /// <summary>
        /// Станция назначения
        /// </summary>
        [XmlElement("station_arrival")]
        [DataMemberAttribute]
        public AN_Header_Station StationArrival { get; set; }
        
        /// <summary>
        /// Получатель
        /// </summary>
        [XmlElement("recipient")]
        [DataMemberAttribute]
        public AN_Header_Client Recipient { get; set; }
        
        /// <summary>
        /// Груз (код ЕТСНГ)
        /// </summary>
        [XmlElement("cargo")]
        [DataMemberAttribute]
        public AN_Header_Cargo Cargo { get; set; }
        
        /// <summary>
        /// Дополнение информации к уже сформированному документу
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("krs")]
        public string KRS { get; set; }
        
        /// <summary>
        /// Имя дополняющего документа к уже имеющемуся
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("krs_name")]
        public string KRSName { get; set; }

        /// <summary>
        /// Количество вагонов
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("wagon_qty")]
        public string WagonQuantity { get; set; }

        /// <summary>
        /// Количество контейнеров
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("container_qty")]
        public string ContainerQuantity { get; set; }
        
        /// <summary>
        /// Количество трейлеров
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("contrailer_qty")]
        public string ContrailerQuantity { get; set; }

        /// <summary>
        /// Free-text note, written as the "comment" XML attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Дата и время отправлния поезда со станции отправки.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("set_time")]
        public string SetTime { get; set; }

        /// <summary>
        /// Дата и время прибывния поезда на станцию назначения.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("arrival_time")]
        public string ArrivalTime { get; set; }

        /// <summary>
        /// Перевозочные и рекламационные документы, относящиеся к текущей АН
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("RelatedDoc")]
        public List<AN_DocHeader> RelatedDocs { get; set; }
    }


    /// <summary>
    /// One related document header, either a carriage or a claim document. Each one is written as a
    /// repeated "RelatedDoc" element under its arrival notice. "an_id" points back to the notice
    /// that owns it.
    /// </summary>
    [XmlRoot("DocumentHeader")]
    [DataContractAttribute]
    public class AN_DocHeader
    {
        /// <summary>
        /// Идентификатор АН в СЭД ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("an_id")]
        public string ANId { get; set; }

        /// <summary>
        /// Внутренний идентификатор документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_id")]
        public string DocId { get; set; }

        /// <summary>
        /// Код типа документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_type_id")]
        public string DocType { get; set; }

        /// <summary>
        /// Название типа документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_type_name")]
        public string DocTypeName { get; set; }

        /// <summary>
        /// Код состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_code")]
        public string StateCode { get; set; }

        /// <summary>
        /// Название состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_name")]
        public string StateName { get; set; }

        /// <summary>
        /// Дата состояния
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_date")]
        public string StateDate { get; set; }

        /// <summary>
        /// Номер документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_num")]
        public string Number { get; set; }

        /// <summary>
        /// Дата документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_date")]
        public string Date { get; set; }

        /// <summary>
        /// Идентификатор реквизита контрагента
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("client_id")]
        public string ClientId { get; set; }

        /// <summary>
        /// Имя контрагента
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("client_name")]
        public string ClientName { get; set; }
    }
    
    /// <summary>
    /// Station reference used for both departure and arrival. The ESR code and the name are both
    /// kept as plain text.
    /// </summary>
    [XmlRoot("Station")]
    [DataContractAttribute]
    public class AN_Header_Station
    {
        /// <summary>
        /// ESR code of the station, written as the "esr" attribute.
        /// </summary>
        [XmlAttribute("esr")]
        [DataMemberAttribute]
        public string EsrCode { get; set; }

        /// <summary>
        /// Display name of the station.
        /// </summary>
        [XmlAttribute("name")]
        [DataMemberAttribute]
        public string Name { get; set; }
    }

    /// <summary>
    /// Party on an arrival notice, used for both sender and recipient. Every identifier is optional
    /// text.
    /// </summary>
    [XmlRoot("Client")]
    [DataContractAttribute]
    public class AN_Header_Client
    {
        /// <summary>
        /// Идентификатор клиента
        /// </summary>
        [XmlAttribute("id")]
        [DataMemberAttribute]
        public string Id { get; set; }

        /// <summary>
        /// EDRPOU code of the client, as text.
        /// </summary>
        [XmlAttribute("edrpou")]
        [DataMemberAttribute]
        public string Edrpou { get; set; }

        /// <summary>
        /// Branch code of the client, as text.
        /// </summary>
        [XmlAttribute("branch_code")]
        [DataMemberAttribute]
        public string BranchCode { get; set; }

        /// <summary>
        /// Имя клиента
        /// </summary>
        [XmlAttribute("name")]
        [DataMemberAttribute]
        public string Name { get; set; }

        /// <summary>
        /// ТЕМП клиента
        /// </summary>
        [XmlAttribute("code4")]
        [DataMemberAttribute]
        public string Code4 { get; set; }
    }

    /// <summary>
    /// Cargo reference, keyed by its ETSNG code.
    /// </summary>
    [XmlRoot("Cargo")]
    [DataContractAttribute]
    public class AN_Header_Cargo
    {
        /// <summary>
        /// ETSNG code of the cargo, written as the "etsng_code" attribute.
        /// </summary>
        [XmlAttribute("etsng_code")]
        [DataMemberAttribute]
        public string EtsngCode { get; set; }
        
        /// <summary>
        /// Clients read and write this attribute under exactly this name. Renaming it changes the
        /// XML contract.
        /// </summary>
        [XmlAttribute("etsng_namename")]
        [DataMemberAttribute]
        public string EtsngName { get; set; }
    }
}
