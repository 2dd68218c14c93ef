using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// One signature with the bytes it covers and its signer, used to check that signature.
    /// </summary>
    public class VerifyData
    {
        public byte[] DataForSign { get; set; }
        public byte[] Signature { get; set; }
        public SignerInfo SignerInfo { get; set; }
    }

    /// <summary>
    /// Named byte content for service transfer.
    /// </summary>
    [DataContract]
    public class VerifyDataZip
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
