/*
 * StandIn is an xUnit collection fixture that hosts PolicyDecisionPointService once, with a policy
 * that permits only "clerk read report". It also supplies helpers to build requests and read
 * decisions. ClientTests runs that one allowed request and one denied request through each
 * AuthorizationServiceClient constructor form, then calls again after Close.
 */
namespace MinoTia.Security.Tests {
    using System;
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Linq;
    using MinoTia.Security.PolicyDecisionPoint;
    using Xunit;

    // The PDP stand-in, hosted once at the address of the App.config endpoint for the tests that talk to it.
    public sealed class StandIn : IDisposable {
        public const string Address = "http://localhost:8734/PolicyDecisionPoint";
        private readonly ServiceHost _host;

        public StandIn() {
            // A fresh temp file holds the one policy line, so no file from an earlier run can
            // change the decisions.
            string policy = Path.GetTempFileName();
            File.WriteAllText(policy, "clerk read report\n");
            // The host is opened before any test in the collection runs, so every test finds a
            // listener at Address.
            _host = PolicyDecisionPointService.Open(policy, Address);
        }

        public void Dispose() {
            _host.Close();
        }

        public static Message Request(string subject, string action, string resource) {
            XElement body = new XElement("CheckAccessRequest",
                new XElement("Subject", subject), new XElement("Action", action), new XElement("Resource", resource));
            return Message.CreateMessage(MessageVersion.Soap11, "CheckAccess", body.CreateReader());
        }

        public static string Decision(Message reply) {
            return ((XElement)XNode.ReadFrom(reply.GetReaderAtBodyContents())).Value;
        }
    }

    /// <summary>
    /// This name must equal the one in each [Collection] attribute; the fixture is then built once
    /// and shared by those classes, whose tests run one after another.
    /// </summary>
    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn> {
    }

    [Collection("StandIn")]
    public class ClientTests {
        [Theory]
        [InlineData("default")]
        [InlineData("name")]
        [InlineData("name, address string")]
        [InlineData("name, EndpointAddress")]
        [InlineData("binding, EndpointAddress")]
        public void EachFormDecidesAndIsRecreatedAfterClose(string form) {
            using (AuthorizationServiceClient client = Create(form)) {
                Assert.Equal("Permit", StandIn.Decision(client.CheckAccess(StandIn.Request("clerk", "read", "report"))));
                // "clerk delete report" is not a policy line, so the service answers Deny.
                Assert.Equal("Deny", StandIn.Decision(client.CheckAccess(StandIn.Request("clerk", "delete", "report"))));
                // The test expects the next CheckAccess after Close to succeed rather than fail on
                // the closed client.
                client.Close();
                Assert.Equal("Permit", StandIn.Decision(client.CheckAccess(StandIn.Request("clerk", "read", "report"))));
            }
        }

        private static AuthorizationServiceClient Create(string form) {
            switch (form) {
                case "default": return new AuthorizationServiceClient();
                // "PolicyDecisionPoint" names an endpoint in the test project's configuration.
                case "name": return new AuthorizationServiceClient("PolicyDecisionPoint");
                case "name, address string": return new AuthorizationServiceClient("PolicyDecisionPoint", StandIn.Address);
                case "name, EndpointAddress": return new AuthorizationServiceClient("PolicyDecisionPoint", new EndpointAddress(StandIn.Address));
                // Covers "binding, EndpointAddress" and any other string.
                default: return new AuthorizationServiceClient(new BasicHttpBinding(), new EndpointAddress(StandIn.Address));
            }
        }
    }
}
