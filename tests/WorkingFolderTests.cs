/*
 * Checks main-form behaviour that depends on files in the working folder: a ticket file and a
 * plugins subfolder. ShowMainIn switches the current directory only while the form is built and
 * shown, then restores it even when construction throws, so later tests are unaffected. Sample
 * supplies temporary folders and saved result files.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Raltanex.WebScamin;
using Raltanex.WebTools.Common.Types;
using Xunit;

namespace WebScamin.Tests
{
    /// <summary>
    /// The donation ticket and the plugins are found in the working folder.
    /// </summary>
    public class WorkingFolderTests
    {
        /// <summary>
        /// The files are passed to the form as its startup arguments.
        /// </summary>
        private static MainF ShowMainIn(string folder, params string[] files)
        {
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                MainF main = new MainF(files);
                main.Show();
                return main;
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }

        [Theory]
        [InlineData("<Ticket><Data><Product>WebScamin</Product><FirstName>Ann</FirstName><LastName>Lee</LastName></Data></Ticket>")]
        [InlineData("<Ticket><Data><Product>WebScamin</Product><FirstName>Ann</FirstName><LastName>Lee</LastName></Data><Signature>c2lnbmVk</Signature></Ticket>")]
        public void AnUnsignedOrForgedTicketLeavesTheDonateButtonAndTitle(string ticket)
        {
            // A ticket without a signature and one whose signature does not verify must both leave
            // the donate item visible and the title plain.
            string folder = Sample.TempFolder();
            File.WriteAllText(Path.Combine(folder, "dticket.xml"), ticket);
            Ui.Run(() =>
            {
                MainF main = ShowMainIn(folder);
                Assert.True(Ui.Get<ToolStripItem>(main, "tsDonate").Available);
                Assert.Equal("WebScamin", main.Text);
            });
        }

        [Fact]
        public void APluginButtonHandsThePluginAllResultsAndTheSelectedOne()
        {
            string folder = Sample.TempFolder();
            // The plugin is compiled at run time straight into the plugins subfolder, where the
            // main form looks for it.
            Directory.CreateDirectory(Path.Combine(folder, "WebScaminPlugins"));
            // References the main assembly so the plugin base class and result types resolve.
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", typeof(MainF).Assembly.Location },
                                                                   Path.Combine(folder, "WebScaminPlugins", "CountingPlugin.dll"));
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, @"
                using System.Collections.Generic;
                using System.Drawing;
                using Raltanex.WebTools.Common.Types;
                public class CountingPlugin : Raltanex.WebTools.Common.WebScaminPlugin
                {
                    public List<WebScanResult> All;
                    public WebScanResult Selected;
                    public override Image ButtonIcon { get { return new Bitmap(16, 16); } }
                    public override string ButtonText { get { return ""Count""; } }
                    public override string ToolTipText { get { return ""Counts the scans""; } }
                    public override void OnUserClick(List<WebScanResult> all, WebScanResult selected) { All = all; Selected = selected; }
                }");
            // Compile errors fail the test before any form is shown.
            Assert.Empty(compiled.Errors);
            string file = Sample.WriteResults(Sample.Result());
            Ui.Run(() =>
            {
                // Passing the same file twice loads two results.
                MainF main = ShowMainIn(folder, file, file);
                // Selects the first child of the first tree node as the plugin's selected result.
                main.bindableTreeView.SelectedNode = main.bindableTreeView.Nodes[0].Nodes[0];
                ToolStripItem button = Ui.Get<MenuStrip>(main, "menuStrip").Items.Cast<ToolStripItem>().Single(item => item.Text == "Count");
                button.PerformClick();

                // The button's Tag holds the plugin instance, whose fields record what OnUserClick
                // received.
                List<WebScanResult> all = Ui.Get<List<WebScanResult>>(button.Tag, "All");
                Assert.Equal(2, all.Count);
                // The selected result is the same object as the first of all the results.
                Assert.Same(all[0], Ui.Get<WebScanResult>(button.Tag, "Selected"));
            });
        }
    }
}
