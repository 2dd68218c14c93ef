/*
 * Declares a WCF contract for planning-calendar requests and their documents. Each call carries an
 * explicit sessionId, and apart from FRD_GetReqsInfo it identifies its target through an
 * OrderInfoParam instead of separate strings. The document operations cover saving, fetching
 * content to sign, saving the Base64 data and signature, removing a signature or the request,
 * previewing and printing, and each one declares ErrorsFault.
 */
using System.Collections.Generic;
using LordaLia.WebOffice.Dom;
using LordaLia.WCFErrorHandlers;
using System.ServiceModel;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// No Namespace is set, so messages use the WCF default namespace, unlike the web contracts in
    /// this project.
    /// </summary>
    [ServiceContract]
    public interface IFRDService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_PlanningCalendar FRD_GetCalendar(string sessionId, FRD_ClientRoutePlanParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_CalendarDayInfo FRD_GetDayInfo(string sessionId, OrderInfoParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_OrderInfo FRD_CreateRequest(string sessionId, OrderInfoParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_CreateCancelRequest(string sessionId, OrderInfoParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_CreateRefuseRequest(string sessionId, OrderInfoParam param);

        /// <summary>
        /// Takes both the OrderInfoParam and the edited eMPCFDInfo, and returns the saved
        /// eMPCFDInfo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_SaveChanges(string sessionId, OrderInfoParam param, eMPCFDInfo doc_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_GetForSign(string sessionId, OrderInfoParam param);

        /// <summary>
        /// Pairs with FRD_eMPCFD_GetForSign: the same sessionId and param pick the document, and
        /// the signed data and the signature come back as Base64 strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_SaveSigned(
            string sessionId,
            OrderInfoParam param,
            SignerInfo signer,
            string dataBase64,
            string signatureBase64);


        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_DelSignature(string sessionId, OrderInfoParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void FRD_eMPCFD_DelRequest(string sessionId, OrderInfoParam param);


        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_Preview(
            string sessionId,
            OrderInfoParam param,
            eMPCFDInfo doc_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_Print(string sessionId, OrderInfoParam param);

        /// <summary>
        /// Takes ekkId and user_name instead of a sessionId and OrderInfoParam, and adds the work
        /// kind and the two station codes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<ReqsInfo> FRD_GetReqsInfo(string ekkId, string user_name,
            string workKindInfoCode, string departure_esr, string arrival_esr);

    }
}
