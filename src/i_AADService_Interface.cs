using System.ServiceModel;
using System.ServiceModel.Web;
using System.Security.Permissions;
using LordaLia.FenveTro;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom.Utils;
using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
}
