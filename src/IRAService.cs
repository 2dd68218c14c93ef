/*
 * Declares the request-reply WCF contract for the RA operations that IMitaRiaService inherits. It
 * covers reference lookups, a list filtered by revision, and the create, edit, sign, print and
 * delete calls, each of which takes sessionId and an eRACFDParam.
 */
using System.Collections.Generic;
using System.ServiceModel;

using System.ServiceModel.Channels;
using System.Xml.Serialization;

using LordaLia.WCFErrorHandlers;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// Without a Namespace, this contract uses the WCF default namespace, the same as
    /// IMitaRiaService, which lists it as a base.
    /// </summary>
    [ServiceContractAttribute()]
    public interface IRAService
    {
        /// <summary>
        /// This operation and the next two declare no fault contract, so ErrorsFault is not in
        /// their published metadata and clients cannot expect it from them as a typed fault.
        /// </summary>
        [OperationContract]
        List<MitaRia_StationInfo> RA_GetNsiStation(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<MitaRia_ClientInfo> RA_GetNsiActor(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<RA_Header_Doc> RA_GetShippingDoc(string sessionId, DocParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_Manager> RA_GetAddresseeList(string sessionId, string ekkId, string user_name, string dn_code, string rw_code);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<RA_WagonRepairCompanyInfo> RA_GetWagonRepairCompanyList(string sessionId, string ekkId, string user_name);

        /// <summary>
        /// min_revision is nullable, so callers may send it as nil, while start and count are ints
        /// that the contract does not check.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<RA_Header> RA_GetList(string sessionId, string ekkId, string user_name, int start, int count, ulong? min_revision);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo RA_Create(string sessionId, eRACFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo RA_Get(string sessionId, eRACFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void RA_SaveChanges(string sessionId, eRACFDParam param, eRACFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string RA_GetForSign(string sessionId, eRACFDParam param);

        /// <summary>
        /// The signed data and the signature arrive as Base64 strings, together with the same
        /// eRACFDParam that the other edit calls take.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo RA_SaveSigned(string sessionId, eRACFDParam param, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void RA_DelSignature(string sessionId, eRACFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string RA_Print(string sessionId, eRACFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string RA_Preview(string sessionId, eRACFDParam param, eRACFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void RA_Del(string sessionId, eRACFDParam param);
    }
}
