/*
 * Edits one header text in a modal dialog. The caller passes the text and the scale model, the
 * text box length is limited by that model, and accept copies the edited text into Texto for the
 * caller to read after closing.
 */
using System;
using System.Windows.Forms;

namespace JALNENOR
{
    public partial class FrmEditCabecera : DevExpress.XtraEditors.XtraForm
    {
        private LN.Designs.Balanza.MODELO modelo;
        public FrmEditCabecera()
        {
            InitializeComponent();
            TraducirPantalla();
        }

        public FrmEditCabecera(string textoCabecera, LN.Designs.Balanza.MODELO modelo)
        {
            InitializeComponent();
            TraducirPantalla();
            this.Texto = textoCabecera;
            // Must be set before the check below, which reads it through Modelo; PPLE allows 55
            // characters, every other model 52.
            this.modelo = modelo;
            if (this.Modelo == LN.Designs.Balanza.MODELO.SERIE_500)
                txtNombre.Properties.MaxLength = 55;
            else
                txtNombre.Properties.MaxLength = 52;
        }

        private void TraducirPantalla()
        {
            this.Text = JALNENOR.Traducciones.MensajesNORVOVIK.Cabeceras;
            lblNombre.Text = JALNENOR.Traducciones.MensajesNORVOVIK.Representacion;
        }

        private string texto;

        public string Texto
        {
            get { return texto; }
            set
            {
                texto = value;
                txtNombre.Text = value;
            }
        }

        public LN.Designs.Balanza.MODELO Modelo
        {
            get { return modelo; }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only accept copies the box into the field; cancel leaves Texto at the value given to
            // the constructor.
            this.texto = txtNombre.Text;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
