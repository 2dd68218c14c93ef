/*
 * Adds the document operations to the partial IWLService contract, with the session and identity
 * passed explicitly in every call, where the IWLService_Hub counterparts take none. Lookups take
 * sessionId, ekkId and user_name. Document operations take sessionId with an eWLCFDParam, where
 * the hub versions take a string id or an eWLCFDInfo. Cover-document operations sit alongside the
 * create, edit, sign and delete steps.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Security.Cryptography.X509Certificates;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom.Utils;
using LordaLia.FenveTro.FastRouteDispatch;

using LordaLia.WCFErrorHandlers;
using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
	public partial interface IWLService
	{
		/// <summary>
		/// NotNull is a JetBrains annotation used only by static analysis; it promises a non-null
		/// return, but nothing checks this at runtime.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		List<WL_RollingStock> WL_GetKRSList (string sessionId, string ekkId, string user_name);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		List<WL_CountryInfo> WL_GetCountryWL3List (string sessionId, string ekkId, string user_name);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		List<WL_OwnerInfo> WL_GetRSOwnerWL3List (string sessionId, string ekkId, string user_name);

		/// <summary>
		/// After the identity triple it takes the same parameters as IWLService_Hub.WL_GetChanges,
		/// but returns a plain List instead of a PagedArray.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		List<WL_Header> WL_GetList (
			string sessionId, string ekkId, string user_name, int reestr_type, int start, int count, ulong? min_revision);

		#region Excel

		/// <summary>
		/// Returns the spreadsheet as byte[], whereas the web contract's WL_ExportListToXls streams
		/// it over HTTP GET from a reestr_type string.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		byte [] WL_ExportListToXls (string sessionId, eWLCFDParam param);

		#endregion

		#region ERC

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		eWLCFDInfo WL_Create (string sessionId, eWLCFDParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		eWLCFDInfo WL_Get (string sessionId, eWLCFDParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void WL_SaveChanges (string sessionId, eWLCFDParam param, eWLCFDInfo eInfo);

		/// <summary>
		///  Временный шаг: перед подписанием получить текст документа-контракта
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string WL_GetForSign (string sessionId, eWLCFDParam param);

		/// <summary>
		/// Сохранить электронный документ, подписанный отсоединенной подписью, приложенной к base64-строке ASN1
		/// (явный бинарный тип (для ASN1) еще не везде проходит с текстовыми данными, thhx. закодированными в UTF-8)
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		eWLCFDInfo WL_SaveSigned (string sessionId, eWLCFDParam param, [NotNull] SignerInfo signer, 
			string dataBase64, string signatureBase64);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void WL_DelSignature (string sessionId, eWLCFDParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string WL_Print (string sessionId, eWLCFDParam param);

		/// <summary>
		/// Takes the edited eWLCFDInfo alongside param, so a preview can show changes not yet
		/// passed to WL_SaveChanges.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string WL_Preview (string sessionId, eWLCFDParam param, eWLCFDInfo eInfo);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void WL_Del (string sessionId, eWLCFDParam param);

		/// <summary>
		/// ProvidesContext and NotNull on cover_doc are analysis hints only: callers must pass a
		/// non-null value, but the runtime does not enforce it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		MitaRia_CoverDoc_RetID WL_SaveCoverDoc (
			string sessionId, eWLCFDParam param, [ProvidesContext, NotNull]MitaRia_CoverDocInfo cover_doc);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		[NotNull]
		byte[] WL_GetCoverDoc (string sessionId, eWLCFDParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		void WL_DelCoverDoc (string sessionId, eWLCFDParam param, MitaRia_CoverDocInfo coverDocInfo);

		/// <summary>
		/// WL_GetCoverDocForSign and WL_SaveCoverDocSigned repeat the document signing pair for the
		/// cover document, but the signed result comes back inside a MitaRia_CoverDocInfo rather
		/// than as separate base64 strings.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		string WL_GetCoverDocForSign (string sessionId, eWLCFDParam param);

		[OperationContract]
		[FaultContract(typeof(ErrorsFault))]
		MitaRia_CoverDocInfo WL_SaveCoverDocSigned (string sessionId, eWLCFDParam param, MitaRia_CoverDocInfo coverDocInfo);

		#endregion


	}
}
