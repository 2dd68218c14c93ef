/*
 * Declares the WCF contract for the EO operations: a region of NSI reference lookups, then
 * document listing, calculation, creation, editing, signing, approval, export, history and notes.
 * Every operation takes sessionId as its first argument, so the caller carries its session
 * explicitly on each request. Most document operations name their target through eEOCFDParam.
 * eEOCFDInfo is both returned (EO_Create, EO_Get, EO_Edit and others) and accepted (EO_Calculate,
 * EO_SaveChanges, EO_Preview), so the same shape travels in both directions. The contract
 * attribute sets no Namespace, so WCF's default contract namespace applies.
 */
namespace LordaLia.FenveTro
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using LordaLia.WCFErrorHandlers;
    using LordaLia.WebOffice.Dom.Utils;

    [ServiceContract]
    public interface IEOService
    {
        #region NSI

        /// <summary>
        /// The fifteen lookups from here to EO_GetNsiAdministration share one signature: the
        /// sessionId, ekkId and user_name trio, start and count for paging, and two string
        /// dictionaries, filter and strict_filter. They return a plain List with no total count,
        /// unlike the PagedArray of the hub contract. They also declare no FaultContract, so
        /// ErrorsFault is not part of their published contract.
        /// </summary>
        [OperationContract]
        List<EO_NsiLoadInfo> EO_GetNsiLoads(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<MitaRia_ClientInfo> EO_GetNsiActor(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<CodeName> EO_GetNsiCountries(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<MitaRia_StationInfo> EO_GetNsiStation(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<MitaRia_StationInfo> EO_GetNsiStationEntry(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<ProviderInfo> EO_GetNsiPayer(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_CargoInfo> EO_GetNsiCargoEtsng(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<CodeName> EO_GetNsiCargoNG(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_CargoInfo> EO_GetNsiCargoGng(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_OwnerInfo> EO_GetNsiRSOwner(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<CodeName> EO_GetNsiPayerOut(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_LocomotiveOwnerInfo> EO_GetNsiLocomotiveOwner(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_CarrierInfo> EO_GetNsiCarrier(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<EO_ExpeditorInfo> EO_GetNsiExpeditor(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        [OperationContract]
        List<MitaRia_AdministrationInfo> EO_GetNsiAdministration(string sessionId, string ekkId, string user_name, int start, int count, Dictionary<string, string> filter, Dictionary<string, string> strict_filter);

        /// <summary>
        /// From here to the end of the region each lookup declares ErrorsFault, and several drop
        /// the flat paging signature for an eEOCFDParam or narrower keys such as esr or krs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetDepartureTrackList(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_WagonRepairCompanyInfo> EO_GetWagonRepairCompanyList(string sessionId, string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetArrivalTrackList(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetSngPortList(string sessionId, string ekkId, string user_name, string esr);

        /// <summary>
        /// Uses the same esr key as EO_GetSngPortList plus a port_id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetSngPortRecipientList(string sessionId, string ekkId, string user_name, string esr, string port_id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<IdName> EO_GetConditionalTypeList(string sessionId, string ekkId, string user_name, string krs);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<CodeName> EO_GetApprovingOwnerList(string sessionId, string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_LoadInfo> EO_GetApprovedLoadList(string sessionId, eEOCFDParam param);

        #endregion


        /// <summary>
        /// Returns EO_AvailableVolumes, the same type EO_CreateCorrective accepts as its extra
        /// argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_AvailableVolumes EO_GetAvailableVolumes(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_ConditionalInfo> EO_GetConditionList(string sessionId, eEOCFDConditionParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_PlanInfo> EO_GetFormationPlan(string sessionId, string ekkId, string user_name, string departure_esr, string arrival_esr);

        /// <summary>
        /// Takes a full eEOCFDInfo as well as the parameter, so the document content being
        /// calculated arrives in the call rather than being named only through eEOCFDParam.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_CalcInfo EO_Calculate(string sessionId, eEOCFDParam param, eEOCFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_CalendarMaxWag EO_GetCalendarMaxWagLoad(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_Header> EO_GetList(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Returns the spreadsheet as raw bytes and takes the list search as JSON text in
        /// json_search_param. The contract does not type that text, so its shape is fixed only by
        /// the implementation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] EO_ExportListToXls(string sessionId, eEOCFDParam param, string json_search_param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_Header> EO_GetApproverList(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Follows the same byte-array and JSON-string pattern as EO_ExportListToXls, applied to
        /// the approver list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        byte[] EO_ExportApproverListToXls(string sessionId, eEOCFDParam param, string json_search_param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        EO_ApproverTotal EO_GetApproverDaysItog(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_Header> EO_GetApprover2SignList(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Declared void but not IsOneWay, so the call still waits for a reply and an ErrorsFault
        /// can reach the caller. This holds for every void operation in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetApprove(string sessionId, eEOCFDParam param, NotificationInfo notification);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SetTotalWagApprove(string sessionId, eEOCFDParam param, NotificationInfo notification);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_Create(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_Get(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_GetInfoOnLoad(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        CodeName EO_GetState(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_Edit(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_CreateCorrective(string sessionId, eEOCFDParam param, EO_AvailableVolumes info);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_SaveChanges(string sessionId, eEOCFDParam param, eEOCFDInfo eInfo);

        /// <summary>
        /// Returns DocForSign, as EO_ApproveGetForSign does, while EO_GetForSign returns a plain
        /// string instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        DocForSign EO_CheckMainOrderBeforeSign(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_ModifyCorrective(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string EO_GetForSign(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        DocForSign EO_ApproveGetForSign(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Signed data and signature arrive as Base64 strings with SignerInfo. EO_SaveWithoutSign
        /// takes only the signer. Both return eEOCFDInfo, whereas their approval counterparts below
        /// return nothing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_SaveSigned(string sessionId, eEOCFDParam param, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eEOCFDInfo EO_SaveWithoutSign(string sessionId, eEOCFDParam param, SignerInfo signer);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_ApproveSaveSigned(string sessionId, eEOCFDParam param, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_ApproveSaveWithoutSign(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_DelSignature(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string EO_Print(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Returns a VerifyDataZip object, while the list exports above return byte arrays.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        VerifyDataZip EO_Export(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Takes the eEOCFDInfo from the client, whereas EO_ApprovePreview works from eEOCFDParam
        /// alone.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string EO_Preview(string sessionId, eEOCFDParam param, eEOCFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string EO_ApprovePreview(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void EO_Del(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_History> EO_GetHistory(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> EO_GetNotes(string sessionId, eEOCFDParam param);

        /// <summary>
        /// Adding or deleting a note returns the resulting note list, so the reply can replace a
        /// separate EO_GetNotes call. Any note content must travel inside eEOCFDParam, since there
        /// is no other argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> EO_AddNote(string sessionId, eEOCFDParam param);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<EO_NoteInfo> EO_DelNote(string sessionId, eEOCFDParam param);
    }
}
