/*
 * Common helpers of the maintenance screens: the logo, display and traditional-scale model
 * enumerations (same numbers as the scale records of ComunicacionesBalPC: TIPO_LOGO, TIPO_DISPLAY,
 * TIPO_BALANZA), the control characters of the EAN128 barcode templates, key filters for numeric
 * boxes, the byte-size limit of texts sent to the scales, the colour <-> text conversion of
 * dat_balanza.ColorFondo and the selection order of the scale buttons of a shop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mantenimientos.Controls;

namespace Mantenimientos
{
    public static class Saco
    {
        #region Enumeraciones

        /// <summary>Tipo de logo (dat_logos.TipoLogo).</summary>
        public enum TipoLogo { Seccion = 1, Impresion = 2, Inicio = 3, Publicidad = 4 }

        /// <summary>Tipo de display de la balanza (dat_balanza.TipoDisplay).</summary>
        public enum TDisplay { Alfanumerico = 1, Grafico = 2, TFT7 = 3, TFT12 = 4, TFT15 = 5 }

        /// <summary>Modelo de balanza tradicional (valores de Balanza.TIPO_BALANZA).</summary>
        public enum ModeloBalanzaTradicional { L_8xx = 1, H_52x = 20, D_9xx = 40 }

        #endregion

        #region Caracteres de control

        public static string CAMBIO_LINEA_CRLF = "\r\n";
        public static char CHAR_NO_CENTRAR = Convert.ToChar(7);
        public static char CHAR_CONCATENAR = Convert.ToChar(8);
        public static char CHAR_INICIO_FONT_ALERGENOS = '[';
        public static char CHAR_FIN_FONT_ALERGENOS = ']';

        // Caracteres de control de las plantillas EAN128 (teclas F6 a F11 de frmCodBarras)
        public static char CHAR_START_A = Convert.ToChar(17);
        public static char CHAR_START_B = Convert.ToChar(18);
        public static char CHAR_START_C = Convert.ToChar(19);
        public static char CHAR_CAMBIO_A = Convert.ToChar(20);
        public static char CHAR_CAMBIO_B = Convert.ToChar(21);
        public static char CHAR_CAMBIO_C = Convert.ToChar(22);
        public static char CHAR_NO_SUSTITUIR = Convert.ToChar(23);
        public static char CHAR_STOP = Convert.ToChar(24);
        public static char CHAR_FCN1 = Convert.ToChar(25);

        #endregion

        #region Variables globales

        /// <summary>Valor de SalirCom de la configuración: 0 cierra la pantalla al acabar la comunicación.</summary>
        public static int salirCom = 1;

        /// <summary>Al modificar un artículo se modifican también los de las demás plantillas.</summary>
        public static bool flgModificarTodosArticuloAlModificarUno = false;

        #endregion

        #region Eventos comunes

        /// <summary>
        /// Deja pasar el retroceso y los dígitos (y en un editor con máscara decimal, como el cambio de
        /// una divisa, el punto o la coma como separador decimal de la cultura); cualquier otro
        /// carácter no llega al control.
        /// </summary>
        public static void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender is DevExpress.XtraEditors.TextEdit && (e.KeyChar == '.' || e.KeyChar == ','))
                e.KeyChar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            else if (e.KeyChar != Convert.ToChar(Keys.Back) && !char.IsDigit(e.KeyChar))
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Rechaza el nuevo valor de un editor numérico cuando no es un número (sus llamadores son taras, cambios y precios, con decimales).
        /// </summary>
        public static void ctrlNumerico_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            ctrlNumerico_EditValueChanging(sender, e, true);
        }

        /// <summary>
        /// Igual, admitiendo además un separador decimal de la cultura actual cuando decimales es true.
        /// </summary>
        public static void ctrlNumerico_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e, bool decimales)
        {
            string valor = Convert.ToString(e.NewValue);
            string separador = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (decimales && valor.IndexOf(separador) == valor.LastIndexOf(separador))
                valor = valor.Replace(separador, string.Empty);
            if (valor != string.Empty && !valor.All(char.IsDigit))
                e.Cancel = true;
        }

        /// <summary>
        /// Recorta el texto de un TextBox o RichTextBox hasta que su tamaño en bytes quepa en
        /// tamMaximo y fija MaxLength.
        /// </summary>
        public static void AsignarMaxLegth(object sender, EventArgs e, int tamMaximo)
        {
            TextBoxBase txt = sender as TextBoxBase;
            if (txt == null)
                return;

            int lon = StringToBytes(txt.Text);
            if (lon >= tamMaximo)
            {
                while (tamMaximo < lon)
                {
                    txt.Text = txt.Text.Substring(0, txt.TextLength - 1);
                    lon = StringToBytes(txt.Text);
                }
                txt.MaxLength = txt.TextLength;
            }
            else
                txt.MaxLength = tamMaximo;
        }

        /// <summary>Bytes de la cadena en la página de códigos del sistema.</summary>
        public static int StringToBytes(string cadena)
        {
            return System.Text.Encoding.Default.GetByteCount(cadena);
        }

        #endregion

        #region Colores

        /// <summary>Color guardado como texto (nombre o #RRGGBB) en dat_balanza.ColorFondo.</summary>
        public static Color GetColorTexto(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return Color.SkyBlue;
            return ColorTranslator.FromHtml(texto);
        }

        /// <summary>Texto con el que se guarda un color: su nombre si lo tiene, si no #RRGGBB.</summary>
        public static string GetTextoColor(Color color)
        {
            if (color.IsKnownColor)
                return color.Name;
            return ColorTranslator.ToHtml(Color.FromArgb(color.R, color.G, color.B));
        }

        #endregion

        #region Orden de selección de balanzas

        /// <summary>Orden que toma la siguiente balanza seleccionada en la tienda.</summary>
        public static int GetOrder(MyFormShop tienda)
        {
            int orden = 0;
            foreach (MyButtonScale boton in tienda.Controls.OfType<MyButtonScale>())
                if (boton.Seleccionado && boton.OrdenSeleccionado > orden)
                    orden = boton.OrdenSeleccionado;
            return orden + 1;
        }

        /// <summary>Al deseleccionar la balanza de orden "orden", las posteriores avanzan un puesto.</summary>
        public static void ReorderControls(MyFormShop tienda, int orden)
        {
            foreach (MyButtonScale boton in tienda.Controls.OfType<MyButtonScale>())
                if (boton.Seleccionado && boton.OrdenSeleccionado > orden)
                    boton.OrdenSeleccionado--;
        }

        #endregion
    }
}
