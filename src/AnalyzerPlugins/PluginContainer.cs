using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Raltanex.WebTools.Common;
using Raltanex.WebTools.Common.Types;

namespace Raltanex.WebScamin.AnalyzerPlugins
{
    /// <summary>
    /// Loads every plugin DLL in the folder once, adds a toolbar button per plugin type, and hands
    /// the current scan results to the plugin when its button is clicked.
    /// </summary>
    public class PluginContainer
    {
        /// <summary>
        /// Static and replaced by each new container, so only the most recently built container's
        /// plugins are listed here.
        /// </summary>
        public static List<WebScaminPlugin> AnalyzerPlugins { get; private set; }
        private MenuStrip pluginStrip = null;
        public WebScanResult selectedWebScanResult = null;
        public List<WebScanResult> webScanResults = new List<WebScanResult>();
        
        public PluginContainer(string pluginsFolder, MenuStrip pluginStrip)
        {
            AnalyzerPlugins = new List<WebScaminPlugin>();
             this.pluginStrip = pluginStrip;
            // Load plugins
            if (Directory.Exists(pluginsFolder))
            {
                // A DLL that fails to load or to create an instance is skipped silently; buttons
                // already added from that DLL stay on the strip.
                foreach (string pluginFile in Directory.GetFiles(pluginsFolder, "*.dll"))
                {
                    // Create a new assembly from the plugin file we're adding..
                    try
                    {
                        Assembly pluginAssembly = Assembly.LoadFrom(pluginFile);
                        Type[] assemblyTypes = pluginAssembly.GetExportedTypes();
                        foreach (Type pluginType in assemblyTypes)
                        {
                            // Make sure the type is a WebScaminPlugin that can be created..
                            if (typeof(WebScaminPlugin).IsAssignableFrom(pluginType) && !pluginType.IsAbstract)
                            {
                                // Next we'll need to add a entry under the plugin menu
                                // for this plugin.
                                WebScaminPlugin pluginInstance = (WebScaminPlugin)
                                  Activator.CreateInstance(pluginType);

                                // The type name given here is overwritten by ButtonText two lines
                                // below; the Tag carries the instance the click handler calls.
                                ToolStripButton tsBtn = new ToolStripButton(pluginType.Name, pluginInstance.ButtonIcon);
                                tsBtn.ToolTipText = pluginInstance.ToolTipText;
                                tsBtn.Text = pluginInstance.ButtonText;
                                tsBtn.Tag = pluginInstance;
                                tsBtn.Click += new EventHandler(tsBtn_Click);
                                //Format Button
                                tsBtn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                                tsBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                tsBtn.ImageScaling = ToolStripItemImageScaling.None;
                                tsBtn.TextImageRelation = TextImageRelation.ImageAboveText;
                                pluginStrip.Items.Add(tsBtn);
                                // Add an instance of this plugin to the collection of
                                // current plugins
                                PluginContainer.AnalyzerPlugins.Add(pluginInstance);
                            }
                        }
                    }
                    catch
                    {
                        /// This is not a plugins or an external plugins that required something that 
                        /// was not present
                    }

                }
            }
        }

        /// <summary>
        /// Passes the lists as they are at click time, so callers must keep webScanResults and
        /// selectedWebScanResult current.
        /// </summary>
        private void tsBtn_Click(object sender, EventArgs e)
        {
            ((WebScaminPlugin)((ToolStripButton)sender).Tag).OnUserClick(this.webScanResults, this.selectedWebScanResult);
        }
    }
}
