/*
 * Lets the user pick scan targets and options, starts a WebScanner with them, and shows its
 * progress until it finishes. The Load handler fills the controls from
 * Properties.Settings.Default, and the start handler writes them back and saves them, so the last
 * choices come back the next time the dialog opens. The start handler builds the target list from
 * the selected tab, creates the scanner, and subscribes to its per-site and completion events.
 * Both handlers move their UI updates onto the form's thread. A one-second timer refreshes the
 * elapsed time while a scan runs, and closing the form in that period asks the user to confirm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Raltanex.WebScaminLogic;
using Raltanex.Utils.Web;
using Raltanex.WinFormsUtils;
using System.Threading;

namespace Raltanex.WebScamin
    {
    public class ScanWebForm : Form
        {
        /// <summary>
        /// Pause threshold, compared against numNextRequestPause when a scan starts. A smaller
        /// value only triggers an OK/Cancel warning and is still allowed if the user confirms. The
        /// designer sets no Minimum on that control, so it can go down to 0.
        /// </summary>
        private const int MIN_REQUEST_PAUSE = 500;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnStartScan;
        private System.Windows.Forms.GroupBox gbScanSettings;
        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbURL;
        private System.Windows.Forms.NumericUpDown numMaxThreads;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numMaxLevel;
        private System.Windows.Forms.ListBox lbScannedURL;
        private System.Windows.Forms.Button btnClearVisitedURL;
        private System.Windows.Forms.Button btnStopScan;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numTimeOut;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numNextRequestPause;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsDuration;
        private System.Windows.Forms.ToolStripStatusLabel tsScannedSitesCount;
        private System.Windows.Forms.ToolStripStatusLabel tsWorkerCount;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageURL;
        private System.Windows.Forms.TabPage tabPageGoogle;
        private System.Windows.Forms.GroupBox gbURLFilter;
        private System.Windows.Forms.CheckBox chbOnlyURLThanNOTContains;
        private System.Windows.Forms.CheckBox chbOnlyURLThanContains;
        private System.Windows.Forms.ToolStripStatusLabel tsScanStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsSpring;
        /// <summary>
        /// The timer runs only between the start of a scan and its completion. FormClosing uses
        /// timer.Enabled to tell whether a scan is in progress.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgURLFilterListNOT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgURLFilterList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbGooglePhrase;
        private System.Windows.Forms.TabPage tabPageMultipleURL;
        private System.Windows.Forms.TextBox txbMultipleURL;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnMultipleURLClearHistory;
        private System.Windows.Forms.GroupBox gbParallelMode;
        private System.Windows.Forms.RadioButton rdBtnSynchronous;
        private System.Windows.Forms.RadioButton rdBtnTasks;
        private System.Windows.Forms.RadioButton rdBtnThreadPool;

        public ScanWebForm()
            {
            InitializeComponent();
            }

        /// <summary>
        /// Holds the scanner from the most recent start. timer_Tick, btnStopScan_Click and
        /// analyzer_ScanCompleted read it, so it must be set before any of them can run.
        /// </summary>
        public WebScanner WebAnalyzer { get; set; }

        #region private methods
        private void ScanWebForm_Load(object sender, EventArgs e)
            {
            tabControl1.TabPages.Remove(tabPageGoogle);

            cbURL.DataSource = Properties.Settings.Default.VisitedURL;
            cbURL.SelectedItem = Properties.Settings.Default.SelectedURL;

            // Creates the collection if it is missing, because btnStartScan_Click and
            // btnMultipleURLClearHistory_Click call Clear and AddRange on it without a null check.
            if (Properties.Settings.Default.MultipleURLList == null)
                Properties.Settings.Default.MultipleURLList = new System.Collections.Specialized.StringCollection();

            List<String> multipleURL = new List<string>();

            foreach (string url in Properties.Settings.Default.MultipleURLList)
                multipleURL.Add(url);


            txbMultipleURL.Lines = multipleURL.ToArray();

            tabControl1.SelectedIndex = Properties.Settings.Default.ScanWebForm_SelectedTab;
            numTimeOut.Value = Properties.Settings.Default.RequestTimeOut;
            numNextRequestPause.Value = Properties.Settings.Default.NextRequestPause;
            numMaxThreads.Value = Properties.Settings.Default.MaxThreads;
            numMaxLevel.Value = Properties.Settings.Default.MaxLevel;

            // Checks the radio button whose Tag matches the saved scan method. Tags are "0", "2"
            // and "3" and are set in InitializeComponent.
            gbParallelMode.SetCheckedRadioByTag(Properties.Settings.Default.WebScanMethod);

            }

        private void ScanWebForm_FormClosing(object sender, FormClosingEventArgs e)
            {
            // Closing during a scan needs OK on the question; any other answer cancels the close.
            // btnCancel also goes through here because it calls Close.
            if (timer.Enabled && MessageBoxUtils.QuestionOkCancel(Properties.Resources.T009) != DialogResult.OK)
                e.Cancel = true;
            }

        private bool SetSitesFromGoogle(List<Uri> sitesForScan)
            {
            GoogleSearch search = new GoogleSearch(txbGooglePhrase.Text);

            GWebSearchResult result = search.Search();

            if (result == null)
                {
                MessageBoxUtils.InfoOk(string.Format(Properties.Resources.T012, txbGooglePhrase.Text));
                return false;
                }

            // Each result's unescapedUrl becomes a Uri. A malformed one throws here, since this
            // method has no catch.
            sitesForScan.AddRange(result.responseData.results.Select(item => new Uri(item.unescapedUrl)));

            return true;
            }

        private bool SetMultipleURL(List<Uri> sitesForScan)
            {

            // Blank and whitespace-only lines are skipped. The query is lazy, so Count and
            // AddRange each enumerate the textbox lines again.
            var uriLines = txbMultipleURL.Lines.Where(line => !string.IsNullOrWhiteSpace(line));

            if (uriLines.Count() == 0)
                {
                MessageBoxUtils.InfoOk(Properties.Resources.T013);
                return false;
                }


            try
                {
                // Every non-blank line is trimmed and parsed. The first invalid line throws, and
                // the whole list is rejected. Items added before the throw do not matter, because
                // the caller drops sitesForScan when this returns false.
                sitesForScan.AddRange(uriLines.Select(line => new Uri(line.Trim())));
                }
            catch (Exception ex)
                {
                MessageBoxUtils.InfoOk(ex.Message);
                return false;
                }

            return true;
            }

        private void btnStartScan_Click(object sender, EventArgs e)
            {
            // With a pause of, say, 200 against the 500 threshold, a warning appears. Cancel
            // aborts the start before anything is changed or saved.
            if (numNextRequestPause.Value < MIN_REQUEST_PAUSE)
                {
                if (MessageBoxUtils.WarningOkCancelFormat(Properties.Resources.T014, MIN_REQUEST_PAUSE) != DialogResult.OK)
                    return;
                }

            List<Uri> sitesForScan = new List<Uri>();

            if (tabControl1.SelectedTab == tabPageURL)
                {
                try
                    {
                    // Parses only to validate the text. Empty or relative text throws, and its
                    // message is shown before returning. The real Uri is built again further down.
                    new Uri(cbURL.Text);
                    }
                catch(Exception ex)
                    {
                    MessageBoxUtils.ErrorOk(ex.Message);
                    return;
                    }

                if (Properties.Settings.Default.VisitedURL == null)
                    Properties.Settings.Default.VisitedURL = new System.Collections.Specialized.StringCollection();

                // Adds a new address at the top of the history. An exact string match already in
                // the list is left where it is, so entries are never duplicated.
                if (!Properties.Settings.Default.VisitedURL.Contains(cbURL.Text))
                    Properties.Settings.Default.VisitedURL.Insert(0, cbURL.Text);

                Properties.Settings.Default.SelectedURL = cbURL.Text;
                sitesForScan.Add(new Uri(cbURL.Text));
                }

            if (tabControl1.SelectedTab == tabPageGoogle)
                {
                if (!SetSitesFromGoogle(sitesForScan))
                    return;
                }

            if (tabControl1.SelectedTab == tabPageMultipleURL)
                {
                if (!SetMultipleURL(sitesForScan))
                    return;

                Properties.Settings.Default.MultipleURLList.Clear();
                // Stores the raw textbox lines, blank ones included, and the Load handler restores
                // them as they are.
                Properties.Settings.Default.MultipleURLList.AddRange(txbMultipleURL.Lines);
                }

            Properties.Settings.Default.ScanWebForm_SelectedTab = tabControl1.SelectedIndex;


            lbScannedURL.Items.Clear();

            btnStartScan.Enabled = false;

            WebScanner analyzer = null;
            Properties.Settings.Default.RequestTimeOut = (int)numTimeOut.Value;
            Properties.Settings.Default.NextRequestPause = (int)numNextRequestPause.Value;
            Properties.Settings.Default.WebScanMethod = gbParallelMode.GetCheckedRadio().Tag.ToString();
            Properties.Settings.Default.MaxThreads = (int)numMaxThreads.Value;

            Properties.Settings.Default.MaxLevel = (int)numMaxLevel.Value;

            // A filter list stays null when its checkbox is off. The scanner then gets null rather
            // than an empty list.
            List<String> onlyURLThanContains = null;
            if (chbOnlyURLThanContains.Checked)
                onlyURLThanContains = dgURLFilterList.GetStringListFromGrid();

            List<String> onlyURLThanNOTContains = null;
            if (chbOnlyURLThanNOTContains.Checked)
                onlyURLThanNOTContains = dgURLFilterListNOT.GetStringListFromGrid();

            analyzer = new WebScanner(sitesForScan,
                                      (int)numMaxLevel.Value,
                                      onlyURLThanContains,
                                      onlyURLThanNOTContains,
                                      (int)numMaxThreads.Value,
                                      (int)numTimeOut.Value,
                                      (int)numNextRequestPause.Value);

            analyzer.SiteScanned += new EventHandler<ScannedSiteEventArgs>(analyzer_ScannedSite);
            analyzer.ScanCompleted += new EventHandler<ScannedSiteEventArgs>(analyzer_ScanCompleted);

            // The checked radio's Tag string, for example "2", becomes an int and then the scan
            // method enum value. The Tags must stay numeric or Convert.ToInt32 throws.
            analyzer.Scan((Raltanex.WebTools.Common.Enums.WebScanMethodEnum)Convert.ToInt32(gbParallelMode.GetCheckedRadio().Tag));
            WebAnalyzer = analyzer;

            btnStopScan.Enabled = true;

            Properties.Settings.Default.Save();

            // Shows the elapsed time at once, so the label does not wait for the first timer tick
            // a second later.
            tsDuration.Text = string.Format(Properties.Resources.T005, (DateTime.Now - analyzer.Result.ScanStart));
            tsScanStatus.Text = Properties.Resources.T007;

            timer.Start();
            }

        private void analyzer_ScanCompleted(object sender, ScannedSiteEventArgs e)
        {
            // The scanner may raise this event off the UI thread, so every control change sits in
            // one delegate. That delegate runs through Invoke when InvokeRequired is true.
            Action SetResultText = () =>
            {
                timer.Stop();
                btnStartScan.Enabled = true;
                btnStopScan.Enabled = false;
                tsDuration.Text = string.Format(Properties.Resources.T005, WebAnalyzer.Result.ScanDuration );
                tsScanStatus.Text = Properties.Resources.T006;
                // Resets the worker count display to zero, because no further SiteScanned event
                // will update it.
                tsWorkerCount.Text = string.Format(Properties.Resources.T003, 0);
                btnOk.Enabled = true;
            };

            if (this.InvokeRequired)
                this.Invoke(SetResultText);
            else
                SetResultText();
        }

        private void analyzer_ScannedSite(object sender, ScannedSiteEventArgs e)
            {
            Action SetText = () =>
            {

                // The newest site is inserted at index 0, so the list reads newest first.
                lbScannedURL.Items.Insert(0, e.ScannedSiteURL);
                tsScannedSitesCount.Text = string.Format(Properties.Resources.T004, e.TotalSitesScanned);
                tsWorkerCount.Text = string.Format(Properties.Resources.T003, e.WorkerCount);
            };


            try
                {
                if (this.InvokeRequired)
                    this.Invoke(SetText);
                else
                    SetText();

                // In Synchronous mode, DoEvents processes pending window messages, which lets the
                // list and status labels repaint between sites.
                if (((WebScanner)sender).ScanMethod == Raltanex.WebTools.Common.Enums.WebScanMethodEnum.Synchronous)
                    Application.DoEvents();
                }
            catch
                {
                }
            }

        private void btnClearVisitedURL_Click(object sender, EventArgs e)
            {
            Properties.Settings.Default.VisitedURL?.Clear();
            Properties.Settings.Default.Save();
            // Setting DataSource to null and back to the same collection forces the combo box to
            // rebind. Otherwise it keeps showing the cleared items.
            cbURL.DataSource = null;
            cbURL.DataSource = Properties.Settings.Default.VisitedURL;
            }

        private void btnStopScan_Click(object sender, EventArgs e)
            {
            tsScanStatus.Text = Properties.Resources.T008;
            // Only requests a stop. The buttons and timer are reset later, when ScanCompleted
            // fires.
            WebAnalyzer.StopScan();
            }

        private void chbOnlyURLThanContains_CheckedChanged(object sender, EventArgs e)
            {
            dgURLFilterList.Visible = chbOnlyURLThanContains.Checked;
            // When the grid has no rows, Rows[0] is the new-row placeholder with a null value.
            // Rows.Add then puts a real row at index 0, which is filled with the current address.
            // If the first cell already holds text, the grid is left unchanged.
            if (tabControl1.SelectedTab == tabPageURL  &&  chbOnlyURLThanContains.Checked && !string.IsNullOrEmpty(cbURL.Text) && dgURLFilterList.Rows[0].Cells[0].Value == null)
                {
                dgURLFilterList.Rows.Add();
                dgURLFilterList.Rows[0].Cells[0].Value = cbURL.Text;
                }
            }

        private void chbOnlyURLThanNOTContains_CheckedChanged(object sender, EventArgs e)
            {
            dgURLFilterListNOT.Visible = chbOnlyURLThanNOTContains.Checked;
            // Seeds the exclusion grid with the current address under the same conditions as the
            // inclusion grid.
            if (tabControl1.SelectedTab == tabPageURL && chbOnlyURLThanNOTContains.Checked && !string.IsNullOrEmpty(cbURL.Text) && dgURLFilterListNOT.Rows[0].Cells[0].Value == null)
                {
                dgURLFilterListNOT.Rows.Add();
                dgURLFilterListNOT.Rows[0].Cells[0].Value = cbURL.Text;
                }
            }

        private void timer_Tick(object sender, EventArgs e)
            {
            tsDuration.Text = string.Format(Properties.Resources.T005, (DateTime.Now - WebAnalyzer.Result.ScanStart));
            }

        private void btnCancel_Click(object sender, EventArgs e)
            {
            Close();
            }

        private void rdBtnTasks_CheckedChanged(object sender, EventArgs e)
            {
            // numMaxThreads is enabled only when the ThreadPool option is checked. That radio has
            // no handler of its own. Switching to it unchecks Tasks or Synchronous, and that
            // raises this handler or the one below.
            numMaxThreads.Enabled = !rdBtnTasks.Checked && !rdBtnSynchronous.Checked;
            }

        private void rdBtnSynchronous_CheckedChanged(object sender, EventArgs e)
            {
            numMaxThreads.Enabled = !rdBtnTasks.Checked && !rdBtnSynchronous.Checked;
            }
        #endregion

        private void btnMultipleURLClearHistory_Click(object sender, EventArgs e)
            {
            Properties.Settings.Default.MultipleURLList.Clear();
            // Clearing the textbox alone would not be enough, because btnStartScan_Click rewrites
            // the saved list from the textbox only when a multiple-URL scan starts.
            txbMultipleURL.Text = string.Empty;
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer defaults: pause 500 in steps of 1000, timeout 1 to 1,000,000 starting at 10000,
        /// level at least 1 starting at 3, and threads 1 to 250 starting at 25. The Load handler
        /// overwrites these with saved settings. The timer ticks every 1000 ms, Tasks is checked by
        /// default, and btnOk returns DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanWebForm));
            this.btnStartScan = new System.Windows.Forms.Button();
            this.gbScanSettings = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numNextRequestPause = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numMaxLevel = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numMaxThreads = new System.Windows.Forms.NumericUpDown();
            this.btnClearVisitedURL = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbURL = new System.Windows.Forms.ComboBox();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.btnStopScan = new System.Windows.Forms.Button();
            this.lbScannedURL = new System.Windows.Forms.ListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsScanStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsWorkerCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsScannedSitesCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageURL = new System.Windows.Forms.TabPage();
            this.tabPageMultipleURL = new System.Windows.Forms.TabPage();
            this.btnMultipleURLClearHistory = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txbMultipleURL = new System.Windows.Forms.TextBox();
            this.tabPageGoogle = new System.Windows.Forms.TabPage();
            this.txbGooglePhrase = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbURLFilter = new System.Windows.Forms.GroupBox();
            this.dgURLFilterListNOT = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgURLFilterList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbOnlyURLThanNOTContains = new System.Windows.Forms.CheckBox();
            this.chbOnlyURLThanContains = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbParallelMode = new System.Windows.Forms.GroupBox();
            this.rdBtnSynchronous = new System.Windows.Forms.RadioButton();
            this.rdBtnTasks = new System.Windows.Forms.RadioButton();
            this.rdBtnThreadPool = new System.Windows.Forms.RadioButton();
            this.gbScanSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNextRequestPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxThreads)).BeginInit();
            this.gbProgress.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageURL.SuspendLayout();
            this.tabPageMultipleURL.SuspendLayout();
            this.tabPageGoogle.SuspendLayout();
            this.gbURLFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgURLFilterListNOT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgURLFilterList)).BeginInit();
            this.gbParallelMode.SuspendLayout();
            this.SuspendLayout();
            //
            // btnStartScan
            //
            resources.ApplyResources(this.btnStartScan, "btnStartScan");
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.UseVisualStyleBackColor = true;
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            //
            // gbScanSettings
            //
            resources.ApplyResources(this.gbScanSettings, "gbScanSettings");
            this.gbScanSettings.Controls.Add(this.label7);
            this.gbScanSettings.Controls.Add(this.numNextRequestPause);
            this.gbScanSettings.Controls.Add(this.label6);
            this.gbScanSettings.Controls.Add(this.numTimeOut);
            this.gbScanSettings.Controls.Add(this.label3);
            this.gbScanSettings.Controls.Add(this.numMaxLevel);
            this.gbScanSettings.Controls.Add(this.label2);
            this.gbScanSettings.Controls.Add(this.numMaxThreads);
            this.gbScanSettings.Name = "gbScanSettings";
            this.gbScanSettings.TabStop = false;
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            //
            // numNextRequestPause
            //
            this.numNextRequestPause.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            resources.ApplyResources(this.numNextRequestPause, "numNextRequestPause");
            this.numNextRequestPause.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numNextRequestPause.Name = "numNextRequestPause";
            this.numNextRequestPause.Value = new decimal(new int[] { 500, 0, 0, 0 });
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            //
            // numTimeOut
            //
            this.numTimeOut.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            resources.ApplyResources(this.numTimeOut, "numTimeOut");
            this.numTimeOut.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTimeOut.Name = "numTimeOut";
            this.numTimeOut.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // numMaxLevel
            //
            resources.ApplyResources(this.numMaxLevel, "numMaxLevel");
            this.numMaxLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxLevel.Name = "numMaxLevel";
            this.numMaxLevel.Value = new decimal(new int[] { 3, 0, 0, 0 });
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // numMaxThreads
            //
            resources.ApplyResources(this.numMaxThreads, "numMaxThreads");
            this.numMaxThreads.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numMaxThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxThreads.Name = "numMaxThreads";
            this.numMaxThreads.Value = new decimal(new int[] { 25, 0, 0, 0 });
            //
            // btnClearVisitedURL
            //
            resources.ApplyResources(this.btnClearVisitedURL, "btnClearVisitedURL");
            this.btnClearVisitedURL.Name = "btnClearVisitedURL";
            this.btnClearVisitedURL.UseVisualStyleBackColor = true;
            this.btnClearVisitedURL.Click += new System.EventHandler(this.btnClearVisitedURL_Click);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // cbURL
            //
            this.cbURL.FormattingEnabled = true;
            resources.ApplyResources(this.cbURL, "cbURL");
            this.cbURL.Name = "cbURL";
            //
            // gbProgress
            //
            resources.ApplyResources(this.gbProgress, "gbProgress");
            this.gbProgress.Controls.Add(this.btnStopScan);
            this.gbProgress.Controls.Add(this.lbScannedURL);
            this.gbProgress.Controls.Add(this.btnStartScan);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.TabStop = false;
            //
            // btnStopScan
            //
            resources.ApplyResources(this.btnStopScan, "btnStopScan");
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            //
            // lbScannedURL
            //
            this.lbScannedURL.BackColor = System.Drawing.SystemColors.Info;
            this.lbScannedURL.FormattingEnabled = true;
            resources.ApplyResources(this.lbScannedURL, "lbScannedURL");
            this.lbScannedURL.Name = "lbScannedURL";
            //
            // statusStrip
            //
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsScanStatus,
            this.tsDuration,
            this.tsSpring,
            this.tsWorkerCount,
            this.tsScannedSitesCount});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            //
            // tsScanStatus
            //
            this.tsScanStatus.Name = "tsScanStatus";
            resources.ApplyResources(this.tsScanStatus, "tsScanStatus");
            //
            // tsDuration
            //
            this.tsDuration.Name = "tsDuration";
            resources.ApplyResources(this.tsDuration, "tsDuration");
            //
            // tsSpring
            //
            this.tsSpring.Name = "tsSpring";
            resources.ApplyResources(this.tsSpring, "tsSpring");
            this.tsSpring.Spring = true;
            //
            // tsWorkerCount
            //
            this.tsWorkerCount.Name = "tsWorkerCount";
            resources.ApplyResources(this.tsWorkerCount, "tsWorkerCount");
            //
            // tsScannedSitesCount
            //
            this.tsScannedSitesCount.Name = "tsScannedSitesCount";
            resources.ApplyResources(this.tsScannedSitesCount, "tsScannedSitesCount");
            //
            // tabControl1
            //
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageURL);
            this.tabControl1.Controls.Add(this.tabPageMultipleURL);
            this.tabControl1.Controls.Add(this.tabPageGoogle);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            //
            // tabPageURL
            //
            this.tabPageURL.Controls.Add(this.cbURL);
            this.tabPageURL.Controls.Add(this.label1);
            this.tabPageURL.Controls.Add(this.btnClearVisitedURL);
            resources.ApplyResources(this.tabPageURL, "tabPageURL");
            this.tabPageURL.Name = "tabPageURL";
            this.tabPageURL.UseVisualStyleBackColor = true;
            //
            // tabPageMultipleURL
            //
            this.tabPageMultipleURL.Controls.Add(this.btnMultipleURLClearHistory);
            this.tabPageMultipleURL.Controls.Add(this.label8);
            this.tabPageMultipleURL.Controls.Add(this.txbMultipleURL);
            resources.ApplyResources(this.tabPageMultipleURL, "tabPageMultipleURL");
            this.tabPageMultipleURL.Name = "tabPageMultipleURL";
            this.tabPageMultipleURL.UseVisualStyleBackColor = true;
            //
            // btnMultipleURLClearHistory
            //
            resources.ApplyResources(this.btnMultipleURLClearHistory, "btnMultipleURLClearHistory");
            this.btnMultipleURLClearHistory.Name = "btnMultipleURLClearHistory";
            this.btnMultipleURLClearHistory.UseVisualStyleBackColor = true;
            this.btnMultipleURLClearHistory.Click += new System.EventHandler(this.btnMultipleURLClearHistory_Click);
            //
            // label8
            //
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            //
            // txbMultipleURL
            //
            this.txbMultipleURL.AcceptsReturn = true;
            resources.ApplyResources(this.txbMultipleURL, "txbMultipleURL");
            this.txbMultipleURL.Name = "txbMultipleURL";
            //
            // tabPageGoogle
            //
            this.tabPageGoogle.Controls.Add(this.txbGooglePhrase);
            this.tabPageGoogle.Controls.Add(this.label5);
            resources.ApplyResources(this.tabPageGoogle, "tabPageGoogle");
            this.tabPageGoogle.Name = "tabPageGoogle";
            this.tabPageGoogle.UseVisualStyleBackColor = true;
            //
            // txbGooglePhrase
            //
            resources.ApplyResources(this.txbGooglePhrase, "txbGooglePhrase");
            this.txbGooglePhrase.Name = "txbGooglePhrase";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // gbURLFilter
            //
            resources.ApplyResources(this.gbURLFilter, "gbURLFilter");
            this.gbURLFilter.Controls.Add(this.dgURLFilterListNOT);
            this.gbURLFilter.Controls.Add(this.dgURLFilterList);
            this.gbURLFilter.Controls.Add(this.chbOnlyURLThanNOTContains);
            this.gbURLFilter.Controls.Add(this.chbOnlyURLThanContains);
            this.gbURLFilter.Name = "gbURLFilter";
            this.gbURLFilter.TabStop = false;
            //
            // dgURLFilterListNOT
            //
            this.dgURLFilterListNOT.AllowUserToResizeColumns = false;
            this.dgURLFilterListNOT.AllowUserToResizeRows = false;
            this.dgURLFilterListNOT.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgURLFilterListNOT.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgURLFilterListNOT.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgURLFilterListNOT.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgURLFilterListNOT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgURLFilterListNOT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            resources.ApplyResources(this.dgURLFilterListNOT, "dgURLFilterListNOT");
            this.dgURLFilterListNOT.Name = "dgURLFilterListNOT";
            this.dgURLFilterListNOT.RowTemplate.Height = 20;
            //
            // dataGridViewTextBoxColumn1
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            //
            // dgURLFilterList
            //
            this.dgURLFilterList.AllowUserToResizeColumns = false;
            this.dgURLFilterList.AllowUserToResizeRows = false;
            this.dgURLFilterList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgURLFilterList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgURLFilterList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgURLFilterList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgURLFilterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgURLFilterList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            resources.ApplyResources(this.dgURLFilterList, "dgURLFilterList");
            this.dgURLFilterList.Name = "dgURLFilterList";
            this.dgURLFilterList.RowTemplate.Height = 20;
            //
            // Column1
            //
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            //
            // chbOnlyURLThanNOTContains
            //
            resources.ApplyResources(this.chbOnlyURLThanNOTContains, "chbOnlyURLThanNOTContains");
            this.chbOnlyURLThanNOTContains.Name = "chbOnlyURLThanNOTContains";
            this.chbOnlyURLThanNOTContains.UseVisualStyleBackColor = true;
            this.chbOnlyURLThanNOTContains.CheckedChanged += new System.EventHandler(this.chbOnlyURLThanNOTContains_CheckedChanged);
            //
            // chbOnlyURLThanContains
            //
            resources.ApplyResources(this.chbOnlyURLThanContains, "chbOnlyURLThanContains");
            this.chbOnlyURLThanContains.Name = "chbOnlyURLThanContains";
            this.chbOnlyURLThanContains.UseVisualStyleBackColor = true;
            this.chbOnlyURLThanContains.CheckedChanged += new System.EventHandler(this.chbOnlyURLThanContains_CheckedChanged);
            //
            // timer
            //
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // btnOk
            //
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // gbParallelMode
            //
            resources.ApplyResources(this.gbParallelMode, "gbParallelMode");
            this.gbParallelMode.Controls.Add(this.rdBtnSynchronous);
            this.gbParallelMode.Controls.Add(this.rdBtnTasks);
            this.gbParallelMode.Controls.Add(this.rdBtnThreadPool);
            this.gbParallelMode.Name = "gbParallelMode";
            this.gbParallelMode.TabStop = false;
            //
            // rdBtnSynchronous
            //
            resources.ApplyResources(this.rdBtnSynchronous, "rdBtnSynchronous");
            this.rdBtnSynchronous.Name = "rdBtnSynchronous";
            this.rdBtnSynchronous.Tag = "3";
            this.rdBtnSynchronous.UseVisualStyleBackColor = true;
            this.rdBtnSynchronous.CheckedChanged += new System.EventHandler(this.rdBtnSynchronous_CheckedChanged);
            //
            // rdBtnTasks
            //
            resources.ApplyResources(this.rdBtnTasks, "rdBtnTasks");
            this.rdBtnTasks.Checked = true;
            this.rdBtnTasks.Name = "rdBtnTasks";
            this.rdBtnTasks.TabStop = true;
            this.rdBtnTasks.Tag = "0";
            this.rdBtnTasks.UseVisualStyleBackColor = true;
            this.rdBtnTasks.CheckedChanged += new System.EventHandler(this.rdBtnTasks_CheckedChanged);
            //
            // rdBtnThreadPool
            //
            resources.ApplyResources(this.rdBtnThreadPool, "rdBtnThreadPool");
            this.rdBtnThreadPool.Name = "rdBtnThreadPool";
            this.rdBtnThreadPool.Tag = "2";
            this.rdBtnThreadPool.UseVisualStyleBackColor = true;
            //
            // ScanWebForm
            //
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gbParallelMode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbURLFilter);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.gbProgress);
            this.Controls.Add(this.gbScanSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanWebForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanWebForm_FormClosing);
            this.Load += new System.EventHandler(this.ScanWebForm_Load);
            this.gbScanSettings.ResumeLayout(false);
            this.gbScanSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNextRequestPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxThreads)).EndInit();
            this.gbProgress.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageURL.ResumeLayout(false);
            this.tabPageURL.PerformLayout();
            this.tabPageMultipleURL.ResumeLayout(false);
            this.tabPageMultipleURL.PerformLayout();
            this.tabPageGoogle.ResumeLayout(false);
            this.tabPageGoogle.PerformLayout();
            this.gbURLFilter.ResumeLayout(false);
            this.gbURLFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgURLFilterListNOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgURLFilterList)).EndInit();
            this.gbParallelMode.ResumeLayout(false);
            this.gbParallelMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        #endregion

        }
    }
