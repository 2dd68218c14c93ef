/*
 * Declares a WCF planning contract whose operations mostly take a session id plus either explicit
 * user fields (ekkId, user_name) or a parameter object such as OrderInfoParam,
 * ClientRoutePlanParam or ServiceListParam. It covers reference lookups, planning results,
 * calendar and day queries, creation of request documents, and the eMPCFD document steps of edit,
 * sign, unsign, delete, preview and print. It also provides service, rating and history lists. The
 * attribute carries no Namespace, so unlike the other contracts here it uses the WCF default
 * namespace, and it inherits from no other contract.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
	/// <summary>
	/// Adding a Namespace here would change the wire names of every operation and break clients
	/// built against the current ones.
	/// </summary>
	[ServiceContract]
	public interface IPlanningService
	{

		/// <summary>
		/// Operations from here through Planning_GetFreeLoadDate declare no FaultContract, so
		/// ErrorsFault is not part of their contract and clients cannot expect its typed detail
		/// from them.
		/// </summary>
		[OperationContract]
		string Planning_GetRTTReservSum(string sessionId,
			string ekkId, string user_name, string owner_type);
		
		[OperationContract]
		ResultInfo Planning_GetResultList(
			string sessionId, string ekkId, string user_name,
			string planning_month, string dispatch_type);

		[OperationContract]
		List<BidderInfo> Planning_GetResultListPreliminary(
			string sessionId, string ekkId, string user_name, string planning_month, string dispatch_type);

		/// <summary>
		/// These lookups take start and count for paging plus two string dictionaries, filter and
		/// strict_filter. They return a plain List rather than the PagedArray that the Web
		/// contract's versions return.
		/// </summary>
		[OperationContract]
		List<Filter_Station> Planning_GetNsiRouteStation(string sessionId, string ekkId, string user_name,
			int start, int count,
			Dictionary<string, string> filter,
			Dictionary<string, string> strict_filter);

		[OperationContract]
		List<Filter_Station> Planning_GetNsiStation(string sessionId, string ekkId, string user_name,
			int start, int count,
			Dictionary<string, string> filter,
			Dictionary<string, string> strict_filter);

		[OperationContract]
		List<Filter_Railway> Planning_GetNsiRouteRailway(string sessionId, string ekkId, string user_name,
			int start, int count,
			Dictionary<string, string> filter,
			Dictionary<string, string> strict_filter);

		[OperationContract]
		List<Filter_Category> Planning_GetDictCategory(string sessionId, string ekkId, string user_name);

		[OperationContract]
		List<MitaRia_ClientInfo> Planning_GetNsiRecipient(string sessionId, string ekkId, string user_name,
			int start, int count,
			Dictionary<string, string> filter,
			Dictionary<string, string> strict_filter);

		[OperationContract]
		List<MitaRia_CargoInfo> Planning_GetNsiCargo(string sessionId, string ekkId, string user_name,
			int start, int count,
			Dictionary<string, string> filter,
			Dictionary<string, string> strict_filter);

		[OperationContract]
		List<MitaRia_ClientInfo> Planning_GetElevatorList(
			string sessionId, string ekkId, string user_name, string esr_load);

		/// <summary>
		/// Unlike the lookups above, these take their inputs in a single OrderInfoParam object next
		/// to the session id.
		/// </summary>
		[OperationContract]
		List<MitaRia_AuctionInfo> Planning_GetAuctionList(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		List<Filter_Station> Planning_GetElevatorStationList(
			string sessionId, string ekkId, string user_name);

		[OperationContract]
		List<String> Planning_GetFreeLoadDate(string sessionId, OrderInfoParam param);

		/// <summary>
		/// From here on, each operation declares ErrorsFault as its typed fault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PlanningCalendar Planning_GetCalendar(string sessionId, ClientRoutePlanParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		CalendarDayInfo Planning_GetDayInfo(string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		OrderInfo Planning_CreateRequest(string sessionId, OrderInfoParam param);

		/// <summary>
		/// The five Create*Request operations share one signature, each taking an OrderInfoParam
		/// and returning an eMPCFDInfo.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateCancelRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateRefuseRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateAdjustmentRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateAcceptRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateDiscardRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_Create(
			string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_Get(
			string sessionId, OrderInfoParam param);

		/// <summary>
		/// The edited document comes in as doc_info alongside the OrderInfoParam, and the operation
		/// returns an eMPCFDInfo.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo Planning_eMPCFD_SaveChanges(
            string sessionId, OrderInfoParam param, eMPCFDInfo doc_info);

		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string Planning_eMPCFD_GetNotificationBeforeSign(
            string sessionId, OrderInfoParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_GetForSign(
			string sessionId, OrderInfoParam param);

		/// <summary>
		/// The Rebid variants take extra inputs: this one takes an eMPCFDInfo and returns a
		/// RebidInfo, and the signed-save variant below takes a MitaRia_BidInfo.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        RebidInfo Planning_eMPCFD_GetForSign_Rebid(
            string sessionId, OrderInfoParam param, eMPCFDInfo doc_info);

		/// <summary>
		/// Signed data and signature are passed as two strings next to a SignerInfo, and the reply
		/// is an eMPCFDInfo.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo Planning_eMPCFD_SaveSigned(
            string sessionId, OrderInfoParam param, SignerInfo signer,
			string dataBase64, string signatureBase64);

		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eMPCFDInfo Planning_eMPCFD_SaveSigned_Rebid(
            string sessionId, OrderInfoParam param, SignerInfo signer,
			string dataBase64, string signatureBase64, MitaRia_BidInfo bid_info);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_DelSignature(
			string sessionId, OrderInfoParam param);

		/// <summary>
		/// Although void, this is a request-reply operation, so the caller waits for completion and
		/// may receive an ErrorsFault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void Planning_eMPCFD_DelRequest(
			string sessionId, OrderInfoParam param);

		[OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string Planning_eMPCFD_Preview(
            string sessionId, OrderInfoParam param, eMPCFDInfo doc_info);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_Print(
			string sessionId, OrderInfoParam param);

		/// <summary>
		/// Service lists take a ServiceListParam and return an unpaged List.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_ServiceHeader> GetServiceList(string sessionId, ServiceListParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_ServiceProzorroHeader> GetServiceProzorroList(string sessionId, ServiceListParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		Planning_ServiceProzorroHeader GetServiceProzorro(string sessionId, ServiceListParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_KRSInfo> GetKRSList(
			string sessionId, string ekkId, string user_name, string start_month);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_HistoryInfo> GetHistoryList(
			string sessionId, string ekkId, string user_name);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_NormsRatesInfo> GetNormsRatesList(
			string sessionId, string ekkId, string user_name, string start_month);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		Planning_Rating GetRating(
			string sessionId, string ekkId, string user_name,
			string start_month, string krs);

		/// <summary>
		/// This is the only operation here without a session id. DispatchInfo is fully qualified,
		/// which pins it to the LordaLia.WebOffice.Dom type whatever other DispatchInfo may be in
		/// scope.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<LordaLia.WebOffice.Dom.DispatchInfo> Planning_GetDispatchInfo(string ekkId, string user_name,
			string departure_esr, string arrival_esr);

	}
}
