using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BackEnd;
using it.reply.pay.mobile.windows.lib.Common;

namespace Enterprise.Tests
{
    // What the tests do to reach the stand-ins: a free port, the terminal's transport, the back-end.
    static class StandIns
    {
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // The connection layer reaches the terminal over TCP at 127.0.0.1:PortaTCP, as user.config in the local folder says.
        internal static void WriteUserConfig(string folder, int terminalPort)
        {
            File.WriteAllText(Path.Combine(folder, "user.config"), "<configuration><userSettings><setting name=\"Mode\"><value>USB</value></setting>" +
                              "<setting name=\"PortaTCP\"><value>" + terminalPort + "</value></setting></userSettings></configuration>");
        }

        // The mobile POS client's local folders, and a back-end stand-in serving the given data at Consts.baseIP.
        internal static BackEndServer StartBackEnd(string folder, TextWriter log, params string[] data)
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("WINRT_LOCAL_FOLDER", folder);
            Environment.SetEnvironmentVariable("WINRT_LOCAL_CACHE_FOLDER", Path.Combine(folder, "LocalCache"));
            File.WriteAllLines(Path.Combine(folder, "backend.txt"), data);
            var server = new BackEndServer(Path.Combine(folder, "backend.txt")) { Log = log ?? TextWriter.Null };
            Consts.baseIP = server.Start(FreePort());
            return server;
        }
    }
}
