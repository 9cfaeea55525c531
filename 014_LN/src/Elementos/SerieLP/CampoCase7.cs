/*
 * Shows a label field drawn only with a built-in printer font, with a one-digit density setting.
 * Any change to the font name, magnification, Fuente object or text calls Ajustar, which sets
 * width and height from a single measurement of the whole text. Pintar colours the font by
 * selection state and draws only text that does not contain more than one line.
 */
using System;
using LN.Designs;
using System.Drawing;
using LN.Fonts;
using System.ComponentModel;
using BD;
using System.IO.Ports;

namespace LN.Elementos.SerieLP
{
    public class CampoCase7 : Elemento
    {
        #region Campos
        /// <summary>
        /// Definicion de Modo General o Particular
        /// </summary>
        public enum MODO { General, Particular };

        public const string DEFAULT_FONT = "12x17";
        public const Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = Fuente.MAGNIFICACION.M_1x1;
        protected bool centrado;
        protected String valorEnBaseDatos;
        protected String representacion;
        protected int numeroCabecera;
        /// <summary>
        /// Kept as a number and shown as one digit through Densidad.
        /// </summary>
        protected int densidad;
        protected String nombreFuente;
        protected Fuente font;
        protected Fuente.MAGNIFICACION magnificacion;
        protected int numeroCampo;
        protected MODO modo;
        #endregion
        #region Definiciones Propiedades Publicas

        #region Propiedades Para el Editor de propiedades


        #region Fuente

        /// <summary>
        /// The getter returns font.TipoFuente, not the name stored by the setter.
        /// </summary>
        [DisplayName("Fuente")]
        [Description("InfoFuente")]
        [TypeConverter(typeof(ListaFuentes))]
        [Category("Fuente")]
        public virtual string NombreFuente
        {
            get
            {
                return font.TipoFuente;
            }
            set
            {
                this.nombreFuente = System.Convert.ToString(value);
                font = new Fuente(nombreFuente, magnificacion);
                Ajustar();
            }
        }

        [DisplayName("TamanioFuente")]
        [Description("InfoTamanioFuente")]
        [Category("Fuente")]
        public virtual Fuente.MAGNIFICACION Magnificacion
        {
            get { return magnificacion; }
            set
            {
                // A new magnification rebuilds the font from the stored name and resizes the field
                // at once.
                magnificacion = value;
                font = new Fuente(nombreFuente, magnificacion);
                Ajustar();
            }
        }
        #endregion
        #region Formatos

        #region Modo
        [DisplayName("ModoCampos")]
        [Description("InfoModoCampos")]
        [Category("ConfiguracionCampos")]
        public virtual MODO Modo
        {
            get { return modo; }
            set { modo = value; }
        }
        #endregion

        #region Densidad
        [DisplayName("DensidadCampos")]
        [Description("InfoDensidadCampos")]
        [Category("ConfiguracionCampos")]
        public virtual string Densidad
        {
            get
            {
                // Density is shown with at least one digit, so 0 becomes "0".
                return densidad.ToString("0");
            }
            set
            {
                // Values above 9 throw an exception whose message is a translation key, with
                // Data["Max"] set to 9. Convert.ToInt16 throws on text that is not a number or
                // does not fit in Int16.
                if (System.Convert.ToInt16(value) > 9)
                {
                    System.Exception f = new System.Exception("ErrorDigitosMaximosDensidad");
                    f.Data.Add("Max", 9);
                    throw f;
                }
                this.densidad = System.Convert.ToInt16(value);
            }
        }
        #endregion

        #endregion

        #region Ocultado
        [Browsable(false)]
        public virtual Fuente Fuente
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
                // The "F_" prefix is removed, so a TipoFuente of "F_6x9" is stored as "6x9".
                nombreFuente = this.font.TipoFuente.ToString().Replace("F_", string.Empty);
                magnificacion = this.font.Magnificacion;
                this.Ajustar();
            }
        }
        [Browsable(false)]
        public virtual string Representacion
        {
            get
            {
                return this.representacion;
            }
            set
            {
                this.representacion = value;
                // Every text change resizes the field to the measured size of the new text.
                this.Ajustar();
            }
        }
        [Browsable(false)]
        public String ValorEnBaseDatos
        {
            get
            {
                return valorEnBaseDatos;
            }
            set
            {
                valorEnBaseDatos = value;
            }
        }
        [Browsable(false)]
        public int NumeroCampo
        {
            get
            {
                return this.numeroCampo;
            }
            set
            {
                this.numeroCampo = value;
            }
        }
        [Browsable(false)]
        public override int Width
        {
            get
            {
                return base.Width;
            }
        }
        [Browsable(false)]
        public override int Height
        {
            get
            {
                return base.Height;
            }
        }
        [Browsable(false)]
        public int NumeroCabecera
        {
            get
            {
                return numeroCabecera;
            }
        }
        #endregion
        #endregion
        #endregion
        #region Constructor
        public CampoCase7(int idCampo_, string nombreCampo_, String nombreEnBaseDatos_, string agrupacion_)
            : base(idCampo_)
        {
            this.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;
            // The nutrition-text field gets the "F_6x9" font, and every other field gets
            // DEFAULT_FONT; magnificacion is whatever the field holds, because this constructor
            // does not assign it.
            if (this.nombreCampo.Equals("TextoNutricional"))
                this.nombreFuente = "F_6x9";
            else
                this.nombreFuente = CampoCase7.DEFAULT_FONT;
            this.font = new Fuente(this.nombreFuente, this.magnificacion);
        }

        public CampoCase7(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, String nombreEnBaseDatos_, string agrupacion_)
            : base(idCampo_)
        {
            this.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;

            this.nombreFuente = CampoCase7.DEFAULT_FONT;
            this.font = new Fuente(this.nombreFuente, this.magnificacion);
            // Setting the text through the property also sizes the field from the new font.
            this.Representacion = representacion_;
            this.numeroCabecera = numeroCabecera_;
        }
        #region Pintar
        public override void Pintar(System.Drawing.Graphics gr)
        {
            base.Pintar(gr);
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, width, height);

            // The first selected element is drawn dark red, other selected ones dark blue, and
            // unselected ones black.
            if (seleccionado)
            {
                if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    this.Fuente.ColorFuente = new SolidBrush(Color.DarkRed);
                }
                else
                {
                    this.Fuente.ColorFuente = new SolidBrush(Color.DarkBlue);
                }
            }
            else
            {
                this.Fuente.ColorFuente = new SolidBrush(Color.Black);
            }
            // Only non-null text with at most one non-empty "\n"-separated line is drawn, so
            // "A\nB" is not drawn but "A\n" is.
            if (this.representacion != null && this.representacion.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Length <= 1)
            {
                font.DrawString(this.representacion, gr, r);
            }
        }
        #endregion

        #endregion

        #region Metodos
        #region Ajustar

        /// <summary>
        /// Both size values come from the built-in font's measurement of the whole text.
        /// </summary>
        public virtual void Ajustar()
        {
            System.Drawing.Size aux = font.MeasureString(representacion);
            width = aux.Width;
            height = aux.Height;
        }

        #endregion

        #endregion
    }
}
