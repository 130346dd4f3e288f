/*
 * Checks the USB gateway's TCP-to-serial bridge without hardware. socat joins two pseudo-terminals
 * linked as com and device in a fresh temp folder, a UsbTcpServer is pointed at com and a free TCP
 * port, and the test reads at device what a TCP client sent. Messages from the server's
 * DebugMonitor event are gathered into log under a lock and searched by HasLogged, which is how
 * the test learns that a closed client was dropped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using USB_Gateway.Lib;
using Xunit;

namespace Enterprise.Tests
{
    // The serial port is one end of a socat pseudo-terminal pair; the other end stands for the device.
    public class UsbGatewayTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "usbgw-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly List<string> log = new List<string>();

        public UsbGatewayTests()
        {
            Directory.CreateDirectory(dir);
            // raw,echo=0 makes both ends pass bytes unchanged without echoing them back.
            socat = Process.Start(new ProcessStartInfo("socat",
                $"pty,raw,echo=0,link={dir}/com pty,raw,echo=0,link={dir}/device") { UseShellExecute = false });
            // Waits up to about five seconds for socat to create the device link.
            for (int i = 0; i < 50 && !File.Exists(dir + "/device"); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            socat.Kill();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BytesFromATcpClientReachTheSerialPortAndAClosedClientIsDropped()
        {
            int port = StandIns.FreePort();
            var server = new UsbTcpServer(dir + "/com", port, false);
            server.DebugMonitor += m => { lock (log) log.Add(m); };
            try
            {
                using (var device = new FileStream(dir + "/device", FileMode.Open, FileAccess.Read))
                {
                    var client = new TcpClient();
                    // The server may not be listening yet, so connecting is retried up to 50
                    // times, 100 ms apart.
                    for (int i = 0; i < 50 && !client.Connected; i++)
                    {
                        try { client.Connect(IPAddress.Loopback, port); } catch (SocketException) { Thread.Sleep(100); }
                    }
                    var sent = new byte[] { 0x02, 0x41, 0x42, 0x03 };
                    client.GetStream().Write(sent, 0, sent.Length);

                    var got = new byte[sent.Length];
                    int n = 0;
                    var read = device.ReadAsync(got, 0, got.Length);
                    // A read can return fewer bytes than asked; the next read continues at offset
                    // n. If any read takes over 5 seconds the loop ends early and the comparison
                    // below fails.
                    while (n < got.Length && read.Wait(5000))
                    {
                        n += read.Result;
                        if (n < got.Length) read = device.ReadAsync(got, n, got.Length - n);
                    }
                    Assert.Equal(sent, got);

                    client.Close();
                    for (int i = 0; i < 50 && !HasLogged("Connection closed by Poll"); i++) Thread.Sleep(100);
                    Assert.True(HasLogged("Connection closed by Poll"), string.Join("\n", log));
                }
            }
            finally
            {
                // Being in finally, the server is stopped even when a connect, read or assertion
                // throws.
                server.Stop();
            }
        }

        bool HasLogged(string text)
        {
            lock (log) return log.Any(m => m.Contains(text));
        }
    }
}
