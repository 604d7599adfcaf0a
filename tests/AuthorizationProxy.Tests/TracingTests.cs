/*
 * Checks that closing a client writes IWTrace entry and exit lines to iwtrace.log in the test base
 * directory. It reads only the text added during the test.
 */
namespace MinoTia.Security.Tests {
    using System;
    using System.IO;
    using System.ServiceModel;
    using MinoTia.Security.PolicyDecisionPoint;
    using Xunit;

    public class TracingTests {
        [Fact]
        public void CloseTracesItsEntryAndExit() {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iwtrace.log");
            // Reading starts at the length the file had before the test, or at 0 if there is no
            // file, so earlier runs cannot satisfy the asserts.
            long start = File.Exists(path) ? new FileInfo(path).Length : 0;
            new AuthorizationServiceClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:8735/None")).Close();

            string trace;
            // ReadWrite sharing lets the file open while the trace listener may still hold it for
            // writing.
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                file.Seek(start, SeekOrigin.Begin);
                trace = new StreamReader(file).ReadToEnd();
            }
            Assert.Contains("Entry MinoTia.Security.PolicyDecisionPoint.AuthorizationServiceClient.Close at ", trace);
            // The pattern allows a fraction because TotalMilliseconds is a double, for example
            // "after 0.4 ms".
            Assert.Matches(@"Exit MinoTia\.Security\.PolicyDecisionPoint\.AuthorizationServiceClient\.Close after [0-9.]+ ms", trace);
        }
    }
}
