/*
 * Shared compile-time constant strings: two web addresses, the plugin folder name and one file
 * name used elsewhere.
 */
namespace Raltanex.WebScamin.Classes
{
    public class GlobalConstants
    {
        public const string DONATE_URL = "http://webtoolmaker.example/Donate.aspx";
        public const string WEB_ANALYZER_URL = "http://webtoolmaker.example/WebScamin/";
        public const string WEBSCAMIN_PLUGINS_FOLDER = "WebScaminPlugins";
        public const string FILE_DTICKET = "dticket.xml";
    }
}
