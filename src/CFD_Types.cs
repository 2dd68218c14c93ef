using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    #region DataType Element

    /// <summary>
    /// One row of a priced bill, also used for the bill summary. All amounts are strings, so no
    /// arithmetic or rounding happens here. Totals must be computed by whoever fills them in.
    /// </summary>
    [DataContractAttribute]
    public class DataInfo
    {
        /// <summary>
        /// (обязательное) Дата составления цен-счета
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("date")]
        public string Date { get; set; }

        /// <summary>
        /// (обязательное) Номер цен-счета
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("list_num")]
        public string ListNum { get; set; }

        /// <summary>
        /// (обязательное)Общая сумма по документу, с укзаанной ставкой НДС в колонке “Ставка НДС”, включая сумму НДС
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("total")]
        public string Total { get; set; }

        /// <summary>
        /// Общая сумма по документу (прописью)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("total_in_words")]
        public string TotalInWords { get; set; }

        /// <summary>
        /// (обязательное, настраивается) 1,2,3,4 – названия ставок НДС. Пример: по внутреннему тарифу, по внешнему тарифу, на экспорт,на импорт
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("vat")]
        public string VAT { get; set; }

        /// <summary>
        /// (обязательное, настраивается) Пример: Сумма НДС по внутреннему тарифу, Сумма НДС по внешнему тарифу, Сумма НДС на экспорт,Сумма НДС на импорт
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("internal")]
        public string Internal { get; set; }

        /// <summary>
        /// (обязательное, настраивается) Пример: дебиторка УЗ – «-« суммы НДС по внутреннему тарифу, кредиторка УЗ – «+»суммы НДС по внутреннему тарифу
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("external")]
        public string External { get; set; }

        /// <summary>
        /// (обязательное, настраивается) Пример: дебиторка УЗ- «+« суммы НДС по внешнему тарифу, кредиторка УЗ – «-»суммы НДС по внешнему тарифу
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("export")]
        public string Export { get; set; }

        /// <summary>
        /// (обязательное, настраивается) Пример: дебиторка УЗ- «-« суммы НДС на экспорт, кредиторка УЗ – «+»суммы НДС на экспорт
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("import")]
        public string Import { get; set; }

        /// <summary>
        /// (обязательное, настраивается) Пример: дебиторка УЗ- «+« суммы НДС на импорт, кредиторка УЗ – «-»суммы НДС на импорт
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("fine")]
        public string Fine { get; set; }

        /// <summary>
        /// Written as the "released" attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("released")]
        public string Released { get; set; }

        /// <summary>
        /// Row identifier, written as the "id" attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Сумма по дебету
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("debet_uz")]
        public string DebetUz { get; set; }

        /// <summary>
        /// Сумма по кредиту
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("credit_uz")]
        public string CreditUz { get; set; }

        /// <summary>
        /// Сумма по дебету
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("debet_client")]
        public string DebetClient { get; set; }

        /// <summary>
        /// Сумма по кредиту
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("credit_client")]
        public string CreditClient { get; set; }
    }
    #endregion
    
    #region Param Element
    
    /// <summary>
    /// Parameters for creating a priced bill. Unlike CFD, IsPaper and OnRequest here are real
    /// bools, so XML carries them as "true" or "false".
    /// </summary>
    [DataContractAttribute]
    public class CFD_Param
    {
        /// <summary>
        /// (обязательное) Идентификатор типа цен-счета
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_type")]
        public string DocType { get; set; }

        /// <summary>
        /// (обязательное) Признак того, что цен-счет на бумаге
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("is_paper")]
        public bool IsPaper { get; set; }

        /// <summary>
        /// (обязательное) Признак того, что цен-счет по запросу
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("on_request")]
        public bool OnRequest { get; set; }

        /// <summary>
        /// (обязательное) Период оказания услуг (тег period)
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("period")]
        public PeriodInfo Period { get; set; }

        /// <summary>
        /// (обязательное) Информация об Плательщике (тег payer)
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("payer")]
        public ProviderInfo Payer { get; set; }
    }
    #endregion

    /// <summary>
    /// Number of documents in one state. Count is text, so callers must parse it themselves.
    /// </summary>
    [XmlRoot("StateCount")]
    [DataContractAttribute]
    public class CFD_StateCount
    {
        /// <summary>
        /// (обязательное) 
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("state_name")]
        public string StateName { get; set; }

        /// <summary>
        /// (обязательное) 
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("count")]
        public string Count { get; set; }
    }


    #region CFDAct/CFDIncome Header DataTransfer Type
    /// <summary>
    /// Header of a service act or income document. The doc_kind and reglament codes drive the two
    /// derived flags below.
    /// </summary>
    [XmlRoot("ActHeader")]
    [DataContractAttribute]
    public class CFD_ActHeader
    {
        /// <summary>
        /// (обязательное) Номер ревизии документа в СЭД ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("revision")]
        public string Revision { get; set; }

        /// <summary>
        /// (обязательное) Номер цен-счета в СЭД ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_id")]
        public string Id { get; set; }

        /// <summary>
        /// (обязательное) Идентификатор типа цен-счета
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_type_id")]
        public string DocType { get; set; }

        /// <summary>
        /// (обязательное) Идентификатор вида документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_kind_id")]
        public string DocKind { get; set; }

        /// <summary>
        /// Derived flag, sent only over WCF. The code "2" means a paper act; any other value,
        /// including null, gives false.
        /// </summary>
        [DataMemberAttribute]
        [XmlIgnore]
        public bool IsPaperAct
        {
            // Exact string comparison, so codes with padding or leading zeros do not match.
            get { return DocKind == "2"; }
            // The setter discards incoming values, so the flag is always recomputed from DocKind.
            set { }
        }

        /// <summary>
        /// (обязательное) Идентификатор регламента
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("reglament_id")]
        public string Reglament { get; set; }

        /// <summary>
        /// Derived flag, sent only over WCF. Reglament "2" means an on-request act; any other
        /// value, including null, gives false.
        /// </summary>
        [DataMemberAttribute]
        [XmlIgnore]
        public bool IsOnRequestAct
        {
            get { return Reglament == "2"; }
            // The setter discards incoming values, so the flag is always recomputed from
            // Reglament.
            set { }
        }

        /// <summary>
        /// (обязательное) Состояние авизо
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("status")]
        public string Status { get; set; }

        /// <summary>
        /// (обязательное) Порядковый номер документа 09336_09336
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_num")]
        public string Number { get; set; }

        /// <summary>
        /// (обязательное)  Дата документа 21.05.2013
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_date")]
        public string Date { get; set; }

        /// <summary>
        /// (обязательное) Плательщик услуги (тег actor)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("actor_id_ref")]
        public string ActorIdRef { get; set; }

        /// <summary>
        /// (обязательное) Сумма к оплате К-Т «А»
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("summ_a")]
        public string SummA { get; set; }

        /// <summary>
        /// (обязательное) Сумма к оплате К-Т «Б»
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("summ_b")]
        public string SummB { get; set; }

        /// <summary>
        /// (обязательное) Код ЕДРПОУ Плательщика
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("payer_code")]
        public string PayerCode { get; set; }

        /// <summary>
        /// (обязательное) Наименование Плательщика
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("payer_name")]
        public string PayerName { get; set; }

        /// <summary>
        /// Номер договора услуги
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("ageree_num")]
        public string AgereeNum { get; set; }

        /// <summary>
        /// Дата договора услуги
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("ageree_date")]
        public string AgereeDate { get; set; }

        /// <summary>
        /// Код станции (идентификатор обеспечивающей станции)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("station_esr")]
        public string StationESR { get; set; }

        /// <summary>
        /// Наименование станции
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("station_name")]
        public string StationName { get; set; }

        /// <summary>
        /// Идентификатор Автора документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("creator_id")]
        public string CreatorId { get; set; }

        /// <summary>
        /// Имя Автора документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("creator_name")]
        public string CreatorName { get; set; }

        /// <summary>
        /// Имя филиала ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("location_name")]
        public string VSP { get; set; }

        /// <summary>
        /// Дата и время создания документа
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("create_date")]
        public string CreateDate { get; set; }

        /// <summary>
        /// Период услуги. Дата начала оказания услуги
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("date_start")]
        public string DateStart { get; set; }

        /// <summary>
        /// Период услуги. Дата завершения услуги
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("date_finish")]
        public string DateFinish { get; set; }

        /// <summary>
        /// Электронный ID документа при поиске по реквизитам
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("edoc_id")]
        public string eDocId { get; set; }

        /// <summary>
        /// (обязательное) Имя проверявшего в филиале подписанта от ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("uz_verifier_fio")]
        public string UZVerifierFIO { get; set; }

        /// <summary>
        /// (обязательное) Дата и время проверки документа уполномоченным лицом ВСП. Если указано - способ оплаты “по счету” не возможен.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("uz_verifier_dt")]
        public string UZVerifierDT { get; set; }

        /// <summary>
        /// (обязательное) Имя подписанта от ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("uz_signer_fio")]
        public string UZSignerFIO { get; set; }

        /// <summary>
        /// (обязательное) Дата и время подписания документа уполномоченным лицом ВСП
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("uz_signature_dt")]
        public string UZSignatureDT { get; set; }

        /// <summary>
        /// (обязательное) Имя сотрудника клиента осуществившего подписание
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("client_signer_fio")]
        public string ClientSignerFIO { get; set; }

        /// <summary>
        /// (обязательное) Дата и время подписания документа сотрудником клиента осуществившего подписание
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("client_signature_dt")]
        public string ClientSignatureDT { get; set; }

        /// <summary>
        /// Дата и время крайнего срока подписания.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("client_signature_dt_end_time")]
        public string SignatureDT_EndTime { get; set; }


        /// <summary>
        /// Signature details, written as a repeated "signature" element, one per signer. The list
        /// is not created here, so it is null until a caller assigns it.
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("signature")]
        public List<SignerInfo> SignatureInfo { get; set; }
    } 
    #endregion

    #region CFD Root DataTransfer Type
    /// <summary>
    /// Root of a priced bill document. Data holds the repeated "row" elements; Summary reuses the
    /// same row type to carry the totals.
    /// </summary>
    [XmlRoot("cfd")]
    [DataContractAttribute]
    public class CFD
    {

        /// <summary>
        /// Document identifier in the exchange service, written as "doc_id".
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_id")]
        public string Id { get; set; }

        /// <summary>
        /// The property is StateCode, but the XML attribute is "status_id".
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("status_id")]
        public string StateCode { get; set; }

        /// <summary>
        /// (обязательное) Идентификатор типа цен-счета
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_type")]
        public string DocType { get; set; }

        /// <summary>
        /// (обязательное) Внутренний номер цен-счета (идентификатор цен-счета в системе поставщика)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_num")]
        public string DocNumber { get; set; }

        /// <summary>
        /// (обязательное) Дата создания цен-счета (дата авизо)
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("doc_date")]
        public string DocDate { get; set; }

        /// <summary>
        /// (обязательное) Признак того, что цен-счет по запросу QueryParameter.DocID
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("request")]
        public string OnRequest { get; set; }

        /// <summary>
        /// (обязательное) Признак того, что цен-счет “на бумаге. QueryParameter.DocID
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute("paper")]
        public string IsPaper { get; set; }

        /// <summary>
        /// (обязательное) Информация о УЗ (тег uz)
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("uz")]
        public UZInfo UZ { get; set; }

        /// <summary>
        /// (обязательное) Информация о клиенте (тег client)
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("client")]
        public ClientInfo Client { get; set; }

        /// <summary>
        /// (обязательное) Период оказания услуги (тег period)
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("period")]
        public PeriodInfo Period { get; set; }
        
        /// <summary>
        /// (обязательное) Данные по цен-счету
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("row")]
        public List<DataInfo> Data { get; set; }

        /// <summary>
        /// (обязательное) Сводная информация по цен-счету
        /// </summary>
        [DataMemberAttribute]
        [XmlElement("summary")]
        public DataInfo Summary { get; set; }
    } 
    #endregion

}
