/*
 * Extends the standard menu item with one string property that is stored only and never read or
 * acted on here.
 */
using System;
using System.Windows.Forms;

namespace SolmeZo
{
    public class ToolStripMenuItemCustom : ToolStripMenuItem
    {
        public string Action
        {
            get
            {
                return action;
            }
            set
            {
                action=value;
            }
        }
        /// <summary>
        /// Starts empty rather than null, but the setter stores any value unchecked, null included.
        /// </summary>
        string action=string.Empty;

        public ToolStripMenuItemCustom()
        {
        }
    }
}
