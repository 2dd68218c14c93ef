/*
 * Checks the WCF contracts two ways. Every ServiceContract interface in Helper's assembly must
 * describe operations and build client channels, over SOAP and, where an operation carries WebGet
 * or WebInvoke, over web HTTP. Then a local IANService_Hub is hosted on a free loopback port and
 * called, to show paging, typed faults, and how FormatText picks up message headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using LordaLia.WCFErrorHandlers;
using LordaLia.WebOffice.Dom.Utils;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class ServiceContractTests
    {
        [Fact]
        public void EveryServiceContract_LoadsAndBuildsAClient()
        {
            // The attribute must be declared on the interface itself, because inherit is false.
            var contracts = typeof(Helper).Assembly.GetTypes().Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
            Assert.NotEmpty(contracts);
            foreach (var contract in contracts)
            {
                var description = ContractDescription.GetContract(contract);
                Assert.NotEmpty(description.Operations);
                // Channels are built for port 1 but never opened, so no server is needed. Only the
                // proxy's type is checked.
                Channel(contract, new BasicHttpBinding(), null);
                // Web endpoints need WebHttpBehavior, so that binding is tried only for contracts
                // with web attributes.
                if (description.Operations.Any(o => o.Behaviors.Contains(typeof(WebGetAttribute)) || o.Behaviors.Contains(typeof(WebInvokeAttribute))))
                    Channel(contract, new WebHttpBinding(), new WebHttpBehavior());
            }
        }

        static void Channel(Type contract, Binding binding, IEndpointBehavior behavior)
        {
            // ChannelFactory<T> is generic over the contract, so it is created by reflection and
            // used through dynamic.
            dynamic factory = Activator.CreateInstance(typeof(ChannelFactory<>).MakeGenericType(contract),
                binding, new EndpointAddress("http://127.0.0.1:1/" + contract.Name));
            if (behavior != null)
                ((ServiceEndpoint)factory.Endpoint).Behaviors.Add(behavior);
            object channel = factory.CreateChannel();
            Assert.True(contract.IsInstanceOfType(channel), contract.Name);
            factory.Abort();
        }

        /// <summary>A notice hub for the test; the back end holds the real ones.</summary>
        class NoticeHub : IANService_Hub
        {
            /// <summary>
            /// The item number start + 1 and the fixed Total let the test see that the arguments
            /// crossed the wire: start 4 gives "AN-5".
            /// </summary>
            public PagedArray<AN_Header> AN_GetChanges(int start, int count, ulong? min_revision) =>
                new PagedArray<AN_Header> { Items = new List<AN_Header> { new AN_Header { DispatchDocNumber = "AN-" + (start + 1) } }, Total = 42 };

            public string MitaRia_AN_Print(string id)
            {
                // Raises the same typed fault the services use, with code 20404 parsed from the
                // ORA- prefix.
                if (string.IsNullOrEmpty(id))
                    Helper.ThrowFaultException(404, "ORA-20404: Повідомлення не знайдено\n");
                // FormatText builds its line from the method name, the user and the LogParam
                // values, and the empty EkkId does not appear.
                return Helper.FormatText("MitaRia_AN_Print", "operator", new LogParam { DocId = id, Edrpou = "12345678", EkkId = "" });
            }
        }

        [Fact]
        public void NoticeHub_IsServedAndCalled()
        {
            var address = new Uri("http://127.0.0.1:" + FreePort() + "/an");
            var host = new ServiceHost(typeof(NoticeHub), address);
            host.AddServiceEndpoint(typeof(IANService_Hub), new BasicHttpBinding(), "");
            // A single NoticeHub instance serves every call.
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            host.Open();
            var factory = new ChannelFactory<IANService_Hub>(new BasicHttpBinding(), new EndpointAddress(address));
            try
            {
                var client = factory.CreateChannel();

                var page = client.AN_GetChanges(4, 10, 7);
                Assert.Equal(42, page.Total);
                Assert.Equal("AN-5", page.Items.Single().DispatchDocNumber);

                // The fault arrives as FaultException<ErrorsFault>, with the code and message as
                // the helper parsed them.
                var fault = Assert.Throws<FaultException<ErrorsFault>>(() => client.MitaRia_AN_Print(""));
                Assert.Equal(20404, fault.Detail.Errors.Single().Code);
                Assert.Equal("Повідомлення не знайдено\n", fault.Detail.Errors.Single().Message);

                // Headers added inside this scope travel with calls made in it, and FormatText
                // shows them as the client name and version.
                using (new OperationContextScope((IContextChannel)client))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("user-id", "as-client-uz:user:id", "web-office"));
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("user-version", "as-client-uz:user:version", "2.1"));
                    Assert.Equal("MitaRia_AN_Print [Edrpou = 12345678, user = operator, client = web-office 2.1, doc_id = 7]", client.MitaRia_AN_Print("7"));
                }
                // Outside the scope those headers are absent, so the client part is left out.
                Assert.Equal("MitaRia_AN_Print [Edrpou = 12345678, user = operator, doc_id = 8]", client.MitaRia_AN_Print("8"));
                ((IClientChannel)client).Close();
            }
            finally
            {
                // Runs even after a failed assertion, so the factory and host are always shut.
                factory.Abort();
                host.Close();
            }
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose a free port, which is read back and released for
        /// the host.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
