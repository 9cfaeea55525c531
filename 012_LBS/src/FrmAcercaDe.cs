using System;
using System.Drawing;
using System.Windows.Forms;

namespace LBS
{
    /// <summary>
    /// Formulario de informacion de las versiones del programa y datos de la empresa.
    /// </summary>
    public partial class FrmAcercaDe : LBS.FrmBasico
    {
        public FrmAcercaDe()
        {
            InitializeComponent();

            // When Existe is false, the texts and image set in the designer stay in place.
            if (Globales.company.Existe)
            {
                lblCopyright.Text = Globales.company.CopyRight;
                lblDireccion.Text = Globales.company.Adress;
                picEmpresa.Image = Globales.company.CompanyImage;
            }
            TraducirPantalla();
        }

        private void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Acercade");

            gbVersiones.Text = AccesoMensajes.ObtenerTraduccion("Versiones");

            // With Globales.EsValrorex the program caption comes from Globales.LBS_Valrorex;
            // otherwise it comes from the translation table.
            if (Globales.EsValrorex)
                lblVPrograma.Text = Globales.LBS_Valrorex;
            else
                lblVPrograma.Text = AccesoMensajes.ObtenerTraduccion("VersionPrograma");

            lblVScope.Text = AccesoMensajes.ObtenerTraduccion("VersionScop");
            lblVNucleoComunicaciones.Text= AccesoMensajes.ObtenerTraduccion("VersionNucleoComunicaciones");

            lblVersion.Text = AcercaDe.ObtenerVersion(Application.ExecutablePath, false);

            String path = Application.StartupPath;
            // Both library version labels are blanked first so that a missing file leaves an empty
            // value instead of the designer placeholder text.
            lblVersionScope.Text = String.Empty; 
            lblVersionNucleoComunicaciones.Text = String.Empty;

            if (System.IO.File.Exists(path + "\\Dibalscop.dll"))
                lblVersionScope.Text = AcercaDe.ObtenerVersion(path + "\\Dibalscop.dll", true);

            if (System.IO.File.Exists(path + "\\commL.dll"))
                lblVersionNucleoComunicaciones.Text= AcercaDe.ObtenerVersion(path + "\\commL.dll", true);
        }
    }
}
