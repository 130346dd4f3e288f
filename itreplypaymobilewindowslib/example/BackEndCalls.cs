// The example's back-end calls of MobilePosClient: transactions, receipts and signature, profile and support.
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.API;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;

/// <summary>
/// Called by the example's Program once a payment exists; it prints each call's outcome and needs
/// an initialised client.
/// </summary>
static class BackEndCalls
{
    /// <summary>
    /// paid is the id of the payment made in Program, reused for the recovery, receipt and
    /// signature calls.
    /// </summary>
    public static async Task Run(MobilePosClient client, string paid)
    {
        // A service receipt the terminal sends unasked (e.g. the totals printed at its keypad): the library uploads it.
        var serviceReceipt = new TaskCompletionSource<string>();
        // TrySetResult keeps only the first receipt, so later ones neither throw nor overwrite it;
        // the rows are trimmed and joined with ' / '.
        client.ConnectionLayerWrapper.ReceiptReceptionEvent += e => serviceReceipt.TrySetResult(string.Join(" / ", e.ReceiptResult.getRows().Select(r => r.getText().Trim())));

        // Transactions: a page of the last two days, the detail of an unknown id, the day's report, a recovery.
        var list = await client.GetTransactionList(1, 2, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
        // The window runs from yesterday to tomorrow, so it covers yesterday's and today's
        // transactions whatever the time of day.
        Console.WriteLine("GetTransactionList page 1 of 2: " + list.Code + ", " + list.NumberTotalTransaction + " found: " +
                          string.Join(", ", list.Result.Select(t => t.transactionId + " " + t.operationType + " " + t.total)));
        // Only Code is printed, since no Result is expected for this id.
        Console.WriteLine("GetTransactionDetail 999: " + (await client.GetTransactionDetail("999")).Code);
        var report = await client.GetTransactionReport(DateTime.Today, DateTime.Today);
        Console.WriteLine("GetTransactionReport today: " + report.numberOfPayments + " payments " + report.totalPayments + ", " +
                          report.numberOfReversals + " reversals " + report.totalReversals);
        // The request marks paid as TransactionOK; the reply is read through statusCode and
        // errorCode rather than Code.
        var recovered = await client.RecoverTransaction(new dtoMposRecoverTransactionRequest { transactionId = paid, transactionStatus = transactionStatus.TransactionOK, undefinedReason = "none" });
        Console.WriteLine("RecoverTransaction " + paid + ": " + recovered.statusCode + " " + recovered.errorCode);

        // Receipts and signature.
        var pdf = await client.GetPDFReceipt(paid);
        // Prints at most the first 8 bytes as ASCII, which for a PDF is its header; the
        // empty-array fallback makes a null reply print an empty length and no text.
        Console.WriteLine("GetPDFReceipt: " + pdf?.Length + " bytes, " + Encoding.ASCII.GetString(pdf ?? new byte[0], 0, Math.Min(8, pdf?.Length ?? 0)).Trim());
        Console.WriteLine("SendReceipt by e-mail: " + await client.SendReceipt(paid, "customer@mail.example", null));
        // An address with no @ shows how SendReceipt answers an invalid recipient.
        Console.WriteLine("SendReceipt to 'nobody': " + await client.SendReceipt(paid, "nobody", null));
        // A signature as the app captures it: a landscape PNG (48 x 16, a black stroke on white).
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAADAAAAAQAQMAAABqYG7yAAAABlBMVEX///8AAABVwtN+AAAARklEQVR42m3MwQmAMBQE0RfNITd/CalEYl8e" +
                                           "gpXZmQbBiziwLMvA8s/OOupgIyU60yv72NeDRs0jIcowVQmiyZWlm8/P7w0/jwsnXMqgygAAAABJRU5ErkJggg==");
        // Three uploads follow: the valid PNG, bytes that are not an image, and a 300000-byte
        // buffer of zeros.
        Console.WriteLine("SaveSignature PNG " + png.Length + " bytes: " + await client.SaveSignature(paid, png));
        Console.WriteLine("SaveSignature not a PNG: " + await client.SaveSignature(paid, Encoding.ASCII.GetBytes("not a picture")));
        Console.WriteLine("SaveSignature of 300000 bytes: " + await client.SaveSignature(paid, new byte[300000]));
        // Reads back whatever signature the back-end kept for paid; the null-conditionals cover a
        // missing reply.
        var signature = await client.GetSignature(paid);
        Console.WriteLine("GetSignature: " + signature?.statusCode + ", " + signature?.RawData?.Length + " bytes");

        // Profile and support.
        var profile = await client.GetMerchantProfileInfo();
        Console.WriteLine("GetMerchantProfileInfo: " + profile.Code + " " + profile.Result?.businessName + " " + profile.Result?.email);
        // The confirmation differs from the new password, to print the refused change.
        var changed = await client.ChangePassword("demo1234", "new5678", "other");
        Console.WriteLine("ChangePassword, confirmation differs: " + changed?.statusCode + " " + changed?.errorCode);
        changed = await client.ChangePassword("demo1234", "new5678", "new5678");
        // The password is set straight back so that the demo credentials used by Initialize stay
        // valid.
        Console.WriteLine("ChangePassword: " + changed?.statusCode + " " + changed?.errorCode + ", back: " + (await client.ChangePassword("new5678", "demo1234", "demo1234"))?.statusCode);
        var questions = await client.GetSupportQuestionList();
        Console.WriteLine("GetSupportQuestionList: " + string.Join(" | ", questions?.question ?? new string[0]));
        // The subject is the first listed question, or null when the list is empty or missing.
        var support = await client.SupportRequest(new dtoSupportPageRequest { id_category = "1", customer_email = "demo@shop.example", subject = questions?.question?.FirstOrDefault(), comments = "since this morning" });
        Console.WriteLine("SupportRequest: " + support?.statusCode);

        // Waits up to 30 s; comparing the finished task with serviceReceipt.Task tells which one
        // completed, and Result is read only in that case, so it never blocks.
        bool received = await Task.WhenAny(serviceReceipt.Task, Task.Delay(30000)) == serviceReceipt.Task;
        Console.WriteLine("service receipt from the terminal (uploaded): " + (received ? serviceReceipt.Task.Result : "none within 30 s"));
    }
}
