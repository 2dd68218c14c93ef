/*
 * Declares the WCF contracts for the main service and its hub counterpart as interfaces only, so
 * every operation here is a request-reply call whose body lives in an implementing class.
 * IMitaRiaService combines eight other contracts into one by interface inheritance. It adds
 * contract, signing, log-session, reference-data and cover-document operations, most of which take
 * sessionId, ekkId and user_name. IMitaRiaService_Hub combines the hub-side contracts the same way
 * under an explicit namespace. Every operation declared here lists ErrorsFault as its typed SOAP
 * fault.
 */
using System.Collections.Generic;
using System.ServiceModel;

using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Xml.Serialization;

using LordaLia.WCFErrorHandlers;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// No Namespace is given, so WCF uses its default contract namespace for actions and message
    /// elements, and setting one later changes the wire names that existing clients were built
    /// against. WCF requires operation names to be unique across the combined contract, so a new
    /// operation must not reuse a name from any inherited interface.
    /// </summary>
    [ServiceContractAttribute()]
    public interface IMitaRiaService : IPCMService, ICFDService, IPlanningService, IWLService, IRAService, IFRDService, IEOService, IANService
    {
        /// <summary>
        /// This operation and the rest of the group through GetContract_Signed take ekkId and
        /// user_name but no sessionId, unlike most operations after the log-session pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string IsContractSignNeeded(string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        ContractInfo GetInitialStatus(string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        ContractInfo CreateContract(string ekkId, string user_name, ContractInfo contract_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] GetContract(string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FullContract GetContract_ForSign(string ekkId, string user_name, ContractInfo contract_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        ContractInfo SaveContract_Signed(string ekkId, string user_name, FullContract fullContract);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] GetContract_Signed(string ekkId, string user_name);

        /// <summary>
        /// StartLogSession and CloseLogSession set no IsInitiating or IsTerminating, and the
        /// contract sets no SessionMode, so WCF does not enforce that one is called before the
        /// other.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string StartLogSession(string userIP, string user_name, string sessionInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CloseLogSession(string sessionId);

        /// <summary>
        /// The null defaults help only C# code that calls this interface directly. WCF metadata
        /// carries no default values, so a generated proxy exposes all three parameters, and a
        /// caller who wants the defaults must pass null itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] HtmlToPdf(byte[] htmlData, string docKind = null, string pageOrientation = null);

        /// <summary>
        /// filter and strict_filter are serialized as lists of key-value pairs. start and count are
        /// plain ints with no range check in the contract, so paging limits belong to the
        /// implementation. The three station lookups further down use the same shape.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_BankInfo> GetNsiBankMfo(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_AddressType> GetAddressTypes(string sessionId, string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_KOATUU> GetKoatuuTree(string sessionId, string ekkId, string user_name, string filter_code);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_KATOTTG> GetKatottgTree(string sessionId, string ekkId, string user_name, string filter_code);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_ContractHeader> GetContractList(string sessionId, string ekkId, string user_name, int start, int count);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] GetActualContract(string sessionId, string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] GetSnglContract(string sessionId, string ekkId, string user_name, string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<NameValue> GetEDRInfo(string sessionId, string ekkId, string user_name, string edrpou);

        /// <summary>
        /// eContract_Create, eContract_Get and eContract_Export take one eContractParam object,
        /// while the later eContract operations pass ekkId, user_name and the ids as separate
        /// arguments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eContractInfo eContract_Create(string sessionId, eContractParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eContractInfo eContract_Get(string sessionId, eContractParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        VerifyDataZip eContract_Export(string sessionId, eContractParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_SaveChanges(string sessionId, string ekkId, string user_name, string contractId, string adsId, eContractInfo contract_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_GetForSign(string sessionId, string ekkId, string user_name, string id);

        /// <summary>
        /// The signed data and the signature both travel as Base64 strings rather than byte[].
        /// contractId and adsId come in the same order as in eContract_SaveChanges, followed by id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eContractInfo eContract_SaveSigned(string sessionId, string ekkId, string user_name,
            string contractId, string adsId, string id, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_DelSignature(string sessionId, string ekkId, string user_name, string contractId, string adsId, string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_Del(string sessionId, string ekkId, string user_name, string contractId, string adsId, string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_Print(string sessionId, string ekkId, string user_name, string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_Preview(string sessionId, string ekkId, string user_name, eContractInfo eContractInfo);

        /// <summary>
        /// parent_doc_type comes before cover_doc here, whereas the hub's MitaRia_AddCoverDoc takes
        /// it last, so arguments cannot be forwarded positionally between the two.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        MitaRia_CoverDoc_RetID eContract_SaveCoverDoc(string sessionId, string ekkId, string user_name,
            string contract_id, string adsId, string parent_id, string parent_doc_type, MitaRia_CoverDocInfo cover_doc);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] eContract_GetCoverDoc(string sessionId, string ekkId, string user_name, string doc_id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_DelCoverDoc(string sessionId, string ekkId, string user_name, string contract_id, string adsId, string parent_id, MitaRia_CoverDocInfo coverDocInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_GetCoverDocForSign(string sessionId, string ekkId, string user_name, string doc_id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        MitaRia_CoverDocInfo eContract_SaveCoverDocSigned(string sessionId, string ekkId, string user_name,
            string contract_id, string adsId, string parent_id, MitaRia_CoverDocInfo coverDocInfo);

        /// <summary>
        /// These four operations name the user parameter _currentUser instead of user_name, and
        /// because parameter names become message element names, renaming one changes the wire
        /// format.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_InformMessage_Check(string sessionId, string ekkId, string _currentUser);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string eContract_InformMessage_Get(string sessionId, string ekkId, string _currentUser);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_InformMessage_SaveShowDate(string sessionId, string ekkId, string _currentUser);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void eContract_InformMessage_SaveAcquaintedDate(string sessionId, string ekkId, string _currentUser);

        /// <summary>
        /// crId is nullable, so a client may send it as nil.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_AdsHeader> GetOtherServicesList(string sessionId, string ekkId, string _currentUser, int? crId, int start, int count);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_StationInfo> GetNsiLowActivityStation(string sessionId, string ekkId, string _currentUser, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_StationInfo> GetAccumulationNsiStation(string sessionId, string ekkId, string _currentUser, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_StationInfo> MitaRia_GetNsiStation(string sessionId, string ekkId, string _currentUser, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<ClientContract> GetClientContractList(string sessionId, string ekkId, string _currentUser);

        /// <summary>
        /// This operation returns nothing and takes view_name where most of its neighbours take
        /// sessionId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void GetEmptyWagonsFromVPEO(string view_name, string ekkId, string _currentUser);

        /// <summary>
        /// The filter here is a single NsiKzoTelegramParam object rather than the dictionary pair
        /// used by the bank and station lookups, and no sessionId or ekkId is passed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<NsiKzoTelegramInfo> MitaRia_GetNsiKzoEntries(string _currentUser, int start, int count, NsiKzoTelegramParam filter);
    }

    /// <summary>
    /// Unlike IMitaRiaService, this contract sets an explicit namespace that qualifies its SOAP
    /// actions and element names.
    /// </summary>
    [ServiceContractAttribute(Namespace = "lordalia:FenveTro")]
    public interface IMitaRiaService_Hub : IWLService_Hub, ICFDService_Hub, IPCMService_Hub, IPlanningService_Hub, FastRouteDispatch.IFRDService_Hub, IRAService_Hub, IEOService_Hub, IANService_Hub
    {
        /// <summary>
        /// The hub cover-document operations carry no sessionId, ekkId or user name, and each takes
        /// parent_doc_type as its last argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        MitaRia_CoverDoc_RetID MitaRia_AddCoverDoc(string contract_id, string adsId, string parent_id, MitaRia_CoverDocInfo coverDocInfo, string parent_doc_type);

        /// <summary>
        /// WebGet makes this operation callable by HTTP GET on a web HTTP endpoint. With no
        /// UriTemplate, doc_id and parent_doc_type are read from query-string parameters of the
        /// same names, and the returned Stream is written as the raw response body.
        /// </summary>
        [OperationContract]
        [WebGet]
        [FaultContract(typeof(ErrorsFault))]
        System.IO.Stream MitaRia_GetCoverDoc(string doc_id, string parent_doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_DelCoverDoc(string contract_id, string adsId, string parent_id, MitaRia_CoverDocInfo coverDocInfo, string parent_doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_GetCoverDocForSign(string doc_id, string parent_doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        MitaRia_CoverDocInfo MitaRia_SaveCoverDocSigned(string contract_id, string adsId, string parent_id, MitaRia_CoverDocInfo coverDocInfo, string parent_doc_type);
    }
}
