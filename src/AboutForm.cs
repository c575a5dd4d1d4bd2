/*
 * Builds a fixed-size About dialog: the controls are laid out first, then given the product line,
 * the donor line and the link text, and clicking the link opens that address.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Raltanex.WebScamin.Classes;

namespace Raltanex.WebScamin
{
  /// <summary>
  /// Shows the program's name and version, the donor when known, and the program's web page
  /// </summary>
  public class AboutForm : Form
  {
    private Label lblProduct;
    private Label lblDonor;
    private LinkLabel linkWebPage;
    private Button btnOk;

    public AboutForm(string logonName)
    {
      // This must run first, because the labels stay null until it creates them.
      InitializeComponent();
      lblProduct.Text = string.Format("{0} {1}", Application.ProductName, GetType().Assembly.GetName().Version);
      // A null logon name leaves the donor line blank.
      lblDonor.Text = logonName == null ? string.Empty : "Donated by " + logonName + ". Thank you!";
      linkWebPage.Text = GlobalConstants.WEB_ANALYZER_URL;
    }

    private void linkWebPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(GlobalConstants.WEB_ANALYZER_URL);
    }

    private void InitializeComponent()
    {
      this.lblProduct = new System.Windows.Forms.Label();
      this.lblDonor = new System.Windows.Forms.Label();
      this.linkWebPage = new System.Windows.Forms.LinkLabel();
      this.btnOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblProduct
      // 
      this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.lblProduct.Location = new System.Drawing.Point(12, 12);
      this.lblProduct.Name = "lblProduct";
      this.lblProduct.Size = new System.Drawing.Size(320, 24);
      // 
      // lblDonor
      // 
      this.lblDonor.Location = new System.Drawing.Point(12, 44);
      this.lblDonor.Name = "lblDonor";
      this.lblDonor.Size = new System.Drawing.Size(320, 20);
      // 
      // linkWebPage
      // 
      this.linkWebPage.Location = new System.Drawing.Point(12, 70);
      this.linkWebPage.Name = "linkWebPage";
      this.linkWebPage.Size = new System.Drawing.Size(320, 20);
      this.linkWebPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebPage_LinkClicked);
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(257, 100);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 25);
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // AboutForm
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnOk;
      this.ClientSize = new System.Drawing.Size(344, 137);
      this.Controls.Add(this.lblProduct);
      this.Controls.Add(this.lblDonor);
      this.Controls.Add(this.linkWebPage);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About";
      this.ResumeLayout(false);
    }
  }
}
