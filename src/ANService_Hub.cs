/*
 * Declares two WCF service contracts over AN_Header. IANService_Hub pages through headers with
 * start, count and a nullable min_revision, and prints by id, under an explicit contract
 * namespace. IANService lists and prints per session under WCF's default namespace. Every
 * operation may return an ErrorsFault to the client.
 */
namespace LordaLia.FenveTro
{
    using System.ServiceModel;
    using System.Collections.Generic;
    
    [ServiceContractAttribute(Namespace="lordalia:FenveTro")]
    public interface IANService_Hub
    {
        /// <summary>
        /// The contract puts no range on start or count, and the nullable min_revision lets a
        /// client make the call without a revision value.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        LordaLia.WebOffice.Dom.Utils.PagedArray<AN_Header> AN_GetChanges(int start, int count, ulong? min_revision);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string MitaRia_AN_Print(string id);
    }

    [ServiceContractAttribute()]
    public interface IANService
    {
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        System.Collections.Generic.List<AN_Header> AN_GetList(string sessionId, eANCFDSearchParam searchParam, ulong? min_revision);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(LordaLia.WCFErrorHandlers.ErrorsFault))]
        string AN_Print(string sessionId, eANCFDParam param);
    }
}
