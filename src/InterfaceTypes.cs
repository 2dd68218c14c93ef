/*
 * Declares the WaybillList WCF contracts in two halves, plus two flag enums. IWLService_Hub holds
 * reference lookups, revision-based change listing and the electronic document lifecycle keyed by
 * id. IWLService_Web holds paged reference queries, the user's list and an Excel export over HTTP
 * GET. IMitaRiaService_Web inherits both, so their operation names must stay distinct from each
 * other and from its other bases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Dynamic;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using LordaLia.WebOffice.Dom.Utils;
using LordaLia.WCFErrorHandlers;
using LordaLia.FenveTro.FastRouteDispatch;

using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
	#region Contracts

		#region WaybillList

		[ServiceContract(Namespace="lordalia:FenveTro")]
		public interface IWLService_Hub
		{
			#region Specifications

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			List<WL_RollingStock> WL_GetKRSList ( );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			List<WL_CountryInfo> WL_GetCountryWL3List ( );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			List<WL_OwnerInfo> WL_GetRSOwnerWL3List ( );

			#endregion

			/// <summary>
			/// Adds a nullable min_revision to the reestr_type, start and count parameters of
			/// IWLService_Web.WL_GetList.
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			PagedArray<WL_Header> WL_GetChanges (
				int reestr_type
			,	int start
			,	int count
			,	ulong? min_revision );


			#region ERC

			/// <summary>
			/// Create takes a type id, and later Get, GetForSign, Print, DelSignature and Del calls
			/// take a string id, while SaveChanges and Preview take the whole eWLCFDInfo.
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			[NotNull]
			eWLCFDInfo MitaRia_WL_Create (
				string docTypeId );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			[NotNull]
			eWLCFDInfo MitaRia_WL_Get (
				string id );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			void MitaRia_WL_SaveChanges ( eWLCFDInfo eInfo );

			/// <summary>
			///  Подготовка к подписанию: получить отсоединенную форму документа, подготовленную для подписания
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			string MitaRia_WL_GetForSign ( string id );

			/// <summary>
			/// Сохранить электронный документ, подписанный отсоединенной подписью.
			/// Формат подписи пока не определен: можно использовать ASN1, PKCS7 или XADES для сохранения информации о подписи. 
			/// Наиболее близок к потребностям текущей реализации формат ASN1 (CMS/PKCS#7?)
			/// http://security.stackexchange.com/questions/29406/what-are-the-differences-in-how-ssl-certificates-are-signed-in-pkcs-7-versus-pem
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			[NotNull]
			eWLCFDInfo MitaRia_WL_SaveSigned ( string id
				,   SignerInfo signer, string dataBase64, string signatureBase64 );

			/// <summary>
			/// Void operations here are request-reply, not one-way, so failures still reach the
			/// caller as ErrorsFault.
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			void MitaRia_WL_DelSignature ( string id );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			string MitaRia_WL_Print ( string id );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			string MitaRia_WL_Preview ( eWLCFDInfo eInfo );

			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			void MitaRia_WL_Del ( string id );

				#endregion


		}

		/// <summary>
		/// Only WL_GetList and WL_ExportListToXls declare a FaultContract in this interface; the
		/// reference queries declare none, unlike most operations in these contracts.
		/// </summary>
		[ServiceContract(Namespace="lordalia:FenveTro")]
		public interface IWLService_Web
		{
			[OperationContract]
			[NotNull]
			PagedArray<MitaRia_StationInfo> WL_GetNsiStation (PagedQuery query);

			[OperationContract]
			[NotNull]
			PagedArray<MitaRia_StationInfo> WL_GetNsiStationEntry (PagedQuery query);

			[OperationContract]
			[NotNull]
			PagedArray<MitaRia_StationInfo> WL_GetNsiStationEntry3rd (PagedQuery query);

			[OperationContract]
			[NotNull]
			PagedArray<MitaRia_AdministrationInfo> WL_GetNsiAdministration (PagedQuery query);

			[OperationContract]
			[NotNull]
			PagedArray<MitaRia_CargoInfo> WL_GetNsiCargo (PagedQuery query);

			[OperationContract]
			[NotNull]
			PagedArray<WL_ExporterInfo> WL_GetNsiExporter (PagedQuery query);


			#region Специализация запросов

			/// <summary>
			/// Сократить max список документов текущего пользователя. Для пользователя задан общий фильтр.
			/// Для всех форм передается в первой позиции своего фильтра 
			/// </summary>
			[OperationContract]
			[FaultContract(typeof(ErrorsFault))]
			[NotNull]
			PagedArray<WL_Header> WL_GetList ( int reestr_type, int start, int count );

				#endregion

			#region Excel

			/// <summary>
			/// Under WebGet the string reestr_type comes from the query string, while the Hub and
			/// WL_GetList versions take it as an int.
			/// </summary>
			[OperationContract]
			[WebGet]
			[FaultContract(typeof(ErrorsFault))]
			Stream WL_ExportListToXls ( string reestr_type );

				#endregion


		}

		#endregion
	#endregion

	#region Enums

		/// <summary>
		/// Power-of-two values can be combined with OR: Rented | Own is 4 + 8 = 12, and Empty (0)
		/// means no flag set. HasFlag(Empty) is true for every value, so test for Empty with ==
		/// instead.
		/// </summary>
		[Flags]
		public enum RollingStockOwnerType : int
		{
			Empty = 0,

			UZ = 1,

			Inventory = 2,

			Rented = 4,

			Own = 8,


		}

		/// <summary>
		/// With DataContract on an enum, only members marked EnumMember are serialized, so a new
		/// permission needs EnumMember too. A combination such as IsERC | CanSign (1 + 4 = 5) is
		/// sent as its member names.
		/// </summary>
		[Flags]
		[DataContract]
		public enum UserPermissionEnum : int
		{
			[EnumMember]IsERC =  1,
			[EnumMember]CanCreate =  2,
			[EnumMember]CanSign =  4,


		}

	#endregion
}
