using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MPos.ConnectionLayer;
using MPos.ConnectionLayer.Ber;
using MPos.ConnectionLayer.Common;
using MPos.ConnectionLayer.Plugin;
using Xunit;
using Terminal = PaxTerminal.PaxTerminal;

namespace Enterprise.Tests
{
    // Every test class that touches the ConnectionLayer singleton belongs to this collection.
    [CollectionDefinition("ConnectionLayer", DisableParallelization = true)]
    public class ConnectionLayerCollection { }

    // The jobs of the connection layer, joined as the example joins them, against the PAX terminal stand-in.
    [Collection("ConnectionLayer")]
    public class ConnectionLayerTests : IDisposable
    {
        /// <summary>
        /// The one layer all tests share. It is started in the static constructor and stays up for
        /// the whole run, except that Startup_TakesCommandsAsSoonAsItReturns stops it and starts it
        /// again.
        /// </summary>
        static readonly ConnectionLayer cl = ConnectionLayer.getInstance();
        /// <summary>
        /// Unique per run through the GUID; it becomes the layer's local folder, holding
        /// user.config and the software kits the tests write.
        /// </summary>
        static readonly string folder = Path.Combine(Path.GetTempPath(), "mpos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The limit for every wait here: events, WaitFor loops, connections and the USB open.
        /// </summary>
        static readonly TimeSpan T = TimeSpan.FromSeconds(40);
        /// <summary>
        /// Started once, on a free port, when the type is initialised; tests that need no special
        /// terminal settings reuse it, so Connect can skip reconnecting between them.
        /// </summary>
        static readonly Terminal shared = Start(new Terminal(StandIns.FreePort()));
        /// <summary>
        /// Port of the last connection that succeeded, or 0 after an error; Connect reads it to
        /// decide whether a new connection is needed.
        /// </summary>
        static int connectedPort;
        /// <summary>
        /// xUnit creates a new instance for each test, so this list holds only the current test's
        /// proxies and terminals.
        /// </summary>
        readonly List<IDisposable> owned = new List<IDisposable>();

        static ConnectionLayerTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("WINRT_LOCAL_FOLDER", folder);
            // The started event has no argument, so Next binds it to the sink's OnEvent and Value
            // stays at its default, null.
            Assert.Null(Next<object>("ConnectionLayerStartedEvent", cl.startup));
        }

        public void Dispose() => owned.ForEach(o => o.Dispose());

        [Fact]
        public void Payment_IsApprovedWithReceipt_AndAPaymentOfZeroIsRefused()
        {
            // Transaction ids are padded to eight digits ("1234" becomes "00001234"), and the
            // receipt shows 1050 cents as "10,50".
            Connect(shared);
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(1050, "1234", true));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.getTransactionResult());
            Assert.Equal(1050, paid.getAmount());
            Assert.Equal("00001234", paid.getTransactionId());
            Assert.Equal(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP, paid.getTechnologyType());
            Assert.Contains(paid.getReceipt().getRows(), r => r.getText().Contains("IMPORTO EUR 10,50"));

            // A payment of zero is refused without a receipt, and the layer keeps that refusal as
            // the last transaction result.
            var refused = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(0, "1235", true));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_DENIED, refused.getTransactionResult());
            Assert.False(refused.isReceiptPresent());
            Assert.Same(refused, cl.getLastTransactionResult2());
            // Read before the status wait, then checked afterwards, in the same order as
            // reverseInfoResult in the next test.
            var last = cl.getLastTransactionResult();
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            Assert.IsType<PaymentResult>(last);
            Assert.Equal("00001235", last.getTransactionId());
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_DENIED, last.getTransactionResult());
        }

        [Fact]
        public void Reversal_ReversesTheLastPaymentOnce()
        {
            Connect(shared);
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(700, "2001", false));
            // Its amount and STAN must match the payment just made, which shows that the reversal
            // below targets that payment.
            var info = cl.reverseInfoResult();   // the payment the terminal can reverse
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, info.getTransactionResult());
            Assert.Equal(700, info.Amount);
            Assert.Equal(paid.getStan(), info.getStan());
            // The reversal carries its own transaction id (2002), gets a new STAN, and takes its
            // amount (700) from the reversed payment.
            var reversed = Operation<ReversalResult>("ReversalCompletedEvent", () => cl.reversePayment("2001", "2002"));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, reversed.getTransactionResult());
            Assert.Equal(700, reversed.getAmount());
            Assert.Equal("00002002", reversed.getTransactionId());
            Assert.NotEqual(paid.getStan(), reversed.getStan());

            // A second reversal of the same payment is denied, and reverseInfoResult then reports
            // nothing left to reverse.
            var again = Operation<ReversalResult>("ReversalCompletedEvent", () => cl.reversePayment("2001", "2003"));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_DENIED, again.getTransactionResult());
            info = cl.reverseInfoResult();
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_DENIED, info.getTransactionResult());
        }

        [Fact]
        public void Dll_ConfiguresTheTerminalId()
        {
            Connect(shared);
            var bankHost = new BankHost();
            bankHost.setIpAddress("127.0.0.1");
            bankHost.setTcpPort(4000);
            bankHost.setGtId("123456");
            var configured = Operation<DllResult>("DllCompletedEvent", () => cl.dll("87654321", bankHost, "1"));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, configured.getTransactionResult());
            Assert.Equal(OperationType.OPERATION_TYPE_DLL, configured.getOperationType());
            Assert.Equal("87654321", cl.getTerminalId());
            Assert.Equal("MPAY-PAX00001", cl.getPosId());
            Assert.Equal("D200", cl.getPosInfo().getProductCode());
        }

        [Fact]
        public void ConnectPos_ReportsNothingListeningOrNoClientKeyAsAConnectionError_AndAWrongKeyAsUnauthorized()
        {
            // Nothing listens on a fresh free port, which gives an interface-not-enabled error
            // rather than a timeout.
            var error = Connect(StandIns.FreePort());
            Assert.Equal(ConnectionErrorCode.CONNECTION_ERROR_INTERFACE_NOT_ENABLED, error.getConnectionErrorCode());

            var terminal = Start(new Terminal(StandIns.FreePort()));
            // This identifier has no paxClientKey, so the connection is refused; passing a device
            // also keeps Connect from skipping the reconnect.
            Assert.NotNull(Connect(terminal.Port, new PaxD200DeviceIdentifier { username = "user1" }));
            Assert.Null(Connect(terminal));

            var locked = Start(new Terminal(StandIns.FreePort()) { ClientKey = "secret" });
            Assert.Null(Connect(locked));
            Assert.Equal(PosStatusCode.POS_STATUS_UNAUTHORIZED, cl.getPosStatus().getPosStatusCode());
        }

        [Fact]
        public void DroppedLink_IsNoticed_AndTheKeeperReconnects()
        {
            var terminal = Start(new Terminal(StandIns.FreePort()));
            Connect(terminal);
            // Connect is not called again: the status must fall to disconnected and then come back
            // to operative on the layer's own reconnect.
            terminal.DropLink();
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_DISCONNECTED);
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(100, "3001", true));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.getTransactionResult());
        }

        [Fact]
        public void Payment_GoesThroughTheBankHostRelay_AndFailsWhenTheHostCannotBeReached()
        {
            var host = new TcpListener(IPAddress.Loopback, 0);
            host.Start();
            string request = null;
            // Acts as the bank host for one request: reads one line, answers "OK", then keeps the
            // connection open for two seconds.
            new Thread(() =>
            {
                using (var c = host.AcceptTcpClient())
                {
                    var reader = new StreamReader(c.GetStream());
                    request = reader.ReadLine();
                    var answer = Encoding.ASCII.GetBytes("OK\n");
                    c.GetStream().Write(answer, 0, answer.Length);
                    Thread.Sleep(2000);
                }
            }) { IsBackground = true }.Start();
            var terminal = Start(new Terminal(StandIns.FreePort()) { HostPort = ((IPEndPoint)host.LocalEndpoint).Port });
            Connect(terminal);
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(1050, "4001", true));
            host.Stop();
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.getTransactionResult());
            // The relayed request carries the transaction id padded to 8 digits and the amount in
            // cents padded to 12 digits.
            Assert.Equal("PAY 00004001 000000001050", request);

            // Nothing listens on this port, so the terminal cannot reach the host and the payment
            // ends with a host communication error.
            terminal.HostPort = StandIns.FreePort();
            var failed = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(1050, "4002", true));
            Assert.Equal(TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR, failed.getTransactionResult());
        }

        [Fact]
        public void Startup_TakesCommandsAsSoonAsItReturns()
        {
            // Waits for the stopped event, so the layer is fully shut down before startup is
            // called.
            Next<object>("ConnectionLayerStoppedEvent", cl.shutdown);
            cl.startup();
            // Checked straight after startup returns, without waiting for the started event, since
            // the test is that commands are taken at once.
            Assert.True(cl.isStartedUp());
            Assert.Null(Connect(shared));
        }

        [Fact]
        public void UsbLink_OpensAgainWhileOpen()
        {
            var terminal = Start(new Terminal(StandIns.FreePort()));
            owned.Add(terminal);
            var link = new UsbSerial(terminal.Port);
            // The second OpenAsync runs while the first link is still open and must also return
            // true.
            for (int i = 0; i < 2; i++)
            {
                var open = link.OpenAsync(null);
                Assert.True(open.Wait(T) && open.Result);
            }
            link.Close();
        }

        [Fact]
        public void UnacknowledgedRequest_IsSentAgainWithANewCounter()
        {
            var terminal = Start(new Terminal(StandIns.FreePort()));
            // 0x0005 is the payment request type (see Builder_LaysOutThePaymentRequestFrame), so
            // the proxy swallows the first payment request.
            var proxy = new FrameProxy(terminal, dropFirst: 0x0005);
            owned.Add(proxy);
            Connect(proxy.Port);
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(1050, "5001", true));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.getTransactionResult());
            // One counter comes from the swallowed request and one from the resent one, and they
            // must differ.
            Assert.Equal(2, proxy.Counters.Count);
            Assert.NotEqual(proxy.Counters[0], proxy.Counters[1]);
        }

        [Fact]
        public void PosSoftwareUpdate_SendsTheKitInBlocks_WhateverItsSize()
        {
            Connect(shared);
            // Each round rewrites the kit file in the local folder with a different length, and
            // the next round waits for operative first.
            foreach (int size in new[] { 9216, 10000 })
            {
                File.WriteAllBytes(Path.Combine(folder, "kit.bin"), new byte[size]);
                var updated = Next<PosSoftwareUpdateResult>("PosSoftwareUpdateCompletedEvent", () => cl.posSoftwareUpdate("kit.bin"));
                Assert.Equal(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_PERFORMED, updated.getResult());
                WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            }
            // No such file exists in the local folder, so the update ends with FAILED instead of
            // sending anything.
            var missing = Next<PosSoftwareUpdateResult>("PosSoftwareUpdateCompletedEvent", () => cl.posSoftwareUpdate("none.bin"));
            Assert.Equal(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED, missing.getResult());
        }

        [Fact]
        public void PosSoftwareUpdate_FailsWhenTheLinkDrops()
        {
            // The first frame of type 0x0014 is swallowed; the test then cuts the link while the
            // layer waits for that frame's answer.
            var proxy = new FrameProxy(Start(new Terminal(StandIns.FreePort())), dropFirst: 0x0014);
            owned.Add(proxy);
            Connect(proxy.Port);
            File.WriteAllBytes(Path.Combine(folder, "kit.bin"), new byte[100]);
            var failed = Next<PosSoftwareUpdateResult>("PosSoftwareUpdateCompletedEvent", () =>
            {
                cl.posSoftwareUpdate("kit.bin");
                WaitFor(() => proxy.Counters.Count == 1);   // the block the terminal never gets
                proxy.DropLink();
            });
            Assert.Equal(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED, failed.getResult());
        }

        [Fact]
        public void StubDevice_RunsThroughTheStubPlugin()
        {
            Assert.Null(Connect(0, new StubDeviceIdentifier()));
            Assert.Equal(PosStatusCode.POS_STATUS_OPERATIVE, cl.getPosStatus().getPosStatusCode());
            var paid = Operation<PaymentResult>("PaymentCompletedEvent", () => cl.payment(1, "6001", true));
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.getTransactionResult());
            Assert.Equal(1, paid.getAmount());
            Assert.True(paid.isReceiptPresent());
        }

        // Connects through user.config (Mode USB, PortaTCP); returns the connection error, if any.
        static ConnectionError Connect(Terminal terminal) => Connect(terminal.Port);

        /// <summary>
        /// Reconnects only when needed. With no explicit device, the same port and an operative
        /// status, it returns null at once, so two Connect(shared) calls in a row leave the link
        /// alone. Otherwise it disconnects, waits until no POS is current, writes user.config for
        /// the port, and waits for either the connection event or the error event.
        /// </summary>
        static ConnectionError Connect(int port, DeviceIdentifier device = null)
        {
            if (device == null && port == connectedPort && cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE)
                return null;
            cl.disconnectPos();
            WaitFor(() => cl.getCurrentPos() == null);
            connectedPort = port;
            StandIns.WriteUserConfig(folder, port);
            var done = new ManualResetEventSlim();
            ConnectionError error = null;
            // Both handlers set the same event, so whichever of success and error comes first ends
            // the wait.
            MPos.ConnectionLayer.Delegates.PosConnectionEventHandler connected = done.Set;
            MPos.ConnectionLayer.Delegates.PosConnectionErrorEventHandler failed = e => { error = e; done.Set(); };
            cl.PosConnectionEvent += connected;
            cl.PosConnectionErrorEvent += failed;
            try
            {
                cl.connectPos(device ?? new PaxD200DeviceIdentifier { username = "user1", paxClientKey = "key1" });
                Assert.True(done.Wait(T), "no connection event");
            }
            finally
            {
                // Removed in finally so that a later test's connection does not signal this test's
                // event or overwrite its error.
                cl.PosConnectionEvent -= connected;
                cl.PosConnectionErrorEvent -= failed;
            }
            if (error != null)
                connectedPort = 0;
            return error;
        }

        // Starts an operation, returns what its event delivers once the terminal is operative again.
        static TResult Operation<TResult>(string eventName, Action start)
        {
            // The wait means the result is returned only once the terminal can take the next
            // command.
            var result = Next<TResult>(eventName, start);
            WaitFor(() => cl.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE);
            return result;
        }

        static TResult Next<TResult>(string eventName, Action start)
        {
            // Events are looked up by name, so a misspelt name gives null and fails at the next
            // line.
            var ev = typeof(ConnectionLayer).GetEvent(eventName);
            var sink = new Sink<TResult>();
            var parameters = ev.EventHandlerType.GetMethod("Invoke").GetParameters();
            // Events without arguments bind to OnEvent; the others bind to On, which needs the
            // event's single argument to be of type TResult, or the delegate cannot be created.
            var handler = Delegate.CreateDelegate(ev.EventHandlerType, sink, parameters.Length == 0 ? "OnEvent" : "On");
            // Hooked before start runs, so an event raised inside start itself is still caught.
            ev.AddEventHandler(cl, handler);
            try
            {
                start();
                Assert.True(sink.Done.Wait(T), eventName + " not raised");
                return sink.Value;
            }
            finally
            {
                ev.RemoveEventHandler(cl, handler);
            }
        }

        /// <summary>
        /// Collects one event: On keeps its argument, OnEvent only signals; both release Done.
        /// </summary>
        class Sink<TResult>
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public TResult Value;
            public void On(TResult value) { Value = value; Done.Set(); }
            public void OnEvent() => Done.Set();
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls every 50 milliseconds and fails the test once the 40-second deadline has
            // passed without the condition being true.
            var until = DateTime.Now + T;
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "condition not reached in time");
                Thread.Sleep(50);
            }
        }

        static Terminal Start(Terminal terminal)
        {
            terminal.Start();
            return terminal;
        }

        // Passes frames between the phone and the terminal, dropping the first phone frame of one type.
        sealed class FrameProxy : IDisposable
        {
            /// <summary>
            /// Port 0 takes a free port; Port reads it back once the constructor has started the
            /// listener.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Set on the proxy thread when the layer connects; DropLink closes it to cut the link
            /// on the layer's side.
            /// </summary>
            TcpClient phone;
            /// <summary>
            /// The counter byte of each phone frame of the watched type, the swallowed one
            /// included; the proxy thread adds them while the test reads them.
            /// </summary>
            public readonly List<int> Counters = new List<int>();
            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            /// <summary>
            /// Takes a single connection from the layer and opens one to the terminal. Terminal
            /// bytes are copied back unchanged on a second thread, while layer bytes are cut into
            /// whole frames so that one frame can be dropped.
            /// </summary>
            public FrameProxy(Terminal terminal, int dropFirst)
            {
                listener.Start();
                new Thread(() =>
                {
                    using (phone = listener.AcceptTcpClient())
                    using (var device = new TcpClient("127.0.0.1", terminal.Port))
                    {
                        new Thread(() => { try { device.GetStream().CopyTo(phone.GetStream()); } catch (IOException) { } }) { IsBackground = true }.Start();
                        try
                        {
                            while (true)
                            {
                                // 33 header bytes, as Frame builds them: STX, 2-byte type, 1 byte,
                                // counter, 16 bytes, 8-byte serial, 4-byte body length.
                                byte[] header = Read(phone.GetStream(), 33);
                                // The body length is read from bytes 29 to 32; the extra 5 bytes
                                // are ETX and the 4-byte CRC, so an empty body gives 5.
                                byte[] rest = Read(phone.GetStream(), Utility.buildIntegerValueFromByteArray(Utility.ArrayCopyOfRange(header, 29, 33)) + 5);
                                // The type is big-endian at bytes 1 and 2; the counter byte sits
                                // at index 4.
                                if (((header[1] << 8) | header[2]) == dropFirst)
                                {
                                    Counters.Add(header[4]);
                                    // Only the first frame of the type is dropped; later ones are
                                    // recorded and forwarded.
                                    if (Counters.Count == 1)
                                        continue;
                                }
                                // Header and remainder go out in one write, so the terminal
                                // receives the whole frame together.
                                device.GetStream().Write(header.Concat(rest).ToArray(), 0, header.Length + rest.Length);
                            }
                        }
                        catch (IOException) { }
                    }
                }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Reads exactly count bytes; a closed stream before that throws IOException, which
            /// ends the proxy loop.
            /// </summary>
            static byte[] Read(Stream s, int count)
            {
                var b = new byte[count];
                for (int got = 0, n; got < count; got += n)
                    if ((n = s.Read(b, got, count - got)) == 0)
                        throw new IOException("closed");
                return b;
            }

            public void DropLink() => phone.Close();

            /// <summary>
            /// Stops only the listener; the open connections end when the link drops or the process
            /// exits.
            /// </summary>
            public void Dispose() => listener.Stop();
        }
    }

    // The frame rules the dispatcher rests on: layout, CRC, BER-TLV, cutting the byte stream into frames.
    public class PaxFrameTests
    {
        /// <summary>
        /// Spaces are removed first, so expected hex strings can be written grouped by field.
        /// </summary>
        static byte[] FromHex(string hex) => Utility.buildByteArrayFromAsciiHexValue(hex.Replace(" ", ""));

        /// <summary>
        /// Builds a frame as FrameProxy reads it: STX, big-endian type, 0x01, counter (low byte
        /// only), 16 zero bytes, serial, 4-byte body length, body, ETX, then a CRC32 taken over
        /// everything after STX up to the body's end, before ETX is added.
        /// </summary>
        static byte[] Frame(int type, int counter, string bodyHex)
        {
            byte[] body = FromHex(bodyHex);
            var frame = new List<byte> { 0x02, (byte)(type >> 8), (byte)type, 0x01, (byte)counter };
            frame.AddRange(new byte[16]);
            frame.AddRange(Encoding.ASCII.GetBytes("PAX00001"));
            frame.AddRange(Utility.buildByteArrayFromNumericValue(body.Length, 4));
            frame.AddRange(body);
            byte[] crc = Crc32.calculate(frame.Skip(1).ToArray());
            frame.Add(0x03);
            frame.AddRange(crc);
            return frame.ToArray();
        }

        [Fact]
        public void Builder_LaysOutThePaymentRequestFrame()
        {
            var message = new PaxMessage();
            message.addIntegerFieldValue("messageType", 0x05, 16);
            message.addIntegerFieldValue("messageCounter", 7, 16);
            message.addStringFieldValue("mobileDeviceId", new string('0', 32));
            message.addStringFieldValue("dongleSerialNumber", "00000000");
            message.addStringFieldValue("userId", "user1");
            message.addStringFieldValue("transactionId", "1234");
            message.addStringFieldValue("technologyBitmap", "FC80");
            message.addIntegerFieldValue("amount", 1050, 10);
            message.addStringFieldValue("currency", "978");

            // The body is 37 bytes (0x25): user 3+1+5, transaction id 3+1+4, bitmap 3+1+2, amount
            // 2+1+6, currency 2+1+2. Digit strings are packed two digits per byte and left-padded
            // ("1234" becomes 00001234, 1050 becomes 000000001050), while user and dongle serial
            // go in as ASCII.
            string expected = "02 0005 01 07" + string.Concat(Enumerable.Repeat("00", 16)) + "3030303030303030 00000025"
                + "9F8610 05 7573657231 9F8617 04 00001234 9F8618 02 FC80 9F02 06 000000001050 5F2A 02 0978 03 1D1124EA";
            Assert.Equal(expected.Replace(" ", ""), Utility.byteArrayToAsciiHex(new PaxMessageBuilder().build(message)));
            // Pins the CRC variant through its value for the usual check string "123456789".
            Assert.Equal("340BC6D9", Utility.byteArrayToAsciiHex(Crc32.calculate(Encoding.ASCII.GetBytes("123456789"))));
        }

        [Fact]
        public void Parser_CutsFramesOutOfTheByteStream()
        {
            byte[] ack = Frame(0x0006, 1, "");
            byte[] payment = Frame(0x8005, 2, "9F8201 04 12345678 9F8611 04 00000000 9F861A 01 01 9F02 06 000000001050 9F01 06 012345678901"
                + "9F8613 0F 01000000 414243 0A 00000000 4445 0A");
            byte[] endSession = Frame(0x0017, 3, "DF05 03 312E30 BF868100 0A 9F8201 01 42 9F8202 01 30");
            var parser = new PaxMessageParser();

            // The junk byte and the false start (0x02 0x00) come before the ack, and only the
            // first 40 bytes of the payment frame follow, so exactly one whole frame is present.
            parser.addData(new byte[] { 0x55, 0x02, 0x00 }.Concat(ack).Concat(payment.Take(40)).ToArray());
            Assert.True(parser.isMessagePresent());
            // Type 0x0006 reads back as "6", so leading zeros are dropped.
            Assert.Equal("6", parser.parse().getStringFieldValue("messageType"));
            Assert.False(parser.isMessagePresent());

            // Completes the payment frame and adds a whole second frame, so two messages are
            // queued.
            parser.addData(payment.Skip(40).Concat(endSession).ToArray());
            Assert.True(parser.isMessagePresent());
            var paid = parser.parse();
            Assert.Equal("8005", paid.getStringFieldValue("messageType"));
            Assert.Equal("2", paid.getStringFieldValue("messageCounter"));
            Assert.Equal("PAX00001", paid.getStringFieldValue("posSerialNumber"));
            Assert.Equal(1050, paid.getIntegerFieldValue("amount", 10));
            // The BCD value 012345678901 reads back without its leading zero.
            Assert.Equal("12345678901", paid.getStringFieldValue("acquirerId"));
            // The receipt value is 15 bytes (0x0F): each row is 4 attribute bytes, its text and a
            // 0x0A end, here "ABC" and "DE".
            Assert.Equal(2, paid.getIntegerFieldValue("receiptNumRows", 10));
            Assert.Equal("ABC", paid.getStringFieldValue("receiptRow1Text"));
            Assert.Equal("01000000", paid.getStringFieldValue("receiptRow1Attributes"));
            Assert.Equal("DE", paid.getStringFieldValue("receiptRow2Text"));

            Assert.True(parser.isMessagePresent());
            var end = parser.parse();
            Assert.Equal("42", end.getStringFieldValue("terminalId"));
            Assert.Equal("30", end.getStringFieldValue("tidStatus"));
            Assert.Equal("1.0", end.getStringFieldValue("softwareVersion"));
        }

        [Fact]
        public void Buffers_InsertIntoSpareRoom_AndNumbersTakeAnyLength()
        {
            // 16 is the capacity; the insert shifts the bytes after the pointer, so inserting 9 at
            // position 1 gives 1, 9, 2, 3.
            var buffer = new CLBuffer(16);
            buffer.appendDataBlock(new byte[] { 1, 2, 3 });
            buffer.setDataBlockPointer(1);
            buffer.insertDataBlock(new byte[] { 9 });
            Assert.Equal(new byte[] { 1, 9, 2, 3 }, buffer.getDataBuffer());
            // Numbers are written in binary, big-endian, to the given width: 1050 = 0x041A in six
            // bytes.
            Assert.Equal("00000000041A", Utility.byteArrayToAsciiHex(Utility.buildByteArrayFromNumericValue(1050, 6)));
        }

        [Fact]
        public void BerTlv_WritesAndReadsLongLengthsAndNestedTags()
        {
            var buffer = new CLBuffer();
            var ber = new BerTlv();
            ber.append(buffer, new TlvDataObject(new byte[] { 0x9F, 0x86, 0x33 }, new byte[300]));
            ber.append(buffer, new TlvDataObject(new byte[] { 0xFF, 0x05 }, new[] { new TlvDataObject(new byte[] { 0xDF, 0x56 }, "x") }));
            // A 300-byte value needs the long length form: 0x82 says two length bytes follow, and
            // 0x012C = 300.
            Assert.Equal("9F863382012C", Utility.byteArrayToAsciiHex(buffer.getDataBuffer().Take(6).ToArray()));

            var parsed = new BerTlv().parse(buffer.getDataBuffer());
            Assert.Equal(300, parsed[0].getValue().Length);
            Assert.True(parsed[1].isCompound());
            Assert.Equal("DF56", Utility.byteArrayToAsciiHex(parsed[1].getChildrenTlvDataObject()[0].getTag()));
            // The nested child's value "x" comes back as its ASCII byte 0x78.
            Assert.Equal("78", Utility.byteArrayToAsciiHex(parsed[1].getChildrenTlvDataObject()[0].getValue()));
        }
    }
}
