/*
 * Steps through search matches across a tree of scanned pages, showing one match per call. The
 * constructor flattens the start node and all its descendants into one list in pre-order.
 * NextResult walks that list, asks Find for every match in a node's URL, page text and link list,
 * then shows those matches one by one in the main form before moving to the next node. Find loads
 * each source into one off-screen RichTextBox, and ResolveWithRichTextBox collects positions with
 * its Find, so the match options follow RichTextBox rules. Position is kept between calls, so a
 * fresh search needs a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Raltanex.WebTools.Common.Types;
using Raltanex.WinFormsUtils;

namespace Raltanex.WebScamin.Classes
{
    public class SearchNavigator
    {
        private TreeNode currentNode;
        private MainF mainForm;
        /// <summary>
        /// Matches of the current node and the index of the next one to show; when the index equals
        /// the count, the node is used up.
        /// </summary>
        private List<SearchResult> oneNodeSearchResults = new List<SearchResult>();
        private int oneNodePosition = 0;
        /// <summary>
        /// Index into childNodes of the next node to search; once it equals childNodes.Count, the
        /// search is over.
        /// </summary>
        private int childNodePosition = 0;
        private List<TreeNode> childNodes = new List<TreeNode>();
        /// <summary>
        /// Off-screen RichTextBox that Find reuses for every text source it searches.
        /// </summary>
        private RichTextBox tempRTB = new RichTextBox();

        public SearchNavigator(TreeNode startNode, MainF mainForm, string findWhat, bool lookInURL, 
            bool lookInContent, bool lookInContentHrefs)
        {
            this.currentNode = startNode;
            this.mainForm = mainForm;
            tempRTB.SuspendLayout();
            tempRTB.UseWaitCursor = false;
            SetChilds(startNode);
        }

        /// <summary>
        /// Adds the node, then each child recursively: for A with children B (child C) and D, the
        /// list is A, B, C, D.
        /// </summary>
        private void SetChilds(TreeNode treeNode)
        {
            childNodes.Add(treeNode);
            foreach (TreeNode childTreeNode in treeNode.Nodes)
                SetChilds(childTreeNode);
        }

        public bool NextResult(string findWhat, bool lookInURL, bool lookInContent, bool lookInContentHrefs, RichTextBoxFinds options)
        {
            // On the first call both lists are empty, so the loop starts at childNodes[0], the
            // start node.
            if (oneNodeSearchResults.Count == 0 || oneNodePosition == oneNodeSearchResults.Count)
            {
                // Advance to the next node with search results
                do
                {
                    // Nodes without matches are skipped; at the end of the list the finished
                    // message is shown and false returned, and later calls do the same.
                    if (childNodePosition == childNodes.Count)
                    {
                        MessageBoxUtils.InfoOk(Properties.Resources.T002);
                        return false;
                    }
                    this.currentNode = childNodes[childNodePosition];

                    // Each node's Tag must hold a URLScanResult, or the cast throws.
                    URLScanResult urlScanResult = (URLScanResult)currentNode.Tag;
                    oneNodeSearchResults = this.Find(urlScanResult, findWhat, lookInURL, lookInContent, lookInContentHrefs, options);
                    childNodePosition++;
                } while (oneNodeSearchResults.Count == 0);
                oneNodePosition = 0;
            }

            mainForm.bindableTreeView.SelectedNode = this.currentNode;
            // Now go to next position within current node
            switch (oneNodeSearchResults[oneNodePosition].FoundIn)
            {
                // A URL match has no range to select, so the link label is focused and drawn in
                // highlight colours instead.
                case SearchResult.FoundInEnum.FoundInURL:
                    mainForm.tabControl.SelectedTab = mainForm.tabPagePageTextContent;
                    mainForm.linkLabel.Focus();
                    mainForm.linkLabel.BackColor = System.Drawing.SystemColors.Highlight;
                    mainForm.linkLabel.LinkColor = System.Drawing.SystemColors.HighlightText;
                    break;
                case SearchResult.FoundInEnum.FoundInText:
                    mainForm.richTextBox.Focus();
                    mainForm.richTextBox.Select(oneNodeSearchResults[oneNodePosition].StartPosition, findWhat.Length);
                    mainForm.tabControl.SelectedTab = mainForm.tabPagePageTextContent;
                    break;
                case SearchResult.FoundInEnum.FoundInContentHrefs:
                    mainForm.richTextBoxContentHRefs.Focus();
                    mainForm.richTextBoxContentHRefs.Select(oneNodeSearchResults[oneNodePosition].StartPosition, findWhat.Length);
                    mainForm.tabControl.SelectedTab = mainForm.tabPageLinksOnPage;
                    break;
            }
            // When this reaches the count, the next call searches further nodes.
            oneNodePosition++;
            return true;
        }

        private List<SearchResult> Find(URLScanResult urlScanResult, string findWhat, bool lookInURL, bool lookInContent,
            bool lookInContentHrefs, RichTextBoxFinds options)
        {
            List<SearchResult> result = new List<SearchResult>();
            // The case-insensitive IndexOf pre-check skips the RichTextBox pass when the URL
            // cannot contain the text.
            if (lookInURL)
                if (urlScanResult.URL.OriginalString.IndexOf(findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    tempRTB.Text = urlScanResult.URL.OriginalString;
                    result.AddRange(ResolveWithRichTextBox(tempRTB, findWhat, options, urlScanResult, SearchResult.FoundInEnum.FoundInURL));
                }
            if (lookInContent)
                if (!String.IsNullOrEmpty(urlScanResult.SiteText))
                {
                    tempRTB.Text = urlScanResult.SiteText;
                    result.AddRange(ResolveWithRichTextBox(tempRTB, findWhat, options, urlScanResult, SearchResult.FoundInEnum.FoundInText));
                }
            if (lookInContentHrefs)
            {
                // Each link becomes one line, so positions count across the joined lines.
                tempRTB.Lines = urlScanResult.ContentHrefs.Select(uri => uri.OriginalString).ToArray();
                result.AddRange(ResolveWithRichTextBox(tempRTB, findWhat, options, urlScanResult, SearchResult.FoundInEnum.FoundInContentHrefs));
            }
            return result;
        }

        public List<SearchResult> ResolveWithRichTextBox(RichTextBox rtb, string match, RichTextBoxFinds options, URLScanResult urlScanResult,
            SearchResult.FoundInEnum foundIn)
        {
            List<SearchResult> result = new List<SearchResult>();
            int start = 0;
            // Each hit moves the search past its own length, so overlapping hits are not counted:
            // in "aaa", "aa" is found only at 0, then the search from 2 finds nothing.
            do
            {
                start = rtb.Find(match, start, options);
                if (start != -1)
                {
                    result.Add(new SearchResult() 
                    { 
                        FoundIn = foundIn, 
                        StartPosition = start, 
                        Length = match.Length, 
                        URLScanResult = urlScanResult 
                    });
                    start += match.Length;
                }
            } while (start != -1 && start < rtb.Text.Length);
            return result;
        }

    }
}
