/*
 * Wraps one Data block as the data child of uz-rwc-contract-changes, and eContract.GetChanges
 * returns these in a list.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Данные об предыдущей версии контракта/документа
    /// </summary>
    [XmlRoot("uz-rwc-contract-changes")]
    [DataContract]
    public class UzRwcContractChanges
    {
        [DataMember]
        [XmlElement("data")]
        public Data Data { get; set; }
    }
}
