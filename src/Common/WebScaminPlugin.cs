using System.Collections.Generic;
using System.Drawing;
using Raltanex.WebTools.Common.Types;

namespace Raltanex.WebTools.Common
{
    /// <summary>
    /// The base of a plugin: each public type deriving from it in a DLL of the plugins folder gets
    /// a button on the main menu.
    /// </summary>
    public abstract class WebScaminPlugin
    {
        public abstract Image ButtonIcon { get; }
        public abstract string ButtonText { get; }
        public abstract string ToolTipText { get; }

        /// <summary>
        /// Called when the plugin's button is clicked, with all results in the tree and the
        /// selected one (null when nothing is selected).
        /// </summary>
        public abstract void OnUserClick(List<WebScanResult> webScanResults, WebScanResult selectedWebScanResult);
    }
}
