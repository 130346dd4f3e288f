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
using it.reply.pay.mobile.windows.lib.Enums;
using MPos.ConnectionLayer;
using Xunit;
using Terminal = PaxTerminal.PaxTerminal;

namespace Enterprise.Tests
{
    // The jobs of MobilePosClient as an app joins them (the README's example), against the PAX terminal and
    // back-end stand-ins; the client drives the ConnectionLayer singleton, hence the shared collection.
    [Collection("ConnectionLayer")]
    public class MobilePosClientTests : IDisposable
    {
        /// <summary>
        /// Bound for each event wait, each status poll and the Deinitialize on disposal.
        /// </summary>
        static readonly TimeSpan T = TimeSpan.FromSeconds(60);
        /// <summary>
        /// A GUID-named folder per test instance, so that back-end data and user config from
        /// different tests do not mix.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "mposclient-" + Guid.NewGuid().ToString("N"));
        readonly BackEndServer server;
        /// <summary>
        /// Client events may arrive on other threads; a BlockingCollection lets the test wait for
        /// the next one with TryTake instead of polling.
        /// </summary>
        readonly BlockingCollection<MobilePosPaymentResult> payments = new BlockingCollection<MobilePosPaymentResult>();
        readonly BlockingCollection<MobilePosReversalResult> reversals = new BlockingCollection<MobilePosReversalResult>();
        readonly BlockingCollection<MobilePosConnectErrorCode> connectionErrors = new BlockingCollection<MobilePosConnectErrorCode>();
        /// <summary>
        /// Set only by the helpers below, so Dispose checks them for null in case a test never
        /// created them.
        /// </summary>
        Terminal terminal;
        MobilePosClient client;

        public MobilePosClientTests()
        {
            // Passing null gives the back-end no request log. The first test sees MPAY-PAX00001 as
            // PosId after demo logs in, while user bar's terminal record carries different values,
            // and with bar the terminal never becomes enabled.
            server = StandIns.StartBackEnd(folder, null,
                "user demo 1001 demo1234 demo@shop.example Demo Shop",
                "user bar 1002 bar5678 bar@shop.example Bar Centrale",
                "terminal 1001 MPAY-PAX00001 12345678 A1B2C3D4",
                "terminal 1002 22223333 33334444 E5F6A7B8");
        }

        public void Dispose()
        {
            if (client != null)
            {
                // Deinitialize is waited for at most T before Dispose, as in the shared fixture.
                client.Deinitialize(null, true).Wait(T);
                client.Dispose();
            }
            terminal?.Dispose();
            server.Dispose();
        }

        MobilePosClient NewClient(int terminalPort)
        {
            // The config is written before the client is created so that it names the terminal
            // port; a port with nothing listening is also allowed.
            StandIns.WriteUserConfig(folder, terminalPort);
            client = new MobilePosClient();
            // The collections' Add methods are the handlers themselves, so every event is queued
            // in arrival order.
            client.MobilePosPaymentStatusEvent += payments.Add;
            client.MobilePosReversalStatusEvent += reversals.Add;
            client.MobilePosConnectionErrorEvent += connectionErrors.Add;
            return client;
        }

        Terminal StartTerminal(int port = 0)
        {
            // Port 0 by default; a test that needs the terminal on a port already named in the
            // config passes that port in.
            terminal = new Terminal(port);
            terminal.Start();
            return terminal;
        }

        void WaitForStatus(MobilePosStatusCode code)
        {
            var until = DateTime.UtcNow + T;
            // The same 50 ms polling as the shared fixture's WaitUntil, but the final Assert
            // reports the expected and the actual status codes.
            while (client.PosStatus.Code != code && DateTime.UtcNow < until)
                Thread.Sleep(50);
            Assert.Equal(code, client.PosStatus.Code);
        }

        static TItem Next<TItem>(BlockingCollection<TItem> items)
        {
            // Fails with "no event" when nothing arrives within T.
            Assert.True(items.TryTake(out var item, T), "no event");
            return item;
        }

        /// <summary>
        /// Starts a terminal, points a new client at it, logs in and waits until the terminal is
        /// operative; the defaults are the demo user's credentials.
        /// </summary>
        async Task<MobilePosClient> Operative(string user = "demo", string password = "demo1234")
        {
            NewClient(StartTerminal().Port);
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, await client.Initialize(user, password));
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);
            return client;
        }

        [Fact]
        public async Task Initialize_RefusesAWrongPassword_ThenLogsInAndTheTerminalBecomesOperative()
        {
            NewClient(StartTerminal().Port);
            // A wrong password fails login and the status stays POS_NON_ABILITATO; the same client
            // can then log in with the right one.
            Assert.Equal(MobilePosInitCode.INIT_AUTHENTICATION_ERROR, await client.Initialize("demo", "wrong"));
            Assert.Equal(MobilePosStatusCode.POS_NON_ABILITATO, client.PosStatus.Code);

            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, await client.Initialize("demo", "demo1234"));
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);
            Assert.Equal("MPAY-PAX00001", client.ConnectionLayerWrapper.PosId);
            // A second Initialize on a started client is refused as INIT_ALREADY_STARTED rather
            // than logging in again.
            Assert.Equal(MobilePosInitCode.INIT_ALREADY_STARTED, await client.Initialize("demo", "demo1234"));

            // Deinitialize with false returns true and leaves the connection layer reporting
            // disconnected.
            Assert.True(await client.Deinitialize(null, false));
            Assert.Equal(PosStatusCode.POS_STATUS_DISCONNECTED, client.ConnectionLayerWrapper.PosStatus.getPosStatusCode());
        }

        [Fact]
        public async Task Initialize_ATerminalTheBackEndDoesNotListForTheUser_IsNotEnabled()
        {
            NewClient(StartTerminal().Port);
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, await client.Initialize("bar", "bar5678"));
            // Login succeeds, but the terminal is not enabled for bar. The 500 ms sleep and the
            // second check show that the status stays there rather than passing through, and a
            // payment is refused as PAYMENT_NOT_ENABLED.
            WaitForStatus(MobilePosStatusCode.POS_NON_ABILITATO);
            Thread.Sleep(500);
            Assert.Equal(MobilePosStatusCode.POS_NON_ABILITATO, client.PosStatus.Code);
            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_NOT_ENABLED, await client.DoPayment(1m, 1m, null, null, "refused", false));
        }

        [Fact]
        public async Task CardPayment_IsSavedAtTheBackEnd_ThenReversedThroughTheTerminal()
        {
            await Operative();
            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS, await client.DoPayment(10.50m, 10.50m, null, null, "test", false));
            // The payment result arrives through the status event, after DoPayment has already
            // returned success.
            var paid = Next(payments);
            Assert.Equal(MobilePosSaveTransactionCode.SAVE_SUCCESS, paid.SaveTransactionCode);
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, paid.Result.getTransactionResult());
            // getAmount is in hundredths, so 10.50 becomes 1050.
            Assert.Equal(1050, paid.Result.getAmount());
            // Each following step needs an idle terminal, so every operation here is followed by a
            // wait for POS_OPERATIVO.
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);

            var stored = await client.GetTransactionDetail(client.LastTransactionId);
            Assert.Equal(MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, stored.Code);
            Assert.Equal(10.50m, stored.Result.total);
            Assert.Equal(transactionStatus.TransactionOK, stored.Result.transactionStatus);
            Assert.Equal(paymentType.CP, stored.Result.paymentType);

            // The payment just made is the reversible one. After it is reversed through the
            // terminal none is left, and the call answers TRANSACTION_NO_REVERSIBLE.
            var reversible = await client.GetReversibleTransaction();
            Assert.Equal(MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, reversible.Code);
            Assert.Equal(client.LastTransactionId, reversible.Result.transactionId);
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);
            Assert.Equal(MobilePosReversalRequestCode.REVERSAL_REQUEST_SUCCESS, await client.DoReversal(reversible.Result));
            // The reversal result carries the same 1050 and is saved at the back-end like the
            // payment.
            var reversed = Next(reversals);
            Assert.Equal(MobilePosSaveTransactionCode.SAVE_SUCCESS, reversed.SaveTransactionCode);
            Assert.Equal(TransactionResultCode.RESULT_TRANSACTION_PERFORMED, reversed.Result.getTransactionResult());
            Assert.Equal(1050, reversed.Result.getAmount());
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);
            Assert.Equal(MobilePosTransactionRequestCode.TRANSACTION_NO_REVERSIBLE, (await client.GetReversibleTransaction()).Code);
        }

        // Client_Init on a new client: it logs in and reads the settings; with the back-end out of reach it is a network error.
        [Fact]
        public async Task ClientInit_LogsIn_AndWithTheBackEndOutOfReachIsANetworkError()
        {
            // A free port with nothing listening on it: Client_Init talks only to the back-end, so
            // no terminal is needed.
            NewClient(StandIns.FreePort());
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, await client.Client_Init("demo", "demo1234", false));
            // Disposing the back-end midway makes the next calls fail as network errors, including
            // the one with null credentials and true.
            server.Dispose();
            Assert.Equal(MobilePosInitCode.INIT_NETWORK_ERROR, await client.Client_Init("demo", "demo1234", false));
            Assert.Equal(MobilePosInitCode.INIT_NETWORK_ERROR, await client.Client_Init(null, null, true));
        }

        [Fact]
        public async Task QuickPayment_IsStoredWithoutTheTerminal_AndNeedsAPositiveTotal()
        {
            await Operative();
            // A total of 0 is refused as invalid data.
            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_INVALID_DATA, await client.DoPayment(new dtoMposNewTransactionRequest { total = 0m }));
            // The quick payment is stored with paymentType QUICK and its total of 5, and no
            // payment event is raised.
            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS, await client.DoPayment(new dtoMposNewTransactionRequest { fullPrice = 5m, total = 5m, note = "cash" }));
            var stored = await client.GetTransactionDetail(client.LastTransactionId);
            Assert.Equal(paymentType.QUICK, stored.Result.paymentType);
            Assert.Equal(5m, stored.Result.total);
            Assert.Empty(payments);
        }

        // A connection error while the terminal is away must not keep later payments from being saved.
        [Fact]
        public async Task AfterAConnectionError_TheTerminalReconnects_AndPaymentsAreSavedAgain()
        {
            // The config names a port before any terminal listens on it, so Initialize succeeds
            // against the back-end while a connection error event arrives. The terminal is then
            // started on that same port, and the client must reach POS_OPERATIVO and save the next
            // payment.
            int port = StandIns.FreePort();
            NewClient(port);
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, await client.Initialize("demo", "demo1234"));
            Next(connectionErrors);
            StartTerminal(port);
            WaitForStatus(MobilePosStatusCode.POS_OPERATIVO);

            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS, await client.DoPayment(2m, 2m, null, null, "after error", false));
            Assert.Equal(MobilePosSaveTransactionCode.SAVE_SUCCESS, Next(payments).SaveTransactionCode);
        }

        [Fact]
        public void Mappings_TerminalStatusAndResults_ToTheLibraryAndTheBackEnd()
        {
            // Terminal status codes from the connection layer map to the library's status codes.
            Assert.Equal(MobilePosStatusCode.POS_OPERATIVO, EnumMappings.CreatePosStatusCode(PosStatusCode.POS_STATUS_OPERATIVE));
            Assert.Equal(MobilePosStatusCode.POS_DISCONESSO, EnumMappings.CreatePosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED));
            Assert.Equal(MobilePosStatusCode.POS_OCCUPATO, EnumMappings.CreatePosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS));
            Assert.Equal(MobilePosStatusCode.POS_DA_CONFIGURARE, EnumMappings.CreatePosStatusCode(PosStatusCode.POS_STATUS_TO_CONFIGURE));

            // Transaction results map to the back-end's status and result values: a host
            // communication error becomes TransactionKO and FAILED_BY_HOST, and a denial becomes
            // TransactionDeclined and DECLINED_BY_HOST. A reversal maps to VOID.
            Assert.Equal(transactionStatus.TransactionOK, CL_HiCredits_EnumMappings.CreateTransactionStatus(TransactionResultCode.RESULT_TRANSACTION_PERFORMED));
            Assert.Equal(transactionStatus.TransactionDeclined, CL_HiCredits_EnumMappings.CreateTransactionStatus(TransactionResultCode.RESULT_TRANSACTION_DENIED));
            Assert.Equal(transactionStatus.TransactionKO, CL_HiCredits_EnumMappings.CreateTransactionStatus(TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR));
            Assert.Equal(transactionResult.FAILED_BY_HOST, CL_HiCredits_EnumMappings.CreateTransactionResult(TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR));
            Assert.Equal(transactionResult.DECLINED_BY_HOST, CL_HiCredits_EnumMappings.CreateTransactionResult(TransactionResultCode.RESULT_TRANSACTION_DENIED));
            Assert.Equal(technologyType.CONTACTLESS, CL_HiCredits_EnumMappings.CreateTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACTLESS_CHIP));
            Assert.Equal(operationType.PAYMENT, CL_HiCredits_EnumMappings.CreateOperationType(OperationType.OPERATION_TYPE_PAYMENT));
            Assert.Equal(operationType.VOID, CL_HiCredits_EnumMappings.CreateOperationType(OperationType.OPERATION_TYPE_REVERSAL));

            Assert.Equal(MobilePosConnectErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND, EnumMappings.CreateConnectErrorCode(ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND));
        }

        // The record of a started transaction is read back as written, so that it can be recovered.
        [Fact]
        public async Task RecoveryRecord_IsReadBackWithItsOperation()
        {
            // OpenIfExists lets the folder already exist from an earlier run.
            var dir = await Windows.Storage.ApplicationData.Current.LocalFolder.CreateFolderAsync("recover", Windows.Storage.CreationCollisionOption.OpenIfExists);
            // One instance writes the record and a second one reads it back from the file.
            await new RecoverTransactionInfo(dir).Set("42", 1050, operationType.PAYMENT);
            var read = new RecoverTransactionInfo(dir);
            Assert.True(await read.ReadFromFile());
            Assert.Equal(operationType.PAYMENT, read.Operation);
            Assert.Equal(1050, read.LastNewTransactionTotal);
            // The stored id 42 matches "00042", so leading zeros do not prevent a match.
            Assert.True(read.IsToRecover("00042"));
        }
    }
}
