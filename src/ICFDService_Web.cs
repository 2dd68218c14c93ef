/*
 * Declares the WCF contract for the CFD operations: paged payer and manager lookups, client
 * manager maintenance, per-document-type search settings, act listing, state changes and export.
 * No operation takes a session or user argument, and CFD_GetUserPermission takes no argument at
 * all, so whatever identifies the caller has to come from the call context. Every operation
 * declares ErrorsFault as its typed fault.
 */
namespace LordaLia.FenveTro
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Xml.Serialization;
    using LordaLia.WCFErrorHandlers;
    using LordaLia.WebOffice.Dom.Utils;

    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface ICFDService_Web
    {
        /// <summary>
        /// Takes and returns the PagedQuery and PagedArray pair, the same paging shape the hub
        /// contract uses for loads.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<ProviderInfo> CFD_GetNsiPayer(PagedQuery query);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<MitaRia_Manager> CFD_GetNsiClientManagers(PagedQuery query);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_Location> CFD_GetUzLocations();

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_AddClientManager(MitaRia_Manager manager);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_DelClientManager(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        CFD_UserPermission CFD_GetUserPermission();

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        CFD_SearchParams CFD_GetSearchParams(string doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_SetSearchParams(string doc_type, CFD_SearchParams searchParams);

        /// <summary>
        /// Pages by separate start and count integers instead of a PagedQuery, so a client must
        /// pass both, and the contract itself puts no range on them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<CFD_ActHeader> CFD_GetActList(string doc_type, int start, int count);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        CFD_ActHeader CFD_GetAct(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CFD_StateCount> CFD_GetTotalInfo(string doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_Manager> CFD_GetUZSignerList();

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CFD_ActHeader> CFD_GetActSendForSignUZ(string doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CFD_ActHeader> CFD_GetActForSignUZ(string doc_type, bool isStamp);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CFD_ActHeader> CFD_GetActForFinishPaper(string doc_type);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_SendForSignUZ(string id, UZInfo managers);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_Create(CFD_Param param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string CFD_RefreshData(string id);

        /// <summary>
        /// The signed data and its signature travel as two Base64 strings next to SignerInfo, so
        /// decoding them is left to the implementation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_CheckAct(string id, bool is_checked, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_FinishPaperUZ(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void CFD_Delete(string id);

        /// <summary>
        /// WebGet also exposes this operation over HTTP GET on a webHttp endpoint. With no
        /// UriTemplate, id is read from the query string parameter of the same name, and the
        /// returned Stream is written to the response body as is rather than serialized.
        /// </summary>
        [OperationContract]
        [WebGet]
        [FaultContract(typeof(ErrorsFault))]
        System.IO.Stream CFD_Export(string id);
    }
}
