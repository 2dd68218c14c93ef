/*
 * Declares two RA contracts under the lordalia:FenveTro namespace. IRAService_Hub's operations
 * take document ids or plain values, with no session or user arguments. IRAService_Web pages its
 * lookups through PagedQuery and returns PagedArray results.
 */
using System.Collections.Generic;
using System.ServiceModel;

using LordaLia.WCFErrorHandlers;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
    /// <summary>
    /// IMitaRiaService_Hub inherits this contract, so its operation names must stay distinct from
    /// those of every other hub contract combined there.
    /// </summary>
    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface IRAService_Hub
    {
        /// <summary>
        /// The search values are flat string parameters here, where IRAService takes a single
        /// DocParam, and like that version this operation declares no ErrorsFault.
        /// </summary>
        [OperationContract]
        List<RA_Header_Doc> RA_GetShippingDoc(string departure_esr, string sender_edrpou, string arrival_esr, string recipient_edrpou, string doc_number, string wag_number, string readdressing_property);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<MitaRia_Manager> RA_GetAddresseeList(string dn_code, string rw_code);

        /// <summary>
        /// This operation takes the same nullable min_revision as IRAService.RA_GetList but returns
        /// a PagedArray.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<RA_Header> RA_GetChanges(int start, int count, ulong? min_revision);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo MitaRia_RA_Create(string docTypeId, string raId);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo MitaRia_RA_Get(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_RA_SaveChanges(eRACFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_RA_GetForSign(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        eRACFDInfo MitaRia_RA_SaveSigned(string id, SignerInfo signer, string dataBase64, string signatureBase64);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_RA_DelSignature(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_RA_Print(string id);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        string MitaRia_RA_Preview(eRACFDInfo eInfo);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        void MitaRia_RA_Del(string id);
    }

    /// <summary>
    /// Here RA_GetList takes only start and count, with no min_revision, and the two lookups page
    /// through PagedQuery rather than separate filter dictionaries.
    /// </summary>
    [ServiceContract(Namespace = "lordalia:FenveTro")]
    public interface IRAService_Web
    {
        [OperationContract]
        PagedArray<MitaRia_StationInfo> RA_GetNsiStation(LordaLia.WebOffice.Dom.Utils.PagedQuery query);

        [OperationContract]
        PagedArray<MitaRia_ClientInfo> RA_GetNsiActor(LordaLia.WebOffice.Dom.Utils.PagedQuery query);

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        List<RA_WagonRepairCompanyInfo> RA_GetWagonRepairCompanyList();

        [OperationContract]
        [FaultContract(typeof(ErrorsFault))]
        PagedArray<RA_Header> RA_GetList(int start, int count);
    }
}
