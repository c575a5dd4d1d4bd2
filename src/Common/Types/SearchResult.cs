namespace Raltanex.WebTools.Common.Types
{
    /// <summary>
    /// One match of a search in a page's address, text or links.
    /// </summary>
    public class SearchResult
    {
        public enum FoundInEnum
        {
            FoundInURL,
            FoundInText,
            FoundInContentHrefs
        }

        public FoundInEnum FoundIn { get; set; }
        public int StartPosition { get; set; }
        public int Length { get; set; }
        public URLScanResult URLScanResult { get; set; }
    }
}
