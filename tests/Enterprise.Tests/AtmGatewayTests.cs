using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ATMPaylinkGateway.Constants;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    // The ATM gateway service started as Main starts it (OnStart), with clients on TCP sending one JSON
    // request per line; the card terminal is the libIAE17.so stand-in, whose session is shared by the
    // whole process: each test waits for the last message of its requests and ends with stopAll, which
    // closes it.
    public class AtmGatewayTests : IDisposable
    {
        readonly ATMIngenicoGateway.ATMIngenicoGateway service = new ATMIngenicoGateway.ATMIngenicoGateway();
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly StreamWriter writer;
        readonly StreamReader reader;

        public AtmGatewayTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            ServerConstants.PORT = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Call("OnStart", new object[] { new string[0] });
            reader = Connect();
            writer = new StreamWriter(clients[0].GetStream()) { AutoFlush = true, NewLine = "\n" };
        }

        public void Dispose()
        {
            service.stopAll();
            Call("OnStop", new object[0]);
            foreach (var c in clients) c.Close();
        }

        void Call(string method, object[] args)
        {
            service.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
        }

        StreamReader Connect()
        {
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ServerConstants.PORT);
            client.ReceiveTimeout = 15000;
            clients.Add(client);
            return new StreamReader(client.GetStream());
        }

        void Send(string request) => writer.WriteLine(request);

        // The next message, from this client's stream, that matches; the ones before it are skipped
        // (the status poll may add "OK POS INITIALIZED" at any time once connected).
        static JObject Next(StreamReader from, string action, string message = null)
        {
            while (true)
            {
                string line = from.ReadLine();
                Assert.NotNull(line);
                var m = JObject.Parse(line);
                if ((string)m["action"] == action && (message == null || (string)m["message"] == message)) return m;
            }
        }

        JObject Next(string action, string message = null) => Next(reader, action, message);

        // The outcome of a payment, refund or lastResult: its message after "RECEIVED".
        JObject Outcome(string action)
        {
            Next("checkStatus", "BUSY");
            Next(action, "RECEIVED");
            return Next(action);
        }

        JObject Ready(StreamReader from) => Next(from, "checkStatus", "OK POS INITIALIZED");

        // Connects the terminal and waits for the end of the status poll's first check, so that no poll
        // runs during the test (the next one is 30 seconds later).
        void StartAll()
        {
            Send(StartAllRequest);
            Assert.Equal("true", (string)Ready(reader)["success"]);
            Ready(reader);
            var requested = service.GetType().GetField("statusRequested", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True(SpinWait.SpinUntil(() => !(bool)requested.GetValue(service), 5000));
        }

        const string StartAllRequest = "{\"action\":\"startAll\",\"ip\":\"127.0.0.1\",\"port\":\"20000\"}";

        [Fact]
        public void StartAllWithAnAddressReportsTheTerminalReadyToEveryClient()
        {
            var second = Connect();
            StartAll();
            // From the start and from the status poll.
            Ready(second);
            Assert.Equal("true", (string)Ready(second)["success"]);
        }

        [Fact]
        public void PaymentIsApprovedWithReceiptAndTransactionData()
        {
            StartAll();
            Send("{\"action\":\"payment\",\"amount\":1250}");
            var r = Outcome("payment");
            Assert.Equal("true", (string)r["success"]);
            Assert.Equal("OK", (string)r["bankMessage"]);
            Assert.Contains("AMOUNT EUR 12.50", r["receipt"].Select(x => ((string)x).Trim()));
            var data = r["transactionData"];
            Assert.Equal(1250, (int)data["Amount"]);
            Assert.Equal("00", (string)data["TransactionResult"]);
            Assert.Equal("10000001", (string)data["TerminalId"]);
            Assert.Matches("^[0-9]{6}$", (string)data["STAN"]);
            Assert.NotNull((DateTime?)data["DataTrs"]);
            // The session is opened again after every payment.
            Ready(reader);
        }

        [Fact]
        public void RefusedPaymentReportsTheTerminalsDescription()
        {
            StartAll();
            Send("{\"action\":\"payment\",\"amount\":150000}");
            var r = Outcome("payment");
            Assert.Equal("false", (string)r["success"]);
            Assert.Equal("INSUFFICIENT FUNDS", (string)r["message"]);
            Assert.Null(r["transactionData"]);
            Ready(reader);
        }

        [Fact]
        public void RefundVoidsTheGivenStan()
        {
            StartAll();
            Send("{\"action\":\"refund\",\"stan\":\"000042\"}");
            var r = Outcome("refund");
            Assert.Equal("true", (string)r["success"]);
            Assert.Equal("000042", (string)r["transactionData"]["STAN"]);
            Assert.Contains("REFUND", r["receipt"].Select(x => ((string)x).Trim()));
            Ready(reader);
        }

        [Fact]
        public void LastResultReadsBackTheLastOperation()
        {
            StartAll();
            Send("{\"action\":\"payment\",\"amount\":700}");
            var paid = Outcome("payment");
            Ready(reader);
            Send("{\"action\":\"lastResult\"}");
            var r = Outcome("lastresult");
            Assert.Equal("true", (string)r["success"]);
            Assert.Equal((string)paid["transactionData"]["OperationNumber"], (string)r["transactionData"]["OperationNumber"]);
            Assert.Equal((string)paid["transactionData"]["STAN"], (string)r["transactionData"]["STAN"]);
            Ready(reader);
        }

        [Fact]
        public void PaymentRefundAndLastResultAreDroppedDuringAStatusCheck()
        {
            StartAll();
            var requested = service.GetType().GetField("statusRequested", BindingFlags.Instance | BindingFlags.NonPublic);
            requested.SetValue(service, true);
            service.payment(1250);
            service.refund("000042");
            service.lastResult();
            requested.SetValue(service, false);
            service.checkStatus();
            Assert.Equal("OK POS INITIALIZED", (string)Next("checkStatus")["message"]);
        }

        [Fact]
        public void StopAllReportsDisconnectedAndTheTerminalStaysClosedUntilStartAll()
        {
            // stopAll at once: it may abort the status poll within its first check.
            Send(StartAllRequest);
            Ready(reader);
            Send("{\"action\":\"stopAll\"}");
            Assert.Equal("false", (string)Next("checkStatus", "DISCONNECTED")["success"]);
            // The terminal's session is closed: the status check fails and, stopped, does not open it again.
            Send("{\"action\":\"checkStatus\"}");
            Next("checkStatus", "POS NOT READY");
            Send("{\"action\":\"checkStatus\"}");
            Assert.Equal("POS NOT READY", (string)Next("checkStatus")["message"]);
            Send(StartAllRequest);
            Ready(reader);
        }

        [Fact]
        public void StartAllWithAnEmptyAddressReportsEmptyIpPortAndDisconnects()
        {
            Send("{\"action\":\"startAll\",\"ip\":\"\",\"port\":\"20000\"}");
            Assert.Equal("false", (string)Next("checkStatus", "EMPTY IP PORT")["success"]);
            Next("checkStatus", "DISCONNECTED");
        }

        [Fact]
        public void SerialPaymentThatTheLibraryFailsThrows()
        {
            // The stand-in has no serial line (no IAE17AX_InitRS232), so the payment fails at its start.
            Assert.ThrowsAny<Exception>(() => new DorsaTro.ZalreviaIngenicoCom().Payment(1250, "COM1", 0));
        }

        [Fact]
        public void PaymentWithoutATerminalFailsAndInitializationFailsWithoutAnAddress()
        {
            Send("{\"action\":\"payment\",\"amount\":1250}");
            var r = Outcome("payment");
            Assert.Equal("false", (string)r["success"]);
            Assert.Equal("COM ERROR", (string)r["bankMessage"]);
            Next("checkStatus", "INITIALIZATION FAILED");
            Next("checkStatus", "DISCONNECTED");
        }
    }
}
