/*
 * Language of the maintenance program for the current user (sys_seg_usuario.IdiomaVendedor): the
 * languages are English plus each culture-named folder next to the program that holds its
 * resources, as 012's FrmIdioma lists them. Accepting a different language saves it, applies it to
 * the running interface and sets IdiomaDFSCambiado, so the main window rebuilds its menus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    public class FrmIdioma : GarbeLor.OtherControls.Form
    {
        private Label lblIdioma;
        internal ComboBox cboIdioma;
        internal Button btnAceptar;
        private Button btnCancelar;

        /// <summary>True cuando se ha guardado un idioma distinto del que había.</summary>
        public bool IdiomaDFSCambiado;

        /// <summary>
        /// The combo is filled with the available languages and then positioned on the language
        /// stored for the current user.
        /// </summary>
        public FrmIdioma()
        {
            InitializeComponent();
            lblIdioma.Text = AccesoMensajes.ObtenerTraduccion("Idiomas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            Text = AccesoMensajes.ObtenerTraduccion("Idiomas");
            // DisplayMember and ValueMember are set before DataSource, so the list shows native
            // names while SelectedValue is the culture Name, such as "es" or "fr-FR".
            cboIdioma.DisplayMember = "NativeName";
            cboIdioma.ValueMember = "Name";
            cboIdioma.DataSource = ObtenerIdiomas(Application.StartupPath);
            cboIdioma.SelectedValue = Convert.ToString(FuncionesGenerales.FuncionesIdiomas.ObtenerIdiomaUsuario(Globales.UsuarioActual.IdUsuario));
        }

        private void InitializeComponent()
        {
            lblIdioma = new Label { Location = new Point(20, 23), AutoSize = true, Name = "lblIdioma" };
            cboIdioma = new ComboBox { Location = new Point(130, 20), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboIdioma" };
            btnAceptar = new Button { Location = new Point(170, 60), Size = new Size(85, 28), Text = "OK", Name = "btnAceptar" };
            btnCancelar = new Button { Location = new Point(265, 60), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            btnAceptar.Click += btnAceptar_Click;
            Controls.AddRange(new Control[] { lblIdioma, cboIdioma, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(380, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmIdioma";
        }

        /// <summary>Inglés y las culturas con carpeta de recursos junto al programa.</summary>
        internal static List<CultureInfo> ObtenerIdiomas(string ruta)
        {
            // English is always first, even when there is no folder for it, because the program's
            // own resources are its fallback.
            List<CultureInfo> idiomas = new List<CultureInfo> { CultureInfo.GetCultureInfo("en") };
            foreach (string carpeta in Directory.GetDirectories(ruta))
            {
                // The folder name is taken as the culture name.
                string nombre = new DirectoryInfo(carpeta).Name;
                try
                {
                    // A folder whose name is not a culture makes this throw
                    // CultureNotFoundException, and that folder is skipped.
                    CultureInfo cultura = CultureInfo.GetCultureInfo(nombre);
                    // A culture is added only when its folder holds a satellite assembly. The
                    // Exists test keeps an "en" folder from listing English twice.
                    if (Directory.GetFiles(carpeta, "*.resources.dll").Length > 0 && !idiomas.Exists(c => c.Name == cultura.Name))
                        idiomas.Add(cultura);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return idiomas;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string idioma = Convert.ToString(cboIdioma.SelectedValue);
            // The stored language is read again here, so the comparison is against the saved row,
            // not against the combo's first selection.
            string anterior = Convert.ToString(FuncionesGenerales.FuncionesIdiomas.ObtenerIdiomaUsuario(Globales.UsuarioActual.IdUsuario));
            // With nothing selected or the same language chosen, nothing is saved and
            // IdiomaDFSCambiado stays false.
            if (!string.IsNullOrEmpty(idioma) && idioma != anterior)
            {
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                    "UPDATE sys_seg_usuario SET IdiomaVendedor = ?Idioma WHERE IdUsuario = ?IdUsuario");
                AccesoDatosGenerico.AddParametro(cmd, "Idioma", idioma);
                AccesoDatosGenerico.AddParametro(cmd, "IdUsuario", Globales.UsuarioActual.IdUsuario);
                cmd.ExecuteNonQuery();
                // The in-memory user and the running interface culture are updated to match the
                // saved row, without a restart.
                Globales.UsuarioActual.IdiomaVendedor = idioma;
                FuncionesGenerales.FuncionesIdiomas.SetUICulture(CultureInfo.GetCultureInfo(idioma));
                IdiomaDFSCambiado = true;
            }
            // The dialog closes with OK whether or not anything changed. Callers learn of a change
            // through IdiomaDFSCambiado.
            DialogResult = DialogResult.OK;
        }
    }
}
