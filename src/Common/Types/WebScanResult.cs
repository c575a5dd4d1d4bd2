using System;
using System.Linq;

namespace Raltanex.WebTools.Common.Types
{
    /// <summary>
    /// One scan: its top page and when and how deep it ran.
    /// </summary>
    [Serializable]
    public class WebScanResult
    {
        public URLScanResult Result { get; set; }
        public DateTime ScanStart { get; set; }
        public TimeSpan ScanDuration { get; set; }
        public int MaxLevel { get; set; }

        public int GetTotalSitesScanned()
        {
            return new[] { Result }.Concat(Result.GetDescendants()).Count(page => page.IsScanned);
        }
    }
}
