/*
 * Helpers that read or set which radio button is checked in a group box, and that read a grid's
 * first column as a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils
{
    public static class ControlExtensions
    {
        public static RadioButton GetCheckedRadio(this GroupBox groupBox)
        {
            // Only direct children of the group box are searched; the result is null when none of
            // them is checked.
            return groupBox.Controls.OfType<RadioButton>().FirstOrDefault(radio => radio.Checked);
        }

        public static void SetCheckedRadioByTag(this GroupBox groupBox, string tag)
        {
            // The tag is compared with object.Equals, so a tag that is not an equal string never
            // matches; if several buttons match, the last one set stays checked when AutoCheck
            // unchecks its siblings.
            foreach (RadioButton radio in groupBox.Controls.OfType<RadioButton>().Where(radio => Equals(radio.Tag, tag)))
                radio.Checked = true;
        }

        /// <summary>
        /// The non-empty values of the grid's first column.
        /// </summary>
        public static List<string> GetStringListFromGrid(this DataGridView grid)
        {
            // Convert.ToString turns a null cell, such as the one in the grid's new-row line, into
            // an empty string, which the filter then drops.
            return grid.Rows.Cast<DataGridViewRow>()
                       .Select(row => Convert.ToString(row.Cells[0].Value))
                       .Where(value => !string.IsNullOrEmpty(value))
                       .ToList();
        }
    }
}
