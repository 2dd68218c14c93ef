/*
 * Declares a WCF contract for reference lookups and permissions. Each call identifies the caller
 * with ekkId and user_name. Lookups page with start and count and return plain lists. Permission
 * operations list, fetch, save, cancel, sign, delete and print a permission keyed by permissionId,
 * with GetPermissionForSign supplying the content that SavePermissionSigned returns as Base64 data
 * and signature.
 */
using System.Collections.Generic;
using LordaLia.WebOffice.Dom;
using LordaLia.WebOffice.Dom.Utils;
using System.ServiceModel;
using LordaLia.WCFErrorHandlers;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// No Namespace is set, so messages use the WCF default namespace.
    /// </summary>
    [ServiceContract]
    public interface IPCMService
    {
        /// <summary>
        /// The nine GetNsi lookups share one shape: caller ids, then start and count, then two
        /// string-to-string dictionaries. They return a List rather than a PagedArray and declare
        /// no ErrorsFault.
        /// </summary>
        [OperationContract]
        List<RecipientInfo> GetNsiRecipient(string ekkId, string user_name, int start, int count, 
            Dictionary<string, string> filter, 
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_RailwayAdministration> GetNsiRailwayAdministration(string ekkId, string user_name, int start, int count, 
            Dictionary<string, string> filter, 
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Railway> GetNsiRailway(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Department> GetNsiDepartment(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Station> GetNsiStation(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Track> GetNsiTrack(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Receiver> GetNsiReceiver(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_Cargo> GetNsiCargo(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        List<PCM_RollingStockOwner> GetNsiRSOwner(string ekkId, string user_name, int start, int count,
            Dictionary<string, string> filter,
            Dictionary<string, string> strict_filter);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<ProviderInfo> GetPayerCodeList(string ekkId, string user_name);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PCM_Services GetServices(string ekkId, string user_name);
        
        /// <summary>
        /// The C# default of null is not part of the service metadata, so it helps only code that
        /// calls this interface type directly; other clients must send the argument themselves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<PCM_Auction> GetAuctionList(string ekkId, string user_name, string type = null);

        /// <summary>
        /// min_revision is a nullable ulong, so a caller can send no revision at all. Only the
        /// granted list also accepts PCM_GrantedSearchParams.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<PCM_PermissionHeader> GetGrantedPermissionsList(string ekkId, string user_name,
                int start, int count, ulong? min_revision,
                PCM_GrantedSearchParams searchParams);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<PCM_PermissionHeader> GetObtainedPermissionsList(string ekkId, string user_name,
                int start, int count, ulong? min_revision);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PCM_Permission GetPermission(string ekkId, string user_name, string permissionId);

        /// <summary>
        /// Takes the full PCM_Permission and returns void, while SavePermissionCancel takes only a
        /// header and returns a string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void SavePermission(string ekkId, string user_name, PCM_Permission permission);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string SavePermissionCancel(string ekkId, string user_name, PCM_PermissionHeader permissionHeader);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string GetPermissionForSign(string ekkId, string user_name, string permissionId);

        /// <summary>
        /// Pairs with GetPermissionForSign through the same permissionId; the signer, the data and
        /// the signature are sent together as one call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void SavePermissionSigned(string ekkId, string user_name, string permissionId,
            SignerInfo signer, string dataBase64, string signatureBase64);

        /// <summary>
        /// Takes only the permissionId, with no signer or signature, unlike SavePermissionSigned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void SavePermissionClient(string ekkId, string user_name, string permissionId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void DelPermission(string ekkId, string user_name, string permissionId);

        /// <summary>
        /// Returns the print output as a string in the reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string PrintPermission(string ekkId, string user_name, string permissionId);

    }
}
