/*
 * Extends the hub planning contract with web-facing planning operations, which, unlike those of
 * IPlanningService, take no session id or user fields, only business inputs such as
 * planning_month, load_esr, doc_type or a string id. Reference lookups take a PagedQuery and
 * return a PagedArray, while other queries return plain lists or single objects. Document
 * operations cover the same eMPCFD steps as IPlanningService but take a string id or an eMPCFDInfo
 * directly, and this contract adds Planning_eMPCFD_Prozorro_Create. Calendar search parameters are
 * read and written through a Get/Set pair.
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
	/// Planning_GetDispatchInfo is inherited from the hub contract, so no operation here may reuse
	/// that name without a distinct WCF Name.
	/// </summary>
	[ServiceContract(
			Namespace = "lordalia:FenveTro")]
	public interface IPlanningService_Web : IPlanningService_Hub
	{
		/// <summary>
		/// Each Nsi lookup takes one PagedQuery in place of the start, count and filter
		/// dictionaries that its IPlanningService counterpart takes.
		/// </summary>
		[OperationContract]
		PagedArray<Filter_Station> Planning_GetNsiRouteStation(
			PagedQuery query);

		[OperationContract]
		PagedArray<Filter_Station> Planning_GetNsiStation(
			PagedQuery query);
	
		[OperationContract]
		PagedArray<MitaRia_ClientInfo> Planning_GetNsiRecipient(
			PagedQuery query);

		[OperationContract]
		PagedArray<MitaRia_CargoInfo> Planning_GetNsiCargo(
			PagedQuery query);

		[OperationContract]
		PagedArray<Filter_Railway> Planning_GetNsiRouteRailway(
			PagedQuery query);

		[OperationContract]
		PagedArray<Filter_Category> Planning_GetDictCategory(PagedQuery query);

		/// <summary>
		/// Operations from here through SetCalendarSearchParams declare no FaultContract, so
		/// ErrorsFault detail is not part of their contract.
		/// </summary>
		[OperationContract]
		List<MitaRia_ClientInfo> Planning_GetElevatorList(
			string load_esr);

		[OperationContract]
		List<MitaRia_AuctionInfo> Planning_GetAuctionList(
			string load_esr, string load_date, string arrival_esr);

		[OperationContract]
		List<String> Planning_GetFreeLoadDate(string planning_month, 
			string load_esr, string arrival_esr,
			string wagon_qty, string owner_type);

		[OperationContract]
		string Planning_GetRTTReservSum(string owner_type);
		
		[OperationContract]
		ResultInfo Planning_GetResultList(string planning_month, string dispatch_type);

		[OperationContract]
		List<BidderInfo> Planning_GetResultListPreliminary(string planning_month, string dispatch_type);

		#region Track of calendar search parameters

		[OperationContract]
		ClientRoutePlanParamFilter GetCalendarSearchParams();

		/// <summary>
		/// Accepts the same ClientRoutePlanParamFilter type that GetCalendarSearchParams returns;
		/// it is void but still request-reply, so the caller waits for it.
		/// </summary>
		[OperationContract]
		void SetCalendarSearchParams(ClientRoutePlanParamFilter parameters);

		#endregion

		/// <summary>
		/// Every operation from here on declares ErrorsFault as its typed fault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PlanningCalendar Planning_GetCalendar(
			string planning_month, string wag_kind);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		CalendarDayInfo Planning_GetDayInfo(
			string planning_month, string load_date, string load_esr);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		OrderInfo Planning_CreateRequest(
			string planning_month, string doc_type, string load_date, string load_esr);

		/// <summary>
		/// The five Create*Request operations each take a doc_type and an rtt_id and return an
		/// eMPCFDInfo.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateCancelRequest(
			string doc_type, string rtt_id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateRefuseRequest(
			string doc_type, string rtt_id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateAdjustmentRequest(
			string doc_type, string rtt_id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateAcceptRequest(
			string doc_type, string rtt_id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_CreateDiscardRequest(
			string doc_type, string rtt_id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_Create(
			string doc_type, string service_id);

		/// <summary>
		/// Unlike IPlanningService, this contract offers a Prozorro create, which takes an auction
		/// id and auction type next to doc_type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_Prozorro_Create(
			string doc_type, string auction_id, string auction_type);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_Get(
			string id);

		/// <summary>
		/// Takes the edited eMPCFDInfo alone, with no separate id parameter.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_SaveChanges(
			eMPCFDInfo doc_info);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_GetNotificationBeforeSign(
			string id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_GetForSign(
			string id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		RebidInfo Planning_eMPCFD_GetForSign_Rebid(
			eMPCFDInfo doc_info);

		/// <summary>
		/// Signer, data and signature arrive as a SignerInfo and two strings; the Rebid variant
		/// below also takes a MitaRia_BidInfo.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_SaveSigned(
			string id, SignerInfo signer,
			string dataBase64, string signatureBase64);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_SaveSigned_Rebid(
			string id, SignerInfo signer,
			string dataBase64, string signatureBase64, MitaRia_BidInfo bid_info);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eMPCFDInfo Planning_eMPCFD_DelSignature(
			string id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void Planning_eMPCFD_DelRequest(
			string id);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_Preview(
			eMPCFDInfo doc_info);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string Planning_eMPCFD_Print(
			string id);

		/// <summary>
		/// Service lists here are paged by start and count and return a PagedArray, unlike the
		/// unpaged lists of IPlanningService.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<Planning_ServiceHeader> Planning_GetServiceList(
			int start, int count);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<Planning_ServiceProzorroHeader> Planning_GetServiceProzorroList(
			int start, int count);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		Planning_ServiceProzorroHeader Planning_GetServiceProzorro(string id, string auction_type);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_KRSInfo> Planning_GetKRSList(string start_month);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_HistoryInfo> Planning_GetHistoryList();

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<Planning_NormsRatesInfo> Planning_GetNormsRatesList(string start_month);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		Planning_Rating Planning_GetRating(string start_month, string krs);

	}
}
