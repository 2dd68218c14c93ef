/*
 * Declares the WCF contract that a web client uses for one kind of order. It covers paged lookups
 * that fill form lists, condition, plan and calculation queries, the order list and approval
 * screens with spreadsheet exports, and the document lifecycle: create, edit, preview, save, sign
 * or save without a signature, print, export, history, notes and delete. Operations are addressed
 * by string ids and, except for the first block of lookups, declare ErrorsFault as their typed
 * fault. The documented call pairs are preview before MitaRia_EO_SaveChanges,
 * MitaRia_EO_GetForSign before MitaRia_EO_SaveSigned, and MitaRia_EO_ApproveGetForSign before
 * MitaRia_EO_ApproveSaveSigned.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom;
using LordaLia.WebOffice.Dom.Utils;
using LordaLia.WCFErrorHandlers;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// The contract namespace becomes the XML namespace of every message and action, so changing it
    /// breaks clients generated against the current value.
    /// </summary>
    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface IEOService_Web
    {
        #region Списки для формы

        /// <summary>
        /// Every lookup from here through EO_GetNsiAdministration takes a PagedQuery and returns
        /// one PagedArray page. None of them declares ErrorsFault, unlike every operation from
        /// EO_GetDepartureTrackList to the end of the contract.
        /// </summary>
        [OperationContract]
        PagedArray<MitaRia_ClientInfo> EO_GetNsiActor(PagedQuery query);

        [OperationContract]
        PagedArray<CodeName> EO_GetNsiCountries(PagedQuery query);

        [OperationContract]
        PagedArray<MitaRia_StationInfo> EO_GetNsiStation(PagedQuery query);

        [OperationContract]
        PagedArray<MitaRia_StationInfo> EO_GetNsiStationEntry(PagedQuery query);

        [OperationContract]
        PagedArray<ProviderInfo> EO_GetNsiPayer(PagedQuery query);

        [OperationContract]
        PagedArray<CodeName> EO_GetNsiCargoNG(PagedQuery query);

        [OperationContract]
        PagedArray<EO_CargoInfo> EO_GetNsiCargoEtsng(PagedQuery query);

        [OperationContract]
        PagedArray<EO_CargoInfo> EO_GetNsiCargoGng(PagedQuery query);

        [OperationContract]
        PagedArray<EO_OwnerInfo> EO_GetNsiRSOwner(PagedQuery query);

        [OperationContract]
        PagedArray<CodeName> EO_GetNsiPayerOut(PagedQuery query);

        [OperationContract]
        PagedArray<EO_LocomotiveOwnerInfo> EO_GetNsiLocomotiveOwner(PagedQuery query);

        [OperationContract]
        PagedArray<EO_CarrierInfo> EO_GetNsiCarrier(PagedQuery query);

        [OperationContract]
        PagedArray<EO_ExpeditorInfo> EO_GetNsiExpeditor(PagedQuery query);

        [OperationContract]
        PagedArray<MitaRia_AdministrationInfo> EO_GetNsiAdministration(PagedQuery query);

        /// <summary>
        /// The departure and arrival track lists take the same four strings and return a plain
        /// IdName list with no paging, so the whole result arrives in one response.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetDepartureTrackList(string edrpou, string brranch_code, string esr, string etsng_code);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetArrivalTrackList(string edrpou, string brranch_code, string esr, string etsng_code);

        /// <summary>
        /// Takes no arguments, so the list it returns cannot be narrowed by the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_WagonRepairCompanyInfo> EO_GetWagonRepairCompanyList();

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetSngPortList(string esr);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetSngPortRecipientList(string esr, string port_id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetConditionalTypeList(string krs);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CodeName> EO_GetApprovingOwnerList();

        /// <summary>
        /// Keyed only by the order id; the items come back as EO_LoadInfo rather than the IdName
        /// pairs used by the other lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_LoadInfo> EO_GetApprovedLoadList(string eo_id);

        /// <summary>
        /// Returns the volumes still open on an order; the same type is the input to
        /// MitaRia_EO_CreateCorrective, so both operations share its shape.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_AvailableVolumes EO_GetAvailableVolumes(string eo_id);
        #endregion

        #region Общее
        /// <summary>
        /// Takes a single eEOCFDConditionParam object rather than separate strings, unlike the
        /// neighbouring list operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_ConditionalInfo> EO_GetConditionList(eEOCFDConditionParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_PlanInfo> EO_GetFormationPlan(string departure_esr, string arrival_esr);

        /// <summary>
        /// Takes a whole eEOCFDInfo, so a calculation can run on a document the client has not
        /// saved yet.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_CalcInfo EO_Calculate(eEOCFDInfo eInfo);
        #endregion

        #region Список заявок
        /// <summary>
        /// All seven arguments, including the month and ids, travel as strings; the server does any
        /// parsing, and a malformed value reaches the caller as a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_CalendarMaxWag EO_GetCalendarMaxWagLoad(
            string planning_month,
            string eo_id,
            string departure_esr,
            string departure_place_id,
            string etsng_code,
            string terminal_code,
            string ng_code);

        /// <summary>
        /// Takes the search criteria as a typed EO_SearchParams and returns a PagedArray for
        /// display on screen.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<EO_Header> EO_GetList(
            string planning_month,
            EO_SearchParams search_param);

        /// <summary>
        /// WebGet makes this callable by HTTP GET, and the Stream return lets the response body be
        /// the file itself. Parameters are bound from the URL query string, and the default
        /// converter cannot fill a complex type from it, so search_param is a string here while
        /// EO_GetList takes EO_SearchParams.
        /// </summary>
        [OperationContract]
        [WebGet]
        [FaultContract(typeof(ErrorsFault))]
        Stream EO_ExportListToXls(
            string planning_month,
            string search_param);
        #endregion

        #region Утверждение

        /// <summary>
        /// show_mode is a free string, so an unknown mode is passed through to the server
        /// unchecked.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<EO_Header> EO_GetApproverList(
            string planning_month,
            string show_mode,
            EO_ApproveSearchParams search_param);

        /// <summary>
        /// Uses the same GET-and-Stream pattern as EO_ExportListToXls, with the approval search
        /// criteria passed as a query-string string.
        /// </summary>
        [OperationContract]
        [WebGet]
        [FaultContract(typeof(ErrorsFault))]
        Stream EO_ExportApproverListToXls(
            string planning_month,
            string show_mode,
            string search_param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_ApproverTotal EO_GetApproverDaysItog(
            string planning_month);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<EO_Header> EO_GetApprover2SignList(
            string planning_month);

        /// <summary>
        /// The four approval setters target a load, an order, a date or an order total, and each
        /// carries a NotificationInfo. They return void but IsOneWay is not set, so each call is
        /// still request-reply: the client waits for completion and receives any ErrorsFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetLoadApprove(
            string load_id,
            NotificationInfo notification);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetEOrderApprove(
            string eo_id,
            NotificationInfo notification);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetDateApprove(
            string load_date,
            NotificationInfo notification);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetTotalWagApprove(
            string eo_id,
            NotificationInfo notification);
        #endregion

        #region Заявка в СФД
        /// <summary>
        /// Create, EditBeforeApproved and EditApproved all take the same docTypeId and eoId pair
        /// and return the document to work on. Get, GetState and EditOnApprove instead take a
        /// single id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_Create(string docTypeId, string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_Get(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        CodeName MitaRia_EO_GetState(string id);

        /// <summary>
        /// Identifies the document by a docId together with a loadId rather than by a single id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_GetInfoOnLoad(
            string docId,
            string loadId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_EditOnApprove(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_EditBeforeApproved(string docTypeId, string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_EditApproved(string docTypeId, string eoId);

        /// <summary>
        /// Returns void, so a client that needs the stored state must fetch it again, for example
        /// through MitaRia_EO_Get.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_SaveChanges(eEOCFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_CreateCorrective(EO_AvailableVolumes info);

        /// <summary>
        /// Returns a DocForSign, as does MitaRia_EO_ApproveGetForSign, whereas
        /// MitaRia_EO_GetForSign returns a plain string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        DocForSign MitaRia_EO_CheckMainOrderBeforeSign(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_ModifyCorrective(string id);

        /// <summary>
        /// Returns the document content to sign on the client; the result comes back through
        /// MitaRia_EO_SaveSigned as dataBase64 with signatureBase64.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_EO_GetForSign(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        DocForSign MitaRia_EO_ApproveGetForSign(string docTypeId, string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_SaveSigned(string id,
            SignerInfo signer,
            string dataBase64,
            string signatureBase64);

        /// <summary>
        /// Alternative to MitaRia_EO_SaveSigned that stores the order without a signature but
        /// still records the signer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo MitaRia_EO_SaveWithoutSign(string id, SignerInfo signer);

        /// <summary>
        /// Approval counterpart of MitaRia_EO_SaveSigned, paired with
        /// MitaRia_EO_ApproveGetForSign; it returns nothing, whereas the order save returns the
        /// updated document.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_ApproveSaveSigned(string id,
            SignerInfo signer, 
            string dataBase64, 
            string signatureBase64);

        /// <summary>
        /// Takes only eoId and no SignerInfo, unlike MitaRia_EO_SaveWithoutSign, which records the
        /// signer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_ApproveSaveWithoutSign(string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_DelSignature(string id);

        /// <summary>
        /// Print returns its output as a string in the reply, while MitaRia_EO_Export uses a GET
        /// URL and a Stream body, which suits a browser download; its id comes from the query
        /// string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_EO_Print(string id);

        [OperationContract]
        [WebGet]
        [FaultContract(typeof(ErrorsFault))]
        Stream MitaRia_EO_Export(string id);

        /// <summary>
        /// Preview takes the unsaved document, so the user can render edits before
        /// MitaRia_EO_SaveChanges.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_EO_Preview(eEOCFDInfo eInfo);

        /// <summary>
        /// Keyed by docTypeId and eoId, so it renders stored data rather than an unsaved document
        /// as MitaRia_EO_Preview does.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_EO_ApprovePreview(string docTypeId, string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_EO_Del(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_History> MitaRia_EO_GetHistory(string eoId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> MitaRia_EO_GetNotes(string eoId);

        /// <summary>
        /// Adding and deleting a note both return a List of EO_NoteInfo, the same type that
        /// MitaRia_EO_GetNotes returns, rather than void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> MitaRia_EO_AddNote(string eoId, string text);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> MitaRia_EO_DelNote(string eoId, string noteId);
        #endregion
    }
}
