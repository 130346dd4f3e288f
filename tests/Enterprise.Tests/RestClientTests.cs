/*
 * Exercises HiCreditsRestClient call by call against a BackEndServer that serves the Data lines
 * from a fresh folder. xUnit builds a new instance for each test, so each test gets its own
 * server, data and client, and Dispose removes them. Most tests first record a payment with
 * NewPayment. They then read it back through the list, report, detail, signature, receipt or
 * reversal calls and compare against the values that helper and Data put in. Refusals are checked
 * as error codes, IsError results or nulls, depending on the call. ServerError_GivesNoData points
 * the client at a bare HttpListener that answers with HTTP errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BackEnd;
using it.reply.pay.mobile.windows.lib.API;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using Xunit;

namespace Enterprise.Tests
{
    // The back-end REST client against the back-end stand-in, started in-process on a free port for each test.
    public class RestClientTests : IDisposable
    {
        /// <summary>
        /// User 1001 with password demo1234, whose terminal has pos id 12345678 and terminal id
        /// 87654321; two scenarios, a host on port 4590, release 2.0.0 for S900 and one support
        /// question. The tests compare results against these values.
        /// </summary>
        const string Data = "user demo 1001 demo1234 demo@shop.example Demo Shop\n" +
                            "terminal 1001 12345678 87654321 A1B2C3D4\n" +
                            "scenario 1001 CHIP chip\nscenario 1001 QR qr\n" +
                            "host 0001 127.0.0.1 4590\nfirmware S900 2.0.0\nquestion Terminal off\n";

        readonly string dir = Path.Combine(Path.GetTempPath(), "restclient-" + Guid.NewGuid().ToString("N"));
        readonly BackEndServer server;
        readonly HiCreditsRestClient client;

        public RestClientTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "data.txt"), Data);
            server = new BackEndServer(Path.Combine(dir, "data.txt"));
            client = new HiCreditsRestClient(10000);
            // The base URL is whatever Start returns for the port it bound.
            client.Client.BaseUrl = new Uri(StartOnFreePort(port => server.Start(port)));
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A port from FreePort can be taken before Start binds it, so HttpListenerException is
        /// retried. Attempts 0 to 4 are swallowed, and a sixth failure is thrown to the test.
        /// </summary>
        static string StartOnFreePort(Func<int, string> start)
        {
            for (int attempt = 0; ; attempt++)
            {
                try { return start(StandIns.FreePort()); }
                catch (HttpListenerException) when (attempt < 5) { }
            }
        }

        async Task<string> NewPayment(decimal total, operationType op = operationType.PAYMENT)
        {
            var created = await client.CreateNewTransaction("1001", "demo1234", new dtoMposNewTransactionRequest { fullPrice = total, total = total, note = "test" });
            // Records the transaction as approved, with the Data terminal's ids and stan 000042,
            // which later tests read back; op lets the same helper store a reversal.
            var saved = await client.SaveTransaction("1001", "demo1234", new dtoMposTransactionDataToStoreRequest
            {
                transactionId = created.transactionId, operationType = op, paymentType = paymentType.CP, paymentTypeSpecified = true,
                transactionStatus = transactionStatus.TransactionOK, transactionResult = transactionResult.APPROVED, total = total, totalSpecified = true,
                transactionTime = DateTime.Now, posId = "12345678", terminalId = "87654321", stan = "000042",
                cb2ReceiptRow = new[] { new cb2ReceiptRow { rowNumber = "1", attribute = "0", Value = "TOTAL " + total } }
            });
            // The save must be answered with HTTP 201.
            Assert.Equal("201", saved.statusCode);
            return created.transactionId;
        }

        [Fact]
        public async Task Login_GivesTheSessionAndSettings_AndAWrongPasswordIsRefused()
        {
            var access = await client.InitAccess("demo", "demo1234");
            Assert.False(access.IsError());
            Assert.Equal("1001", access.userid);
            // Only the one terminal in Data is enabled.
            Assert.Equal(new[] { "12345678" }, access.enabledTerminal.Select(t => t.posId).ToArray());

            var settings = await client.posSettingRequest(access.userid, access.password);
            Assert.Equal("A1B2C3D4", settings.paxClientKey);
            // Scenarios come back in the order the Data lines list them.
            Assert.Equal(new[] { codeScenarioType.CHIP, codeScenarioType.QR }, settings.merchantScenEnableList.Select(s => s.code).ToArray());
            // The Async forms must return the same values as the plain calls.
            Assert.Equal("A1B2C3D4", (await client.GetPosSettingAsync(access.userid, access.password)).paxClientKey);
            Assert.Equal("1001", (await client.InitAccessAsync("demo", "demo1234")).userid);
            Assert.Equal("Demo Shop", (await client.GetProfileMerchant(access.userid, access.password)).businessName);
            Assert.False((await client.CloseAccess(access.userid, access.password)).IsError());

            // Both login forms refuse a wrong password with the same code.
            var refused = await client.InitAccess("demo", "wrong");
            Assert.Equal(ReturnCode.ERROR_CREDENTIALS_WRONG, refused.errorCode);
            Assert.Equal(ReturnCode.ERROR_CREDENTIALS_WRONG, (await client.InitAccessAsync("demo", "wrong")).errorCode);
        }

        [Fact]
        public async Task Payment_IsListedReportedAndReversed()
        {
            var id = await NewPayment(10.50m);

            // The range runs from today to tomorrow, so a payment saved now falls inside it.
            var list = await client.GetTransactionList("1001", "demo1234", 1, 10, DateTime.Today, DateTime.Today.AddDays(1));
            var listed = Assert.Single(list.transaction);
            Assert.Equal(id, listed.transactionId);
            Assert.Equal(10.50m, listed.total);
            Assert.Equal(paymentType.CP, listed.paymentType);
            Assert.True(listed.isReversible);

            var report = await client.ReportTransactions("1001", "demo1234", DateTime.Today, DateTime.Today);
            Assert.Equal(1, report.numberOfPayments);
            Assert.Equal(10.50m, report.totalPayments);

            // The only payment is the one offered for reversal, carrying the stan that NewPayment
            // saved.
            var reversible = await client.GetReversibleTransaction("1001", "demo1234");
            Assert.Equal(id, reversible.transactionId);
            Assert.Equal("000042", reversible.stan);

            // A REVERSAL for the same amount uses up the reversible payment: none is offered any
            // more, and the report counts the reversal separately.
            await NewPayment(10.50m, operationType.REVERSAL);
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.GetReversibleTransaction("1001", "demo1234")).errorCode);
            report = await client.GetTransactionsReportAsync("1001", "demo1234", DateTime.Today, DateTime.Today);
            Assert.Equal(1, report.numberOfReversals);
            Assert.Equal(10.50m, report.totalReversals);
        }

        [Fact]
        public async Task TransactionDetail_ReadsTheSingleAnswerAndTheListsPage()
        {
            var first = await NewPayment(1m);
            var second = await NewPayment(2m);

            // The newer call reads a single transaction through the list form it rewrites it into.
            var detail = await client.GetTransactionResult("1001", "demo1234", first);
            Assert.Equal(1m, detail.total);
            Assert.Equal(transactionStatus.TransactionOK, detail.transactionStatus);
            Assert.Equal(2m, (await client.GetTransaction("1001", "demo1234", second)).total);

            // The page holds only the first payment, while totalNumberOfTransactionsFound still
            // counts both.
            var page = await client.GetListAsync("1001", "demo1234", 2, 1, DateTime.Today, DateTime.Today);
            Assert.Equal(2, page.totalNumberOfTransactionsFound);
            Assert.Equal(first, Assert.Single(page.transaction).transactionId);
            // Zero paging values and MinValue dates return every transaction.
            var all = await client.GetListAsync("1001", "demo1234", 0, 0, DateTime.MinValue, DateTime.MinValue);
            Assert.Equal(2, all.transaction.Count);
            // A range wholly before today matches nothing and gives an empty list, not null.
            var none = await client.GetListAsync("1001", "demo1234", 1, 10, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-2));
            Assert.Empty(none.transaction);
        }

        [Fact]
        public async Task UnknownTransaction_IsRefusedWithItsErrorCode()
        {
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.GetTransaction("1001", "demo1234", "nope")).errorCode);
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.GetTransactionResult("1001", "demo1234", "nope")).errorCode);
            // Saving a status for an id that was never created is refused too.
            var save = await client.SaveTransaction("1001", "demo1234", new dtoMposTransactionDataToStoreRequest { transactionId = "nope", transactionStatus = transactionStatus.PAGATO });
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, save.errorCode);
            // For the signature call, only IsError is checked.
            Assert.True((await client.GetSignature("1001", "demo1234", "nope")).IsError());
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.SendReceiptByEmail("1001", "demo1234", "nope", "a@b.example", "")).errorCode);
        }

        [Fact]
        public async Task BadCredentials_AreRefusedAndReported()
        {
            int refusedStatus = -1;
            // The event reports the HTTP status of each response, and the last one seen is kept.
            client.RestResponseEvent += (resp, e) => refusedStatus = e.Status;

            var xml = await client.GetTransaction("1001", "bad", "any");
            Assert.Equal(ReturnCode.ERROR_CREDENTIALS_WRONG, xml.errorCode);
            Assert.Equal(401, refusedStatus);
            // The list call answers bad credentials with null rather than with an error object.
            Assert.Null(await client.GetTransactionList("1001", "bad", 1, 10, DateTime.Today, DateTime.Today));

            var change = new dtoChangePasswordRequest { oldPassword = "demo1234", newPassword = "new5678", confirmNewPassword = "new5678" };
            // A wrong old password is refused, so the password stays demo1234 for the next call.
            Assert.True((await client.ChangePassword("1001", "demo1234", new dtoChangePasswordRequest { oldPassword = "x", newPassword = "y", confirmNewPassword = "y" })).IsError());
            Assert.False((await client.ChangePassword("1001", "demo1234", change)).IsError());
            // After the change, the old password gets no profile and the new one does.
            Assert.Null(await client.GetProfileMerchant("1001", "demo1234"));
            Assert.Equal("demo", (await client.GetProfileMerchant("1001", "new5678")).username);
        }

        [Fact]
        public async Task ServerError_GivesNoData()
        {
            var listener = new HttpListener();
            var url = StartOnFreePort(port =>
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                return "http://127.0.0.1:" + port + "/";
            });
            var answer = Task.Run(async () =>
            {
                // Answers four requests, one for each client call below. The first three get 500
                // and the last, from GetSignature, gets 404; each carries an HTML body.
                for (int i = 0; i < 4; i++)
                {
                    var ctx = await listener.GetContextAsync();
                    ctx.Response.StatusCode = i < 3 ? 500 : 404;
                    ctx.Response.ContentType = "text/html";
                    var body = Encoding.UTF8.GetBytes("<html><body>Internal error</body></html>");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                client.Client.BaseUrl = new Uri(url);
                // Each call turns the HTTP error into null rather than throwing.
                Assert.Null(await client.GetTransactionResult("1001", "demo1234", "any"));
                Assert.Null(await client.CreateNewTransaction("1001", "demo1234", new dtoMposNewTransactionRequest { total = 1m }));
                Assert.Null(await client.CloseAccess("1001", "demo1234"));
                Assert.Null(await client.GetSignature("1001", "demo1234", "any"));
                // Awaiting answer checks that all four requests reached the listener.
                await answer;
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public async Task Signature_IsSavedAndReadBack()
        {
            var id = await NewPayment(5m);
            // Arbitrary bytes, including 0 and 255, so the round trip must be byte-exact.
            var png = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 255, 1 };
            Assert.Equal("201", (await client.SaveSignature("1001", "demo1234", id, png)).statusCode);
            Assert.Equal(png, (await client.GetSignature("1001", "demo1234", id)).RawData);

            var other = new byte[] { 1, 2, 3 };
            // The customer signature calls are checked with bytes of their own.
            Assert.False((await client.SaveCustomerSignatureAsync("1001", "demo1234", id, other)).IsError());
            Assert.Equal(other, (await client.GetCustomerSignatureAsync("1001", "demo1234", id)).RawData);
        }

        [Fact]
        public async Task Receipt_IsSentAndGivenAsPdf()
        {
            var id = await NewPayment(7.25m);
            Assert.Equal("201", (await client.SendReceiptByEmail("1001", "demo1234", id, "client@example.org", "")).statusCode);
            Assert.Equal("201", (await client.SendEmailAsync("1001", "demo1234", id, "client@example.org", "3331234567")).statusCode);
            // An address without an @ is refused with its own code.
            Assert.Equal(ReturnCode.ERROR_CUSTOMER_EMAIL_INVALID, (await client.SendTransNotif("1001", "demo1234", id, "not-an-address", "")).errorCode);

            var pdf = Encoding.ASCII.GetString((await client.GetReceiptPDF("1001", "demo1234", id)).RawData);
            Assert.StartsWith("%PDF-", pdf);
            // The PDF carries the saved total in this form.
            Assert.Contains("total: 7.25", pdf);
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString((await client.GetTransactionReceiptAsync("1001", "demo1234", id)).RawData));
            // A service receipt is saved without any transaction id.
            Assert.Equal("201", (await client.SaveServiceReceipt("1001", "demo1234", new dtoReceipt { operationType = operationType.RESTART })).statusCode);
        }

        [Fact]
        public async Task MerchantContent_IsStoredAndGivenBack()
        {
            // This fresh back-end has no logo stored yet.
            Assert.Equal(ReturnCode.ERROR_IMAGE_NOT_FOUND, (await client.GetLogo("1001", "demo1234")).errorCode);
            await client.SetMessagePromoMerchant("1001", "demo1234", new dtoMsgPromoRequest { passportMessage = "Sale -10%", posId = "12345678" });
            Assert.Equal("Sale -10%", (await client.GetMsgPromo("1001", "demo1234")).passportMessage);
            await client.SetMsgPromoImg("1001", "demo1234", new byte[] { 4, 5, 6 });
            Assert.Equal(new byte[] { 4, 5, 6 }, (await client.GetImagePromoMerchant("1001", "demo1234")).RawData);
            // Deleting the profile clears the promo message.
            await client.DeleteProfile("1001", "demo1234");
            Assert.Null((await client.GetMessagePromoMerchant("1001", "demo1234")).passportMessage);

            // The one question line in Data.
            Assert.Equal(new[] { "Terminal off" }, (await client.GetSupportQuestionList("1001", "demo1234")).question);
            Assert.Equal("201", (await client.SupportRequest("1001", "demo1234", new dtoSupportPageRequest { subject = "Help", comments = "Off" })).statusCode);
        }

        [Fact]
        public async Task Configuration_IsGivenOnlyForAnEnabledTerminal()
        {
            var request = new dtoPosConfigurationRequest { infoDev = new deviceInfoType { productName = "S900", firmwareVersion = "1.0.0" } };
            // The configuration comes from the Data terminal and host lines.
            var config = await client.GetPosConfiguration("1001", "demo1234", "12345678", request);
            Assert.Equal("87654321", config.termid);
            Assert.Equal(hostTransportProtocol.TCPIP, config.transportProtocol);
            Assert.Equal("4590", config.tcpPort);
            Assert.Equal(ReturnCode.ERROR_POS_NOT_ENABLED, (await client.GetPosConfiguration("1001", "demo1234", "99999999", request)).errorCode);
        }

        [Fact]
        public async Task Firmware_IsCheckedDownloadedAndConfirmed()
        {
            // Data offers 2.0.0 for S900, so 1.0.0 is behind and 2.0.0 is current; a bad password
            // gives FAILED rather than an error code.
            Assert.Equal(checkUpdateResult.NEW_UPDATE_AVAILABLE, await client.checkForUpdate("1001", "demo1234", "S900", "1.0.0", "12345678", "87654321", "cb2"));
            Assert.Equal(checkUpdateResult.NO_UPDATE_AVAILABLE, await client.checkForUpdate("1001", "demo1234", "S900", "2.0.0", "12345678", "87654321", "cb2"));
            Assert.Equal(checkUpdateResult.FAILED, await client.checkForUpdate("1001", "bad", "S900", "1.0.0", "12345678", "87654321", "cb2"));
            var kit = await client.DownloadValoriSwAsync("1001", "demo1234", "S900", "1.0.0", "12345678", "87654321", "cb2");
            Assert.Contains("S900 2.0.0", Encoding.ASCII.GetString(kit));
            // There is nothing to download for a release that is already current.
            Assert.Null(await client.DownloadValoriSwAsync("1001", "demo1234", "S900", "2.0.0", "12345678", "87654321", "cb2"));
            Assert.True(await client.ConfirmUpdateAsync("1001", "demo1234", "S900", "2.0.0", "12345678", "87654321", "cb2"));
        }

        [Fact]
        public async Task QrPayment_IsCreatedShownFoundAndCancelled()
        {
            // The QR calls below take no credentials; the test logs in first and ignores the
            // result.
            await client.InitAccess("demo", "demo1234");
            var item = await client.PostQrCodeAsync("12.00", "EUR", "coffee");
            Assert.Equal("201", item.statusCode);
            var image = await client.GetImgQrCodeAsync(item.imgUrl);
            // Only the first four bytes of the image are checked.
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, image.Take(4));
            Assert.Equal("Demo Shop", (await client.GetMerchant()).ragionesociale);

            // The status goes from PENDING to MOVED after pre-authorisation, then to CANCELLED
            // after cancellation.
            Assert.Equal("PENDING", (await client.GetTransactionAsync(item.qrCode)).status);
            // An unknown QR code gives null rather than an error object.
            Assert.Null(await client.GetTransactionAsync("QR000000-00000000"));
            Assert.Equal("200", (await client.PreAuthTransactionAsync(item.trans_id)).statusCode);
            Assert.Equal("MOVED", (await client.GetTransactionAsync(item.qrCode)).status);
            Assert.Equal("200", (await client.cancelHiCreditsTransaction(item.trans_id)).statusCode);
            Assert.Equal("CANCELLED", (await client.GetTransactionAsync(item.qrCode)).status);
            Assert.Equal(ReturnCode.ERROR_TRANSACTION_MISSING, (await client.revertHiCreditsTransaction("QR999999")).errorCode);
        }
    }
}
