/*
 * A modeless search dialog that collects a search term, look-in scopes and find options, and
 * passes each Search press to a SearchNavigator built for a starting tree node. ShowAtCorner must
 * run first: it creates the navigator, stores the main form reference and restores saved choices
 * before showing the form. Closing, whether by the Close button or because the navigator reports
 * no further result, writes the choices and the window location back to Settings and saves them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Raltanex.WebScamin.Classes;
using Raltanex.WebScamin.Properties;

namespace Raltanex.WebScamin
{
    public class SearchForm : Form
    {
        private TreeNode currentNode;
        /// <summary>
        /// One instance is created in ShowAtCorner and reused by every Search press rather than
        /// recreated.
        /// </summary>
        private SearchNavigator searchNavigator;
        private MainF mainForm;

        private IContainer components = null;
        private TextBox txbFindWhat;
        private Label label1;
        private CheckBox chbURL;
        private CheckBox chbContent;
        private CheckBox chbContentHrefs;
        private GroupBox gbLookIn;
        private Button btnSearch;
        private Button btnClose;
        private CheckBox chbWholeWord;
        private CheckBox chbMatchCase;
        private GroupBox gbFindOptions;

        public string FindWhat
        {
            get { return txbFindWhat.Text; }
        }

        public bool LookInURL
        {
            get { return chbURL.Checked; }
        }

        public bool LookInContent
        {
            get { return chbContent.Checked; }
        }

        public bool LookInContentHrefs
        {
            get { return chbContentHrefs.Checked; }
        }

        public SearchForm()
        {
            InitializeComponent();
        }

        private void SearchForm_Load(object sender, EventArgs e)
        {
            
        }

        public void ShowAtCorner(MainF parent, TreeNode startNode, string findWhat)
        {
            // An all-zero saved location counts as never saved, so the form goes 30 pixels in from
            // the parent's bottom-right corner, e.g. parent Left 100, Width 800, form Width 300
            // gives Left 570.
            if ((Settings.Default.SearchFormLocation.X == 0) && (Settings.Default.SearchFormLocation.Y == 0))
            {
                Left = parent.Left + (parent.Width - Width - 30);
                Top = parent.Top + (parent.Height - Height - 30);
            }
            else
                Location = Settings.Default.SearchFormLocation;
            currentNode = startNode;
            Text = string.Format(Resources.T022, startNode.Text);
            searchNavigator = new SearchNavigator(currentNode, parent, FindWhat, LookInURL, LookInContent, LookInContentHrefs);
            mainForm = parent;
            chbWholeWord.Checked = Settings.Default.SearchWholeWord;
            chbMatchCase.Checked = Settings.Default.SearchMatchCase;
            chbURL.Checked = Settings.Default.SearchLookInURL;
            chbContent.Checked = Settings.Default.SearchLookInContent;
            chbContentHrefs.Checked = Settings.Default.SearchLookInContentHrefs;
            txbFindWhat.Text = findWhat;
            Show(parent);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ResetLinkSelection();
            // Both boxes checked yields WholeWord | MatchCase; neither leaves None.
            RichTextBoxFinds opt = RichTextBoxFinds.None;
            if (chbWholeWord.Checked) opt |= RichTextBoxFinds.WholeWord;
            if (chbMatchCase.Checked) opt |= RichTextBoxFinds.MatchCase;
            // The scope and option groups stay disabled for the rest of this form's life once a
            // search has run.
            gbFindOptions.Enabled = gbLookIn.Enabled = false;
            mainForm.LastFindWhat = txbFindWhat.Text;
            // A false result closes the form through the Close handler, so settings are still
            // saved.
            if (!searchNavigator.NextResult(FindWhat, LookInURL, LookInContent, LookInContentHrefs,
                                       opt))
                btnClose_Click(this, null);
            Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ResetLinkSelection();
            // Choices are persisted before Close so the next ShowAtCorner restores them.
            Settings.Default.SearchWholeWord = chbWholeWord.Checked;
            Settings.Default.SearchMatchCase = chbMatchCase.Checked;
            Settings.Default.SearchLookInURL = chbURL.Checked;
            Settings.Default.SearchLookInContent = chbContent.Checked;
            Settings.Default.SearchLookInContentHrefs = chbContentHrefs.Checked;
            Settings.Default.SearchFormLocation = Location;
            Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Restores the main form's link label colours to those of a freshly created LinkLabel;
        /// needs mainForm, so ShowAtCorner must have run.
        /// </summary>
        void ResetLinkSelection()
        {
            LinkLabel link = new LinkLabel();
            mainForm.linkLabel.LinkColor = link.LinkColor;
            mainForm.linkLabel.BackColor = link.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five checkboxes start checked here, but ShowAtCorner overwrites them from Settings;
        /// AcceptButton and CancelButton bind Enter and Escape to Search and Close.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchForm));
            txbFindWhat = new TextBox();
            label1 = new Label();
            chbURL = new CheckBox();
            chbContent = new CheckBox();
            chbContentHrefs = new CheckBox();
            gbLookIn = new GroupBox();
            btnSearch = new Button();
            btnClose = new Button();
            chbWholeWord = new CheckBox();
            chbMatchCase = new CheckBox();
            gbFindOptions = new GroupBox();
            gbLookIn.SuspendLayout();
            gbFindOptions.SuspendLayout();
            SuspendLayout();
            // 
            // txbFindWhat
            // 
            resources.ApplyResources(txbFindWhat, "txbFindWhat");
            txbFindWhat.Name = "txbFindWhat";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // chbURL
            // 
            resources.ApplyResources(chbURL, "chbURL");
            chbURL.Checked = true;
            chbURL.CheckState = CheckState.Checked;
            chbURL.Name = "chbURL";
            chbURL.UseVisualStyleBackColor = true;
            // 
            // chbContent
            // 
            resources.ApplyResources(chbContent, "chbContent");
            chbContent.Checked = true;
            chbContent.CheckState = CheckState.Checked;
            chbContent.Name = "chbContent";
            chbContent.UseVisualStyleBackColor = true;
            // 
            // chbContentHrefs
            // 
            resources.ApplyResources(chbContentHrefs, "chbContentHrefs");
            chbContentHrefs.Checked = true;
            chbContentHrefs.CheckState = CheckState.Checked;
            chbContentHrefs.Name = "chbContentHrefs";
            chbContentHrefs.UseVisualStyleBackColor = true;
            // 
            // gbLookIn
            // 
            gbLookIn.Controls.Add(chbURL);
            gbLookIn.Controls.Add(chbContentHrefs);
            gbLookIn.Controls.Add(chbContent);
            resources.ApplyResources(gbLookIn, "gbLookIn");
            gbLookIn.Name = "gbLookIn";
            gbLookIn.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(btnSearch, "btnSearch");
            btnSearch.DialogResult = DialogResult.OK;
            btnSearch.Name = "btnSearch";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // chbWholeWord
            // 
            resources.ApplyResources(chbWholeWord, "chbWholeWord");
            chbWholeWord.Checked = true;
            chbWholeWord.CheckState = CheckState.Checked;
            chbWholeWord.Name = "chbWholeWord";
            chbWholeWord.UseVisualStyleBackColor = true;
            // 
            // chbMatchCase
            // 
            resources.ApplyResources(chbMatchCase, "chbMatchCase");
            chbMatchCase.Checked = true;
            chbMatchCase.CheckState = CheckState.Checked;
            chbMatchCase.Name = "chbMatchCase";
            chbMatchCase.UseVisualStyleBackColor = true;
            // 
            // gbFindOptions
            // 
            gbFindOptions.Controls.Add(chbMatchCase);
            gbFindOptions.Controls.Add(chbWholeWord);
            resources.ApplyResources(gbFindOptions, "gbFindOptions");
            gbFindOptions.Name = "gbFindOptions";
            gbFindOptions.TabStop = false;
            // 
            // SearchForm
            // 
            AcceptButton = btnSearch;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            Controls.Add(gbFindOptions);
            Controls.Add(btnClose);
            Controls.Add(btnSearch);
            Controls.Add(gbLookIn);
            Controls.Add(label1);
            Controls.Add(txbFindWhat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SearchForm";
            Tag = "3";
            Load += new EventHandler(SearchForm_Load);
            gbLookIn.ResumeLayout(false);
            gbLookIn.PerformLayout();
            gbFindOptions.ResumeLayout(false);
            gbFindOptions.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
