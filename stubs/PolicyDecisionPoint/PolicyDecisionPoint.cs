// Stand-in for MinoTia's Policy Decision Point, which cannot be had here: it hosts the library's own
// IAuthorizationService contract and permits a request where a line of its policy file,
// "subject action resource", matches the request's Subject, Action and Resource; else it denies.
namespace MinoTia.Security.PolicyDecisionPoint {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Linq;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class PolicyDecisionPointService : IAuthorizationService {
        private readonly HashSet<string> _permitted;

        public PolicyDecisionPointService(string policyFile) {
            _permitted = new HashSet<string>(File.ReadAllLines(policyFile)
                .Select(line => string.Join(" ", line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))));
        }

        public Message CheckAccess(Message request) {
            XElement body = (XElement)XNode.ReadFrom(request.GetReaderAtBodyContents());
            string line = (string)body.Element("Subject") + " " + (string)body.Element("Action") + " " + (string)body.Element("Resource");
            XElement decision = new XElement("Decision", _permitted.Contains(line) ? "Permit" : "Deny");
            return Message.CreateMessage(request.Version, "CheckAccessResponse", decision.CreateReader());
        }

        public static ServiceHost Open(string policyFile, string address) {
            ServiceHost host = new ServiceHost(new PolicyDecisionPointService(policyFile));
            host.AddServiceEndpoint(typeof(IAuthorizationService), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        public static void Main(string[] args) {
            using (ServiceHost host = Open(args[0], args[1])) {
                Console.WriteLine("Policy Decision Point stand-in at {0}; close standard input to stop.", args[1]);
                Console.In.ReadToEnd();
            }
        }
    }
}
