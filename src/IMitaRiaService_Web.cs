/*
 * Combines the hub-side and web-side service contracts into one WCF contract for the web server,
 * and adds its own operations for contracts, signing, log sessions, reference lists, eContract
 * documents and inform messages. WCF merges every inherited operation into this contract, so each
 * operation name must be unique across all base interfaces, or loading the contract fails.
 * Operations marked WebGet or WebInvoke exchange a raw Stream, so a web endpoint can move files
 * and documents without message serialization. The rest use data contracts and declare ErrorsFault
 * as their typed fault.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.IO;
using System.ServiceModel.Web;
using System.Security.Cryptography.X509Certificates;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom.Utils;
using LordaLia.FenveTro.FastRouteDispatch;

using LordaLia.WCFErrorHandlers;
using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
/// <summary>
/// Интерфейс доступа к контракту из веб-сервера
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
[ServiceContract(Namespace = "lordalia:FenveTro")]
public interface IMitaRiaService_Web : IMitaRiaService_Hub, IWLService_Hub
	, ICFDService_Hub, IPCMService_Hub, IPlanningService_Hub, IFRDService_Hub
	, IRAService_Hub, IEOService_Hub, IANService_Hub
	, IPCMService_Web, ICFDService_Web, IPlanningService_Web, IWLService_Web
	, IRAService_Web, IFRDService_Web, IEOService_Web, IANService_Web
{
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_IsContractSignNeeded ();
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	ContractInfo MitaRia_GetInitialStatus ();

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	ContractInfo MitaRia_CreateContract (ContractInfo contract_info);

	/// <summary>
	/// WebGet with no parameters makes this reachable by a plain HTTP GET, and the Stream return
	/// lets the response body carry the document bytes unchanged.
	/// </summary>
	[OperationContract]
	[WebGet]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_GetContract ();

	/// <summary>
	/// Returns the full contract content to be signed for the given contract info; the signed
	/// result goes back through MitaRia_SaveContract_Signed.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	FullContract MitaRia_GetContract_ForSign (ContractInfo contract_info);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	ContractInfo MitaRia_SaveContract_Signed (FullContract fullContract);

	/// <summary>
	/// This is the GET counterpart of MitaRia_GetContract for the signed form; neither takes
	/// arguments, so which contract is sent is decided on the server for the caller.
	/// </summary>
	[OperationContract]
	[WebGet]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_GetContract_Signed ();

	/// <summary>
	/// Opens a log session and returns its identifier as a string; pair it with
	/// MitaRia_CloseLogSession.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_StartLogSession ();

	/// <summary>
	/// Void but not one-way, because WCF does not allow fault contracts on one-way operations; the
	/// client still waits for the reply and receives ErrorsFault on failure.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_CloseLogSession ();

	/// <summary>
	/// Takes a PagedQuery and returns a PagedArray, the paging pattern shared by the other
	/// reference lookups here; the List-returning lookups below are not paged.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_BankInfo> MitaRia_GetNsiBankMfo (PagedQuery query);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	List<MitaRia_AddressType> MitaRia_GetAddressTypes ();

	/// <summary>
	/// MitaRia_GetKoatuuTree and MitaRia_GetKatottgTree have the same shape: a string filter_code
	/// in and an unpaged list out.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	List<MitaRia_KOATUU> MitaRia_GetKoatuuTree (string filter_code);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	List<MitaRia_KATOTTG> MitaRia_GetKatottgTree (string filter_code);

	#region Работа со списком документов

	/// <summary>
	/// Получить список доков текущего пользователя
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_ContractHeader> MitaRia_GetContractList (int start, int count);

	/// <summary>
	/// Like the other parameterless WebGet operations, the client fetches the file directly and the
	/// response body is the raw Stream.
	/// </summary>
	[OperationContract]
	[WebGet]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_GetActualContract ();

	#endregion

	/// <summary>
	/// новый интерфейс для работы с eContract
	/// </summary>
	[OperationContract]
	[WebGet]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_GetSnglContract (string id);

	/// <summary>
	/// WebGet binds string parameters from the query string by default, so sessionId and id arrive
	/// as URL query values rather than in a message body.
	/// </summary>
	[OperationContract]
	[WebGet]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_eContract_Export (string sessionId, string id);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	List<NameValue> MitaRia_GetEDRInfo ();

	/// <summary>
	/// The eContract operations that change data (create, save, save signed, delete signature,
	/// delete) all pass contractId and adsId, while Get, GetForSign and Print take only id.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	eContractInfo MitaRia_eContract_Create(string docTypeId, string contractId, string adsId);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	eContractInfo MitaRia_eContract_Get(string id);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_eContract_SaveChanges(string contractId, string adsId, eContractInfo eContractInfo);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_eContract_GetForSign(string id);
	/// <summary>
	/// Takes a signer plus base64 data and signature strings, the same shape as WL_SaveSigned, and
	/// returns the updated eContractInfo.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	eContractInfo MitaRia_eContract_SaveSigned(string contractId, string adsId, string id, SignerInfo signer, string dataBase64, string signatureBase64);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_eContract_DelSignature(string contractId, string adsId, string id);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_eContract_Print(string id);
	/// <summary>
	/// Preview takes a whole eContractInfo instead of an id, so edits can be rendered without
	/// calling MitaRia_eContract_SaveChanges first.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_eContract_Preview(eContractInfo eContractInfo);
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_eContract_Del(string contractId, string adsId, string id);
	/// <summary>
	/// With a Stream parameter on a POST, WCF hands over the raw request body, which must then be
	/// the only body parameter; parsing the multipart form data is left to the implementation.
	/// </summary>
	[OperationContract]
	[WebInvoke(Method="POST")]
	[FaultContract(typeof(ErrorsFault))]
	Stream MitaRia_SaveCoverDoc(Stream MultipartFormData);


	/// <summary>
	/// The four inform-message operations take no arguments, so they act on the current caller's
	/// server-side context.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_InformMessage_Check ();

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	string MitaRia_InformMessage_Get ();

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_InformMessage_SaveShowDate ();

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	void MitaRia_InformMessage_SaveAcquaintedDate ();

	/// <summary>
	/// Получить список договоров на прочие услуги
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_AdsHeader> MitaRia_GetOtherServicesList (int? crId, int start, int count);

	/// <summary>
	/// The three station lookups share PagedQuery in and PagedArray out and differ only in the
	/// operation name the implementation answers.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_StationInfo> MitaRia_GetNsiLowActivityStation (PagedQuery query);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_StationInfo> MitaRia_GetAccumulationNsiStation (PagedQuery query);

	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<MitaRia_StationInfo> MitaRia_GetNsiStation (PagedQuery query);

	/// <summary>
	/// Unpaged, so the whole list comes back in one response.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	List<ClientContract> MitaRia_GetClientContractList ();


	#region Поддержка работ с убытком КЖО


	/// <summary>
	/// Получить список телеграмм
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	PagedArray<NsiKzoTelegramInfo> MitaRia_GetNsiKzoEntries (PagedQuery query, NsiKzoTelegramParam filter);

	/// <summary>
	/// A byte[] travels base64-encoded in XML messages, so the result grows by about a third on the
	/// wire: 300 KB of bytes is sent as about 400 KB of text.
	/// </summary>
	[OperationContract]
	[FaultContract(typeof(ErrorsFault))]
	byte[] MitaRia_GetNsiKzoEntryPDF (string html_text);

	#endregion


}
}
