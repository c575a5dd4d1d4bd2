using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Raltanex.WebTools.Common.Enums;
using Raltanex.WebTools.Common.Types;

namespace Raltanex.WebScaminLogic
{
    /// <summary>
    /// Scans pages from the start addresses down to a depth: each page is fetched, its visible text
    /// and links kept, and the links that pass the filters are scanned as its children, each
    /// address once per scan.
    /// </summary>
    public class WebScanner
    {
        private readonly List<Uri> sites;
        private readonly int maxLevel;
        private readonly List<string> onlyURLThanContains;
        private readonly List<string> onlyURLThanNOTContains;
        private readonly int maxThreads;
        private readonly int timeOut;
        private readonly int nextRequestPause;

        /// <summary>
        /// Elements that stand on lines of their own in the page's text.
        /// </summary>
        private static readonly string[] BLOCK_TAGS = { "title", "br", "p", "div", "li", "tr", "h1", "h2", "h3", "h4", "h5", "h6" };

        private readonly object sync = new object();
        private readonly Queue<URLScanResult> pending = new Queue<URLScanResult>();
        private readonly HashSet<string> visited = new HashSet<string>();
        private int running;
        private int scanned;
        private bool stopping;
        private bool completed;

        public WebScanner(List<Uri> sites, int maxLevel, List<string> onlyURLThanContains, List<string> onlyURLThanNOTContains,
            int maxThreads, int timeOut, int nextRequestPause)
        {
            this.sites = sites;
            this.maxLevel = maxLevel;
            this.onlyURLThanContains = onlyURLThanContains;
            this.onlyURLThanNOTContains = onlyURLThanNOTContains;
            this.maxThreads = maxThreads;
            this.timeOut = timeOut;
            this.nextRequestPause = nextRequestPause;
            Result = new WebScanResult { MaxLevel = maxLevel };
        }

        public WebScanResult Result { get; private set; }
        public WebScanMethodEnum ScanMethod { get; private set; }

        /// <summary>
        /// Raised after every page, on the thread that scanned it.
        /// </summary>
        public event EventHandler<ScannedSiteEventArgs> SiteScanned;

        /// <summary>
        /// Raised once, when the last page is done or after StopScan when the running pages are.
        /// </summary>
        public event EventHandler<ScannedSiteEventArgs> ScanCompleted;

        /// <summary>
        /// Starts the scan and returns: Tasks runs a task per page on the thread pool, ThreadPool
        /// does the same with at most maxThreads pages at once, Synchronous runs one page after
        /// another on the caller's synchronization context.
        /// </summary>
        public void Scan(WebScanMethodEnum scanMethod)
        {
            ScanMethod = scanMethod;
            Result.ScanStart = DateTime.Now;
            lock (sync)
            {
                if (sites.Count == 1)
                {
                    Result.Result = new URLScanResult(sites[0], null);
                    visited.Add(AddressKey(sites[0]));
                    pending.Enqueue(Result.Result);
                }
                else
                {
                    // The top node stands for the list and is never fetched.
                    Result.Result = new URLScanResult(new Uri(string.Format("scan:{0}-urls", sites.Count)), null);
                    Result.Result.ContentHrefs.AddRange(sites);
                    foreach (Uri site in sites.Where(site => !visited.Contains(AddressKey(site))))
                        AddPage(Result.Result, site);
                }
            }
            Result.Result.ParrentWebScanResult = Result;

            if (scanMethod == WebScanMethodEnum.Synchronous)
                (SynchronizationContext.Current ?? new SynchronizationContext()).Post(state => ScanSynchronous(), null);
            else
                Dispatch();
        }

        /// <summary>
        /// Lets no new page start; ScanCompleted follows when the running pages are done.
        /// </summary>
        public void StopScan()
        {
            lock (sync)
                stopping = true;
            if (ScanMethod != WebScanMethodEnum.Synchronous)
                Dispatch();
        }

        private void ScanSynchronous()
        {
            while (true)
            {
                URLScanResult page;
                lock (sync)
                {
                    if (stopping || pending.Count == 0)
                        break;
                    page = pending.Dequeue();
                    running = 1;
                }
                ScanPage(page);
            }
            lock (sync)
            {
                running = 0;
                completed = true;
            }
            Complete();
        }

        /// <summary>
        /// Starts the pending pages the mode allows, and completes the scan when none runs.
        /// </summary>
        private void Dispatch()
        {
            bool finished;
            lock (sync)
            {
                while (!stopping && pending.Count > 0 && (ScanMethod == WebScanMethodEnum.Tasks || running < maxThreads))
                {
                    URLScanResult page = pending.Dequeue();
                    running++;
                    Task.Factory.StartNew(() => ScanParallel(page));
                }
                finished = running == 0 && !completed;
                completed |= finished;
            }
            if (finished)
                Complete();
        }

        private void ScanParallel(URLScanResult page)
        {
            ScanPage(page);
            lock (sync)
                running--;
            Dispatch();
        }

        /// <summary>
        /// Fetches the page after the pause, keeps its text and links or the message of its failure,
        /// queues its links as children while its level is below the maximum, and reports it.
        /// </summary>
        private void ScanPage(URLScanResult page)
        {
            Thread.Sleep(nextRequestPause);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(page.URL);
                request.Timeout = timeOut;
                request.ReadWriteTimeout = timeOut;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    HtmlDocument document = new HtmlDocument();
                    document.Load(response.GetResponseStream(), true);
                    ReadPage(page, document, response.ResponseUri);
                }
            }
            catch (Exception ex)
            {
                page.ExceptionMessage = ex.Message;
            }

            ScannedSiteEventArgs args;
            lock (sync)
            {
                if (page.Level < maxLevel)
                    foreach (Uri link in page.ContentHrefs.Where(link => !visited.Contains(AddressKey(link)) && PassesFilters(link)))
                        AddPage(page, link);
                args = new ScannedSiteEventArgs(page.URL, ++scanned, running);
            }
            if (SiteScanned != null)
                SiteScanned(this, args);
        }

        private static void ReadPage(URLScanResult page, HtmlDocument document, Uri baseUri)
        {
            List<Uri> links = new List<Uri>();
            foreach (HtmlNode anchor in document.DocumentNode.Descendants("a").Where(anchor => anchor.Attributes["href"] != null))
            {
                Uri link;
                if (Uri.TryCreate(baseUri, HtmlEntity.DeEntitize(anchor.Attributes["href"].Value).Trim(), out link) &&
                    (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                    links.Add(link);
            }

            foreach (HtmlNode hidden in document.DocumentNode.Descendants()
                         .Where(node => node.Name == "script" || node.Name == "style" || node.NodeType == HtmlNodeType.Comment).ToList())
                hidden.Remove();
            foreach (HtmlNode block in document.DocumentNode.Descendants().Where(node => BLOCK_TAGS.Contains(node.Name)).ToList())
            {
                block.ParentNode.InsertBefore(document.CreateTextNode("\n"), block);
                block.ParentNode.InsertAfter(document.CreateTextNode("\n"), block);
            }
            page.SiteText = string.Join(Environment.NewLine, HtmlEntity.DeEntitize(document.DocumentNode.InnerText)
                                                                        .Split('\r', '\n')
                                                                        .Select(line => line.Trim())
                                                                        .Where(line => line.Length > 0));
            page.ContentHrefs = links;
        }

        private void AddPage(URLScanResult parent, Uri url)
        {
            URLScanResult page = new URLScanResult(url, parent);
            parent.ChildWebSearchResults.Add(page);
            visited.Add(AddressKey(url));
            pending.Enqueue(page);
        }

        private bool PassesFilters(Uri link)
        {
            string address = link.AbsoluteUri;
            return (onlyURLThanContains == null || onlyURLThanContains.Any(address.Contains)) &&
                   (onlyURLThanNOTContains == null || !onlyURLThanNOTContains.Any(address.Contains));
        }

        /// <summary>
        /// A link to a part of a page is the page's address.
        /// </summary>
        private static string AddressKey(Uri url)
        {
            return url.GetLeftPart(UriPartial.Query);
        }

        /// <summary>
        /// Drops the pages a stop left unscanned, sets the duration and reports the end.
        /// </summary>
        private void Complete()
        {
            RemoveUnscanned(Result.Result);
            Result.ScanDuration = DateTime.Now - Result.ScanStart;
            if (ScanCompleted != null)
                ScanCompleted(this, new ScannedSiteEventArgs(null, scanned, 0));
        }

        private static void RemoveUnscanned(URLScanResult page)
        {
            page.ChildWebSearchResults.RemoveAll(child => !child.IsScanned);
            page.ChildWebSearchResults.ForEach(RemoveUnscanned);
        }
    }
}
