// Drives a PAX terminal through the connection layer: usage MPosExample <terminal TCP port>.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MPos.ConnectionLayer;
using Windows.Storage;

class Program
{
    /// <summary>
    /// Shared by every event handler below: each handler calls Set once, and each WaitOne in Main,
    /// Connect and Run takes one signal, because an AutoResetEvent resets itself on release. A
    /// signal that no wait consumes would release the next wait at once.
    /// </summary>
    static readonly AutoResetEvent done = new AutoResetEvent(false);
    /// <summary>
    /// The one instance from getInstance; all handlers and calls below go through it.
    /// </summary>
    static readonly ConnectionLayer cl = ConnectionLayer.getInstance();

    static void Main(string[] args)
    {
        // All handlers are attached before startup(), so the started event and every later event
        // find a subscriber.
        cl.ConnectionLayerStartedEvent += () => { Console.WriteLine("started"); done.Set(); };
        cl.PosConnectionEvent += () => { Console.WriteLine("connected: terminal " + cl.getTerminalId() + ", " + cl.getPosId()); done.Set(); };
        cl.PosConnectionErrorEvent += e => { Console.WriteLine("connection error: " + e.getConnectionErrorCode()); done.Set(); };
        cl.DllCompletedEvent += r => { Print("configured", r); done.Set(); };
        cl.PaymentCompletedEvent += r => { Print("payment", r); Console.WriteLine("  amount " + r.getAmount() + " pan " + r.getPan()); done.Set(); };
        cl.ReversalCompletedEvent += r => { Print("reversal", r); Console.WriteLine("  amount " + r.getAmount()); done.Set(); };
        cl.startup();
        // Blocks until ConnectionLayerStartedEvent has fired.
        done.WaitOne();

        // A port where nothing listens: the connection fails.
        var unused = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 makes the system pick a free loopback port. Its number is read before Stop
        // releases it.
        unused.Start();
        int port = ((IPEndPoint)unused.LocalEndpoint).Port;
        unused.Stop();
        Connect(port);
        // Teardown after the failed attempt; the loop polls until getCurrentPos() returns null
        // before the real terminal is connected.
        cl.disconnectPos();
        while (cl.getCurrentPos() != null) Thread.Sleep(200);

        // With no argument this throws IndexOutOfRangeException, and with a non-numeric one it
        // throws FormatException.
        Connect(int.Parse(args[0]));
        var bankHost = new BankHost();
        bankHost.setIpAddress("127.0.0.1");
        bankHost.setTcpPort(4000);
        bankHost.setGtId("123456");
        Run(() => cl.dll("87654321", bankHost, "1"));
        Run(() => cl.payment(1050, "1234", true));
        // Read straight after the payment, with no event awaited. It may be null, hence
        // info?.Amount and the "none" branch in Print.
        var info = cl.reverseInfoResult();
        Print("reversible payment", info);
        Console.WriteLine("  amount " + info?.Amount);
        while (cl.getPosStatus().getPosStatusCode() != PosStatusCode.POS_STATUS_OPERATIVE) Thread.Sleep(100);
        // The first argument is the transaction id "1234" given to the payment above; "1235" is
        // the id of the reversal itself.
        Run(() => cl.reversePayment("1234", "1235"));
        Run(() => cl.payment(0, "1236", true));
        Print("last result", cl.getLastTransactionResult());
        Print("reversible payment", cl.reverseInfoResult());
        cl.disconnectPos();
        cl.shutdown();
    }

    // The transport comes from user.config in the local folder: Mode USB is a TCP link to 127.0.0.1:PortaTCP.
    static void Connect(int port)
    {
        // Rewritten on every Connect, so the second call replaces the unused port with args[0].
        File.WriteAllText(Path.Combine(ApplicationData.Current.LocalFolder.Path, "user.config"),
            "<configuration><userSettings><setting name=\"Mode\"><value>USB</value></setting>" +
            "<setting name=\"PortaTCP\"><value>" + port + "</value></setting></userSettings></configuration>");
        cl.connectPos(new PaxD200DeviceIdentifier { username = "user1", paxClientKey = "key1" });
        // Both PosConnectionEvent and PosConnectionErrorEvent set done, so this returns on success
        // and on failure alike.
        done.WaitOne();
    }

    // Starts an operation, waits for its event, then for the terminal to be operative again.
    static void Run(Action operation)
    {
        operation();
        // Waits for the completion event that matches the operation: DllCompletedEvent,
        // PaymentCompletedEvent or ReversalCompletedEvent.
        done.WaitOne();
        while (cl.getPosStatus().getPosStatusCode() != PosStatusCode.POS_STATUS_OPERATIVE) Thread.Sleep(100);
    }

    static void Print(string what, TransactionResult r)
    {
        if (r == null) { Console.WriteLine(what + ": none"); return; }
        Console.WriteLine(what + ": " + r.getTransactionResult() + " transaction " + r.getTransactionId() + " stan " + r.getStan());
        // Receipt rows are numbered from 1 up to getNumReceiptRows() inclusive. isReceiptPresent()
        // is checked before each getReceipt() call, so a result with no receipt prints no rows.
        for (int i = 1; r.isReceiptPresent() && i <= r.getReceipt().getNumReceiptRows(); i++)
            Console.WriteLine("  | " + r.getReceipt().getReceiptRowByRowNumber(i).getText());
    }
}
