// Stand-in for a PAX card terminal (a device) as the terminal connection layer (MPos) reaches it
// over its USB link bridged to TCP: it listens on 127.0.0.1:<port> where UsbSerial connects and speaks
// the PAX frame protocol (STX, type, version 01, counter, device id, serial, length, BER-TLV body,
// ETX, CRC-32), using the frame rules of MPos's Plugin/Crc32 and Ber/BerTlv. It ACKs each request,
// answers it from the request's values, and sends end-of-session (0x0017) after each operation.
// With a bank host port it relays each payment to 127.0.0.1:<host port> through the phone
// (messages 0x000A-0x000D) and approves it only if the host answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MPos.ConnectionLayer.Ber;
using MPos.ConnectionLayer.Common;
using MPos.ConnectionLayer.Plugin;

namespace PaxTerminal
{
    public sealed class PaxTerminal : IDisposable
    {
        private const int RESULT_OK = 0, RESULT_REFUSED = 1, RESULT_HOST_ERROR = 0x0D;
        private static readonly byte[] USER = { 0x9F, 0x86, 0x10 }, RESULT = { 0x9F, 0x86, 0x11 }, TID = { 0x9F, 0x82, 0x01 },
            TRX = { 0x9F, 0x86, 0x17 }, AMOUNT = { 0x9F, 0x02 }, CURRENCY = { 0x5F, 0x2A }, STAN = { 0x9F, 0x41 },
            RECEIPT = { 0x9F, 0x86, 0x13 }, DATA = { 0x9F, 0x86, 0x20 };

        private readonly TcpListener listener;
        private TcpClient client;
        private int counter = 1, stan, updateSize, updateReceived;
        private byte[][] lastPayment;   // the body values of the last approved payment: amount, transaction id
        private bool lastPaymentReversed;
        private int lastResultType;
        private TlvDataObject[] lastResultBody, reverseInfo;   // reverseInfo: the last approved payment not yet reversed

        public string TerminalId = "12345678";
        public string Serial = "PAX00001";
        public string ClientKey;   // when set, authentication needs this key
        public int HostPort;       // when set, payments are relayed to this bank host port
        public string Model = "D200", Release = "01";   // the product code and release it reports
        public int UpdateRoom = int.MaxValue;           // bytes free for an update kit: a bigger one is refused
        private readonly List<byte> updateKit = new List<byte>();   // the update kit received so far
        public TextWriter Log = TextWriter.Null;

        public PaxTerminal(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PaxTerminal <port> [--tid TERMINALID] [--key PAXCLIENTKEY] [--host BANKHOSTPORT]");
                Environment.Exit(2);
            }
            var terminal = new PaxTerminal(int.Parse(args[0])) { Log = Console.Out };
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--tid") terminal.TerminalId = args[i + 1];
                else if (args[i] == "--key") terminal.ClientKey = args[i + 1];
                else if (args[i] == "--host") terminal.HostPort = int.Parse(args[i + 1]);
            }
            terminal.Start();
            Console.WriteLine("PAX terminal stand-in listening on 127.0.0.1:" + args[0]);
            for (string key; Console.IsInputRedirected && (key = Console.ReadLine()) != null; )   // a line "totals" piped in: the operator prints the totals
                if (key.Trim() == "totals") terminal.PrintTotals();
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    try { Serve(client.GetStream()); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
                    Log.WriteLine("link closed");
                    client.Close();
                }
            }) { IsBackground = true }.Start();
        }

        // The operator prints the totals at the terminal's keypad: the terminal sends them (0x8011), with their receipt, unasked.
        public void PrintTotals()
        {
            if (client?.Connected == true)
                Answer(client.GetStream(), 0x8011, Receipt("TOTALI", "TML " + TerminalId, "OPERAZIONI " + stan));
        }

        // Closes the link to the phone, as a terminal switched off would.
        public void DropLink() => client?.Close();

        public void Dispose()
        {
            listener.Stop();
            DropLink();
        }

        private void Serve(NetworkStream stream)
        {
            while (true)
            {
                var (type, body) = Receive(stream);
                if (type == 0x0006 || (type & 0x8000) != 0)
                    continue;   // ACKs and late answers of the phone
                Send(stream, 0x0006);
                switch (type)
                {
                    case 0x0001: Authenticate(stream, body); break;
                    case 0x0003: Answer(stream, 0x8003, Tlv(TID, Bcd(TerminalId = Hex(body, TID))), Tlv(RESULT, Result(RESULT_OK)), Receipt("DLL", "TML " + TerminalId, "ESEGUITO")); break;
                    case 0x0005: Pay(stream, body); break;
                    case 0x0007: Reverse(stream, body); break;
                    case 0x0008:
                        if (lastResultBody == null) Answer(stream, 0x8008, Tlv(RESULT, Result(RESULT_REFUSED)));
                        else Answer(stream, lastResultType, lastResultBody);
                        break;
                    case 0x001B: Answer(stream, 0x801B, reverseInfo ?? new[] { Tlv(TID, Bcd(TerminalId)), Tlv(RESULT, Result(RESULT_REFUSED)) }); break;
                    case 0x0009: Answer(stream, 0x8009, Tlv(RESULT, Result(RESULT_OK))); break;
                    case 0x0013:
                        updateSize = Utility.buildIntegerValueFromByteArray(Value(body, new byte[] { 0x9F, 0x86, 0x32 }));
                        updateReceived = 0;
                        updateKit.Clear();
                        UpdateStep(stream, 0x8013, updateSize > 0 && updateSize <= UpdateRoom);
                        break;
                    case 0x0014:
                        updateKit.AddRange(Value(body, new byte[] { 0x9F, 0x86, 0x33 }));
                        UpdateStep(stream, 0x8014, (updateReceived = updateKit.Count) <= updateSize);
                        break;
                    case 0x0015: Answer(stream, 0x8015, Tlv(RESULT, Result(Install() ? RESULT_OK : RESULT_REFUSED))); break;
                    default: Answer(stream, type | 0x8000, Tlv(RESULT, Result(RESULT_REFUSED))); break;
                }
            }
        }

        private void Authenticate(NetworkStream stream, TlvDataObject[] body)
        {
            string key = Encoding.UTF8.GetString(Value(body, new byte[] { 0x9F, 0x86, 0x3B }));
            bool allowed = ClientKey == null || ClientKey == key;
            Send(stream, 0x8001, Tlv(RESULT, Result(allowed ? RESULT_OK : RESULT_REFUSED)));
            if (allowed)
                EndSession(stream);
        }

        private void Pay(NetworkStream stream, TlvDataObject[] body)
        {
            byte[] amount = Value(body, AMOUNT), trx = Value(body, TRX);
            int result = amount.All(b => b == 0) ? RESULT_REFUSED : RESULT_OK;
            if (result == RESULT_OK && HostPort != 0 && !AskBankHost(stream, "PAY " + Hex(trx) + " " + Hex(amount)))
                result = RESULT_HOST_ERROR;
            var answer = Operation(result, trx, amount, "ACQUISTO");
            if (result == RESULT_OK)
            {
                lastPayment = new[] { amount, trx };
                lastPaymentReversed = false;
                reverseInfo = answer.Where(t => new[] { TID, RESULT, STAN, new byte[] { 0x9A }, new byte[] { 0x9F, 0x21 }, AMOUNT, new byte[] { 0x9F, 0x06 } }
                                                .Any(tag => tag.SequenceEqual(t.getTag()))).ToArray();
            }
            Answer(stream, 0x8005, answer);
        }

        private void Reverse(NetworkStream stream, TlvDataObject[] body)
        {
            byte[] trx = Value(body, TRX);
            if (lastPayment == null || lastPaymentReversed)
            {
                Answer(stream, 0x8007, Operation(RESULT_REFUSED, trx, new byte[6], "STORNO"));
                return;
            }
            lastPaymentReversed = true;
            reverseInfo = null;
            Answer(stream, 0x8007, Operation(RESULT_OK, trx, lastPayment[0], "STORNO"));
        }

        // The body of a payment or reversal answer; an approved one takes the next STAN and a receipt.
        private TlvDataObject[] Operation(int result, byte[] trx, byte[] amount, string title)
        {
            var now = DateTime.Now;
            long cents = long.Parse("0" + Hex(amount));
            var fields = new List<TlvDataObject>
            {
                Tlv(TID, Bcd(TerminalId)), Tlv(TRX, trx), Tlv(RESULT, Result(result)), Tlv(AMOUNT, amount),
                Tlv(CURRENCY, Bcd("0978")), Tlv(new byte[] { 0x9F, 0x86, 0x1A }, new[] { (byte)(result == RESULT_OK ? 1 : 0) }),
                Tlv(new byte[] { 0x9A }, Bcd(now.ToString("yyMMdd"))), Tlv(new byte[] { 0x9F, 0x21 }, Bcd(now.ToString("HHmmss")))
            };
            if (result != RESULT_OK)
                return fields.ToArray();
            string stanText = (stan = stan % 999999 + 1).ToString("000000");
            fields.AddRange(new[]
            {
                Tlv(STAN, Bcd(stanText)), Tlv(new byte[] { 0x9F, 0x86, 0x18 }, Bcd("4000")), Tlv(new byte[] { 0x9F, 0x01 }, Bcd("012345678901")),
                new TlvDataObject(new byte[] { 0xDF, 0x38 }, "ACQUIRER"), new TlvDataObject(new byte[] { 0x9F, 0x16 }, "123456789012345"),
                new TlvDataObject(new byte[] { 0x5A }, "************0119"), Tlv(new byte[] { 0x9F, 0x06 }, Bcd("A0000000041010")),
                Receipt(title, "TML " + TerminalId + " STAN " + stanText, "DATA " + now.ToString("dd/MM/yy") + " ORA " + now.ToString("HH:mm"),
                        "IMPORTO EUR " + cents / 100 + "," + (cents % 100).ToString("00"), "TRANSAZIONE ESEGUITA")
            });
            return fields.ToArray();
        }

        // Opens the bank host link through the phone, sends the request, polls for the answer, closes it.
        private bool AskBankHost(NetworkStream stream, string request)
        {
            var channel = "127.0.0.1".PadRight(15) + HostPort.ToString().PadRight(5);
            Send(stream, 0x000A, new TlvDataObject(new byte[] { 0xFF, 0x05 }, new[] { new TlvDataObject(new byte[] { 0xDF, 0x56 }, channel) }));
            bool answered = false;
            if (ResultOf(Await(stream, 0x800A)) == RESULT_OK)
            {
                Send(stream, 0x000B, Tlv(DATA, Encoding.ASCII.GetBytes(request + "\n")));
                Await(stream, 0x800B);
                for (int i = 0; i < 50 && !answered; i++)
                {
                    Send(stream, 0x000C, Tlv(new byte[] { 0x9F, 0x86, 0x22 }, new byte[] { 0x01, 0x00 }));
                    answered = Value(Await(stream, 0x800C), DATA).Length > 0;
                    if (!answered)
                        Thread.Sleep(100);
                }
            }
            Send(stream, 0x000D);
            Await(stream, 0x800D);
            return answered;
        }

        // Answers a step of a software update; a refused step ends the update, and with it the session.
        private void UpdateStep(NetworkStream stream, int type, bool ok)
        {
            if (ok)
                Send(stream, type, Tlv(RESULT, Result(RESULT_OK)));
            else
                Answer(stream, type, Tlv(RESULT, Result(RESULT_REFUSED)));
        }

        // Installs a whole kit; one whose first line is "FIRMWARE <its model> <release>" gives the release it then reports.
        private bool Install()
        {
            if (updateSize == 0 || updateReceived != updateSize)
                return false;
            string[] header = Encoding.ASCII.GetString(updateKit.ToArray()).Split('\n')[0].Split(' ');
            if (header.Length == 3 && header[0] == "FIRMWARE" && header[1] == Model)
                Release = header[2];
            return true;
        }

        // Sends the answer to an operation, keeps it for a later "last result" request, then ends the session.
        private void Answer(NetworkStream stream, int type, params TlvDataObject[] body)
        {
            if (type == 0x8003 || type == 0x8005 || type == 0x8007)
            {
                lastResultType = type;
                lastResultBody = body;
            }
            Send(stream, type, body);
            EndSession(stream);
        }

        private void EndSession(NetworkStream stream)
        {
            Send(stream, 0x0017, new TlvDataObject(new byte[] { 0xDF, 0x05 }, "1.0.0"), new TlvDataObject(new byte[] { 0x9F, 0x86, 0x36 }, Model),
                 new TlvDataObject(new byte[] { 0x9F, 0x86, 0x37 }, Release),
                 new TlvDataObject(new byte[] { 0xBF, 0x86, 0x81, 0x00 }, new[] { Tlv(TID, Bcd(TerminalId)), Tlv(new byte[] { 0x9F, 0x82, 0x02 }, new byte[] { 0x30 }) }));
        }

        private void Send(NetworkStream stream, int type, params TlvDataObject[] body)
        {
            lock (listener)   // the keypad's operations write from another thread
                SendFrame(stream, type, body);
        }

        private void SendFrame(NetworkStream stream, int type, TlvDataObject[] body)
        {
            var tlv = new CLBuffer();
            new BerTlv().append(tlv, body);
            byte[] data = tlv.getDataBuffer();
            var frame = new List<byte> { 0x02, (byte)(type >> 8), (byte)type, 0x01, (byte)counter };
            counter = (counter + 1) % 256;
            frame.AddRange(new byte[16]);
            frame.AddRange(Encoding.ASCII.GetBytes(Serial.PadRight(8).Substring(0, 8)));
            frame.AddRange(Utility.buildByteArrayFromNumericValue(data.Length, 4));
            frame.AddRange(data);
            byte[] crc = Crc32.calculate(frame.Skip(1).ToArray());
            frame.Add(0x03);
            frame.AddRange(crc);
            stream.Write(frame.ToArray(), 0, frame.Count);
            Log.WriteLine("-> {0:X4}", type);
        }

        // Reads the next frame whose CRC is right; a frame with a wrong CRC is dropped unanswered.
        private (int, TlvDataObject[]) Receive(NetworkStream stream)
        {
            while (true)
            {
                byte[] header = ReadExactly(stream, 33);
                if (header[0] != 0x02 || header[3] != 0x01)
                    throw new IOException("not a frame start");
                byte[] rest = ReadExactly(stream, Utility.buildIntegerValueFromByteArray(Utility.ArrayCopyOfRange(header, 29, 33)) + 5);
                byte[] covered = header.Skip(1).Concat(rest.Take(rest.Length - 5)).ToArray();
                int type = (header[1] << 8) | header[2];
                if (!Crc32.calculate(covered).SequenceEqual(rest.Skip(rest.Length - 4)))
                {
                    Log.WriteLine("<- {0:X4} with a wrong CRC: dropped", type);
                    continue;
                }
                Log.WriteLine("<- {0:X4}", type);
                return (type, new BerTlv().parse(rest.Take(rest.Length - 5).ToArray()));
            }
        }

        private TlvDataObject[] Await(NetworkStream stream, int expectedType)
        {
            while (true)
            {
                var (type, body) = Receive(stream);
                if (type == expectedType)
                    return body;
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            var bytes = new byte[count];
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(bytes, got, count - got)) == 0)
                    throw new IOException("link closed");
            return bytes;
        }

        private static TlvDataObject Tlv(byte[] tag, byte[] value) => new TlvDataObject(tag, value);
        private static byte[] Bcd(string digits) => Utility.buildByteArrayFromAsciiHexValue(digits.Length % 2 == 0 ? digits : "0" + digits);
        private static byte[] Result(int result) => Utility.buildByteArrayFromNumericValue(result, 4);
        private static int ResultOf(TlvDataObject[] body) => Utility.buildIntegerValueFromByteArray(Value(body, RESULT));
        private static string Hex(byte[] value) => Utility.byteArrayToAsciiHex(value);
        private static string Hex(TlvDataObject[] body, byte[] tag) => Hex(Value(body, tag));
        private static byte[] Value(TlvDataObject[] body, byte[] tag) => body.FirstOrDefault(t => t.getTag().SequenceEqual(tag))?.getValue() ?? new byte[0];

        // Receipt rows in 9F8613: [4 attribute bytes][text]0A; the first row (the title) centred.
        private static TlvDataObject Receipt(params string[] rows)
        {
            var data = new List<byte>();
            for (int i = 0; i < rows.Length; i++)
            {
                data.AddRange(new byte[] { (byte)(i == 0 ? 0x01 : 0x00), 0, 0, 0 });
                data.AddRange(Encoding.ASCII.GetBytes(rows[i]));
                data.Add(0x0A);
            }
            return Tlv(RECEIPT, data.ToArray());
        }
    }
}
