/*
 * Runs the scanner and its forms end to end against a local TestSite, with every test body on the
 * single UI thread that Ui.Run provides. The helpers find controls by name and flatten a result
 * tree into one path string for short assertions. ScanAndWait starts a scan and pumps messages
 * until it completes. The tests cover a scan started from the menu and bound into the main tree,
 * each scan method, link filters, several addresses, stopping a synchronous scan, input mistakes
 * reported in message boxes, and when the worker count can be edited. Some tests set
 * Settings.Default values first so the forms start from a known tab or method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Raltanex.WebScamin;
using Raltanex.WebScamin.Properties;
using Raltanex.WebScaminLogic;
using Raltanex.WebTools.Common.Enums;
using Raltanex.WebTools.Common.Types;
using Xunit;

namespace WebScamin.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// Searches nested controls too, and Single throws when the name matches no control or more
        /// than one, so a renamed control fails the test at once.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Renders a page as its absolute path, followed by its children's shapes in parentheses
        /// separated by spaces. For example, a root with child /a, which has child /c, and a leaf
        /// /b gives "/(/a(/c) /b)". Leaf pages get no parentheses.
        /// </summary>
        private static string Shape(URLScanResult page)
        {
            string children = string.Join(" ", page.ChildWebSearchResults.Select(Shape));
            return page.URL.AbsolutePath + (children.Length > 0 ? "(" + children + ")" : "");
        }

        /// <summary>
        /// Subscribes before calling Scan so no event is missed, then pumps messages until
        /// ScanCompleted fires. The extra DoEvents lets queued handlers run before the check that
        /// completion came exactly once. Returns the same scanner so callers can chain to its
        /// Result.
        /// </summary>
        private static WebScanner ScanAndWait(WebScanner scanner, WebScanMethodEnum method, List<ScannedSiteEventArgs> reports = null)
        {
            int completions = 0;
            // List is not safe for concurrent adds, so adds from the scanning threads are
            // serialized on the scanner.
            scanner.SiteScanned += (sender, e) => { lock (scanner) if (reports != null) reports.Add(e); };
            scanner.ScanCompleted += (sender, e) => completions++;
            scanner.Scan(method);
            Ui.WaitUntil(() => completions > 0);
            Application.DoEvents();
            Assert.Equal(1, completions);
            return scanner;
        }

        [Fact]
        public void AScanStartedFromTheMenuIsBoundIntoTheTree()
        {
            using (TestSite site = new TestSite())
                Ui.Run(() =>
                {
                    // Pins the first tab so the single-address combo box is the input the form
                    // reads.
                    Settings.Default.ScanWebForm_SelectedTab = 0;
                    MainF main = new MainF(new string[0]);
                    main.Show();
                    // Registered before the menu click, so its timer ticks also run while the scan
                    // form opened by that click is showing.
                    Ui.WhenShown("ScanWebForm", form =>
                    {
                        Find<ComboBox>(form, "cbURL").Text = site.Root;
                        // Depth 1 keeps the tree to the root and its direct links, which is all
                        // the expected shape holds.
                        Find<NumericUpDown>(form, "numMaxLevel").Value = 1;
                        Find<Button>(form, "btnStartScan").PerformClick();
                        Button ok = Find<Button>(form, "btnOk");
                        // OK becomes enabled only once the scan has ended; clicking it then lets
                        // the test go on to read the bound tree.
                        Ui.OnTicks(() => ok.Enabled && Click(ok));
                    });
                    Ui.Click(main, "tsMenuStartScan");

                    TreeNode top = main.bindableTreeView.Nodes.Cast<TreeNode>().Single();
                    // With no exclusion list, /skip appears here as a child, unlike in the theory
                    // below.
                    Assert.Equal("/(/a /b /missing /skip)", Shape((URLScanResult)top.Tag));
                    Assert.Equal(site.Root, main.linkLabel.Text);
                    Assert.Contains("Welcome & hello", main.richTextBox.Text);
                });
        }

        /// <summary>
        /// Returns true so a click can end an OnTicks loop within one expression.
        /// </summary>
        private static bool Click(Button button)
        {
            button.PerformClick();
            return true;
        }

        [Theory]
        [InlineData(WebScanMethodEnum.Tasks)]
        [InlineData(WebScanMethodEnum.ThreadPool)]
        [InlineData(WebScanMethodEnum.Synchronous)]
        public void EachModeScansTheLinksDownToTheDepthOnceEach(WebScanMethodEnum method)
        {
            using (TestSite site = new TestSite())
                Ui.Run(() =>
                {
                    List<ScannedSiteEventArgs> reports = new List<ScannedSiteEventArgs>();
                    // With these arguments the tree reaches two levels below the root (/a then
                    // /c), and addresses containing skip are not followed.
                    WebScanner scanner = new WebScanner(new List<Uri> { site.Url("/") }, 2, null, new List<string> { "skip" }, 2, 5000, 0);
                    ScanAndWait(scanner, method, reports);

                    URLScanResult top = scanner.Result.Result;
                    Assert.Equal("/(/a(/c) /b /missing)", Shape(top));
                    // ContentHrefs keeps every link on the root in page order, including the
                    // excluded skip and the fragment link a#top. Only the children are filtered,
                    // and a#top yields no second /a child.
                    Assert.Equal(new[] { "a", "b", "missing", "skip", "a#top" }, top.ContentHrefs.Select(link => link.AbsoluteUri.Substring(site.Root.Length)));
                    // The expected text is written with CRLF and converted, so the check holds on
                    // any platform newline.
                    Assert.Equal("Home\r\nWelcome & hello\r\nA B gone S A again".Replace("\r\n", Environment.NewLine), top.SiteText);
                    // /missing is the third child; a failed fetch keeps its error message and has
                    // no text.
                    Assert.Contains("404", top.ChildWebSearchResults[2].ExceptionMessage);
                    Assert.Null(top.ChildWebSearchResults[2].SiteText);
                    // Five pages are reported: the root, /a, /c, /b and /missing.
                    Assert.Equal(5, reports.Count);
                    Assert.Equal(5, reports.Max(report => report.TotalSitesScanned));
                    // The allowed maximum number of workers is 5 for Tasks, 2 for ThreadPool and 1
                    // for Synchronous.
                    Assert.True(reports.Max(report => report.WorkerCount) <= (method == WebScanMethodEnum.Tasks ? 5 : method == WebScanMethodEnum.ThreadPool ? 2 : 1));
                    Assert.Same(scanner.Result, top.ParrentWebScanResult);
                    Assert.True(scanner.Result.ScanDuration > TimeSpan.Zero);
                });
        }

        [Fact]
        public void OnlyLinksContainingAFilterStringAreFollowed()
        {
            using (TestSite site = new TestSite())
                Ui.Run(() =>
                {
                    // Only /a and /c pass the filters, so /b and /missing are dropped even though
                    // the depth of 5 would allow them.
                    WebScanner scanner = new WebScanner(new List<Uri> { site.Url("/") }, 5, new List<string> { "/a", "/c" }, null, 2, 5000, 0);
                    Assert.Equal("/(/a(/c))", Shape(ScanAndWait(scanner, WebScanMethodEnum.Tasks).Result.Result));
                });
        }

        [Fact]
        public void SeveralAddressesGetATopNodeThatStandsForTheList()
        {
            using (TestSite site = new TestSite())
                Ui.Run(() =>
                {
                    List<Uri> sites = new List<Uri> { site.Url("/b"), site.Url("/d") };
                    WebScanner scanner = ScanAndWait(new WebScanner(sites, 1, null, null, 2, 5000, 0), WebScanMethodEnum.ThreadPool);
                    URLScanResult top = scanner.Result.Result;
                    // The top node is a made-up level-0 entry whose links are exactly the given
                    // addresses; each address is scanned as a level-1 child.
                    Assert.Equal(0, top.Level);
                    Assert.Equal(sites, top.ContentHrefs);
                    Assert.Null(top.SiteText);
                    Assert.Equal(new[] { "Bananas", "Dates" }, top.ChildWebSearchResults.Select(page => page.SiteText));
                    Assert.All(top.ChildWebSearchResults, page => Assert.Equal(1, page.Level));
                    // The total counts the two real pages, not the top node.
                    Assert.Equal(2, scanner.Result.GetTotalSitesScanned());
                });
        }

        [Fact]
        public void OnAFirstRunTheHistoryClearsAndStopEndsASynchronousScanKeepingOnlyScannedPages()
        {
            using (TestSite site = new TestSite())
                Ui.Run(() =>
                {
                    Settings.Default.ScanWebForm_SelectedTab = 0;
                    // A null history checks that the clear button copes with a first run that has
                    // no visited addresses.
                    Settings.Default.VisitedURL = null;
                    ScanWebForm form = new ScanWebForm();
                    form.Show();
                    Find<Button>(form, "btnClearVisitedURL").PerformClick();
                    Find<ComboBox>(form, "cbURL").Text = site.Root;
                    Find<RadioButton>(form, "rdBtnSynchronous").Checked = true;
                    Button stop = Find<Button>(form, "btnStopScan");
                    // Registered before the start, so it clicks Stop from a timer tick as soon as
                    // the synchronous scan enables it.
                    Ui.OnTicks(() => stop.Enabled && Click(stop));
                    Find<Button>(form, "btnStartScan").PerformClick();
                    Ui.WaitUntil(() => Find<Button>(form, "btnOk").Enabled);

                    // Only the root was scanned before the stop took effect, so the shape is "/"
                    // and the count is 1.
                    Assert.Equal("/", Shape(form.WebAnalyzer.Result.Result));
                    Assert.Equal(1, form.WebAnalyzer.Result.GetTotalSitesScanned());
                    Assert.False(stop.Enabled);
                });
        }

        [Theory]
        [InlineData(0, "no address", 500, null)]
        [InlineData(1, "", 500, "T013")]
        [InlineData(1, "http://127.0.0.1/\r\nno address", 500, null)]
        [InlineData(0, "http://127.0.0.1/", 100, "T014")]
        public void AMistakeIsReportedAndNoScanStarts(int tab, string input, int pause, string notice)
        {
            Ui.Run(() =>
            {
                ScanWebForm form = new ScanWebForm();
                form.Show();
                Find<TabControl>(form, "tabControl1").SelectedIndex = tab;
                Find<Control>(form, tab == 0 ? "cbURL" : "txbMultipleURL").Text = input;
                Find<NumericUpDown>(form, "numNextRequestPause").Value = pause;
                // Set up before the click because the message box blocks. It answers Cancel and
                // collects each box's text.
                List<string> messages = Ui.AnswerMessageBoxes(DialogResult.Cancel);
                Find<Button>(form, "btnStartScan").PerformClick();

                Assert.Single(messages);
                if (notice != null)
                    Assert.Equal(string.Format(Resources.ResourceManager.GetString(notice), 500), messages[0]);
                // A null WebAnalyzer shows that no scanner was created.
                Assert.Null(form.WebAnalyzer);
                Assert.True(Find<Button>(form, "btnStartScan").Enabled);
            });
        }

        [Fact]
        public void WorkersCanBeSetForTheThreadPoolOnly()
        {
            Ui.Run(() =>
            {
                // Starts from a stored method under which the worker count control is disabled.
                Settings.Default.WebScanMethod = "0";
                ScanWebForm form = new ScanWebForm();
                form.Show();
                NumericUpDown workers = Find<NumericUpDown>(form, "numMaxThreads");
                Assert.False(workers.Enabled);
                Find<RadioButton>(form, "rdBtnThreadPool").Checked = true;
                Assert.True(workers.Enabled);
                Find<RadioButton>(form, "rdBtnSynchronous").Checked = true;
                Assert.False(workers.Enabled);
            });
        }
    }
}
