/*
 * Declares a WCF contract in the same explicit namespace as IANService_Hub. It pages AN_Header
 * lists by start and count and reads or writes an AN_SearchParams value. Its AN_GetList takes no
 * search argument, unlike IANService.AN_GetList, and each operation may fail with an ErrorsFault.
 */
namespace LordaLia.FenveTro
{
    using System.ServiceModel;
    
    [ServiceContractAttribute(Namespace="lordalia:FenveTro")]
    public interface IANService_Web
    {
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        LordaLia.WebOffice.Dom.Utils.PagedArray<AN_Header> AN_GetList(int start, int count);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        AN_SearchParams AN_GetSearchParams();
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        void AN_SetSearchParams(AN_SearchParams searchParams);
    }
}
