/*
 * Sends one access check, built from the three command-line arguments, to the authorization
 * service and prints the text of the reply body. It returns 0 when a reply is read. Any exception
 * from the client is printed with its type and message, and the program returns 1.
 */
namespace MinoTia.Security.Examples {
    using System;
    using System.ServiceModel.Channels;
    using System.Xml.Linq;
    using MinoTia.Security.PolicyDecisionPoint;

    // Usage: CheckAccess.exe SUBJECT ACTION RESOURCE
    public static class Program {
        public static int Main(string[] args) {
            XElement body = new XElement("CheckAccessRequest",
                new XElement("Subject", args[0]), new XElement("Action", args[1]), new XElement("Resource", args[2]));
            try {
                using (AuthorizationServiceClient client = new AuthorizationServiceClient()) {
                    // The message is SOAP 1.1 because that is the version BasicHttpBinding
                    // carries.
                    Message reply = client.CheckAccess(Message.CreateMessage(MessageVersion.Soap11, "CheckAccess", body.CreateReader()));
                    // With PolicyDecisionPointService this prints "Permit" or "Deny".
                    Console.WriteLine(((XElement)XNode.ReadFrom(reply.GetReaderAtBodyContents())).Value);
                    return 0;
                }
            }
            catch (Exception e) {
                Console.WriteLine("{0}: {1}", e.GetType(), e.Message);
                return 1;
            }
        }
    }
}
