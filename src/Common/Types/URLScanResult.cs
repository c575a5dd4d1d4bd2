using System;
using System.Collections.Generic;
using System.Linq;

namespace Raltanex.WebTools.Common.Types
{
    /// <summary>
    /// One page of a scan: its address, text and links, and the pages scanned from its links.
    /// </summary>
    [Serializable]
    public class URLScanResult
    {
        public URLScanResult(Uri url, URLScanResult parent)
        {
            URL = url;
            Parrent = parent;
            Level = parent == null ? 0 : parent.Level + 1;
        }

        public Uri URL { get; set; }
        public URLScanResult Parrent { get; set; }
        /// <summary>
        /// Set on the top node of a scan only.
        /// </summary>
        public WebScanResult ParrentWebScanResult { get; set; }
        public List<URLScanResult> ChildWebSearchResults { get; set; } = new List<URLScanResult>();
        public int Level { get; set; }
        public string SiteText { get; set; }
        public string ExceptionMessage { get; set; }
        /// <summary>
        /// Every link on the page in page order, repeats kept.
        /// </summary>
        public List<Uri> ContentHrefs { get; set; } = new List<Uri>();

        /// <summary>
        /// A page that was fetched has its text or the message of its failure.
        /// </summary>
        internal bool IsScanned
        {
            get { return SiteText != null || ExceptionMessage != null; }
        }

        public int GetDescendantCount()
        {
            return GetDescendants().Count();
        }

        internal IEnumerable<URLScanResult> GetDescendants()
        {
            return ChildWebSearchResults.SelectMany(child => new[] { child }.Concat(child.GetDescendants()));
        }

        /// <summary>
        /// Counts addresses over this page and everything below it: with onlyScanned the address of
        /// each page below it, else every link of those pages; keyed by host or by whole address.
        /// </summary>
        public Dictionary<string, int> DistinctURL(bool onlyScanned, bool byHost)
        {
            IEnumerable<Uri> counted = onlyScanned
                ? GetDescendants().Select(page => page.URL)
                : new[] { this }.Concat(GetDescendants()).SelectMany(page => page.ContentHrefs);
            return counted.GroupBy(uri => byHost ? uri.Host : uri.AbsoluteUri)
                          .ToDictionary(group => group.Key, group => group.Count());
        }
    }
}
