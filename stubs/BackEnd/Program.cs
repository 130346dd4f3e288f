// Starts the back-end stand-in: BackEnd.exe [port] [data file]; it serves until the process is stopped.
using System;
using System.IO;
using System.Threading;

namespace BackEnd
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4500;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backend-data.txt");
            var server = new BackEndServer(data) { Log = Console.Out };
            Console.WriteLine("Back-end stand-in on " + server.Start(port) + " with the data of " + data);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
