/*
 * Exposes one paged NSI loads lookup through PagedQuery and PagedArray, under the same namespace
 * as the CFD web contract.
 */
namespace LordaLia.FenveTro
{
    using System.ServiceModel;
    using System.Xml.Serialization;
    using LordaLia.WebOffice.Dom.Utils;

    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface IEOService_Hub
    {
        [OperationContract]
        PagedArray<EO_NsiLoadInfo> EO_GetNsiLoads(PagedQuery query);
    }
}
