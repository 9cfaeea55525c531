/*
 * Shows a modal dialog that collects the width, height and unit of a new label, and it closes with
 * OK only once these pass range checks. The constructor fills the unit list and loads the current
 * size. For the 648x1016 px SERIE_500 label it locks every input. ValidarDatos picks a pixel
 * maximum from the scale model and divides the limits by 8 when the unit is millimetres. It marks
 * each bad field through the error provider. The caller reads Unidad, Ancho and Alto after the
 * dialog returns.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using JALNENOR.Traducciones;
using LN;
using LN.Designs;
using static LN.Designs.Design;
using System;
using System.Windows.Forms;

namespace JALNENOR
{
    /// <summary>
    /// Formulario en el que se crea una nueva plantilla con un ancho y alto determinado
    /// </summary>
    public partial class FrmTamanio : DevExpress.XtraEditors.XtraForm
    {
        #region PROPIEDADES

        /// <summary>
        /// Maps the combo index to a unit: 0 is mm and 1 is px. Any other index, including -1 when
        /// nothing is selected, gives pl, since Cargar adds only two items.
        /// </summary>
        public LN.Designs.Design.UNIDAD_MEDIDA Unidad
        {
            get
            {
                if (cboUnidad.SelectedIndex == 0)
                    return LN.Designs.Design.UNIDAD_MEDIDA.MM;
                else if (cboUnidad.SelectedIndex == 1)
                    return LN.Designs.Design.UNIDAD_MEDIDA.DOTS;
                else
                    return LN.Designs.Design.UNIDAD_MEDIDA.PL;
            }
        }

        /// <summary>
        /// Empty or unparsable text gives 0, because TryParse writes 0 to valor when it fails.
        /// </summary>
        public int Ancho
        {
            get
            {
                int valor = 0;

                int.TryParse(txtAncho.Text, out valor);

                return valor;
            }
        }

        /// <summary>
        /// Parses the same way as Ancho, so an empty height reads as 0.
        /// </summary>
        public int Alto
        {
            get
            {
                int valor = 0;

                int.TryParse(txtAlto.Text, out valor);

                return valor;
            }
        }

        /// <summary>
        /// Scale model passed in by the caller; it selects the width maximum and, for SERIE_LP, the
        /// larger height maximum.
        /// </summary>
        private LN.Designs.Balanza.MODELO modelo;

        // Preguntamos si la etiqueta es la del evolis platinum, porque es una etiqueta 648x1016.
        private bool esEvolis;

        #endregion PROPIEDADES

        #region CONSTRUCTORES

        public FrmTamanio(int ancho_, int alto_, LN.Designs.Design.UNIDAD_MEDIDA unidad_, LN.Designs.Balanza.MODELO modelo_)
        {
            // Controls must exist before they are translated and filled. Cargar must add its two
            // items before SelectedIndex is set below, or indices 0 and 1 would not exist.
            InitializeComponent();
            TraducirPantalla();

            Cargar();

            // Assigned before EsEvolis, which receives this field.
            modelo = modelo_;

            // Datos del documento que estén cargados en memoria.
            txtAncho.Text = ancho_.ToString();
            txtAlto.Text = alto_.ToString();

            esEvolis = EsEvolis(ancho_, alto_, unidad_, modelo);

            // The Evolis label has a fixed size, so width, height and unit are locked and the user
            // can only confirm or cancel.
            if (esEvolis)
            {
                txtAncho.Enabled = false;
                txtAlto.Enabled = false;
                cboUnidad.Enabled = false;
            }

            // Setting SelectedIndex raises SelectedValueChanged, which fills the unit labels. Both
            // px and pl select index 1, so a pl size opens as px.
            if (unidad_ == LN.Designs.Design.UNIDAD_MEDIDA.MM)
                cboUnidad.SelectedIndex = 0;
            else
                cboUnidad.SelectedIndex = 1;          

        }

        #endregion CONSTRUCTORES

        #region METODOS

        /// <summary>
        /// Añadimos los items al cbo donde elegimos la unidad de medida del documento a crear
        /// </summary>
        private void Cargar()
        {
            // Order matters: index 0 must be millimetres and index 1 pixels to match the Unidad
            // getter.
            cboUnidad.Properties.Items.Add(MensajesDLD.Milimetros);
            cboUnidad.Properties.Items.Add(MensajesDLD.Pixeles);
        }

        /// <summary>
        /// Validamos que se ha introducido un dato en cada uno de los textos que no pueden estar vacios(ancho-alto) y que estos
        /// entre un rango en milimetros y el mismo en pixeles. El rango depende de el modelo y de la unidad de medida.
        /// </summary>
        /// <returns></returns>
        private bool ValidarDatos()
        {
            // Every check runs even after a failure, so all bad fields get an error icon at once.
            bool todoCorrecto = true;

            // Removes icons left from a previous Accept click.
            dxErrorProvider.ClearErrors();

            if (string.IsNullOrEmpty(txtAncho.Text))
            {
                dxErrorProvider.SetError(txtAncho, MensajesDLD.IntroduzcaValor, ErrorType.Critical);
                dxErrorProvider.SetIconAlignment(txtAncho, ErrorIconAlignment.MiddleRight);
                todoCorrecto = false;
            }
            else
            {
                // The edit mask accepts at most three typed digits, which fits Int16.
                int ancho = Convert.ToInt16(txtAncho.Text);
                int anchoMax = 0;
                // 240 px is the minimum for every model; for millimetres it becomes 30.
                int anchoMin = 240;
                if (modelo == LN.Designs.Balanza.MODELO.SERIE_500)
                {
                    anchoMax = LN.Designs.Serie500.ANCHO;
                }
                else if (modelo == LN.Designs.Balanza.MODELO.SERIE_L)
                {
                    anchoMax = LN.Designs.SerieL.ANCHO;
                }
                else if (modelo == LN.Designs.Balanza.MODELO.BALANZA_PC)
                {
                    anchoMax = LN.Designs.SerieBalanzaPC.ANCHO;
                }
                else if (modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    anchoMax = LN.Designs.SerieLP.ANCHO;
                }

                // Excepción solo para las Evolis Platinum
                if (esEvolis)
                {
                    // The Evolis case is always in px with the unit combo locked, so this 648 is
                    // never divided by 8.
                    anchoMax = 648;
                }


                //si la unidad es en milimetros tenemos que dividir estos números entre 8, pq les en pixeles.
                if (Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM)
                {
                    // Integer division drops any remainder: a 240 px minimum gives 30 mm.
                    anchoMax = anchoMax / 8;
                    anchoMin = anchoMin / 8;
                }

                if (ancho > anchoMax || ancho < anchoMin)
                {
                    // In the message, * becomes the maximum and + the minimum.
                    dxErrorProvider.SetError(txtAncho, MensajesDLD.AnchoNoValido.Replace("*", anchoMax.ToString()).Replace("+", anchoMin.ToString()), ErrorType.Critical);
                    dxErrorProvider.SetIconAlignment(txtAncho, ErrorIconAlignment.MiddleRight);
                    todoCorrecto = false;
                }
            }

            // Index -1 means no unit was chosen; Unidad then returns pl, so the limits above
            // stayed in pixels.
            if (cboUnidad.SelectedIndex < 0)
            {
                dxErrorProvider.SetError(cboUnidad, MensajesDLD.SeleccioneUnidad, ErrorType.Critical);
                dxErrorProvider.SetIconAlignment(cboUnidad, ErrorIconAlignment.MiddleRight);
                todoCorrecto = false;
            }

            if (string.IsNullOrEmpty(txtAlto.Text))
            {
                dxErrorProvider.SetError(txtAlto, MensajesDLD.IntroduzcaValor, ErrorType.Critical);
                dxErrorProvider.SetIconAlignment(txtAlto, ErrorIconAlignment.MiddleRight);
                todoCorrecto = false;
            }
            else
            {
                int alto = Convert.ToInt16(txtAlto.Text);
                // The height limits depend only on the model: SERIE_LP gets 3200 instead of 1200.
                int altoMax = 1200;
                int altoMin = 240;
                if (modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    altoMax = 3200;
                }

                if (Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM)
                {
                    // For example, 1200 px becomes 150 mm and 3200 px becomes 400 mm. A 100 mm
                    // height then passes, while 20 mm falls below the 30 mm minimum.
                    altoMax = altoMax / 8;
                    altoMin = altoMin / 8;
                }

                // Both bounds are inclusive, so exactly 240 and 1200 px are accepted.
                if (alto > altoMax || alto < altoMin)
                {
                    dxErrorProvider.SetError(txtAlto, MensajesDLD.AltoNoValido.Replace("*", altoMax.ToString()).Replace("+", altoMin.ToString()), ErrorType.Critical);
                    dxErrorProvider.SetIconAlignment(txtAlto, ErrorIconAlignment.MiddleRight);
                    todoCorrecto = false;
                }
            }

            return todoCorrecto;
        }

        private void TraducirPantalla()
        {
            // Texts come from MensajesDLD and override the designer defaults.
            this.Text = MensajesDLD.Nuevo;

            lblUnidad.Text = MensajesDLD.Unidad;
            lblAncho.Text = MensajesDLD.Ancho;
            lblAlto.Text = MensajesDLD.Alto;
        }
        #endregion METODOS

        #region EVENTOS

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only valid input sets OK, which closes the modal dialog; otherwise the dialog stays
            // open with the error icons.
            if (ValidarDatos())
                this.DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the dialog closes either
            // way.
            this.DialogResult = DialogResult.Cancel;
        }

        private void cboUnidad_SelectedValueChanged(object sender, EventArgs e)
        {
            // The width and height fields share one unit suffix; lblUnidad2 copies lblUnidad1.
            if (Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM){
                lblUnidad1.Text = MensajesDLD.mm;
            }
            else if (Unidad == LN.Designs.Design.UNIDAD_MEDIDA.DOTS)
	        {
                lblUnidad1.Text = MensajesDLD.px;
	        }
            else if (Unidad == LN.Designs.Design.UNIDAD_MEDIDA.PL)
	        {
                lblUnidad1.Text = "pl";
	        }

            lblUnidad2.Text = lblUnidad1.Text;
        }

        /// <summary>
        /// Diferenciamos la etiqueta de 648x1016 píxeles que sólo se usa para las Evolis Platinum
        /// </summary>
        /// <param name="ancho_"></param>
        /// <param name="alto_"></param>
        /// <param name="unidad_"></param>
        /// <param name="modelo"></param>
        /// <returns></returns>
        private bool EsEvolis(int ancho_, int alto_, LN.Designs.Design.UNIDAD_MEDIDA unidad_, LN.Designs.Balanza.MODELO modelo)
        {
            // Only the exact 648x1016 px size with SERIE_500 counts; the same numbers in mm or for
            // another model do not.
            if (ancho_ == 648 &&
                alto_ == 1016 &&
                unidad_ == LN.Designs.Design.UNIDAD_MEDIDA.DOTS &&
                modelo == LN.Designs.Balanza.MODELO.SERIE_500)
            {
                return true;
            }

            return false;
        }
        #endregion EVENTOS
    }
}
