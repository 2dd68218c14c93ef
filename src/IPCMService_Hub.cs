/*
 * Declares a WCF service contract whose operations read paged reference data, list granted and
 * obtained permission changes, and fetch, save, cancel, sign, delete and print single permissions,
 * plus payer, service, auction and recipient lookups. Most operations declare ErrorsFault as a
 * typed fault, but the two paged reference lookups do not. IPCMService_Web extends this contract,
 * so its endpoints expose every operation here as well.
 */
using System.ServiceModel;
using System.Collections.Generic;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
	/// <summary>
	/// Changing this Namespace renames the contract on the wire, so existing clients would no
	/// longer match it.
	/// </summary>
	[ServiceContract(
			Namespace = "lordalia:FenveTro")]
	public interface IPCMService_Hub
	{
		[OperationContract]
		PagedArray<PCM_RollingStockOwner> PCM_GetNsiRSOwner(PagedQuery query);

		[OperationContract]
		PagedArray<PCM_Track> PCM_GetNsiTrack(PagedQuery query);
	
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<PCM_PermissionHeader> PCM_GetGrantedPermissionsChanges(
			int start, int count, ulong? min_revision);

		/// <summary>
		/// min_revision is nullable, so callers may send no value, and nothing in the contract
		/// limits start or count.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PagedArray<PCM_PermissionHeader> PCM_GetObtainedPermissionsChanges(
			int start, int count, ulong? min_revision);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<ProviderInfo> PCM_GetPayerCodeList();

		 
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PCM_Services PCM_GetServices();


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		List<PCM_Auction> PCM_GetAuctionList();


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		RecipientInfo PCM_GetRecipientInfo(string edrpou);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		PCM_Permission PCM_GetPermission(string permissionId);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void PCM_SavePermission(PCM_Permission permission);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string PCM_SavePermissionCancel(PCM_PermissionHeader permissionHeader);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string PCM_GetPermissionForSign(string permissionId);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void PCM_SavePermissionSigned(string permissionId,
			SignerInfo signer,
			string dataBase64,
			string signatureBase64);


		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void PCM_DelPermission(string permissionId);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string PCM_PrintPermission(string permissionId);

	}
}
