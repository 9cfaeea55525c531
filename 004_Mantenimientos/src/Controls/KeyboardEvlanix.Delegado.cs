/*
 * Declares the handler signature for a key-selection event on this keyboard control.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion


namespace Mantenimientos.Controls
{
	public partial class KeyboardEvlanix : UserControl
	{
        /// <summary>
        /// Same shape as EventHandler; plain EventArgs carries no data about the key.
        /// </summary>
        public delegate void KeySelectEventHandler(object sender, EventArgs e);
    }
}
