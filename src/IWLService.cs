using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom.Utils;

using LordaLia.WCFErrorHandlers;
using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
	[ServiceContract]
	public partial interface IWLService
	{

		/// <summary>
		/// Получить список станций из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<MitaRia_StationInfo> WL_GetNsiStation (
			string       sessionId
			,  string       ekkId
			,  string       user_name
			,  int          start
			,  int          count
			,  Dictionary<string,string> filter
			,  Dictionary<string, string> strict_filter );

		/// <summary>
		/// Получить список станций из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<MitaRia_StationInfo> WL_GetNsiStationEntry (
			   string       sessionId
			,  string       ekkId	  
			,  string       user_name	
			,  int          start
			,  int          count
			,  Dictionary<string, string> filter
			,  Dictionary<string, string> strict_filter );

		/// <summary>
		/// Получить список станций из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<MitaRia_StationInfo> WL_GetNsiStationEntry3rd (
			   string       sessionId
			,  string       ekkId
			,  string       user_name
			,  int          start
			,  int          count
			,  Dictionary<string, string> filter
			,  Dictionary<string, string> strict_filter );

		/// <summary>
		/// Получить список железных дорог из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<MitaRia_AdministrationInfo> WL_GetNsiAdministration (
			   string  sessionId
			,  string  ekkId           
			,  string  user_name
			,  int     start
			,  int     count
			,  Dictionary<string, string> filter
			,  Dictionary<string, string> strict_filter );

		/// <summary>
		/// Получить список грузов из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<MitaRia_CargoInfo> WL_GetNsiCargo (
			   string  sessionId
			,  string  ekkId
			,  string  user_name
			,  int     start
			,  int     count
			,  Dictionary<string, string> filter
			,  Dictionary<string, string> strict_filter );

		/// <summary>
		/// Получить список экспортеров из НСИ
		/// </summary>
		[OperationContract]
		[NotNull]
		List<WL_ExporterInfo> WL_GetNsiExporter (
			   string  sessionId
			,  string  ekkId
			,  string  user_name
			,  int     start
			,  int     count
			,  Dictionary<string, string> filter
			,  Dictionary<string, string> strict_filter );

	}
}
