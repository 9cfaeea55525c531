/*
 * Read-only viewer of a backup file: one scale record a line, in a fixed-width font.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LBS.Controls
{
    public class EditorFichero : UserControl
    {
        private readonly TextBox txtFichero;

        public EditorFichero()
        {
            txtFichero = new TextBox();
            txtFichero.Multiline = true;
            txtFichero.ReadOnly = true;
            txtFichero.WordWrap = false;
            txtFichero.ScrollBars = ScrollBars.Both;
            txtFichero.Font = new Font(FontFamily.GenericMonospace, 10F);
            txtFichero.Dock = DockStyle.Fill;
            Controls.Add(txtFichero);
        }

        /// <summary>
        /// Shows the lines of the file; a file that is missing shows nothing.
        /// </summary>
        public void CargarFichero(string fichero)
        {
            txtFichero.Lines = File.Exists(fichero) ? File.ReadAllLines(fichero, Encoding.Default) : new string[0];
        }
    }
}
