/*
 * Builds the interface language picker from the culture-named subfolders next to the executable,
 * preselects the stored language and, on accept, writes the choice to DesignConfig and applies it
 * to the running UI. The combo is bound to CultureInfoAdvanced items keyed by Name, so every value
 * passed through SelectedValue is a culture name string. Static helpers read the user and scale
 * languages from the same settings.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using LBS.Controls;

namespace LBS
{
    public partial class FrmIdioma : FrmBasico
    {
        public FrmIdioma()
        {
            InitializeComponent();

            TraducirPantalla();

            // The list must be bound before the current language is selected, because
            // SelectedValue is matched against the bound items' Name values.
            this.cboLbs.SelectedValueChanged -= new EventHandler(cboLbs_SelectedValueChanged);
            CargarIdiomasDisponibles();
            CargarIdiomasActuales();
        }

        private void CargarIdiomasActuales()
        {
            this.cboLbs.SelectedValue = ObtenerIdiomaUsuario();
            this.cboLbs.SelectedValueChanged += new EventHandler(cboLbs_SelectedValueChanged);
        }

        /// <summary>
        /// Returns the saved language or, when none is saved, the neutral form of the current
        /// culture: with es-ES current the parent es is returned, with neutral es it is returned as
        /// is.
        /// </summary>
        public static object ObtenerIdiomaUsuario()
        {
            CultureInfo cultInfoActual = CultureInfo.CurrentCulture;
            object oIdioma = DesignConfig.Cargar().language;

            if (string.IsNullOrEmpty(Convert.ToString(oIdioma)))
            {
                if (cultInfoActual.IsNeutralCulture)
                    oIdioma = cultInfoActual.Name;
                else
                    oIdioma = cultInfoActual.Parent.Name;
            }

            return oIdioma;
        }

        /// <summary>
        /// Falls back to the current culture when no scale language is saved; GetCultureInfo throws
        /// for a name it does not recognise.
        /// </summary>
        public static CultureInfo ObtenerIdiomaBalanza()
        {
            CultureInfo cultInfoActual = CultureInfo.CurrentCulture;
            DesignConfig designConfig = DesignConfig.Cargar();

            if (!string.IsNullOrEmpty(designConfig.scaleLanguage))
            {
                cultInfoActual = CultureInfo.GetCultureInfo(designConfig.scaleLanguage);
            }
            return cultInfoActual;
        }

        /// <summary>
        /// Reloads the settings before changing the language, so the other values are saved as they
        /// were loaded.
        /// </summary>
        private void GrabarIdiomaUsuario(string nombre, string idioma)
        {
            DesignConfig designConfig = DesignConfig.Cargar();
            designConfig.language = idioma;
            designConfig.Guardar();
        }

        private void CargarIdiomasDisponibles()
        {
            string path = Application.StartupPath;

            ArrayList alIdiomasDisponibles = ObtenerIdiomas(path, "LBS");

            cboLbs.DataSource = alIdiomasDisponibles;
            cboLbs.DisplayMember = "NativeNameAdvanced";
            cboLbs.ValueMember = "Name";
        }

        /// <summary>
        /// English is always listed first; a subfolder adds a language only if its name exactly
        /// matches a culture name, passes the product filter and holds a file starting with
        /// nombreResources larger than 3584 bytes, judged on the first such file found.
        /// </summary>
        private ArrayList ObtenerIdiomas(string path, string nombreResources)
        {
            CultureInfo[] allCulturesGlobal = CultureInfo.GetCultures(CultureTypes.AllCultures);
            ArrayList alIdiomas = new ArrayList();

            //Idioma por defecto
            alIdiomas.Add(new CultureInfoAdvanced("en"));

            string[] directories = Directory.GetDirectories(path);
            foreach (string directory in directories)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(directory);

                foreach (CultureInfo cultInfo in allCulturesGlobal)
                {
                    if (dirInfo.Name.Equals(cultInfo.Name))
                    {
                        // Valrorex shows only it-CH and de, Evlanix only pt-BR, and every other
                        // build everything except it-CH and pt-BR; so a de folder appears for
                        // Valrorex and other builds but not for Evlanix.
                        if ((Globales.EsValrorex && ("it-CH".Equals(dirInfo.Name) || "de".Equals(dirInfo.Name)))
                            || (Globales.EsEvlanix && "pt-BR".Equals(dirInfo.Name))
                            || (!Globales.EsValrorex && !Globales.EsEvlanix && (!"it-CH".Equals(dirInfo.Name) && !"pt-BR".Equals(dirInfo.Name))))
                        {
                            CultureInfoAdvanced cultInfoAdv = new CultureInfoAdvanced(cultInfo.Name);

                            string[] files = Directory.GetFiles(directory, nombreResources + "*");

                            if (files.Length > 0 && new FileInfo(files[0]).Length > 3584)
                            {
                                alIdiomas.Add(cultInfoAdv);
                            }
                        }
                        // Culture names are unique, so the scan of cultures stops at the first
                        // match whether or not the folder was added.
                        break;
                    }
                }
            }
            return alIdiomas;
        }
        
        private void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Idiomas");

            if (Globales.EsValrorex)
            {
                lblLbs.Text = Globales.LBS_Valrorex;
            }
        }

        private void cboLbs_SelectedValueChanged(object sender, EventArgs e)
        {
            this.idiomaLbsCambiado = true;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The choice is saved before the UI culture changes, so the stored setting is written
            // even if applying it fails.
            string idiomaLbs = Convert.ToString(this.cboLbs.SelectedValue);
            this.GrabarIdiomaUsuario("LBS", idiomaLbs);

            FuncionesComunes.SetUICulture(cboLbs.SelectedItem as CultureInfo);
            this.DialogResult = DialogResult.OK;
        }
    }
}
