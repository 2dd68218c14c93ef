/*
 * Wraps a UzRwcContract and exposes its data, signatures and change history, and each Get method
 * returns null when the wrapped contract is missing. Signing is stacked: once the wrapped contract
 * has a signature, GetDataForNewSign replaces it with a newly built one, and DelLastSign undoes
 * the latest step by falling back to PrevDocumentData. The lists are filled by the wrapped
 * contract through a ref parameter and then reversed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    [XmlRoot("econtract")]
    [DataContract]
    public class eContract
    {
        [XmlElement("uz-rwc-contract")]
        public UzRwcContract UzRwcContract { get; set; }
        [XmlElement("uz-rwc-contract-changes")]
        public UzRwcContractChanges ContractChanges { get { return this.UzRwcContract.ContractChanges; } set { this.UzRwcContract.ContractChanges = value; } }

        public byte[] GetXsl()
        {
            if (this.UzRwcContract == null)
                return null;

            return this.UzRwcContract.GetXsl();
        }

        public Data GetData()
        {
            if (this.UzRwcContract == null)
                return null;

            return this.UzRwcContract.GetData();
        }

        public byte[] GetDataBytes()
        {
            if (this.UzRwcContract == null)
                return null;

            return this.UzRwcContract.GetDataBytes();
        }

        public List<SignerInfo> GetSignerInfo()
        {
            if (this.UzRwcContract == null)
                return null;

            List<SignerInfo> list = new List<SignerInfo>();
            this.UzRwcContract.FillSignerInfo(ref list);
            // The list comes back in the reverse of the order FillSignerInfo appended it, and
            // GetChanges and GetVerifyData do the same.
            list.Reverse();

            return list;
        }

        public List<UzRwcContractChanges> GetChanges()
        {
            if (this.UzRwcContract == null)
                return null;

            List<UzRwcContractChanges> list = new List<UzRwcContractChanges>();
            this.UzRwcContract.FillChanges(ref list);
            list.Reverse();

            return list;
        }

        public string GetSignature()
        {
            if (this.UzRwcContract == null)
                return null;

            return this.UzRwcContract.Signature;
        }

        public List<VerifyData> GetVerifyData()
        {
            if (this.UzRwcContract == null)
                return null;

            List<VerifyData> list = new List<VerifyData>();
            this.UzRwcContract.FillVerifyData(ref list);
            list.Reverse();

            return list;
        }

        //Последняя версия данных для подписания
        public byte[] GetDataForSign()
        {
            if (this.UzRwcContract == null)
                return null;

            return this.UzRwcContract.DocumentData;
        }

        public byte[] GetDataForNewSign()
        {
            if (this.UzRwcContract == null)
                return null;

            // Unsigned data is returned as is, so no new version is built until a signature
            // exists.
            if (string.IsNullOrEmpty(this.UzRwcContract.Signature))
                return this.UzRwcContract.DocumentData;

            // The three ids are saved before the swap and written onto the rebuilt contract's Data
            // afterwards, so they survive the swap.
            var contractId = this.UzRwcContract.GetData().ContractId;
            var docId = this.UzRwcContract.GetData().DocId;
            var locationId = this.UzRwcContract.GetData().LocationId;

            this.UzRwcContract = this.UzRwcContract.BuildNewUzRwcContract();

            this.UzRwcContract.GetData().ContractId = contractId;
            this.UzRwcContract.GetData().DocId = docId;
            this.UzRwcContract.GetData().LocationId = locationId;

            return this.UzRwcContract.DocumentData;
        }

        /// <summary>
        /// Удаляет последнюю подпись из Econtract
        /// </summary>
        public void DelLastSign()
        {
            // If an earlier version exists, the whole wrapped contract is rolled back to it. If
            // not, only its signature and signer info are cleared and the data stays.
            if (this.UzRwcContract != null)
                if (this.UzRwcContract.PrevDocumentData != null)
                    this.UzRwcContract = this.UzRwcContract.PrevDocumentData;
                else
                {
                    this.UzRwcContract.Signature = null;
                    this.UzRwcContract.SignerInfo = null;
                }
        }

        public string ToLog()
        {
            StringBuilder result = new StringBuilder();
            // Unlike the other methods, this one does not check UzRwcContract. LoadXml throws if
            // the combined log text is not well-formed XML.
            result.AppendFormat("<econtract>{0}</econtract>", this.UzRwcContract.ToLog());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // The default UTF8Encoding constructor writes no byte order mark, so the decoded
                // string starts with the XML declaration.
                System.Xml.XmlWriterSettings xws = new System.Xml.XmlWriterSettings() { Encoding = new System.Text.UTF8Encoding(), Indent = true };
                using (System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(ms, xws))
                {
                    System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                    xdoc.LoadXml(result.ToString());
                    xdoc.Save(xw);
                }
                // ToArray runs only after the using block has disposed and flushed the writer; if
                // read earlier, the stream could be incomplete.
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
