/*
 * Test fixtures. Sample builds a fixed four-page scan result and writes values in the results-file
 * layout, each into a new temp folder of its own. TestSite serves a small set of linked HTML pages
 * over HTTP on a free loopback port until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using Raltanex.WebTools.Common.Types;

namespace WebScamin.Tests
{
    static class Sample
    {
        /// <summary>
        /// A scan of site.test: the top page, page a below it with page c below that, and page b
        /// that failed.
        /// </summary>
        public static WebScanResult Result()
        {
            // The root links to a twice, so link counts include a duplicate; other.test appears
            // only as a link target, never as a scanned page.
            URLScanResult top = Page(null, "http://site.test/", "Welcome to the apple shop",
                "http://site.test/a", "http://site.test/b", "http://other.test/x", "http://site.test/a");
            URLScanResult a = Page(top, "http://site.test/a", "Apple pie and apple juice. Pineapple.",
                "http://site.test/", "http://site.test/c", "http://other.test/y");
            Page(a, "http://site.test/c", "Cherries", "http://other.test/z?q=1,2");
            // Page b has no text, only the failure message.
            Page(top, "http://site.test/b", null).ExceptionMessage = "The remote server returned an error: (404) Not Found.";
            return new WebScanResult { Result = top, ScanStart = new DateTime(2026, 12, 1, 10, 0, 0), ScanDuration = TimeSpan.FromSeconds(3), MaxLevel = 2 };
        }

        private static URLScanResult Page(URLScanResult parent, string url, string text, params string[] links)
        {
            // The child is appended to its parent's list here, so call order sets child order: a
            // comes before b under the root.
            URLScanResult page = new URLScanResult(new Uri(url), parent) { SiteText = text, ContentHrefs = links.Select(link => new Uri(link)).ToList() };
            if (parent != null)
                parent.ChildWebSearchResults.Add(page);
            return page;
        }

        /// <summary>
        /// Writes a results file as the program saves it: "WSRF", the version, the result.
        /// </summary>
        public static string WriteResults(object result, string header = "WSRF", byte version = 1)
        {
            string path = Path.Combine(TempFolder(), "scan.webres");
            using (FileStream stream = File.Create(path))
            {
                // Only the first four characters are written; a header shorter than four
                // characters makes Write throw ArgumentException.
                stream.Write(Encoding.ASCII.GetBytes(header), 0, 4);
                stream.WriteByte(version);
                // BinaryFormatter records the object's type, so any serializable object can be
                // written, including types other than a scan result.
                new BinaryFormatter().Serialize(stream, result);
            }
            return path;
        }

        public static string TempFolder()
        {
            // A new GUID in N format, 32 hex digits, gives every call its own folder; the folders
            // are not deleted here.
            string folder = Path.Combine(Path.GetTempPath(), "webscamin-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// A few linked pages served on 127.0.0.1: / links to a, b, missing (404) and skip; a links to
    /// c, and c to d.
    /// </summary>
    sealed class TestSite : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Pages are keyed by absolute path, and any other path, such as /missing, gets a 404 with
        /// 'not found'. The links use relative, root-relative and fragment forms.
        /// </summary>
        private readonly Dictionary<string, string> pages = new Dictionary<string, string>
        {
            { "/", "<html><head><title>Home</title><script>var hidden;</script></head><body><p>Welcome &amp; hello</p>" +
                   "<a href='a'>A</a> <a href='/b'>B</a> <a href='missing'>gone</a> <a href='skip'>S</a> <a href='a#top'>A again</a></body></html>" },
            { "/a", "<html><body><p>Apples</p><a href='c'>C</a><a href='/'>home</a></body></html>" },
            { "/b", "<html><body>Bananas</body></html>" },
            { "/c", "<html><body>Cherries <a href='d'>D</a></body></html>" },
            { "/d", "<html><body>Dates</body></html>" },
            { "/skip", "<html><body>Skipped</body></html>" },
        };

        public TestSite()
        {
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // HttpListener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            // HttpListener needs the prefix to end with a slash, which Root does.
            listener.Prefixes.Add(Root);
            listener.Start();
            // A background thread, so it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Root { get; private set; }

        public Uri Url(string path)
        {
            // Paths resolve against Root: Url("a") and Url("/a") both give Root followed by a.
            return new Uri(new Uri(Root), path);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext blocks until a request arrives; once Dispose closes the listener it
                // throws, and the thread ends.
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string page;
                // The lookup uses AbsolutePath, so a query string does not change which page is
                // served.
                context.Response.StatusCode = pages.TryGetValue(context.Request.Url.AbsolutePath, out page) ? 200 : 404;
                byte[] body = Encoding.UTF8.GetBytes(page ?? "not found");
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Close finishes the response and sends it to the client.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
