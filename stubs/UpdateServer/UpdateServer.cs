// Stand-in for the update server of the updater. Usage: UpdateServer.exe <folder> <port>
// Listens on http://127.0.0.1:<port>/. A request whose path ends in "/getfile" gets the file that the
// folder's version.json names in "document_name" (its file name only, from the folder); any other request
// gets version.json itself, the version document {"version": ..., "document_name": ...}. The folder is
// read on each request, so a new version is served as soon as its files are put there.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

static class UpdateServer
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("Usage: UpdateServer.exe <folder> <port>");
            return 2;
        }
        string folder = Path.GetFullPath(args[0]);
        var listener = new HttpListener();
        string prefix = "http://127.0.0.1:" + int.Parse(args[1]) + "/";
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("Serving " + folder + " on " + prefix);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                string document = File.ReadAllText(Path.Combine(folder, "version.json"));
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                string file = Path.Combine(folder, "version.json");
                if (path.EndsWith("/getfile", StringComparison.OrdinalIgnoreCase))
                {
                    Match name = Regex.Match(document, @"""document_name""\s*:\s*""([^""]*)""");
                    file = Path.Combine(folder, Path.GetFileName(name.Groups[1].Value));
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " -> " + file);
                byte[] body = File.ReadAllBytes(file);
                context.Response.ContentType = file.EndsWith(".json") ? "application/json" : "application/octet-stream";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            catch (IOException e)
            {
                Console.WriteLine(e.Message);
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }
}
