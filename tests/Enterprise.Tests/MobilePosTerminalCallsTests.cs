/*
 * Runs the mobile POS client's terminal calls end to end against an in-process back-end and a PAX
 * terminal object. The class fixture starts both once and shares them with all three tests. The
 * fixture logs the client in as "demo" and waits until both the connection-layer wrapper and the
 * client report the terminal operative. Every test relies on that state and puts it back before it
 * finishes, since the order in which facts run is not fixed. TerminalLog records what the terminal
 * writes and can cut its link on a chosen line, which lets the firmware test switch the terminal
 * off partway through an update. Events are collected into BlockingCollections and read with Next,
 * which waits no longer than the fixture's time limit.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BackEnd;
using it.reply.pay.mobile.windows.lib.API;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Delegates;
using it.reply.pay.mobile.windows.lib.Enums;
using MPos.ConnectionLayer;
using Xunit;
using Terminal = PaxTerminal.PaxTerminal;

namespace Enterprise.Tests
{
    // One back-end, one PAX terminal stand-in and one client logged in as "demo" with its terminal operative, for the class.
    public sealed class TerminalCallsFixture : IDisposable
    {
        /// <summary>
        /// The one time limit for every wait in this file: WaitUntil, Next, the deinitialize in
        /// Dispose, and the firmware test's WhenAny.
        /// </summary>
        public static readonly TimeSpan T = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Named with a GUID, so each fixture gets its own folder under the temp directory; the
        /// folder is given to the back-end and to WriteUserConfig.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "mposterminal-" + Guid.NewGuid().ToString("N"));
        public readonly TerminalLog Log = new TerminalLog();
        public readonly BackEndServer Server;
        public readonly Terminal Terminal;
        public readonly MobilePosClient Client;

        public TerminalCallsFixture()
        {
            // Back-end data is the demo user, terminal 1001 with ids MPAY-PAX00001 and 12345678
            // and a key, and release 02 for product D200; the first test expects the wrapper to
            // report these same ids and product code.
            Server = StandIns.StartBackEnd(Folder, null,
                "user demo 1001 demo1234 demo@shop.example Demo Shop", "terminal 1001 MPAY-PAX00001 12345678 A1B2C3D4", "firmware D200 02");
            // The log is attached before Start, and Log.Terminal is set right after, so DropAt has
            // a terminal to cut once it starts writing.
            Terminal = new Terminal(0) { Log = Log };
            Terminal.Start();
            Log.Terminal = Terminal;
            // Written after Start because it records Terminal.Port, and before Initialize.
            StandIns.WriteUserConfig(Folder, Terminal.Port);
            Client = new MobilePosClient();
            // A constructor cannot be async, so Initialize is blocked on; if the login fails, the
            // fixture fails and so does every test in the class.
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, Client.Initialize("demo", "demo1234").GetAwaiter().GetResult());
            // Tests start only once the terminal is operative, not merely once the login has
            // returned.
            WaitIdle();
        }

        public void Dispose()
        {
            // The client is shut down first, while the terminal and server it talks to are still
            // up; Wait(T) stops a stuck deinitialize from hanging the run.
            Client.Deinitialize(null, true).Wait(T);
            Client.Dispose();
            Terminal.Dispose();
            Server.Dispose();
        }

        // Waits until the terminal and the client are both ready for an operation.
        public void WaitIdle() => WaitUntil(() => Client.ConnectionLayerWrapper.PosStatus.getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE
                                                  && Client.PosStatus.Code == MobilePosStatusCode.POS_OPERATIVO);

        /// <summary>
        /// Polls every 50 ms until the condition holds or T has passed, then checks it once more. A
        /// condition that turns true at the deadline still passes, and a real timeout fails with
        /// "timed out".
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            var until = DateTime.UtcNow + T;
            while (!condition() && DateTime.UtcNow < until)
                Thread.Sleep(50);
            Assert.True(condition(), "timed out");
        }
    }

    // The terminal's log; it switches the terminal off when it logs the line DropAt, as if it were switched off at that point.
    public sealed class TerminalLog : StringWriter
    {
        /// <summary>
        /// Set by the fixture after the terminal is built; DropLink is called on it.
        /// </summary>
        public Terminal Terminal;
        /// <summary>
        /// Volatile because a test thread sets it while the terminal's thread reads it in
        /// WriteLine.
        /// </summary>
        public volatile string DropAt;

        public override void WriteLine(string value)
        {
            // Locked because the terminal writes from its own thread while tests read ToString.
            lock (this) base.WriteLine(value);
            if (value == DropAt)
            {
                // Cleared before DropLink, so the link is cut once and not again when the same
                // line is logged after reconnecting.
                DropAt = null;
                Terminal.DropLink();
            }
        }

        /// <summary>
        /// Takes the same lock as WriteLine, so a test does not read the log halfway through a
        /// write.
        /// </summary>
        public override string ToString() { lock (this) return base.ToString(); }
    }

    // The client's firmware calls and the wrapper's own calls, as an app makes them, against the two stand-ins.
    [Collection("ConnectionLayer")]
    public class MobilePosTerminalCallsTests : IClassFixture<TerminalCallsFixture>
    {
        readonly TerminalCallsFixture f;
        readonly MobilePosClient client;

        public MobilePosTerminalCallsTests(TerminalCallsFixture fixture)
        {
            f = fixture;
            client = fixture.Client;
        }

        /// <summary>
        /// Returns the next queued event, or fails the test with "no event" if none arrives within
        /// T.
        /// </summary>
        static TItem Next<TItem>(BlockingCollection<TItem> items)
        {
            Assert.True(items.TryTake(out var item, TerminalCallsFixture.T), "no event");
            return item;
        }

        [Fact]
        public async Task WrapperCalls_ReadTheTerminal_ShowItsMenu_GiveItsLastResults_AndCloseNoSession()
        {
            var pos = client.ConnectionLayerWrapper;
            // These values match the terminal line in the fixture's back-end data, and the product
            // code matches its firmware line.
            Assert.Equal("MPAY-PAX00001", pos.PosId);
            Assert.Equal("12345678", pos.TerminalId);
            Assert.Equal("1.0.0", pos.PosSoftwareVersion);
            Assert.Equal(ConnectionLayer.getSoftwareVersion(), pos.ConnectionLayerSoftwareVersion);
            Assert.Equal("D200", pos.GetPosInfo().getProductCode());

            var payments = new BlockingCollection<MobilePosPaymentResult>();
            // The handler is removed in finally because the client is shared by the whole class; a
            // leftover handler would go on collecting payments from later tests.
            client.MobilePosPaymentStatusEvent += payments.Add;
            try
            {
                // The return code only says that the request was accepted. The outcome arrives
                // through the event, and its transaction id must match what the wrapper reports as
                // the last transaction.
                Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS, await client.DoPayment(3m, 3m, null, null, "last", false));
                var paid = Next(payments).Result;
                var last = pos.GetLastTransactionResult();
                Assert.IsType<PaymentResult>(last);
                Assert.Equal(paid.getTransactionId(), last.getTransactionId());
                Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, last.getTransactionResult());
            }
            finally { client.MobilePosPaymentStatusEvent -= payments.Add; }
            // Each operation leaves the terminal busy for a while, so the next call waits until
            // both status checks read operative again.
            f.WaitIdle();
            Assert.Equal("12345678", (await pos.GetReverseInfoResult()).getTerminalId());
            f.WaitIdle();

            pos.ShowPosMenu();
            // The menu call is checked by waiting for this text to appear in the terminal's log.
            TerminalCallsFixture.WaitUntil(() => f.Log.ToString().Contains("<- 0009"));

            // The PAX terminal ends its session after each operation: nothing to close, and the client stays operative.
            Assert.Null(await pos.CloseSession());
            Assert.Equal(MobilePosStatusCode.POS_OPERATIVO, client.PosStatus.Code);
        }

        [Fact]
        public async Task FirmwareUpdate_IsDownloadedSentAndConfirmed_OnlyWhenTheTerminalTakesIt()
        {
            var checks = new BlockingCollection<MobilePosCheckUpdateRequestCode>();
            var updates = new BlockingCollection<MobilePosDownloadUpdateRequestCode>();
            // Each completion is also raised as an event, and the test checks that the event
            // carries the same code as the return value.
            MobilePosCheckSofwareUpdateCompletedEventHandler onCheck = r => checks.Add(r.Code);
            MobilePosSofwareUpdateCompletedEventHandler onUpdate = r => updates.Add(r.Code);
            client.MobilePosCheckSofwareUpdateEvent += onCheck;
            client.MobilePosSofwareUpdateEvent += onUpdate;
            try
            {
                Assert.Equal(MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_SERVER, (await client.CheckFirmwareUpdate()).Code);
                Assert.Equal(MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_SERVER, Next(checks));
                Assert.True(client.IsNewFirmwareAvailable);

                // The terminal has no room for the kit: the update is not completed, nor confirmed.
                f.Terminal.UpdateRoom = 4;
                // UpdateRoom is restored in finally, so a failed assert does not leave the shared
                // terminal too small for the later steps and tests.
                try { Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED, (await client.StartFirmwareUpdate()).Code); }
                finally { f.Terminal.UpdateRoom = int.MaxValue; }
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED, Next(updates));
                Assert.True(client.IsNewFirmwareAvailable);
                // The terminal still reports release 01, not the back-end's 02.
                Assert.Equal("01", client.ConnectionLayerWrapper.GetPosInfo().getProductRelease());

                // The terminal is switched off in the middle of the update: the update ends, not completed.
                f.WaitIdle();
                // TerminalLog cuts the link as soon as the terminal writes this line.
                f.Log.DropAt = "<- 0014";
                var cut = client.StartFirmwareUpdate();
                // WhenAny with a delay turns a hung update into a failed assert instead of a stuck
                // test: Assert.Same passes only if the update finished first.
                Assert.Same(cut, await Task.WhenAny(cut, Task.Delay(TerminalCallsFixture.T)));
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED, cut.Result.Code);
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED, Next(updates));
                Assert.True(client.IsNewFirmwareAvailable);

                // The kit cannot be written to the local folder: the update fails, and the client is ready again.
                f.WaitIdle();
                var kit = Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, "PosFirmwareUpdate.bin");
                // The file is deleted first because CreateDirectory fails when a file already
                // holds the path. The directory then blocks the kit from being written.
                File.Delete(kit);
                Directory.CreateDirectory(kit);
                // This failure is thrown rather than returned as a code.
                try { await Assert.ThrowsAnyAsync<Exception>(() => client.StartFirmwareUpdate()); }
                finally { Directory.Delete(kit); }
                Assert.Equal(MobilePosStatusCode.POS_OPERATIVO, client.PosStatus.Code);

                f.WaitIdle();
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_DONE, (await client.StartFirmwareUpdate()).Code);
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_DONE, Next(updates));
                Assert.False(client.IsNewFirmwareAvailable);
                // The new release shows only once the terminal reports it again, so it is polled
                // rather than read once.
                TerminalCallsFixture.WaitUntil(() => client.ConnectionLayerWrapper.GetPosInfo().getProductRelease() == "02");
                Assert.Equal(MobilePosStatusCode.POS_OPERATIVO, client.PosStatus.Code);

                // The terminal now runs the back-end's newest release.
                Assert.Equal(MobilePosCheckUpdateRequestCode.UPDATE_NOT_AVAILABLE, (await client.CheckFirmwareUpdate()).Code);
                // With nothing newer, the update call itself answers UPDATE_NOT_AVAILABLE.
                Assert.Equal(MobilePosDownloadUpdateRequestCode.UPDATE_NOT_AVAILABLE, (await client.StartFirmwareUpdate()).Code);
                Assert.False(client.IsNewFirmwareAvailable);
            }
            finally
            {
                client.MobilePosCheckSofwareUpdateEvent -= onCheck;
                client.MobilePosSofwareUpdateEvent -= onUpdate;
            }
        }

        // A firmware check must not turn a terminal the back-end does not enable into an operative one.
        [Fact]
        public async Task FirmwareCheck_OnATerminalNotEnabled_LeavesItNotEnabled()
        {
            // An id the back-end data does not list; dropping the link makes the client reconnect
            // and pick it up.
            f.Terminal.TerminalId = "99999999";
            f.Terminal.DropLink();
            try
            {
                TerminalCallsFixture.WaitUntil(() => client.PosStatus.Code == MobilePosStatusCode.POS_NON_ABILITATO);
                // The check's result is ignored; only the status that follows it matters.
                await client.CheckFirmwareUpdate();
                Assert.Equal(MobilePosStatusCode.POS_NON_ABILITATO, client.PosStatus.Code);
                // A payment on that terminal is refused as well.
                Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_NOT_ENABLED, await client.DoPayment(1m, 1m, null, null, "refused", false));
            }
            finally
            {
                // The shared terminal is put back, and the test waits until the client has read
                // the old id and is operative, because the other tests in the class expect that
                // state.
                f.Terminal.TerminalId = "12345678";
                f.Terminal.DropLink();
                TerminalCallsFixture.WaitUntil(() => client.ConnectionLayerWrapper.TerminalId == "12345678");
                f.WaitIdle();
            }
        }
    }
}
