using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Raltanex.Utils.Web
{
    /// <summary>
    /// Asks the Google AJAX web search service for a phrase and reads its JSON answer.
    /// </summary>
    public class GoogleSearch
    {
        private const string SEARCH_URL = "https://ajax.googleapis.com/ajax/services/search/web?v=1.0&q=";
        private readonly string phrase;

        public GoogleSearch(string phrase)
        {
            this.phrase = phrase;
        }

        /// <summary>
        /// Returns the answer, or null when it holds no result.
        /// </summary>
        public GWebSearchResult Search()
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                string json = client.DownloadString(SEARCH_URL + Uri.EscapeDataString(phrase));
                GWebSearchResult result = new JavaScriptSerializer().Deserialize<GWebSearchResult>(json);
                if (result == null || result.responseData == null || result.responseData.results == null || result.responseData.results.Count == 0)
                    return null;
                return result;
            }
        }
    }

    /// <summary>
    /// The JSON answer of the web search service, named as the service names its fields.
    /// </summary>
    public class GWebSearchResult
    {
        public GResponseData responseData { get; set; }
    }

    public class GResponseData
    {
        public List<GResult> results { get; set; }
    }

    public class GResult
    {
        public string unescapedUrl { get; set; }
    }
}
