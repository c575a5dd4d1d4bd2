/*
 * UI tests for the main window. Each test builds MainF inside Ui.Run, usually from a results file
 * written by Sample. It drives the window through menu items and controls looked up by name, then
 * checks the tree, text boxes, chart, status bar, written files and saved settings. Dialogs are
 * answered through Ui hooks that are registered before the click that opens them. Settings.Default
 * is saved across runs, so tests set the values they rely on or restore what they change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Raltanex.Utils.Exceptions;
using Raltanex.WebScamin;
using Raltanex.WebScamin.Classes;
using Raltanex.WebScamin.Properties;
using Raltanex.WinFormsUtils.Dialogs;
using Xunit;

namespace WebScamin.Tests
{
    public class MainFormTests
    {
        private static MainF ShowMain(params string[] files)
        {
            // The files reach MainF through its constructor, as command-line arguments would, and
            // the form is shown before the caller inspects it.
            MainF main = new MainF(files);
            main.Show();
            return main;
        }

        private static IEnumerable<string> Texts(TreeNodeCollection nodes)
        {
            // Pre-order walk that yields each node's text and then its subtree's; the sample scan
            // gives the root, a, c, b.
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node.Text }.Concat(Texts(node.Nodes)));
        }

        [Fact]
        public void AResultsFileGivenOnTheCommandLineIsLoadedIntoTheTree()
        {
            string file = Sample.WriteResults(Sample.Result());
            Ui.Run(() =>
            {
                MainF main = ShowMain(file);
                // Single() also checks that one file produces exactly one top-level scan node.
                TreeNode top = main.bindableTreeView.Nodes.Cast<TreeNode>().Single();
                // c sits under a, and b, which was added to the root after a, comes last.
                Assert.Equal(new[] { "http://site.test/", "http://site.test/a", "http://site.test/c", "http://site.test/b" }, Texts(main.bindableTreeView.Nodes));
                Assert.Same(top, main.bindableTreeView.SelectedNode);
                Assert.Equal(string.Format(Resources.T011, "http://site.test/"), Ui.Get<ToolStripStatusLabel>(main, "tsLabelStatus").Text);
                // The four sites are the root, a, c and the failed b.
                Assert.Contains("Sites scanned: 4", top.ToolTipText);
            });
        }

        [Theory]
        [InlineData("WSRX", 1)]
        [InlineData("WSRF", 2)]
        public void AForeignOrNewerFileIsRefusedWithANoticeAndTheNextLoadStillWorks(string header, byte version)
        {
            // Two kinds of refusal: WSRX is a foreign header with a known version, and WSRF
            // version 2 has the right header but a newer version. Only the foreign-header notice
            // names the file.
            string refusedFile = Sample.WriteResults(Sample.Result(), header, version);
            string goodFile = Sample.WriteResults(Sample.Result());
            Ui.Run(() =>
            {
                MainF main = ShowMain();
                // LoadFiles is invoked by name, and its NoticeException surfaces through Ui.Call.
                NoticeException notice = Assert.Throws<NoticeException>(() => Ui.Call(main, "LoadFiles", new object[] { new[] { refusedFile } }));
                Assert.Equal(header == "WSRF" ? Resources.T027 : string.Format(Resources.T028, refusedFile), notice.Message);
                Assert.Empty(main.bindableTreeView.Nodes);

                // A later good load on the same form must succeed, showing that the refusal left
                // nothing behind that blocks loading.
                Ui.Call(main, "LoadFiles", new object[] { new[] { goodFile } });
                Assert.Single(main.bindableTreeView.Nodes);
            });
        }

        /// <summary>
        /// A serializable type that is not a scan result. OnDeserialized sets the static Made flag
        /// whenever BinaryFormatter completes an instance, so Made shows whether the file was
        /// deserialized.
        /// </summary>
        [Serializable]
        public class NoResult
        {
            public static bool Made;

            [OnDeserialized]
            private void Deserialized(StreamingContext context)
            {
                Made = true;
            }
        }

        [Fact]
        public void AFileHoldingAnotherTypeIsRefusedWithANoticeBeforeThatTypeIsMade()
        {
            string file = Sample.WriteResults(new NoResult());
            Ui.Run(() =>
            {
                MainF main = ShowMain();
                NoticeException notice = Assert.Throws<NoticeException>(() => Ui.Call(main, "LoadFiles", new object[] { new[] { file } }));
                Assert.Equal(string.Format(Resources.T028, file), notice.Message);
                // Made staying false shows that the file was refused before any NoResult was
                // deserialized.
                Assert.False(NoResult.Made);
                Assert.Empty(main.bindableTreeView.Nodes);
            });
        }

        [Fact]
        public void SavedResultsLoadAgain()
        {
            string folder = Sample.TempFolder();
            string file = Sample.WriteResults(Sample.Result());
            Ui.Run(() =>
            {
                MainF main = ShowMain(file);
                // A child page is selected, yet the whole scan is saved, as the reload comparison
                // below confirms.
                main.bindableTreeView.SelectedNode = main.bindableTreeView.Nodes[0].Nodes[0];
                // The save dialog's suggested name is placed in an empty temp folder, so the only
                // file there is the saved one.
                Ui.AnswerFileDialog(suggested => Path.Combine(folder, suggested));
                Ui.Click(main, "tsSaveResults");

                string saved = Directory.GetFiles(folder).Single();
                Assert.EndsWith("site.test_.webres", saved);
                MainF reloaded = ShowMain(saved);
                Assert.Equal(Texts(main.bindableTreeView.Nodes), Texts(reloaded.bindableTreeView.Nodes));
                // The first five bytes must be the four-byte WSRF header and version 1, the same
                // layout Sample.WriteResults writes.
                Assert.Equal(Encoding.ASCII.GetBytes("WSRF\u0001"), File.ReadAllBytes(saved).Take(5));
            });
        }

        [Fact]
        public void SelectingAPageShowsItsTextLinksAndAddressAndAFailedPageInRed()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain(Sample.WriteResults(Sample.Result()));
                TreeNode top = main.bindableTreeView.Nodes[0];

                // For page a, the box shows its text, its three linked addresses one per line, and
                // its own address in the link label.
                main.bindableTreeView.SelectedNode = top.Nodes[0];
                Assert.Equal("Apple pie and apple juice. Pineapple.", main.richTextBox.Text);
                Assert.Equal(new[] { "http://site.test/", "http://site.test/c", "http://other.test/y" }, main.richTextBoxContentHRefs.Lines);
                Assert.Equal("http://site.test/a", main.linkLabel.Text);

                // Page b failed, so its tree node and the text box turn red and the box shows the
                // stored exception message instead of page text.
                main.bindableTreeView.SelectedNode = top.Nodes[1];
                Assert.Equal(Color.Red, top.Nodes[1].ForeColor);
                Assert.Equal(Color.Red, main.richTextBox.ForeColor);
                Assert.Equal("The remote server returned an error: (404) Not Found.", main.richTextBox.Text);
            });
        }

        [Fact]
        public void TheTreeMenuExpandsCollapsesAndRemovesOnlyAWholeScan()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain(Sample.WriteResults(Sample.Result()));
                TreeNode top = main.bindableTreeView.Nodes[0];
                // Expanding reaches below the root: a, the root's first child, also ends up
                // expanded.
                Ui.Click(main, "tsTreeExpand");
                Assert.True(top.Nodes[0].IsExpanded);
                Ui.Click(main, "tsTreeCollapse");
                Assert.False(top.IsExpanded);

                main.bindableTreeView.SelectedNode = top.Nodes[0];
                // Removal is offered only on a scan's top node; selecting a page below it disables
                // the item.
                Assert.False(Ui.Get<ToolStripItem>(main, "tsRemoveWebScan").Enabled);
                main.bindableTreeView.SelectedNode = top;
                Ui.Click(main, "tsRemoveWebScan");
                Assert.Empty(main.bindableTreeView.Nodes);
                // Once the only scan is removed, the status shows T010 instead of the T011 text of
                // a loaded scan.
                Assert.Equal(Resources.T010, Ui.Get<ToolStripStatusLabel>(main, "tsLabelStatus").Text);
            });
        }

        [Fact]
        public void TheChartCountsLinksOrScannedPagesPerHostMostFirst()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain(Sample.WriteResults(Sample.Result()));
                Chart chart = Ui.Get<Chart>(main, "chart");
                // Worked count of links per host. site.test gets a, b and a again from the root,
                // plus / and c from page a, which makes five. other.test gets x, y and z, which
                // makes three. Duplicate links count, and the points come highest first.
                Assert.Equal(new[] { "[5x]site.test", "[3x]other.test" }, chart.Series[0].Points.Select(point => point.XValue));
                Assert.Equal(string.Format(Resources.T026, "http://site.test/", 3), chart.Titles[0].Text);

                Ui.Click(main, "tsScannedLinks");
                // Counting scanned pages instead of links, the test expects three for site.test.
                Assert.Equal(new[] { "[3x]site.test" }, chart.Series[0].Points.Select(point => point.XValue));

                string png = Path.Combine(Sample.TempFolder(), "chart.png");
                // The image dialog is answered with a fixed path, and the saved PNG must have the
                // chart control's size in pixels.
                Ui.AnswerFileDialog(png);
                Ui.Click(main, "tsExportToImage");
                using (Image image = Image.FromFile(png))
                    Assert.Equal(chart.Size, image.Size);
            });
        }

        [Fact]
        public void TheCsvExportHasALinePerLinkedAddressOfTheSelectedPage()
        {
            // The CSV path is built outside Ui.Run so the file can be read after the UI work has
            // finished.
            string csv = Path.Combine(Sample.TempFolder(), "links.csv");
            Ui.Run(() =>
            {
                MainF main = ShowMain(Sample.WriteResults(Sample.Result()));
                main.bindableTreeView.SelectedNode = main.bindableTreeView.Nodes[0].Nodes[0];
                Ui.AnswerFileDialog(csv);
                Ui.Click(main, "tsExportToCsv");
            });
            // The expected lines hold page a's links and those of c below it, grouped by host with
            // a count of 1 each. The address that contains a comma is quoted, so it stays one
            // field.
            Assert.Equal(new[]
            {
                "FirstObject,SecondObject,ThirdObject",
                "other.test,http://other.test/y,1",
                "other.test,\"http://other.test/z?q=1,2\",1",
                "site.test,http://site.test/,1",
                "site.test,http://site.test/c,1",
            }, File.ReadAllLines(csv));
        }

        [Fact]
        public void SearchSelectsEachHitInTurnAndReportsTheEnd()
        {
            Ui.Run(() =>
            {
                // Search options are read from saved settings, so the test fixes them: whole word
                // on, case ignored, and all three places to look enabled.
                Settings.Default.SearchWholeWord = true;
                Settings.Default.SearchMatchCase = false;
                Settings.Default.SearchLookInURL = Settings.Default.SearchLookInContent = Settings.Default.SearchLookInContentHrefs = true;
                MainF main = ShowMain(Sample.WriteResults(Sample.Result()));
                TreeNode top = main.bindableTreeView.Nodes[0];
                Ui.Click(main, "tsSearch");
                Form search = Ui.OpenForm("SearchForm");
                search.Controls["txbFindWhat"].Text = "apple";
                Button findNext = (Button)search.Controls["btnSearch"];

                List<string> hits = new List<string>();
                // Traced hits: first 'apple' at 15 in 'Welcome to the apple shop'; then in page a
                // 'Apple' at 0, since case is ignored, and 'apple' at 14. 'Pineapple' is skipped
                // because whole-word search needs a word boundary. Each hit is recorded as the
                // selected node's text plus the caret position.
                for (int i = 0; i < 3; i++)
                {
                    findNext.PerformClick();
                    hits.Add(main.bindableTreeView.SelectedNode.Text + "@" + main.richTextBox.SelectionStart);
                }
                Assert.Equal(new[] { "http://site.test/@15", "http://site.test/a@0", "http://site.test/a@14" }, hits);

                // The fourth search finds nothing more, so the end notice T002 is answered with OK
                // and the search form hides itself.
                List<string> messages = Ui.AnswerMessageBoxes(DialogResult.OK);
                findNext.PerformClick();
                Assert.Equal(new[] { Resources.T002 }, messages);
                Assert.False(search.Visible);

                Ui.Click(main, "tsSearch");
                search = Ui.OpenForm("SearchForm");
                search.Controls["txbFindWhat"].Text = "Test/C";
                foreach (string option in new[] { "chbWholeWord", "chbContent", "chbContentHrefs" })
                    ((CheckBox)search.Controls.Find(option, true).Single()).Checked = false;
                ((Button)search.Controls["btnSearch"]).PerformClick();
                Assert.Equal("http://site.test/c", main.bindableTreeView.SelectedNode.Text);
            });
        }

        [Fact]
        public void SettingsOkAppliesAColourAndCancelRevertsIt()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain();
                // The finally block restores the default colour and saves it, because
                // Settings.Default outlives this test.
                try
                {
                    ChangeTreeColourInSettings(main, Color.Red, DialogResult.OK);
                    Assert.Equal(Color.Red, main.bindableTreeView.BackColor);
                    // Cancel discards the edit, so both the stored setting and the tree stay red.
                    ChangeTreeColourInSettings(main, Color.Yellow, DialogResult.Cancel);
                    Assert.Equal(Color.Red, Settings.Default.TreeViewColor);
                    Assert.Equal(Color.Red, main.bindableTreeView.BackColor);
                }
                finally
                {
                    Settings.Default.TreeViewColor = SystemColors.Window;
                    Settings.Default.Save();
                }
            });
        }

        private static void ChangeTreeColourInSettings(MainF main, Color colour, DialogResult answer)
        {
            // The hook is registered before the click that shows the dialog; setting DialogResult
            // closes the dialog with that answer.
            Ui.WhenShown("SettingsDialog", dialog =>
            {
                ((GuiSettings)((SettingsDialog)dialog).propertyGrid.SelectedObject).TreeViewColor = colour;
                dialog.DialogResult = answer;
            });
            Ui.Click(main, "tsSettings");
        }

        [Fact]
        public void ChartTypeAnd3DAreSavedOnCloseWithTheOtherSettingsAndRestoredOnStart()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain();
                // Index 4 is expected to come back as Radar after the restart.
                Ui.Get<ToolStripComboBox>(main, "tsChartType").SelectedIndex = 4;
                Ui.Click(main, "ts3D");
                main.Close();
                // The newest user.config under local application data is taken to be the one
                // written by this close.
                string config = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                                         .OrderBy(File.GetLastWriteTime).Last();
                // RichTextBoxColor is not a chart setting, so finding it in the file shows that
                // the close saved the full settings set.
                Assert.Equal("Control", XDocument.Load(config).Descendants("setting").Single(setting => (string)setting.Attribute("name") == "RichTextBoxColor").Value.Trim());

                MainF restarted = ShowMain();
                Chart chart = Ui.Get<Chart>(restarted, "chart");
                Assert.Equal(SeriesChartType.Radar, chart.Series[0].ChartType);
                // After a single click on 3D, the restarted chart has 3D turned off.
                Assert.False(chart.ChartAreas[0].Area3DStyle.Enable3D);
                // The chart type and 3D are changed again and the form is closed, which saves the
                // settings once more.
                Ui.Get<ToolStripComboBox>(restarted, "tsChartType").SelectedIndex = 2;
                Ui.Click(restarted, "ts3D");
                restarted.Close();
            });
        }

        [Fact]
        public void AboutShowsTheProgramsWebPage()
        {
            Ui.Run(() =>
            {
                MainF main = ShowMain();
                string link = null;
                // The hook reads the link and closes the About form, so link is already set when
                // the click returns.
                Ui.WhenShown("AboutForm", about =>
                {
                    link = about.Controls["linkWebPage"].Text;
                    about.Close();
                });
                Ui.Click(main, "tsAbout");
                Assert.Equal(GlobalConstants.WEB_ANALYZER_URL, link);
            });
        }
    }
}
