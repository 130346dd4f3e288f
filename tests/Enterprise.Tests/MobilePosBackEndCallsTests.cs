using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BackEnd;
using it.reply.pay.mobile.windows.lib.API;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using Xunit;
using Terminal = PaxTerminal.PaxTerminal;

namespace Enterprise.Tests
{
    // One operative MobilePosClient (back-end and PAX terminal stand-ins) with one card payment, shared by the class.
    public sealed class OperativeMobilePos : IDisposable
    {
        /// <summary>
        /// Upper bound for every wait in this file: the payment event, each status poll and the
        /// Deinitialize on disposal.
        /// </summary>
        public static readonly TimeSpan T = TimeSpan.FromSeconds(60);
        /// <summary>
        /// A new GUID-named folder per fixture, where back-end data and the user config are
        /// written, so they do not mix with other runs.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "mposcalls-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Collects the back-end's request log. It is wrapped with TextWriter.Synchronized before
        /// being handed over, so that writes from the server and reads by the tests through
        /// ToString do not interleave.
        /// </summary>
        public readonly StringWriter Requests = new StringWriter();
        public readonly BackEndServer Server;
        /// <summary>
        /// Created with port 0; the port it actually listens on is read from Terminal.Port after
        /// Start.
        /// </summary>
        public readonly Terminal Terminal = new Terminal(0);
        public readonly MobilePosClient Client;
        public readonly string Paid;

        public OperativeMobilePos()
        {
            // Later asserts read back what these records hold: the login demo/demo1234, the
            // terminalId 12345678, the email, the business name and the single support question.
            Server = StandIns.StartBackEnd(folder, TextWriter.Synchronized(Requests),
                "user demo 1001 demo1234 demo@shop.example Demo Shop", "terminal 1001 MPAY-PAX00001 12345678 A1B2C3D4", "question Terminal off");
            Terminal.Start();
            // Written only after Start, because the config needs the terminal's port.
            StandIns.WriteUserConfig(folder, Terminal.Port);
            Client = new MobilePosClient();
            // Subscribed before DoPayment so that an early payment result is not missed.
            var paid = new ManualResetEventSlim();
            Client.MobilePosPaymentStatusEvent += r => paid.Set();
            Assert.Equal(MobilePosInitCode.INIT_REQUEST_SUCCESS, Client.Initialize("demo", "demo1234").Result);
            // A successful Initialize does not yet mean the terminal is ready, so the status is
            // polled until it is operative.
            WaitUntil(() => Client.PosStatus.Code == MobilePosStatusCode.POS_OPERATIVO);
            Assert.Equal(MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS, Client.DoPayment(10.50m, 10.50m, null, null, "test", false).Result);
            // DoPayment only starts the payment; its end arrives through the status event.
            Assert.True(paid.Wait(T));
            // Waiting again leaves the terminal idle before any test runs.
            WaitUntil(() => Client.PosStatus.Code == MobilePosStatusCode.POS_OPERATIVO);
            Paid = Client.LastTransactionId;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // Polls every 50 ms until the condition holds or T has passed. The final Assert
            // evaluates the condition once more, so a timeout fails the test instead of returning
            // quietly.
            for (var until = DateTime.UtcNow + T; !condition() && DateTime.UtcNow < until; )
                Thread.Sleep(50);
            Assert.True(condition());
        }

        public void Dispose()
        {
            // Deinitialize is awaited for at most T; then the client, terminal and back-end are
            // disposed in that order.
            Client.Deinitialize(null, true).Wait(T);
            Client.Dispose();
            Terminal.Dispose();
            Server.Dispose();
        }
    }

    // The back-end calls of MobilePosClient as an app makes them once the terminal is operative.
    [Collection("ConnectionLayer")]
    public class MobilePosBackEndCallsTests : IClassFixture<OperativeMobilePos>
    {
        readonly OperativeMobilePos pos;
        readonly MobilePosClient client;

        public MobilePosBackEndCallsTests(OperativeMobilePos pos)
        {
            this.pos = pos;
            client = pos.Client;
        }

        [Fact]
        public async Task TransactionList_IsPagedAndFilteredByDates()
        {
            // The second argument sizes the page: with 1, exactly one transaction comes back.
            // Passing NumberTotalTransaction fetches all of them in one page, which must include
            // the fixture's 10.50 payment.
            var page = await client.GetTransactionList(1, 1, DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(MobilePosTransactionListRequestCode.TRANSACTION_LIST_REQUEST_SUCCESS, page.Code);
            Assert.Single(page.Result);
            Assert.Contains((await client.GetTransactionList(1, page.NumberTotalTransaction)).Result, t => t.transactionId == pos.Paid && t.total == 10.50m);
            // A range from three to two days ago holds no transaction, and a negative page number
            // is an invalid request rather than an empty result.
            Assert.Empty((await client.GetTransactionList(1, 10, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-2))).Result);
            Assert.Equal(MobilePosTransactionListRequestCode.TRANSACTION_LIST_INVALID_REQUEST_ERROR, (await client.GetTransactionList(-1, 10)).Code);
        }

        [Fact]
        public async Task TransactionDetail_Report_AndRecovery_RefuseAnUnknownId()
        {
            var detail = await client.GetTransactionDetail(pos.Paid);
            Assert.Equal(MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, detail.Code);
            // The terminalId comes from the terminal record given to the back-end in the fixture.
            Assert.Equal("12345678", detail.Result.terminalId);
            // "999" is an id the back-end does not know; it is used the same way below for
            // recovery and receipts.
            Assert.Equal(MobilePosTransactionRequestCode.TRANSACTION_NONE, (await client.GetTransactionDetail("999")).Code);

            var report = await client.GetTransactionReport(DateTime.Today, DateTime.Today);
            // Compared with >= because other tests may add transactions on the same day, such as
            // the service receipt.
            Assert.True(report.numberOfPayments >= 1 && report.totalPayments >= 10.50m);

            var recover = new dtoMposRecoverTransactionRequest { transactionId = pos.Paid, transactionStatus = transactionStatus.TransactionOK };
            // Recovering the fixture's payment as TransactionOK succeeds, while the same request
            // with an unknown id is refused as ERROR_TRANSACTION_MISSING.
            Assert.False((await client.RecoverTransaction(recover)).IsError());
            recover.transactionId = "999";
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.RecoverTransaction(recover)).errorCode);
        }

        [Fact]
        public async Task Receipt_AsPdfAndSent_AndAWrongAddressOrIdIsRefused()
        {
            var pdf = await client.GetPDFReceipt(pos.Paid);
            // A PDF starts with the ASCII bytes %PDF, and the transaction id must appear in its
            // plain text.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.Contains(pos.Paid, Encoding.ASCII.GetString(pdf));
            Assert.Equal(MobilePosSendReceiptRequestCode.SEND_RECEIPT_SUCCESS, await client.SendReceipt(pos.Paid, "customer@mail.example", null));
            // "nobody" is not an address and is refused as such, while a valid address with an
            // unknown id is refused because of the id.
            Assert.Equal(MobilePosSendReceiptRequestCode.SEND_RECEIPT_INVALID_EMAIL, await client.SendReceipt(pos.Paid, "nobody", null));
            Assert.Equal(MobilePosSendReceiptRequestCode.SEND_RECEIPT_INVALID_TRANSACTION_ID, await client.SendReceipt("999", "customer@mail.example", null));
        }

        [Fact]
        public async Task Signature_IsSavedAndReadBack_AndOneNotAPngOrTooLargeIsRefused()
        {
            // The PNG is read from the PngData folder beside the test assembly, found through the
            // CodeBase of the assembly that holds PngTests.
            var png = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(new Uri(typeof(PngTests).Assembly.CodeBase).LocalPath), "PngData", "indexed.png"));
            Assert.Equal(MobilePosOperationRequestCode.OPERATION_REQUEST_SUCCESS, await client.SaveSignature(pos.Paid, png));
            // The bytes read back must equal the bytes saved.
            Assert.Equal(png, (await client.GetSignature(pos.Paid)).RawData);
            Assert.Equal(MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED, await client.SaveSignature(pos.Paid, Encoding.ASCII.GetBytes("not a picture")));
            // Padding the real PNG with 300000 zero bytes keeps its header intact, so this case
            // differs from the previous one only in size.
            Assert.Equal(MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED, await client.SaveSignature(pos.Paid, png.Concat(new byte[300000]).ToArray()));
        }

        // A service operation the terminal reports unasked (the totals printed at its keypad) goes to the back-end.
        [Fact]
        public void ServiceReceipt_SentByTheTerminal_IsUploaded()
        {
            // The client is not called here: the terminal sends the totals on its own. The only
            // trace is the back-end's request log, polled until it shows a saveTransaction
            // answered with 201.
            pos.Terminal.PrintTotals();
            OperativeMobilePos.WaitUntil(() => pos.Requests.ToString().Contains("POST /api.php/saveTransaction 201"));
        }

        [Fact]
        public async Task ChangePassword_RefusesAConfirmationThatDiffers_AndLaterCallsUseTheNewOne()
        {
            // An empty new password and confirmation yield null rather than an error result.
            Assert.Null(await client.ChangePassword("demo1234", "", ""));
            Assert.Equal(ReturnCode.ERROR_CREDENTIALS_WRONG, (await client.ChangePassword("demo1234", "new5678", "other")).errorCode);
            // The profile call after a matching change still succeeds. The last step sets the
            // password back to demo1234, so the shared fixture keeps its original credentials for
            // any test that runs afterwards.
            Assert.False((await client.ChangePassword("demo1234", "new5678", "new5678")).IsError());
            Assert.Equal("Demo Shop", (await client.GetMerchantProfileInfo()).Result.businessName);
            Assert.False((await client.ChangePassword("new5678", "demo1234", "demo1234")).IsError());
        }

        [Fact]
        public async Task Profile_AndSupportQuestionsAndRequest()
        {
            var profile = await client.GetMerchantProfileInfo();
            Assert.Equal(MobilePosProfileRequestCode.PROFILE_REQUEST_SUCCESS, profile.Code);
            Assert.Equal("demo@shop.example", profile.Result.email);
            Assert.Equal(new[] { "Terminal off" }, (await client.GetSupportQuestionList()).question);
            // The support request is answered with status code 201, and a null request yields
            // null.
            Assert.Equal("201", (await client.SupportRequest(new dtoSupportPageRequest { id_category = "1", subject = "Terminal off", comments = "since today" })).statusCode);
            Assert.Null(await client.SupportRequest(null));
        }
    }
}
