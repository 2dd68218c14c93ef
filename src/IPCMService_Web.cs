/*
 * Extends the hub permission contract with paged reference lookups, payer and auction lists keyed
 * by ekkId, a pair of granted-permission search-parameter operations, and start/count permission
 * lists. Because it inherits IPCMService_Hub, an endpoint bound to this contract serves both sets
 * of operations under the same namespace.
 */
using System.ServiceModel;
using System.Collections.Generic;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// WCF requires operation names to be unique across this contract and the one it inherits, so a
    /// new operation that reuses a hub name needs a distinct Name.
    /// </summary>
    [ServiceContract(
			Namespace = "lordalia:FenveTro")]
    public interface IPCMService_Web : IPCMService_Hub
    {
		[OperationContract]
		PagedArray<RecipientInfo> PCM_GetNsiRecipient(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_RailwayAdministration> PCM_GetNsiRailwayAdministration(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Railway> PCM_GetNsiRailway(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Department> PCM_GetNsiDepartment(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Station> PCM_GetNsiStation(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Receiver> PCM_GetNsiReceiver(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Cargo> PCM_GetNsiCargo(PagedQuery query);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<ProviderInfo> PCM_GetPayerCodeList_Web(string ekkId);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<PCM_Auction> PCM_GetAuctionList_Web(string ekkId, string type);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PCM_GrantedSearchParams PCM_GetGrantedPermissionsSearchParams();

		/// <summary>
		/// Takes the same PCM_GrantedSearchParams type that the Get operation above returns.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void PCM_SetGrantedPermissionsSearchParams(
			PCM_GrantedSearchParams searchParams);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<PCM_PermissionHeader> PCM_GetGrantedPermissionsList(int start, int count);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<PCM_PermissionHeader> PCM_GetObtainedPermissionsList(int start, int count);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void PCM_SavePermissionClient(string permissionId);
	}
}
