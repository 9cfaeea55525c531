/*
 * Shows a file's contents in the editor control with its full path underneath; the constructor
 * taking a path translates the title and loads the file.
 */
using System.Windows.Forms;
using LBS.Controls;

namespace LBS
{
    public partial class FrmEditorFile : FrmBasico
    {
        public FrmEditorFile()
        {
            InitializeComponent();
        }

        public FrmEditorFile(string filename)
        {
            InitializeComponent();

            TraducirPantalla();

            lblPathFile.Text = filename;
            
            editorFichero.CargarFichero(filename);
        }

        private void TraducirPantalla()
        {
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Backups");
        }
    }
}
