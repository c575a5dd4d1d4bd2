/*
 * Hosts the main window of the scan-result browser. Scan results come either from the scan dialog
 * or from .webres files, and are bound into a tree whose node tags are URLScanResult objects.
 * Selecting a node refreshes the page text, the link list and a link-count chart for that URL, and
 * hands the selection to the plugin container. Each root result carries a back-reference to its
 * WebScanResult, which SelectedWebScanResult walks up to and which saving, tooltips and plugins
 * rely on. Window layout, chart type, 3D mode and display fonts and colors are restored from user
 * settings on load and stored on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using Raltanex.WebScamin.AnalyzerPlugins;
using Raltanex.WebScamin.Classes;
using Raltanex.WebScamin.Properties;
using Raltanex.WebTools.Common.Types;
using Raltanex.Utils;
using Raltanex.Utils.Exceptions;
using Raltanex.Utils.Security;
using Raltanex.WinFormsUtils;
using Raltanex.WinFormsUtils.Progress;
using Raltanex.WinFormsUtils.Dialogs;
using System.Threading;

namespace Raltanex.WebScamin
{
  /// <summary>
  /// The main form
  /// </summary>
  public class MainF : Form
  {
    /// <summary>
    /// Gets the selected WebScanResult
    /// </summary>
    public WebScanResult SelectedWebScanResult
    {
      // Climbs from the selected node's URLScanResult through Parrent until an item with
      // ParrentWebScanResult set is reached. BindWebResult sets that reference on each root
      // result, so the walk ends at the root. Returns null when no node is selected.
      get
      {
        WebScanResult result = null;
        if (bindableTreeView.SelectedNode != null)
        {
          URLScanResult urlScanResult = (URLScanResult) bindableTreeView.SelectedNode.Tag;
          // Find the parent WebScanResult
          while (urlScanResult.ParrentWebScanResult == null)
            urlScanResult = urlScanResult.Parrent;
          result = urlScanResult.ParrentWebScanResult;
        }
        return result;
      }
    }

    /// <summary>
    /// gets the selected URLScanResult
    /// </summary>
    public URLScanResult SelectedURLScanResult
    {
      // Returns the selected node's tag cast to URLScanResult, or null when nothing is selected;
      // every node bound by BindWebResult carries such a tag.
      get
      {
        URLScanResult result = null;
        if (bindableTreeView.SelectedNode != null)
          result = (URLScanResult) bindableTreeView.SelectedNode.Tag;
        return result;
      }
    }

    // All fields needed for dispose function
    private IContainer components = null;
    private MenuStrip menuStrip;
    private ToolStripMenuItem tsMenuStartScan;
    private ToolStripMenuItem tsMenuLoadResults;
    private ToolStripMenuItem tsSearch;
    private ToolStripMenuItem tsHelp;
    private ToolStripMenuItem tsShowHelp;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem tsReportBug;
    private ToolStripMenuItem tsAbout;
    private SplitContainer splitContMain;
    private Panel panel1;
    private Label lblTreeHead;
    private Panel panel3;
    private Panel panel2;
    private StatusStrip statusStrip;
    private OpenFileDialog openFileDialog;
    private ToolStripMenuItem tsSaveResults;
    private SaveFileDialog saveFileDialog;
    private ToolStripMenuItem tsSeparator;
    private Chart chart;
    private ToolStrip tsChart;
    private ToolStripDropDownButton tsChartData;
    private ToolStripMenuItem tsAllLinks;
    private ToolStripMenuItem tsScannedLinks;
    private ToolStripComboBox tsChartType;
    private ToolStripButton ts3D;
    private ToolStripLabel toolStripLabel1;
    private ToolStripDropDownButton tsExport;
    private ToolStripMenuItem tsExportToImage;
    private ToolStripMenuItem tsExportToCsv;
    private SaveFileDialog saveFileDialogImage;
    private SaveFileDialog saveFileDialogCSV;

    /// <summary>
    /// Contains the name of the last word on which was searched with find next
    /// </summary>
    public string LastFindWhat = "";

    /// <summary>
    /// One progress form shared by LoadFiles and tsSaveResults_Click; each shows it and closes it
    /// again in a finally block.
    /// </summary>
    private SimpleProgressForm simpleProgressForm = new SimpleProgressForm();
    /// <summary>
    /// Constructor, opens the mainform
    /// </summary>
    public MainF(string[] args)
    {
      // Kept until MainF_Load, which loads them as result files only after the plugin container
      // exists, because BindWebResult writes to it.
      startupArgs = args;

      InitializeComponent();

      linkLabel.Text = "";
    }

    /// <summary>
    /// When FormLoad is complete
    /// </summary>
    private void MainF_Load(object sender, EventArgs e)
    {
      // Startup plugin system
      pluginContainer = new PluginContainer(GlobalConstants.WEBSCAMIN_PLUGINS_FOLDER, menuStrip);
      // Load user settings
      Location = Settings.Default.MainFormLocation;
      Size = Settings.Default.MainFormSize;
      // The state is stored as an int and cast back; MainF_FormClosing never stores Minimized, so
      // the form does not reopen minimized.
      WindowState = (FormWindowState) Settings.Default.MainFormWindowState;
      splitContMain.SplitterDistance = Settings.Default.HorizontalSplitterDistance;
      // Applies the stored colors and fonts of the text boxes and tree before any result is shown.
      ApplyUserSettings();

      // Fill the drop down menu of the charttype
      tsChartType.Items.AddRange(new[]
      {
        new GenericDuoCBO<string, SeriesChartType>("StackedColumn", SeriesChartType.StackedColumn),
        new GenericDuoCBO<string, SeriesChartType>("Area", SeriesChartType.Area),
        new GenericDuoCBO<string, SeriesChartType>("Pie", SeriesChartType.Pie),
        new GenericDuoCBO<string, SeriesChartType>("Doughnut", SeriesChartType.Doughnut),
        new GenericDuoCBO<string, SeriesChartType>("Radar", SeriesChartType.Radar),
        new GenericDuoCBO<string, SeriesChartType>("Funnel", SeriesChartType.Funnel),
        new GenericDuoCBO<string, SeriesChartType>("Pyramid", SeriesChartType.Pyramid)
      });
      // Set to last setting
      tsChartType.SelectedIndex = Settings.Default.ChartType;
      // The SelectedIndex assignment above raises tsChartType_SelectedIndexChanged, which sets the
      // first series' type. The stored index is only meaningful against the item order added
      // above, so reordering those items changes what a saved setting means.
      ts3D.Checked = Settings.Default.Chart3D;
      // Setting Checked from code raises no Click, so the handler is called directly to push the
      // stored 3D flag into the chart area.
      ts3D_Click(ts3D, null);
      // With no node selected yet, this disables the tree tools and clears the chart, text boxes
      // and tooltips.
      DisableControls();

      // Fill Treeview ImageList object
      imageListTree.Images.Add(Properties.Resources.WenAnalyzer16);
      // Image order matters: index 0 is the root scan icon and index 1 the URL icon, matching the
      // ImageIndex values set in BindWebResult.
      imageListTree.Images.Add(Properties.Resources.UrlAddress);

      tsDonate.Visible = true;
      string logonName = null;

      // See if there is a Donate ticket, so it can be updated
      try
      {
        // An optional ticket file in the working directory is verified against a resource key.
        // When verification returns data, the holder's name goes into the title bar and to the
        // about form, and the donate button is hidden. Any exception while reading or verifying is
        // swallowed, leaving the button visible and the name null.
        if (File.Exists("dticket.xml"))
        {
          ReliableTicket ticketReader = new ReliableTicket();
          // Read the test ticket
          XDocument ticket = XDocument.Load("dticket.xml");
          XElement ticketData = ticketReader.VerifyTicket(ticket, Properties.Resources.RaltanexTicket);
          if (ticketData != null)
          {
            string product = ticketData.Descendants("Product").First().Value;
            logonName = ticketData.Descendants("FirstName").First().Value;
            string lastname = ticketData.Descendants("LastName").First().Value;

            Text = string.Format(Properties.Resources.T021, Text, logonName + " " + lastname);

            tsDonate.Visible = false;
          }
        }
      }
      catch (Exception)
      {
      }
      // Create About Form
      aboutForm = new AboutForm(logonName);

      // File paths passed on the command line are loaded as result files, the same way as files
      // picked in the open dialog.
      if (startupArgs != null && startupArgs.Length > 0)
        LoadFiles(startupArgs);

    }

    /// <summary>
    /// When the mainform is closing
    /// </summary>
    private void MainF_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Save user settings
      if (WindowState == FormWindowState.Normal)
      {
        // Size and location are stored only in Normal state, so the bounds of a maximized or
        // minimized window do not overwrite the restorable ones.
        Settings.Default.MainFormSize = Size;
        Settings.Default.MainFormLocation = Location;
      }
      // Minimized is skipped, so the next start opens either normal or maximized.
      if (WindowState != FormWindowState.Minimized)
        Settings.Default.MainFormWindowState = (int) WindowState;
      Settings.Default.HorizontalSplitterDistance = splitContMain.SplitterDistance;
      Settings.Default.ChartType = tsChartType.SelectedIndex;
      Settings.Default.Chart3D = ts3D.Checked;
      // Persists every value assigned above; nothing is written to disk before this call.
      Settings.Default.Save();
    }

    /// <summary>
    /// Starts scan on URL
    /// </summary>
    private void tsMenuStartScan_Click(object sender, EventArgs e)
    {
      // Open scan dialog
      ScanWebForm scanWebForm = new ScanWebForm();
      // The result is bound only when the dialog returns OK and an analyzer was created;
      // cancelling leaves the tree unchanged.
      if (scanWebForm.ShowDialog(this) == DialogResult.OK &&
          scanWebForm.WebAnalyzer != null)
      {
        BindWebResult(scanWebForm.WebAnalyzer.Result);
      }
    }

    /// <summary>
    /// Open saved .webres files
    /// </summary>
    private void tsMenuLoadResults_Click(object sender, EventArgs e)
    {
      // The dialog allows multiple selection, so several result files can be loaded in one pass.
      if (openFileDialog.ShowDialog() == DialogResult.OK)
        LoadFiles(openFileDialog.FileNames);
    }

    /// <summary>
    /// This function loads given filenames into the Treeview
    /// </summary>
    /// <param name="fileNames"></param>
    private void LoadFiles(string[] fileNames)
    {
      // Each file is read and bound in turn. Any exception, including the NoticeException for a
      // bad header or version, leaves the method after the finally block has closed the progress
      // form, so the remaining files are not loaded.
      try
      {
        simpleProgressForm.ShowProgress(this, true);
        simpleProgressForm.Title = Properties.Resources.T018;
        foreach (string fileName in fileNames)
        {
          // Cancelling in the progress form stops before the next file; files already bound stay
          // in the tree.
          if (simpleProgressForm.Cancel)
            return;
          // Paths that do not exist are skipped without any message.
          if (File.Exists(fileName))
          {
            simpleProgressForm.ProgressInfo = fileName;
            simpleProgressForm.PerformStep();
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
              IFormatter formatter = new BinaryFormatter();
              // The custom binder is used only when reading; tsSaveResults_Click serializes
              // without one.
              formatter.Binder = new ResultsFileBinder(fileName);

              // check header
              byte[] byteHeader = new byte[4];
              // Expected layout, as written by tsSaveResults_Click: four ASCII bytes WSRF, one
              // version byte, then the serialized WebScanResult.
              fileStream.Read(byteHeader, 0, byteHeader.Length);
              if (!ArrayTools.CompareArrays(byteHeader, Encoding.ASCII.GetBytes("WSRF")))
                throw new NoticeException(string.Format(Properties.Resources.T028, fileName));

              // Read version
              if (fileStream.ReadByte() > 1)
                throw new NoticeException(Properties.Resources.T027);

              // Only files whose version byte is not above 1 get here. The formatter reads on from
              // the current position, directly after the five header bytes.
              WebScanResult webScanResult = (WebScanResult) formatter.Deserialize(fileStream);
              BindWebResult(webScanResult);
            }
          }
        }
      }
      finally
      {
        // Runs on success, on cancel and on exceptions alike, so the progress form never stays
        // open.
        simpleProgressForm.StopAndClose();
      }
    }

    /// <summary>
    /// Save results to binary file
    /// </summary>
    private void tsSaveResults_Click(object sender, EventArgs e)
    {
      if (SelectedWebScanResult != null)
      {
        // The default file name is the root URL with invalid path characters replaced by '_', plus
        // the .webres extension.
        saveFileDialog.FileName = FilePathUtils.ReplaceInvalidPathChars(SelectedWebScanResult.Result.URL.OriginalString, '_', true) + ".webres";
        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
        {
          try
          {
            simpleProgressForm.ShowProgress(this, false);
            simpleProgressForm.Title = Properties.Resources.T019;
            simpleProgressForm.ProgressInfo = saveFileDialog.FileName;
            using (FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
            {
              // add header
              byte[] byteHeader = Encoding.ASCII.GetBytes("WSRF");
              // Grows the 4-byte tag to 5 bytes so the version byte fits at index 4; LoadFiles
              // rejects any value above 1.
              Array.Resize(ref byteHeader, byteHeader.Length + 1);
              // Set version
              byteHeader[byteHeader.Length - 1] = 1;
              fileStream.Write(byteHeader, 0, byteHeader.Length);

              // Save data
              IFormatter formatter = new BinaryFormatter();
              // Serializes the whole scan that owns the selected node, not only the selected
              // subtree.
              formatter.Serialize(fileStream, SelectedWebScanResult);
            }
          }
          finally
          {
            simpleProgressForm.StopAndClose();
          }
        }
      }
    }

    /// <summary>
    /// When a node in the treeview is selected
    /// </summary>
    private void bindableTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Each selection change rebuilds the details, the plugin state and the enabled state of the
      // tools.
      RefreshDetail();
    }

    /// <summary>
    /// Disables controls when no node is selected
    /// </summary>
    private void DisableControls()
    {
      // The tree tools need a selection. Removal is limited to Level 0 nodes, since only roots
      // stand for a whole scan.
      tsTreeExpand.Enabled = tsTreeCollapse.Enabled = tsSaveResults.Enabled = tsSearch.Enabled = bindableTreeView.SelectedNode != null;
      tsRemoveWebScan.Enabled = bindableTreeView.SelectedNode != null && bindableTreeView.SelectedNode.Level == 0;

      // Clears every view so nothing from a previous selection stays visible after the last root
      // is removed.
      if (bindableTreeView.SelectedNode == null)
      {
        // Clear the chart
        if (chart.Series.Count > 0)
          chart.Series[0].Points.Clear();
        tsChart.Enabled = false;
        richTextBox.Clear();
        richTextBoxContentHRefs.Clear();
        linkLabel.Text = string.Empty;
        chart.Titles[0].Text = string.Empty;
        tsSaveResults.ToolTipText = string.Empty;
        tsSearch.ToolTipText = string.Empty;
      }
      else
      {
        tsChart.Enabled = true;
        // SelectedWebScanResult is not null in this branch, because a selected node always
        // resolves to a root result.
        tsSaveResults.ToolTipText = string.Format(Properties.Resources.T015, SelectedWebScanResult.Result.URL);
        tsSearch.ToolTipText = string.Format(Properties.Resources.T016, bindableTreeView.SelectedNode.Text);
      }
      
    }

    /// <summary>
    /// Refreshes the details for the selected node on the treeview
    /// </summary>
    private void RefreshDetail()
    {
      // Enable tools
      DisableControls();

      // set statusLabel
      if (SelectedWebScanResult == null)
        tsLabelStatus.Text = Properties.Resources.T010;
      else
        tsLabelStatus.Text = string.Format(Properties.Resources.T011, SelectedWebScanResult.Result.URL.OriginalString);

      // Set plugin selection
      pluginContainer.selectedWebScanResult = SelectedWebScanResult;
      // Create list of all WebScanResults
      pluginContainer.webScanResults.Clear();
      // The plugin container receives the selection and a list of every root's WebScanResult,
      // rebuilt on each refresh so removed scans drop out.
      foreach (TreeNode webScanTreeNode in bindableTreeView.Nodes)
      {
        pluginContainer.webScanResults.Add(((URLScanResult) webScanTreeNode.Tag).ParrentWebScanResult);
      }

      // When nothing is selected, the method stops after updating the shared state;
      // DisableControls has already cleared the views.
      if (SelectedURLScanResult == null)
        return;

      // convert tag to URLScanResult
      URLScanResult urlScanResult = SelectedURLScanResult;

      // Fill TextTextbox
      richTextBox.Clear();
      richTextBox.ForeColor = Color.Black;
      // A failed URL shows its error message in red instead of page text; ForeColor is reset to
      // black first, so a later selection isn't left red.
      if (!string.IsNullOrEmpty(urlScanResult.ExceptionMessage))
      {
        richTextBox.ForeColor = Color.Red;
        richTextBox.Text = urlScanResult.ExceptionMessage;
      }
      else
        richTextBox.Text = urlScanResult.SiteText;

      // Fill links textbox
      richTextBoxContentHRefs.Lines = urlScanResult.ContentHrefs.Select(uri => uri.OriginalString).ToArray();
      // The link label shows the selected URL; linkLabel_LinkClicked opens it only for non-root
      // nodes.
      linkLabel.Text = urlScanResult.URL.OriginalString;

      // Fill chart
      chart.DataSource = urlScanResult.DistinctURL(tsScannedLinks.Checked, true)
        .OrderByDescending(keyValue => keyValue.Value)
        .Select(keyValue => new GenericDuoCBO<string, int>(string.Format("[{1}x]{0}", keyValue.Key, keyValue.Value), keyValue.Value)).ToList();
      // Bind the new data to the chart.
      chart.DataBind();

      // The chart above is fed from DistinctURL, filtered by the all/scanned choice and sorted by
      // descending count. Each point is labelled with its count in brackets before the key: a key
      // counted 3 times becomes "[3x]" followed by the key, with 3 as its Y value. FirstObject and
      // SecondObject are the member names the designer maps to X and Y.
      chart.Titles[0].Text = string.Format(Properties.Resources.T026,
                                            urlScanResult.URL.OriginalString,
                                            urlScanResult.GetDescendantCount());
    }

    /// <summary>
    /// Binds a given WebScanResult to the gui
    /// </summary>
    /// <param name="webScanResult"></param>
    private void BindWebResult(WebScanResult webScanResult)
    {
      // The new result becomes the plugin selection right away, before the tree selection below
      // triggers a refresh.
      pluginContainer.selectedWebScanResult = webScanResult;
      // This back-reference is what SelectedWebScanResult climbs to. Without it, that walk would
      // not stop at this root.
      webScanResult.Result.ParrentWebScanResult = webScanResult;

      // The tree is built from the child collection named ChildWebSearchResults, showing each
      // item's URL. The callback styles each created node.
      bindableTreeView.DataBind(webScanResult.Result,
                                "ChildWebSearchResults",
                                "URL",
                                node =>
                                {
                                  URLScanResult urlScanResult = (URLScanResult) node.Tag;
                                  // Nodes whose scan failed are drawn in red.
                                  if (!string.IsNullOrEmpty(urlScanResult.ExceptionMessage))
                                    node.ForeColor = Color.Red;
                                  // Root nodes get a tooltip summarising the scan (URL, start,
                                  // sites scanned, maximum level, duration) and image 0.
                                  if (urlScanResult.Level == 0)
                                  {
                                    node.ToolTipText = string.Format(Properties.Resources.T001 ,
                                                                     urlScanResult.URL,
                                                                     urlScanResult.ParrentWebScanResult.ScanStart,
                                                                     urlScanResult.ParrentWebScanResult.GetTotalSitesScanned(),
                                                                     urlScanResult.ParrentWebScanResult.MaxLevel,
                                                                     urlScanResult.ParrentWebScanResult.ScanDuration);
                                    node.ImageIndex = 0;
                                    node.SelectedImageIndex = 0;
                                  }
                                  else
                                  {
                                    // Every non-root node uses image 1, the URL icon.
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                  }
                                });
      if (bindableTreeView.Nodes.Count > 0)
      {
        // The last root node is expanded and selected. Selecting it raises AfterSelect, which runs
        // RefreshDetail.
        bindableTreeView.Nodes[bindableTreeView.Nodes.Count - 1].Expand();
        bindableTreeView.SelectedNode = bindableTreeView.Nodes[bindableTreeView.Nodes.Count - 1];
      }
    }

    #region OnClick events and other stuff

    /// <summary>
    /// Only the first series is changed; the guard skips the update if the chart has no series.
    /// </summary>
    private void tsChartType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (chart.Series.Count > 0)
        chart.Series[0].ChartType = ((GenericDuoCBO<string, SeriesChartType>) tsChartType.SelectedItem).SecondObject;
    }

    /// <summary>
    /// Shared click handler for both data items, so they behave like radio buttons: the clicked one
    /// is checked and the other unchecked. The chart is then rebuilt with the new filter.
    /// </summary>
    private void tsAllLinks_Click(object sender, EventArgs e)
    {
      tsAllLinks.Checked = sender == tsAllLinks;
      tsScannedLinks.Checked = sender == tsScannedLinks;
      RefreshDetail();
    }

    /// <summary>
    /// Reads Checked, which CheckOnClick has already toggled by the time Click fires.
    /// </summary>
    private void ts3D_Click(object sender, EventArgs e)
    {
      chart.ChartAreas[0].Area3DStyle.Enable3D = ts3D.Checked;
    }

    /// <summary>
    /// The suggested file name is the selected URL with invalid path characters replaced by '_';
    /// the chart is saved as PNG.
    /// </summary>
    private void tsExportToImage_Click(object sender, EventArgs e)
    {
      saveFileDialogImage.FileName = FilePathUtils.ReplaceInvalidPathChars(SelectedURLScanResult.URL.OriginalString, '_', true);
      if (saveFileDialogImage.ShowDialog() == DialogResult.OK)
        chart.SaveImage(saveFileDialogImage.FileName, ChartImageFormat.Png);
    }

    /// <summary>
    /// Nothing to export without a selected URL.
    /// </summary>
    private void tsExportToCsv_Click(object sender, EventArgs e)
    {
      if (SelectedURLScanResult == null)
        return;

      saveFileDialogCSV.FileName = FilePathUtils.ReplaceInvalidPathChars(SelectedURLScanResult.URL.OriginalString, '_', true);
      if (saveFileDialogCSV.ShowDialog() == DialogResult.OK)
      {
        using (StreamWriter writer = new StreamWriter(saveFileDialogCSV.FileName, false, Encoding.UTF8))
        {
          // Rows are (host, URL, count), sorted by URL. DnsSafeHost comes from new Uri(key), so
          // each key must parse as an absolute URI or an exception is thrown.
          List<GenericTrioCBO<string, string, int>> csvData = SelectedURLScanResult.DistinctURL(tsScannedLinks.Checked, false)
              .OrderBy(keyValue => keyValue.Key)
              .Select(keyValue => new GenericTrioCBO<string, string, int>(new Uri(keyValue.Key).DnsSafeHost, keyValue.Key, keyValue.Value)).ToList();

          // Writes a header row, uses comma separators and passes an empty exclusion list.
          CSVTools.ProduceCSV(csvData, writer, true, ",", new string[0]);
        }
      }
    }

    /// <summary>
    /// The search form starts at the selected node and is pre-filled with LastFindWhat.
    /// </summary>
    private void tsSearch_Click(object sender, EventArgs e)
    {
      // Open search dialog
      SearchForm searchForm = new SearchForm();
      searchForm.ShowAtCorner(this, bindableTreeView.SelectedNode, LastFindWhat);
    }

    /// <summary>
    /// The clicked link text is handed to the shell, which opens it with the default handler.
    /// </summary>
    private void richTextBoxContentHRefs_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      Process.Start(e.LinkText);
    }

    private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Root nodes are skipped, so only links of scanned child pages are opened.
      if (SelectedURLScanResult != null && 
        SelectedURLScanResult.Level != 0)
        Process.Start(linkLabel.Text);
    }

    /// <summary>
    /// Opens the fixed donation page with the default browser.
    /// </summary>
    private void tsDonate_Click(object sender, EventArgs e)
    {
      Process.Start("http://vendor.example/Donate.aspx");
    }

    /// <summary>
    /// Opens a new mail with a preset subject in the default mail client.
    /// </summary>
    private void tsReportBug_Click(object sender, EventArgs e)
    {
      Process.Start("mailto:support@vendor.example?subject=Bug:WebScamin 1.0");
    }

    private void tsTreeExpand_Click(object sender, EventArgs e)
    {
      if (bindableTreeView.SelectedNode != null)
      {
        // BeginUpdate and EndUpdate suppress redrawing while a possibly large subtree is expanded.
        bindableTreeView.BeginUpdate();
        bindableTreeView.SelectedNode.ExpandAll();
        bindableTreeView.EndUpdate();
      }
    }

    private void tsTreeCollapse_Click(object sender, EventArgs e)
    {
      if (bindableTreeView.SelectedNode != null)
      {
        bindableTreeView.BeginUpdate();
        bindableTreeView.SelectedNode.Collapse();
        bindableTreeView.EndUpdate();
      }
    }

    /// <summary>
    /// Only roots can be removed, matching the enabled state set in DisableControls. The refresh
    /// afterwards rebuilds the plugin list without the removed scan.
    /// </summary>
    private void tsRemoveWebScan_Click(object sender, EventArgs e)
    {
      if (bindableTreeView.SelectedNode != null &&
          bindableTreeView.SelectedNode.Level == 0)
      {
        bindableTreeView.Nodes.Remove(bindableTreeView.SelectedNode);
        RefreshDetail();
      }
    }

    private void tsAbout_Click(object sender, EventArgs e)
    {
      // One about form, created in MainF_Load with the ticket holder's name, is reused for every
      // showing.
      aboutForm.ShowDialog();
    }

    /// <summary>
    /// The property grid edits a GuiSettings object; the dialog result decides what happens to
    /// Settings.Default.
    /// </summary>
    private void tsSettings_Click(object sender, EventArgs e)
    {
      SettingsDialog settingsDialog = new SettingsDialog();
      GuiSettings guiSettings = new GuiSettings();
      Settings settings = Settings.Default;
      
      settingsDialog.propertyGrid.SelectedObject = guiSettings;

      switch (settingsDialog.ShowDialog(this))
      {
        // OK persists the settings and applies the display ones at once.
        case DialogResult.OK:
          settings.Save();
          ApplyUserSettings();
          break;
        case DialogResult.Abort:
          // Abort asks for confirmation; on OK, all settings are reset to defaults and the
          // application restarts so every stored value is reapplied.
          if (MessageBoxUtils.WarningOkCancel(Properties.Resources.T023) == DialogResult.OK)
          {
            settings.Reset();
            Application.Restart();
          }
          else
            settings.Reload();
          break;
        default:
          // Any other result reverts Settings.Default to its last saved values.
          settings.Reload();
          break;
      }
    }

    /// <summary>
    /// Both rich text boxes share one color and font setting; the tree has its own pair.
    /// </summary>
    private void ApplyUserSettings()
    {
      richTextBoxContentHRefs.BackColor = richTextBox.BackColor = Settings.Default.RichTextBoxColor;
      richTextBoxContentHRefs.Font = richTextBox.Font = Settings.Default.RichTextBoxFont;
      bindableTreeView.BackColor = Settings.Default.TreeViewColor;
      bindableTreeView.Font = Settings.Default.TreeViewFont;
    }

    /// <summary>
    /// Show documentation in diferent languages if exists
    /// </summary>
    private void tsShowHelp_Click(object sender, EventArgs e)
    {
      // Tries a language folder first: with a German UI culture, the two-letter code "de" gives
      // Documentation\de\Documentation.html under the startup path.
      string helpfilepath = string.Format(@"{0}\Documentation\{1}\Documentation.html", 
                                           Application.StartupPath, 
                                           Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
      // Falls back to the documentation file directly under the Documentation folder when no
      // language-specific file exists.
      if (!File.Exists(helpfilepath))
        helpfilepath = string.Format(@"{0}\Documentation\Documentation.html", 
                                     Application.StartupPath);
      Process.Start(helpfilepath);
    }
    #endregion

    #region GUI Items (designer code)

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Components are disposed only on an explicit Dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF));
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
      this.splitContMain = new System.Windows.Forms.SplitContainer();
      this.bindableTreeView = new Raltanex.WinFormsUtils.BindableTreeView(this.components);
      this.ctxTree = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsTreeExpand = new System.Windows.Forms.ToolStripMenuItem();
      this.tsTreeCollapse = new System.Windows.Forms.ToolStripMenuItem();
      this.tsRemoveWebScan = new System.Windows.Forms.ToolStripMenuItem();
      this.imageListTree = new System.Windows.Forms.ImageList(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblTreeHead = new System.Windows.Forms.Label();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPageURLStatistics = new System.Windows.Forms.TabPage();
      this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.tsChart = new System.Windows.Forms.ToolStrip();
      this.tsChartData = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsAllLinks = new System.Windows.Forms.ToolStripMenuItem();
      this.tsScannedLinks = new System.Windows.Forms.ToolStripMenuItem();
      this.ts3D = new System.Windows.Forms.ToolStripButton();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.tsChartType = new System.Windows.Forms.ToolStripComboBox();
      this.tsExport = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsExportToImage = new System.Windows.Forms.ToolStripMenuItem();
      this.tsExportToCsv = new System.Windows.Forms.ToolStripMenuItem();
      this.tabPagePageTextContent = new System.Windows.Forms.TabPage();
      this.richTextBox = new System.Windows.Forms.RichTextBox();
      this.tabPageLinksOnPage = new System.Windows.Forms.TabPage();
      this.richTextBoxContentHRefs = new System.Windows.Forms.RichTextBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.linkLabel = new System.Windows.Forms.LinkLabel();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.tsMenuStartScan = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMenuLoadResults = new System.Windows.Forms.ToolStripMenuItem();
      this.tsSaveResults = new System.Windows.Forms.ToolStripMenuItem();
      this.tsSearch = new System.Windows.Forms.ToolStripMenuItem();
      this.tsSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.tsHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.tsShowHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tsReportBug = new System.Windows.Forms.ToolStripMenuItem();
      this.tsAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.tsSeparator = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.tsLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsLabelSpring = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsDonate = new System.Windows.Forms.ToolStripDropDownButton();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.saveFileDialogImage = new System.Windows.Forms.SaveFileDialog();
      this.saveFileDialogCSV = new System.Windows.Forms.SaveFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.splitContMain)).BeginInit();
      this.splitContMain.Panel1.SuspendLayout();
      this.splitContMain.Panel2.SuspendLayout();
      this.splitContMain.SuspendLayout();
      this.ctxTree.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabPageURLStatistics.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
      this.tsChart.SuspendLayout();
      this.tabPagePageTextContent.SuspendLayout();
      this.tabPageLinksOnPage.SuspendLayout();
      this.panel2.SuspendLayout();
      this.menuStrip.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContMain
      // 
      this.splitContMain.BackColor = System.Drawing.SystemColors.Control;
      this.splitContMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.splitContMain, "splitContMain");
      this.splitContMain.Name = "splitContMain";
      // 
      // splitContMain.Panel1
      // 
      this.splitContMain.Panel1.Controls.Add(this.bindableTreeView);
      this.splitContMain.Panel1.Controls.Add(this.panel1);
      // 
      // splitContMain.Panel2
      // 
      this.splitContMain.Panel2.Controls.Add(this.tabControl);
      this.splitContMain.Panel2.Controls.Add(this.panel3);
      this.splitContMain.Panel2.Controls.Add(this.panel2);
      // 
      // bindableTreeView
      // 
      this.bindableTreeView.ContextMenuStrip = this.ctxTree;
      resources.ApplyResources(this.bindableTreeView, "bindableTreeView");
      this.bindableTreeView.HideSelection = false;
      this.bindableTreeView.HotTracking = true;
      this.bindableTreeView.ImageList = this.imageListTree;
      this.bindableTreeView.Name = "bindableTreeView";
      this.bindableTreeView.ShowNodeToolTips = true;
      this.bindableTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.bindableTreeView_AfterSelect);
      // 
      // ctxTree
      // 
      this.ctxTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTreeExpand,
            this.tsTreeCollapse,
            this.tsRemoveWebScan});
      this.ctxTree.Name = "ctxTree";
      resources.ApplyResources(this.ctxTree, "ctxTree");
      // 
      // tsTreeExpand
      // 
      this.tsTreeExpand.Name = "tsTreeExpand";
      resources.ApplyResources(this.tsTreeExpand, "tsTreeExpand");
      this.tsTreeExpand.Click += new System.EventHandler(this.tsTreeExpand_Click);
      // 
      // tsTreeCollapse
      // 
      this.tsTreeCollapse.Name = "tsTreeCollapse";
      resources.ApplyResources(this.tsTreeCollapse, "tsTreeCollapse");
      this.tsTreeCollapse.Click += new System.EventHandler(this.tsTreeCollapse_Click);
      // 
      // tsRemoveWebScan
      // 
      this.tsRemoveWebScan.Name = "tsRemoveWebScan";
      resources.ApplyResources(this.tsRemoveWebScan, "tsRemoveWebScan");
      this.tsRemoveWebScan.Click += new System.EventHandler(this.tsRemoveWebScan_Click);
      // 
      // imageListTree
      // 
      this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      resources.ApplyResources(this.imageListTree, "imageListTree");
      this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblTreeHead);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // lblTreeHead
      // 
      resources.ApplyResources(this.lblTreeHead, "lblTreeHead");
      this.lblTreeHead.Name = "lblTreeHead";
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tabPageURLStatistics);
      this.tabControl.Controls.Add(this.tabPagePageTextContent);
      this.tabControl.Controls.Add(this.tabPageLinksOnPage);
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      // 
      // tabPageURLStatistics
      // 
      this.tabPageURLStatistics.Controls.Add(this.chart);
      this.tabPageURLStatistics.Controls.Add(this.tsChart);
      resources.ApplyResources(this.tabPageURLStatistics, "tabPageURLStatistics");
      this.tabPageURLStatistics.Name = "tabPageURLStatistics";
      this.tabPageURLStatistics.UseVisualStyleBackColor = true;
      // 
      // chart
      // 
      chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
      chartArea1.Area3DStyle.Enable3D = true;
      chartArea1.Area3DStyle.IsRightAngleAxes = false;
      chartArea1.Area3DStyle.PointDepth = 70;
      chartArea1.Area3DStyle.Rotation = 10;
      chartArea1.AxisX.ScaleBreakStyle.Spacing = 1D;
      chartArea1.AxisY.Title = "Count";
      chartArea1.Name = "ChartAreaMain";
      this.chart.ChartAreas.Add(chartArea1);
      resources.ApplyResources(this.chart, "chart");
      legend1.HeaderSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.DoubleLine;
      legend1.Name = "Legend1";
      this.chart.Legends.Add(legend1);
      this.chart.Name = "chart";
      this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
      series1.ChartArea = "ChartAreaMain";
      series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
      series1.LabelFormat = "{0} {1}";
      series1.Legend = "Legend1";
      series1.Name = "DomainCounts";
      series1.XValueMember = "FirstObject";
      series1.YValueMembers = "SecondObject";
      this.chart.Series.Add(series1);
      title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      title1.Name = "Title";
      title1.Text = "Statistics";
      this.chart.Titles.Add(title1);
      // 
      // tsChart
      // 
      this.tsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsChartData,
            this.ts3D,
            this.toolStripLabel1,
            this.tsChartType,
            this.tsExport});
      resources.ApplyResources(this.tsChart, "tsChart");
      this.tsChart.Name = "tsChart";
      // 
      // tsChartData
      // 
      this.tsChartData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAllLinks,
            this.tsScannedLinks});
      this.tsChartData.Image = global::Raltanex.WebScamin.Properties.Resources.DataDark;
      resources.ApplyResources(this.tsChartData, "tsChartData");
      this.tsChartData.Name = "tsChartData";
      // 
      // tsAllLinks
      // 
      this.tsAllLinks.Checked = true;
      this.tsAllLinks.CheckOnClick = true;
      this.tsAllLinks.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsAllLinks.Name = "tsAllLinks";
      resources.ApplyResources(this.tsAllLinks, "tsAllLinks");
      this.tsAllLinks.Click += new System.EventHandler(this.tsAllLinks_Click);
      // 
      // tsScannedLinks
      // 
      this.tsScannedLinks.CheckOnClick = true;
      this.tsScannedLinks.Name = "tsScannedLinks";
      resources.ApplyResources(this.tsScannedLinks, "tsScannedLinks");
      this.tsScannedLinks.Click += new System.EventHandler(this.tsAllLinks_Click);
      // 
      // ts3D
      // 
      this.ts3D.Checked = true;
      this.ts3D.CheckOnClick = true;
      this.ts3D.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ts3D.Image = global::Raltanex.WebScamin.Properties.Resources._3D;
      resources.ApplyResources(this.ts3D, "ts3D");
      this.ts3D.Name = "ts3D";
      this.ts3D.Click += new System.EventHandler(this.ts3D_Click);
      // 
      // toolStripLabel1
      // 
      resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
      this.toolStripLabel1.Name = "toolStripLabel1";
      // 
      // tsChartType
      // 
      this.tsChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tsChartType.Name = "tsChartType";
      resources.ApplyResources(this.tsChartType, "tsChartType");
      this.tsChartType.SelectedIndexChanged += new System.EventHandler(this.tsChartType_SelectedIndexChanged);
      // 
      // tsExport
      // 
      this.tsExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsExportToImage,
            this.tsExportToCsv});
      this.tsExport.Image = global::Raltanex.WebScamin.Properties.Resources.save;
      resources.ApplyResources(this.tsExport, "tsExport");
      this.tsExport.Name = "tsExport";
      // 
      // tsExportToImage
      // 
      this.tsExportToImage.Image = global::Raltanex.WebScamin.Properties.Resources.Image24;
      this.tsExportToImage.Name = "tsExportToImage";
      resources.ApplyResources(this.tsExportToImage, "tsExportToImage");
      this.tsExportToImage.Click += new System.EventHandler(this.tsExportToImage_Click);
      // 
      // tsExportToCsv
      // 
      this.tsExportToCsv.Image = global::Raltanex.WebScamin.Properties.Resources.CSVFile;
      this.tsExportToCsv.Name = "tsExportToCsv";
      resources.ApplyResources(this.tsExportToCsv, "tsExportToCsv");
      this.tsExportToCsv.Click += new System.EventHandler(this.tsExportToCsv_Click);
      // 
      // tabPagePageTextContent
      // 
      this.tabPagePageTextContent.Controls.Add(this.richTextBox);
      resources.ApplyResources(this.tabPagePageTextContent, "tabPagePageTextContent");
      this.tabPagePageTextContent.Name = "tabPagePageTextContent";
      this.tabPagePageTextContent.UseVisualStyleBackColor = true;
      // 
      // richTextBox
      // 
      this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.richTextBox, "richTextBox");
      this.richTextBox.HideSelection = false;
      this.richTextBox.Name = "richTextBox";
      this.richTextBox.ReadOnly = true;
      // 
      // tabPageLinksOnPage
      // 
      this.tabPageLinksOnPage.Controls.Add(this.richTextBoxContentHRefs);
      resources.ApplyResources(this.tabPageLinksOnPage, "tabPageLinksOnPage");
      this.tabPageLinksOnPage.Name = "tabPageLinksOnPage";
      this.tabPageLinksOnPage.UseVisualStyleBackColor = true;
      // 
      // richTextBoxContentHRefs
      // 
      this.richTextBoxContentHRefs.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.richTextBoxContentHRefs, "richTextBoxContentHRefs");
      this.richTextBoxContentHRefs.HideSelection = false;
      this.richTextBoxContentHRefs.Name = "richTextBoxContentHRefs";
      this.richTextBoxContentHRefs.ReadOnly = true;
      this.richTextBoxContentHRefs.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxContentHRefs_LinkClicked);
      // 
      // panel3
      // 
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.linkLabel);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // linkLabel
      // 
      resources.ApplyResources(this.linkLabel, "linkLabel");
      this.linkLabel.Name = "linkLabel";
      this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuStartScan,
            this.tsMenuLoadResults,
            this.tsSaveResults,
            this.tsSearch,
            this.tsSettings,
            this.tsHelp,
            this.tsSeparator});
      resources.ApplyResources(this.menuStrip, "menuStrip");
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.ShowItemToolTips = true;
      this.menuStrip.TabStop = true;
      // 
      // tsMenuStartScan
      // 
      this.tsMenuStartScan.AutoToolTip = true;
      this.tsMenuStartScan.Image = global::Raltanex.WebScamin.Properties.Resources.WebScamin32;
      resources.ApplyResources(this.tsMenuStartScan, "tsMenuStartScan");
      this.tsMenuStartScan.Name = "tsMenuStartScan";
      this.tsMenuStartScan.Tag = "0";
      this.tsMenuStartScan.Click += new System.EventHandler(this.tsMenuStartScan_Click);
      // 
      // tsMenuLoadResults
      // 
      this.tsMenuLoadResults.AutoToolTip = true;
      this.tsMenuLoadResults.Image = global::Raltanex.WebScamin.Properties.Resources.Open32;
      resources.ApplyResources(this.tsMenuLoadResults, "tsMenuLoadResults");
      this.tsMenuLoadResults.Name = "tsMenuLoadResults";
      this.tsMenuLoadResults.Click += new System.EventHandler(this.tsMenuLoadResults_Click);
      // 
      // tsSaveResults
      // 
      this.tsSaveResults.AutoToolTip = true;
      this.tsSaveResults.Image = global::Raltanex.WebScamin.Properties.Resources.save32;
      resources.ApplyResources(this.tsSaveResults, "tsSaveResults");
      this.tsSaveResults.Name = "tsSaveResults";
      this.tsSaveResults.Click += new System.EventHandler(this.tsSaveResults_Click);
      // 
      // tsSearch
      // 
      this.tsSearch.Image = global::Raltanex.WebScamin.Properties.Resources.Search32;
      resources.ApplyResources(this.tsSearch, "tsSearch");
      this.tsSearch.Name = "tsSearch";
      this.tsSearch.Click += new System.EventHandler(this.tsSearch_Click);
      // 
      // tsSettings
      // 
      this.tsSettings.Image = global::Raltanex.WebScamin.Properties.Resources.Settings32;
      resources.ApplyResources(this.tsSettings, "tsSettings");
      this.tsSettings.Name = "tsSettings";
      this.tsSettings.Click += new System.EventHandler(this.tsSettings_Click);
      // 
      // tsHelp
      // 
      this.tsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShowHelp,
            this.toolStripSeparator5,
            this.tsReportBug,
            this.tsAbout});
      this.tsHelp.Image = global::Raltanex.WebScamin.Properties.Resources.Help32;
      resources.ApplyResources(this.tsHelp, "tsHelp");
      this.tsHelp.Name = "tsHelp";
      // 
      // tsShowHelp
      // 
      this.tsShowHelp.Name = "tsShowHelp";
      resources.ApplyResources(this.tsShowHelp, "tsShowHelp");
      this.tsShowHelp.Click += new System.EventHandler(this.tsShowHelp_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // tsReportBug
      // 
      this.tsReportBug.Name = "tsReportBug";
      resources.ApplyResources(this.tsReportBug, "tsReportBug");
      this.tsReportBug.Click += new System.EventHandler(this.tsReportBug_Click);
      // 
      // tsAbout
      // 
      this.tsAbout.Name = "tsAbout";
      resources.ApplyResources(this.tsAbout, "tsAbout");
      this.tsAbout.Click += new System.EventHandler(this.tsAbout_Click);
      // 
      // tsSeparator
      // 
      this.tsSeparator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.tsSeparator, "tsSeparator");
      this.tsSeparator.Name = "tsSeparator";
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabelStatus,
            this.tsLabelSpring,
            this.tsDonate});
      resources.ApplyResources(this.statusStrip, "statusStrip");
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.ShowItemToolTips = true;
      this.statusStrip.SizingGrip = false;
      // 
      // tsLabelStatus
      // 
      this.tsLabelStatus.Name = "tsLabelStatus";
      resources.ApplyResources(this.tsLabelStatus, "tsLabelStatus");
      // 
      // tsLabelSpring
      // 
      this.tsLabelSpring.Name = "tsLabelSpring";
      resources.ApplyResources(this.tsLabelSpring, "tsLabelSpring");
      this.tsLabelSpring.Spring = true;
      // 
      // tsDonate
      // 
      this.tsDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsDonate.Image = global::Raltanex.WebScamin.Properties.Resources.Donate22;
      resources.ApplyResources(this.tsDonate, "tsDonate");
      this.tsDonate.Name = "tsDonate";
      this.tsDonate.ShowDropDownArrow = false;
      this.tsDonate.Click += new System.EventHandler(this.tsDonate_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "*.webres";
      resources.ApplyResources(this.openFileDialog, "openFileDialog");
      this.openFileDialog.Multiselect = true;
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.AddExtension = false;
      this.saveFileDialog.DefaultExt = "webres";
      this.saveFileDialog.FileName = "*.webres";
      resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
      // 
      // saveFileDialogImage
      // 
      this.saveFileDialogImage.DefaultExt = "png";
      this.saveFileDialogImage.FileName = "*.png";
      resources.ApplyResources(this.saveFileDialogImage, "saveFileDialogImage");
      // 
      // saveFileDialogCSV
      // 
      this.saveFileDialogCSV.DefaultExt = "csv";
      this.saveFileDialogCSV.FileName = "*.csv";
      resources.ApplyResources(this.saveFileDialogCSV, "saveFileDialogCSV");
      // 
      // MainF
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContMain);
      this.Controls.Add(this.menuStrip);
      this.Controls.Add(this.statusStrip);
      this.Name = "MainF";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainF_FormClosing);
      this.Load += new System.EventHandler(this.MainF_Load);
      this.splitContMain.Panel1.ResumeLayout(false);
      this.splitContMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContMain)).EndInit();
      this.splitContMain.ResumeLayout(false);
      this.ctxTree.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabControl.ResumeLayout(false);
      this.tabPageURLStatistics.ResumeLayout(false);
      this.tabPageURLStatistics.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
      this.tsChart.ResumeLayout(false);
      this.tsChart.PerformLayout();
      this.tabPagePageTextContent.ResumeLayout(false);
      this.tabPageLinksOnPage.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    /// <summary>
    /// Shows/changes the treeview
    /// </summary>
    public BindableTreeView bindableTreeView;

    #region Define gui items

    /// <summary>
    /// Contains all Tabpages of the main form
    /// </summary>
    public TabControl tabControl;

    /// <summary>
    /// Contains the url statistics of selected node in mens of times 
    /// a (sub)domain is linked
    /// </summary>
    public TabPage tabPageURLStatistics;

    /// <summary>
    /// Contains a list of all links to be found on the selected url
    /// </summary>
    public TabPage tabPageLinksOnPage;

    /// <summary>
    /// Contains the text to be found on the selected url page
    /// </summary>
    public TabPage tabPagePageTextContent;

    /// <summary>
    /// Textbox containing a list of links to be found on the selected node
    /// </summary>
    public RichTextBox richTextBoxContentHRefs;

    /// <summary>
    /// Panel containing the link to the currently selected node
    /// </summary>
    public LinkLabel linkLabel;

    /// <summary>
    /// Images for the treeview nodes
    /// </summary>
    private ImageList imageListTree;

    /// <summary>
    /// Shown by default and hidden in MainF_Load when a valid ticket is found.
    /// </summary>
    private ToolStripDropDownButton tsDonate;
    private ToolStripStatusLabel tsLabelSpring;
    /// <summary>
    /// Shows either the no-selection text or the selected scan's root URL, set in RefreshDetail.
    /// </summary>
    private ToolStripStatusLabel tsLabelStatus;
    /// <summary>
    /// Textbox containing the text to be found on the selected node
    /// </summary>
    public RichTextBox richTextBox;
    #endregion

    private ContextMenuStrip ctxTree;
    private ToolStripMenuItem tsTreeExpand;
    private ToolStripMenuItem tsTreeCollapse;
    private ToolStripMenuItem tsRemoveWebScan;
    private ToolStripMenuItem tsSettings;
    /// <summary>
    /// Created in MainF_Load, so it is null until the form has loaded.
    /// </summary>
    private AboutForm aboutForm;
    /// <summary>
    /// Created in MainF_Load with the plugin folder and the menu strip. RefreshDetail and
    /// BindWebResult keep its selection and its list of scans current.
    /// </summary>
    private PluginContainer pluginContainer;
    /// <summary>
    /// Command-line file paths kept from the constructor for MainF_Load.
    /// </summary>
    private string[] startupArgs; 
    #endregion

  }
}
