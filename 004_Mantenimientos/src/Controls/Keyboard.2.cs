/*
 * Declares, inside the partial Keyboard user control, the delegate signature that key-selection
 * event handlers must match.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Data.OleDb;

namespace Mantenimientos.Controls
{
    public partial class Keyboard : UserControl
    {
    }
}
