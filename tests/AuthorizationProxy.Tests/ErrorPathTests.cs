/*
 * Tests failure paths against the shared fixture. They cover a call to an address where nothing
 * listens, a fault raised by the service, and a call made after Abort.
 */
namespace MinoTia.Security.Tests {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using MinoTia.Security.PolicyDecisionPoint;
    using Xunit;

    [Collection("StandIn")]
    public class ErrorPathTests {
        [Fact]
        public void NothingListeningGivesEndpointNotFoundAfterTheRetry() {
            // Port 8735 differs from the fixture's 8734, so nothing is listening there.
            using (AuthorizationServiceClient client = new AuthorizationServiceClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:8735/None"))) {
                Assert.Throws<EndpointNotFoundException>(() => client.CheckAccess(StandIn.Request("clerk", "read", "report")));
            }
        }

        [Fact]
        public void ServiceFaultReachesTheCallerAndTheClientAnswersNext() {
            using (AuthorizationServiceClient client = new AuthorizationServiceClient("PolicyDecisionPoint")) {
                // The message has no body, so the service fails to read Subject, Action and
                // Resource. The client sees that failure as a FaultException.
                Assert.Throws<FaultException>(() => client.CheckAccess(Message.CreateMessage(MessageVersion.Soap11, "CheckAccess")));
                // A correct request on the same client must still get Permit after the fault.
                Assert.Equal("Permit", StandIn.Decision(client.CheckAccess(StandIn.Request("clerk", "read", "report"))));
            }
        }

        [Fact]
        public void AbortedClientIsRecreatedOnNextCheckAccess() {
            using (AuthorizationServiceClient client = new AuthorizationServiceClient("PolicyDecisionPoint")) {
                client.Abort();
                // "clerk read other" is not in the policy, so Deny shows that the call made after
                // Abort reached the service.
                Assert.Equal("Deny", StandIn.Decision(client.CheckAccess(StandIn.Request("clerk", "read", "other"))));
            }
        }
    }
}
