// Example of the mobile POS client library: MobilePosExample.exe <back-end port> <terminal port>, with the
// back-end stand-in and the PAX terminal stand-in listening on 127.0.0.1 at those ports.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.API;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using Windows.Storage;

/// <summary>
/// Drives one session: a failed and a good login, a payment, a reversal, the other demos and a
/// quick payment, then a second merchant whose terminal is not enabled.
/// </summary>
static class Program
{
    /// <summary>
    /// statusChanged wakes WaitFor on each status event, and done is set by each payment or
    /// reversal event; as AutoResetEvents, each Set releases one wait and then resets.
    /// </summary>
    static readonly AutoResetEvent statusChanged = new AutoResetEvent(false), done = new AutoResetEvent(false);

    static void Main(string[] args)
    {
        // args[0] is the back-end port and args[1] the terminal's TCP port; both are set before
        // any client is created.
        Consts.baseIP = "http://127.0.0.1:" + args[0] + "/";
        // The terminal is reached over TCP at 127.0.0.1:PortaTCP (user.config in the app's local folder).
        File.WriteAllText(Path.Combine(ApplicationData.Current.LocalFolder.Path, "user.config"),
            "<configuration><userSettings><setting name=\"Mode\"><value>USB</value></setting>" +
            "<setting name=\"PortaTCP\"><value>" + args[1] + "</value></setting></userSettings></configuration>");
        // Blocks Main on the async run, and GetResult rethrows a failure unwrapped rather than as
        // an AggregateException.
        Run().GetAwaiter().GetResult();
    }

    static async Task Run()
    {
        var client = Watch(new MobilePosClient());
        // The wrong password goes first, so the failed result prints before the good login.
        Console.WriteLine("Initialize demo/wrong: " + await client.Initialize("demo", "wrong"));
        Console.WriteLine("Initialize demo/demo1234: " + await client.Initialize("demo", "demo1234"));
        // The payment waits until the status is POS_OPERATIVO or 60 s have passed.
        WaitFor(client, MobilePosStatusCode.POS_OPERATIVO);

        Console.WriteLine("DoPayment 10.50: " + await client.DoPayment(10.50m, 10.50m, null, null, "example", false));
        // Waits up to 60 s for the payment event; the run continues after that either way, and
        // LastTransactionId is then read.
        done.WaitOne(60000);
        string paid = client.LastTransactionId;
        var detail = await client.GetTransactionDetail(paid);
        Console.WriteLine("at the back-end: " + detail.Code + " " + paid + " " + detail.Result?.total + " " + detail.Result?.transactionStatus);

        // The back-end's reversible transaction, checked against the terminal's reversal information, then reversed.
        var reversible = await client.GetReversibleTransaction();
        Console.WriteLine("GetReversibleTransaction: " + reversible.Code + " " + reversible.Result?.transactionId);
        // The terminal must be operative again before the reversal is sent.
        WaitFor(client, MobilePosStatusCode.POS_OPERATIVO);
        Console.WriteLine("DoReversal " + reversible.Result?.transactionId + ": " + await client.DoReversal(reversible.Result));
        done.WaitOne(60000);
        WaitFor(client, MobilePosStatusCode.POS_OPERATIVO);
        Console.WriteLine("after the reversal: " + (await client.GetReversibleTransaction()).Code);
        await BackEndCalls.Run(client, paid);
        await TerminalCalls.Run(client);

        // Uses the request-object overload of DoPayment, with only the amounts and a note set.
        Console.WriteLine("DoPayment quick 5.00: " + await client.DoPayment(new dtoMposNewTransactionRequest { fullPrice = 5m, total = 5m, note = "cash" }));

        Console.WriteLine("Deinitialize: " + await client.Deinitialize(null, false));
        client.Dispose();

        var other = Watch(new MobilePosClient());
        // A second client logs in with another merchant's credentials, waits for
        // POS_NON_ABILITATO, and then shows the refused payment.
        Console.WriteLine("Initialize bar/bar5678 (its terminals do not include this one): " + await other.Initialize("bar", "bar5678"));
        WaitFor(other, MobilePosStatusCode.POS_NON_ABILITATO);
        Console.WriteLine("DoPayment 1.00: " + await other.DoPayment(1m, 1m, null, null, "refused", false));
        await other.Deinitialize(null, false);
        other.Dispose();
    }

    /// <summary>
    /// Wires the console printers and the signals into a client and returns it, so creation fits in
    /// one expression; both clients share the same two events.
    /// </summary>
    static MobilePosClient Watch(MobilePosClient client)
    {
        client.MobilePosStatusChangedEvent += s => { Console.WriteLine("  status " + s); statusChanged.Set(); };
        client.MobilePosConnectionErrorEvent += e => Console.WriteLine("  connection error " + e);
        client.MobilePosPaymentStatusEvent += r =>
        {
            Console.WriteLine("  payment event: " + r.SaveTransactionCode + ", result " + r.Result.getTransactionResult() + ", amount " + r.Result.getAmount() + ", pan " + r.Result.getPan());
            done.Set();
        };
        client.MobilePosReversalStatusEvent += r =>
        {
            Console.WriteLine("  reversal event: " + r.SaveTransactionCode + ", result " + r.Result.getTransactionResult());
            done.Set();
        };
        return client;
    }

    static void WaitFor(MobilePosClient client, MobilePosStatusCode code)
    {
        var until = DateTime.UtcNow.AddSeconds(60);
        // Wakes at least every 500 ms, or sooner on a status event, until the code matches or 60 s
        // pass; a status reached before the call is caught at once by the loop test.
        while (client.PosStatus.Code != code && DateTime.UtcNow < until)
            statusChanged.WaitOne(500);
    }
}
