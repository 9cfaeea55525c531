/*
 * Shows a borderless splash form and paints its whole look in OnPaintBackground rather than with
 * controls. The constructor sets the static database connection string from the configuration and
 * prepares the small font that only the older-edition drawing uses. Each paint first copies the
 * screen area under the form, then draws one full-size image picked by company and client edition.
 * The TELVALIO edition instead builds its picture from a blank image, the version text, the
 * program name and a logo.
 */
using System;
using System.Windows.Forms;

namespace JALNENOR
{
    public partial class FrmIntro : Form
    {
        /// <summary>
        /// Small dim-grey font used only for the version text in PintaImagenVieja.
        /// </summary>
        private LN.Fonts.Fuente fuente;

        public FrmIntro()
        {
            InitializeComponent();

            //Inicializar la cadena de Conexión para la BD
            Config.Configuracion c = new JALNENOR.Config.Configuracion();
            // This is a static setting, so it takes effect once the splash form is constructed.
            BD.AccesoDatosGenerico.ConnectionString = c.CadenaConexion;
            this.fuente = new LN.Fonts.Fuente("F_8x17",LN.Fonts.Fuente.MAGNIFICACION.M_1x1);
            this.fuente.ColorFuente = new System.Drawing.SolidBrush(System.Drawing.Color.DimGray);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The industrial company check comes before the client switch, so those installations
            // always get the industrial image whatever the client is.
            if (FrmPrincipal.Company.CompanyName == "industrial")
            {
                //Clean
                e.Graphics.CopyFromScreen(this.Left, this.Top, 0, 0, this.Size);

                using (System.Drawing.Image industrial = Properties.Resources.DalbebexLabelDesignerIndustrial)
                {
                    e.Graphics.DrawImage(industrial, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                }
                return;
            }

            System.Drawing.Image imagen = null;
            bool liberarImagen = false;

            // Leaving imagen null skips the shared drawing below; TELVALIO relies on this because
            // it has already painted itself.
            switch (FrmPrincipal.CLIENTE)
            {
                case Cliente.CALNONIX:
                case Cliente.LANNOZO:
                case Cliente.LORNELIN:
                    // If ProgramIni is null, nothing is drawn over the base background.
                    imagen = FrmPrincipal.Company.ProgramIni;
                    break;

                case Cliente.TELVALIO:
                    PintaImagenVieja(e);
                    break;

                default:
                    imagen = Properties.Resources.DalbebexLabelDesignerIndustrial;
                    liberarImagen = true;
                    break;
            }
            if (imagen != null)
            {
                //Clean
                e.Graphics.CopyFromScreen(this.Left, this.Top, 0, 0, this.Size);

                e.Graphics.DrawImage(imagen, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                if (liberarImagen)
                {
                    imagen.Dispose();
                }
                return;
            }
        }

        private void PintaImagenVieja(System.Windows.Forms.PaintEventArgs e)
        {
            // The screen copy goes under the image, so transparent parts of the image show the
            // desktop rather than the magenta transparency-key colour.
            e.Graphics.CopyFromScreen(this.Left, this.Top, 0, 0, this.Size);

            using (System.Drawing.Image vacio = Properties.Resources.DalbebexLabelDesignerVacio)
            {
                e.Graphics.DrawImage(vacio, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
            }
            string version = FrmPrincipal.ObtenerVersion(System.Windows.Forms.Application.ExecutablePath, false);
            System.Drawing.Size size = this.fuente.MeasureString(version);
            // Fixed pixel positions match the 557x345 client size set in the designer.
            System.Drawing.Point pt = new System.Drawing.Point(260, 106);
            System.Drawing.Rectangle box = new System.Drawing.Rectangle(pt, size);
            this.fuente.DrawString(version, e.Graphics, box);

            string programName = "Dalbebex Label Designer";
            if (FrmPrincipal.Company.Existe)
            {
                programName = FrmPrincipal.Company.ProgramName;
            }
            LN.Fonts.Fuente fuenteTitulo = new LN.Fonts.Fuente("F_16x32", LN.Fonts.Fuente.MAGNIFICACION.M_1x1);
            size = fuenteTitulo.MeasureString(programName.ToUpper());
            pt = new System.Drawing.Point(110, 155);
            box = new System.Drawing.Rectangle(pt, size);
            fuenteTitulo.DrawString(programName.ToUpper(), e.Graphics, box);

            System.Drawing.Image logoRecurso = Properties.Resources.LOGO_DALBEBEX_LINEA;
            System.Drawing.Image logo = logoRecurso;
            if (FrmPrincipal.Company.Existe)
            {
                logo = FrmPrincipal.Company.CompanyImage;
            }

            if (logo != null)
            {
                int width = 185;
                // Keeps the logo's aspect ratio at a fixed width, for example a 400x100 logo gives
                // 185*100/400 = 46 pixels high after integer division.
                int height = width * logo.Height / logo.Width;
                e.Graphics.DrawImage(logo, 110, 210, width, height);
            }
            if (logoRecurso != null)
            {
                logoRecurso.Dispose();
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Repainting whenever the form is activated takes a fresh screen copy from behind it.
            this.Invalidate();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes queued messages, including the paint, before OnShown returns.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
