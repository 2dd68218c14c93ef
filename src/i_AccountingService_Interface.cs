using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Security.Cryptography.X509Certificates;
using LordaLia.FenveTro;
using LordaLia.WebOffice.Dom.Utils;

using LordaLia.WCFErrorHandlers;
using JetBrains.Annotations;

namespace LordaLia.FenveTro
{
}
