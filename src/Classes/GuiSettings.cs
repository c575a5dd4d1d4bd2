/*
 * Holds no state of its own: every getter reads Settings.Default when it is called and every
 * setter writes into it, so an edit made here and one made elsewhere are the same change. The
 * Category attributes sort the properties into Tree, Text and Program groups.
 */
using System.ComponentModel;
using System.Drawing;
using Raltanex.WebScamin.Properties;

namespace Raltanex.WebScamin.Classes
{
    /// <summary>
    /// The appearance settings shown in the settings dialog, read and written straight on
    /// Settings.Default, so saving, reloading or resetting the settings acts on them.
    /// </summary>
    public class GuiSettings
    {
        [Category("Tree"), Description("Background colour of the tree")]
        public Color TreeViewColor
        {
            get { return Settings.Default.TreeViewColor; }
            // The setter changes the setting in memory only; it lasts across runs once
            // Settings.Default is saved.
            set { Settings.Default.TreeViewColor = value; }
        }

        [Category("Tree"), Description("Font of the tree")]
        public Font TreeViewFont
        {
            get { return Settings.Default.TreeViewFont; }
            set { Settings.Default.TreeViewFont = value; }
        }

        [Category("Text"), Description("Background colour of the page text and links")]
        public Color RichTextBoxColor
        {
            get { return Settings.Default.RichTextBoxColor; }
            set { Settings.Default.RichTextBoxColor = value; }
        }

        [Category("Text"), Description("Font of the page text and links")]
        public Font RichTextBoxFont
        {
            get { return Settings.Default.RichTextBoxFont; }
            set { Settings.Default.RichTextBoxFont = value; }
        }

        [Category("Program"), Description("Language of the program, for example en-US; used at the next start")]
        public string Language
        {
            // Program.Main builds a CultureInfo from this value at start, so a name it does not
            // know makes that start fail.
            get { return Settings.Default.Language; }
            set { Settings.Default.Language = value; }
        }
    }
}
