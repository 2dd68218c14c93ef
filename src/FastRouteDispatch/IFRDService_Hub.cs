/*
 * Declares a single WCF operation in the lordalia:FenveTro namespace that returns a list of
 * ReqsInfo for a work kind code plus departure_esr and arrival_esr codes.
 */
using System.Collections.Generic;
using System.ServiceModel;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom;
using LordaLia.WebOffice.Dom.Utils;

using LordaLia.WCFErrorHandlers;
using JetBrains.Annotations;

namespace LordaLia.FenveTro.FastRouteDispatch
{
	[ServiceContract(Namespace = "lordalia:FenveTro")]
	public interface IFRDService_Hub
	{
		[OperationContract]
		List<ReqsInfo> FRD_GetReqsInfo (string workKindInfoCode, string departure_esr, string arrival_esr);
	}
}
