/*
 * Declares the web-facing WCF contract for planning-calendar requests. Calendar calls take the
 * planning month and load date or station as strings, cancel and refuse requests take a doc_type
 * and rtt_id, and document operations take a string id, or the whole eMPCFDInfo for save and
 * preview. Everything except the search-filter getter and setter declares ErrorsFault.
 */
using LordaLia.WebOffice.Dom;
using LordaLia.WCFErrorHandlers;
using System.ServiceModel;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// The explicit namespace fixes the XML namespace of the messages, so changing it breaks
    /// clients generated against the current value.
    /// </summary>
    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface IFRDService_Web
    {
        /// <summary>
        /// This getter and FRD_SetCalendarSearchParams exchange a FRD_ClientRoutePlanParamFilter
        /// and declare no ErrorsFault, unlike the rest of this contract.
        /// </summary>
        [OperationContract]
        FRD_ClientRoutePlanParamFilter FRD_GetCalendarSearchParams();

        [OperationContract]
        void FRD_SetCalendarSearchParams(FRD_ClientRoutePlanParamFilter parameters);

        #region Заявка на календарь

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_PlanningCalendar FRD_GetCalendar(string planning_month);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_CalendarDayInfo FRD_GetDayInfo(string planning_month,
		        string load_date,
		        string load_esr);

        /// <summary>
        /// Returns a FRD_OrderInfo, while the cancel and refuse requests below return an eMPCFDInfo
        /// document.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        FRD_OrderInfo FRD_CreateRequest(string planning_month,
		        string doc_type,
		        string load_date,
		        string load_esr);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_CreateCancelRequest(
            string doc_type,
            string rtt_id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_CreateRefuseRequest(
            string doc_type,
            string rtt_id);

        #endregion

        #region Заявка на календарь (формат СФД)

        /// <summary>
        /// Takes the document itself and returns an eMPCFDInfo, so the caller gets the saved
        /// document back in the reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_SaveChanges(eMPCFDInfo doc_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_GetForSign(string id);

        /// <summary>
        /// Pairs with FRD_eMPCFD_GetForSign through the same id; the data and signature arrive
        /// Base64-encoded.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_SaveSigned(
            string id,
            SignerInfo signer,
            string dataBase64,
            string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo FRD_eMPCFD_DelSignature(
            string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void FRD_eMPCFD_DelRequest(
            string id);

        /// <summary>
        /// Takes the document rather than an id, so edits can be rendered before
        /// FRD_eMPCFD_SaveChanges.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_Preview(eMPCFDInfo doc_info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string FRD_eMPCFD_Print(
            string id);



        #endregion

    }
}
