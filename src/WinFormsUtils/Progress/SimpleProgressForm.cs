/*
 * Progress window driven from the thread that does the job. The caller shows it with ShowProgress,
 * calls PerformStep and sets ProgressInfo while working, polls Cancel between steps, and hides it
 * with StopAndClose. PerformStep pumps messages with Application.DoEvents, so clicks on Cancel and
 * repaints are handled even though the job blocks the thread.
 */
using System;
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils.Progress
{
    /// <summary>
    /// A small modeless window that shows what a long job is doing; it is hidden, not closed, so
    /// one instance serves every job.
    /// </summary>
    public class SimpleProgressForm : Form
    {
        private Label lblProgressInfo;
        private ProgressBar progressBar;
        private Button btnCancel;

        public SimpleProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set when the user asked to stop; the job reads it between its steps.
        /// </summary>
        public bool Cancel { get; private set; }

        public string Title
        {
            get { return Text; }
            // Refresh paints at once, because the blocked thread would not paint the change until
            // the job ends.
            set { Text = value; Refresh(); }
        }

        public string ProgressInfo
        {
            get { return lblProgressInfo.Text; }
            set { lblProgressInfo.Text = value; lblProgressInfo.Refresh(); }
        }

        public void ShowProgress(IWin32Window owner, bool cancellable)
        {
            Cancel = false;
            progressBar.Value = 0;
            btnCancel.Visible = cancellable;
            Show(owner);
            Refresh();
        }

        public void PerformStep()
        {
            // With Maximum 10 and Step 1, the bar fills after ten steps and then starts again from
            // zero, so it keeps cycling for jobs of unknown length.
            if (progressBar.Value == progressBar.Maximum)
                progressBar.Value = 0;
            progressBar.PerformStep();
            Application.DoEvents();
        }

        public void StopAndClose()
        {
            Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
        }

        private void SimpleProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes the window, the close is turned into a cancel request and the
            // form stays open for reuse; other close reasons, such as application exit, still
            // close it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            this.lblProgressInfo = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.AutoEllipsis = true;
            this.lblProgressInfo.Location = new System.Drawing.Point(12, 9);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new System.Drawing.Size(360, 20);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 20);
            this.progressBar.Step = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SimpleProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 96);
            this.ControlBox = false;
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SimpleProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleProgressForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
