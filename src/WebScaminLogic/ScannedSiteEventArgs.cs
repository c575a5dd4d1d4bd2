using System;

namespace Raltanex.WebScaminLogic
{
    /// <summary>
    /// The page just scanned (null when the scan completes) and the running counts.
    /// </summary>
    public class ScannedSiteEventArgs : EventArgs
    {
        public ScannedSiteEventArgs(Uri scannedSiteURL, int totalSitesScanned, int workerCount)
        {
            ScannedSiteURL = scannedSiteURL;
            TotalSitesScanned = totalSitesScanned;
            WorkerCount = workerCount;
        }

        public Uri ScannedSiteURL { get; private set; }
        public int TotalSitesScanned { get; private set; }
        public int WorkerCount { get; private set; }
    }
}
