using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Enterprise.Tests
{
    // Runs the updater as its start command does: its own copy in a folder of its own, pointed by its config
    // at the update server stand-in, with the cmd.exe stand-in on the PATH and its own packages folder.
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// BaseDirectory ends with a slash; trimming it lets bin be joined with "/" in paths and
        /// command lines and prepended to PATH as it stands.
        /// </summary>
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        readonly string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        readonly List<string> requests = new List<string>();

        public UpdaterTests()
        {
            Directory.CreateDirectory(dir + "/app");
            Directory.CreateDirectory(dir + "/served");
            foreach (var file in new[] { "Updater.exe", "Windows.dll", "Newtonsoft.Json.dll" })
                File.Copy(Path.Combine(bin, file), Path.Combine(dir, "app", file));
            int port = StandIns.FreePort();
            File.WriteAllText(dir + "/app/Updater.exe.config", "<configuration><appSettings><add key=\"UpdateServerUrl\" "
                + $"value=\"http://127.0.0.1:{port}/api/version/\" /></appSettings></configuration>");
            server = Process.Start(new ProcessStartInfo("mono", $"\"{bin}/UpdateServer.exe\" \"{dir}/served\" {port}")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Lines arrive on a reader thread, hence the lock; the tests later look for lines
            // containing getfile to learn whether a download was requested.
            server.OutputDataReceived += (s, e) => { if (e.Data != null) lock (requests) requests.Add(e.Data); };
            server.BeginOutputReadLine();
            // Waits up to about ten seconds (100 tries, 100 ms apart) for the port to accept
            // connections; if it never does, the constructor still returns and the tests fail
            // later.
            for (int i = 0; i < 100 && !Serving(port); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            // The second test kills the server itself, so Kill is only called on a process that is
            // still running.
            if (!server.HasExited) server.Kill();
            server.WaitForExit(5000);
            Directory.Delete(dir, true);
        }

        static bool Serving(int port)
        {
            try
            {
                using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; }
            }
            catch (SocketException) { return false; }
        }

        void Serve(string version, string documentName)
        {
            // Doubled braces are literal braces in the interpolated string, so the file is a JSON
            // object with version and document_name fields.
            File.WriteAllText(dir + "/served/version.json", $"{{\"version\": \"{version}\", \"document_name\": \"{documentName}\"}}");
        }

        // Runs Updater.exe's Main and returns its exit code and what it logged.
        (int code, string log) RunUpdater()
        {
            var start = new ProcessStartInfo("mono", $"\"{dir}/app/Updater.exe\"") { UseShellExecute = false };
            // bin goes first so its programs are found before any of the same name later in PATH.
            start.EnvironmentVariables["PATH"] = bin + ":" + Environment.GetEnvironmentVariable("PATH");
            start.EnvironmentVariables["APPX_PACKAGES"] = dir + "/packages";
            string log = Path.Combine(dir, "app", "Updater.exe_Log-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt");
            // The log name carries today's date, so it is deleted first to keep an earlier run's
            // text out of this result.
            File.Delete(log);
            using (var updater = Process.Start(start))
            {
                Assert.True(updater.WaitForExit(60000), "the updater did not end");
                return (updater.ExitCode, File.Exists(log) ? File.ReadAllText(log) : "(no log)");
            }
        }

        [Fact]
        public void ANewVersionIsDownloadedUnzippedAndInstalledThenFoundInstalled()
        {
            const string fullName = "Zalvefen_1.0.2.0_x64__8wekyb3d8bbwe";
            // The zip holds one folder named after the version with the appx inside; its text
            // "package" is what the installed copy is compared with below.
            using (var zip = ZipFile.Open(dir + "/served/Zalvefen_1.0.2.0.zip", ZipArchiveMode.Create))
            using (var appx = new StreamWriter(zip.CreateEntry("Zalvefen_1.0.2.0/" + fullName + ".appx").Open()))
                appx.Write("package");
            Serve("1.0.2.0", "Zalvefen_1.0.2.0.zip");

            var (code, log) = RunUpdater();
            Assert.True(code == 0, log);
            Assert.Contains("Installation succeeded!", log);
            Assert.Equal("package", File.ReadAllText($"{dir}/packages/{fullName}/{fullName}.appx"));
            Assert.False(File.Exists(dir + "/app/Zalvefen_1.0.2.0.zip"), "the download is left behind");
            Assert.False(Directory.Exists(dir + "/app/Zalvefen_1.0.2.0"), "the unzipped folder is left behind");

            (code, log) = RunUpdater();
            Assert.True(code == 0, log);
            Assert.Contains("PackageFullName : " + fullName, log);
            Assert.DoesNotContain("Installing", log);
            // Across both runs exactly one getfile request must appear, so the second run found
            // the package installed and downloaded nothing.
            lock (requests) Assert.Single(requests, r => r.Contains("getfile"));
        }

        [Fact]
        public void AVersionDocumentThatIsNotAnObjectOrCannotBeHadIsLoggedAndGivesOne()
        {
            File.WriteAllText(dir + "/served/version.json", "[]");
            var (code, log) = RunUpdater();
            Assert.True(code == 1, log);
            Assert.Contains("Version request failed: ", log);

            // With the server gone the request cannot be made at all, and the updater must report
            // it the same way and still exit with 1.
            server.Kill();
            server.WaitForExit(5000);
            (code, log) = RunUpdater();
            Assert.True(code == 1, log);
            Assert.Contains("Version request failed: ", log);
        }

        [Fact]
        public void ADocumentNameOutsideTheProgramFolderIsRefused()
        {
            // x.zip sits one level above app, where "../x.zip" would resolve from the program
            // folder; the refusal still ends with code 0, the file stays untouched and no getfile
            // request is sent.
            File.WriteAllText(dir + "/x.zip", "outside");
            Serve("1.0.3.0", "../x.zip");

            var (code, log) = RunUpdater();
            Assert.True(code == 0, log);
            Assert.Contains("Invalid document name: ../x.zip", log);
            Assert.Equal("outside", File.ReadAllText(dir + "/x.zip"));
            lock (requests) Assert.DoesNotContain(requests, r => r.Contains("getfile"));
        }
    }
}
