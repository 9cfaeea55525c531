/*
 * Language of the designer. The choice is kept in the database (sys_seg_usuario.IdiomaVendedor of
 * the user the program starts with, 59), which the start reads to set the interface culture. The
 * list holds English and every culture-named folder beside the executable. Accepting stores the
 * choice, applies it to the running interface and returns OK; IdiomaDORRORELCambiado then tells
 * the main window whether the language really changed, so it rebuilds its menu.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;

namespace DORROREL
{
    /// <summary>
    /// Lists English plus the culture folders found beside the executable and stores the chosen
    /// culture name for one fixed user. The constructor fills the list and then preselects the
    /// stored value. The accept handler reads the previous value before it writes the new one, so
    /// the comparison that sets the change flag sees the old setting. Only a different name
    /// switches the running culture.
    /// </summary>
    public class FrmIdioma : FrmBasicoSimple
    {
        /// <summary>
        /// Used both to read the preselected language and as the key of the update, so both refer
        /// to the same row.
        /// </summary>
        private const int ID_USUARIO = 59;
        private System.Windows.Forms.Label lblIdioma;
        private System.Windows.Forms.ComboBox cboIdioma;
        private System.Windows.Forms.Button btnAceptar;
        private bool idiomaCambiado;

        public FrmIdioma()
        {
            InitializeComponent();
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Idiomas");
            this.lblIdioma.Text = AccesoMensajes.ObtenerTraduccion("Idiomas");
            CargarIdiomasDisponibles();
            this.cboIdioma.SelectedValue = Convert.ToString(GeneralIntegration.FuncionesComunes.ObtenerIdiomaUsuario(ID_USUARIO));
        }

        public bool IdiomaDORRORELCambiado
        {
            get { return idiomaCambiado; }
        }

        private void CargarIdiomasDisponibles()
        {
            ArrayList alIdiomas = new ArrayList();
            // English is always added first, and the loop skips any folder named "en", so English
            // appears only once.
            alIdiomas.Add(new CultureInfoAdvanced("en"));
            foreach (string directorio in Directory.GetDirectories(Application.StartupPath))
            {
                string nombre = new DirectoryInfo(directorio).Name;
                foreach (CultureInfo cultura in CultureInfo.GetCultures(CultureTypes.AllCultures))
                {
                    // A folder is listed only when its name matches a culture name exactly, which
                    // is a case-sensitive test. The break stops after the first match, so each
                    // folder adds at most one entry. The length check excludes the invariant
                    // culture's empty name.
                    if (cultura.Name.Length > 0 && cultura.Name.Equals(nombre) && !"en".Equals(nombre))
                    {
                        alIdiomas.Add(new CultureInfoAdvanced(nombre));
                        break;
                    }
                }
            }
            this.cboIdioma.DataSource = alIdiomas;
            this.cboIdioma.DisplayMember = "NativeNameAdvanced";
            // The Name member is the value that the constructor matches against the stored
            // language and that the accept handler writes back.
            this.cboIdioma.ValueMember = "Name";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                string idioma = Convert.ToString(this.cboIdioma.SelectedValue);
                // This is read before the update so that it still holds the old setting.
                string anterior = Convert.ToString(GeneralIntegration.FuncionesComunes.ObtenerIdiomaUsuario(ID_USUARIO));

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, "UPDATE sys_seg_usuario SET IdiomaVendedor = ?Idioma WHERE IdUsuario = ?IdUsuario");
                AccesoDatosGenerico.LimpiarParametros(dbCmd);
                AccesoDatosGenerico.AddParametro(dbCmd, "Idioma", idioma);
                AccesoDatosGenerico.AddParametro(dbCmd, "IdUsuario", ID_USUARIO);
                dbCmd.ExecuteNonQuery();

                // This is a case-sensitive string comparison, so "es" against "es-ES" counts as a
                // change and the culture is applied.
                idiomaCambiado = !idioma.Equals(anterior);
                if (idiomaCambiado)
                {
                    GeneralIntegration.FuncionesComunes.SetUICulture(new CultureInfo(idioma));
                }
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with no dialog result set, and the change flag
                // keeps its earlier value if the error came before the comparison.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitializeComponent()
        {
            this.lblIdioma = new System.Windows.Forms.Label();
            this.cboIdioma = new System.Windows.Forms.ComboBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.panelForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIdioma
            // 
            this.lblIdioma.Location = new System.Drawing.Point(20, 30);
            this.lblIdioma.Name = "lblIdioma";
            this.lblIdioma.Size = new System.Drawing.Size(160, 21);
            this.lblIdioma.Font = new System.Drawing.Font("Arial", 11.25F);
            // 
            // cboIdioma
            // 
            this.cboIdioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIdioma.Font = new System.Drawing.Font("Arial", 11.25F);
            this.cboIdioma.Location = new System.Drawing.Point(190, 27);
            this.cboIdioma.Name = "cboIdioma";
            this.cboIdioma.Size = new System.Drawing.Size(300, 25);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = global::DORROREL.Properties.Resources.OkBlanco;
            this.btnAceptar.Location = new System.Drawing.Point(531, 168);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.lblIdioma);
            this.panelForm.Controls.Add(this.cboIdioma);
            this.panelForm.Controls.Add(this.btnAceptar);
            // 
            // FrmIdioma
            // 
            this.Name = "FrmIdioma";
            this.panelForm.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
