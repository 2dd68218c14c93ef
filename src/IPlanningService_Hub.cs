/*
 * Declares a one-operation WCF contract in the lordalia:FenveTro namespace that takes
 * departure_esr and arrival_esr and returns DispatchInfo items; IPlanningService_Web inherits it.
 */
using System.ServiceModel;
using System.Collections.Generic;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom;
using LordaLia.WebOffice.Dom.Utils;

namespace LordaLia.FenveTro
{
	[ServiceContract(
			Namespace = "lordalia:FenveTro")]
	public interface IPlanningService_Hub
	{
		[OperationContract]
		List<LordaLia.WebOffice.Dom.DispatchInfo> Planning_GetDispatchInfo(
			string departure_esr, string arrival_esr);
	}
}
