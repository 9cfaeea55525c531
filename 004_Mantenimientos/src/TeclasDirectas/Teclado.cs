/*
 * One keyboard layout of the traditional scales: its type (TipoTeclado), the format family the
 * selector filters on, the number of seller keys, the translated name and the keyboard image that
 * 009's Imagenes holds under the type's name (loaded on first use).
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using GarbeLor;

namespace Mantenimientos.TeclasDirectas
{
    /// <summary>
    /// Everything about a keyboard layout is derived from one TipoTeclado value and from the name
    /// of its enum member. Id is the member's number, while Nombre and Ruta are its name.
    /// Traduccion looks that name up as a message key. NumeroVendedores and TipoFormato parse the
    /// name with regular expressions. The image is fetched by the same name the first time Bmp is
    /// read and then kept in bmp. The margins are settable values that nothing else in the class
    /// reads.
    /// </summary>
    public class Teclado
    {
        /// <summary>
        /// Id returns each member's position as a number, so inserting or reordering members
        /// changes which keyboard a stored number maps to. Renaming a member changes its
        /// translation key and image name, and it can also change its seller count and format.
        /// </summary>
        public enum TipoTeclado
        {
            prinotec_l_850_70,
            prinotec_l_860,
            prinotec_l_864,
            prinotec_l_865,
            dibal_l_selfservice_100,
            dibal_l_selfservice_150,
            prinotec_l_selfservice_150_15,
            dibal_wind_alphanumeric_76_5,
            dibal_wind_76_5,
            dibal_wind_alphanumeric_76_10,
            dibal_wind_76_10,
            dibal_wind_bluegraphic_76_10,
            dibal_mistral_75_5,
            dibal_mistral_105_10,
            dibal_mistral_alphanumeric_76_5,
            dibal_mistral_76_5,
            dibal_mistral_alphanumeric_76_10,
            dibal_mistral_76_10,
            dibal_mistral_bluegraphic_76_10,
            dibal_mistral_alphanumeric_75_5,
            dibal_mistral_alphanumeric_75_10,
            dibal_mistral_bluegraphic_75_10,
            dibal_mistral_75_5_torre,
            dibal_mistral_105_10_torre,
            dibal_tornado_105_20,
            dibal_tornado_140_20,
            dibal_tornado_alphanumeric_75_20,
            dibal_tornado_bluegraphic_75_20,
            dibal_tornado_135_20,
            dibal_tornado_selfservice_150_20,
            dibal_tornado_selfservice_208_20,
            dibal_star_105_20,
            dibal_star_140_20,
            dibal_star_alphanumeric_75_20,
            dibal_star_bluegraphic_75_20,
            dibal_star_135_20,
            dibal_star_selfservice_150_20,
            dibal_star_selfservice_208_20,
            dibal_500_selfservice_100,
            dibal_500_selfservice_150,
            dibal_500_selfservice_208,
            dina_w_alphanumeric_76_5,
            dina_w_76_5,
            dina_w_alphanumeric_76_10,
            dina_w_76_10,
            dina_w_bluegraphic_76_10,
            dina_m_75_5,
            dina_m_105_10,
            dina_m_alphanumeric_76_5,
            dina_m_76_5,
            dina_m_alphanumeric_76_10,
            dina_m_76_10,
            dina_m_bluegraphic_76_10,
            dina_t_105_20,
            dina_t_140_20,
            dina_s_105_20,
            dina_s_140_20,
            Orion_1_2,
            Orion_5,
            valrorex_mistral_75_5,
            dibal_l_850_70,
            dibal_l_860,
            dibal_l_864,
            dibal_l_865,
            dibal_l_selfservice_150_15,
            dibal_l5_864,
            dibal_l5_75_10,
            dibal_wind_alphanumeric_76_4,
            dibal_wind_76_4,
            dibal_wind_bluegraphic_76_4,
            dibal_mistral_105_4,
            dibal_mistral_alphanumeric_76_4,
            dibal_mistral_76_4,
            dibal_mistral_bluegraphic_76_4,
            dibal_mistral_alphanumeric_75_4,
            dibal_mistral_bluegraphic_75_4,
            dibal_mistral_105_4_torre,
            dibal_star_105_4,
            dibal_mistral_pos_105_4
        }

        public enum Formato
        {
            DOBLECUERPO_COLGANTE,
            TORRE_PLANA,
            AUTOSERVICIO
        }

        /// <summary>
        /// The type is fixed in the constructor, so every derived property of an instance keeps the
        /// same value.
        /// </summary>
        private readonly TipoTeclado tipo;
        private Bitmap bmp;

        public Teclado(TipoTeclado tipo)
        {
            this.tipo = tipo;
        }

        /// <summary>Escritura de derecha a izquierda según la cultura de la interfaz.</summary>
        public static bool RightToLeft
        {
            // The culture is read each time the property is accessed, so a change of UI culture on
            // the thread shows up on the next read.
            get { return System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft; }
        }

        /// <summary>Valor guardado en dat_teclado_tradicional.TipoTeclado.</summary>
        public int Id
        {
            get { return (int)tipo; }
        }

        public TipoTeclado Tipo
        {
            get { return tipo; }
        }

        public string Nombre
        {
            get { return tipo.ToString(); }
        }

        public string Traduccion
        {
            get
            {
                string traduccion = AccesoMensajes.ObtenerTraduccion(tipo.ToString());
                // When there is no translation (null or empty), the raw enum name is shown
                // instead.
                return string.IsNullOrEmpty(traduccion) ? tipo.ToString() : traduccion;
            }
        }

        /// <summary>Teclas de vendedor: el último número del nombre del tipo.</summary>
        public int NumeroVendedores
        {
            get
            {
                // The trailing number is taken, skipping a final _torre. For example,
                // dibal_mistral_105_10_torre gives 10 and Orion_1_2 gives 2. A name without
                // trailing digits gives 0.
                Match m = Regex.Match(tipo.ToString(), @"_(\d+)(_torre)?$");
                return m.Success ? Convert.ToInt32(m.Groups[1].Value) : 0;
            }
        }

        public Formato TipoFormato
        {
            get
            {
                string nombre = tipo.ToString();
                // The selfservice test runs first, so prinotec_l_selfservice_150_15 is
                // AUTOSERVICIO even though it also contains _l_.
                if (nombre.Contains("selfservice"))
                    return Formato.AUTOSERVICIO;
                // This pattern matches _l_ or _l5_, so both dibal_l_860 and dibal_l5_75_10 are
                // TORRE_PLANA, and so is any name ending in _torre. Names such as dibal_wind_76_5
                // fall through to DOBLECUERPO_COLGANTE.
                if (nombre.EndsWith("_torre") || Regex.IsMatch(nombre, @"_l5?_"))
                    return Formato.TORRE_PLANA;
                return Formato.DOBLECUERPO_COLGANTE;
            }
        }

        /// <summary>Nombre de la imagen del teclado (se guarda en dat_teclado_tradicional.ImagenTeclado).</summary>
        public string Ruta
        {
            get { return tipo.ToString(); }
        }

        /// <summary>Márgenes de impresión de la plantilla (los teclados de la lista no llevan margen propio).</summary>
        public int MargenSuperior { get; set; }
        public int MargenInferior { get; set; }
        public int MargenIzquierdo { get; set; }
        public int MargenDerecho { get; set; }

        /// <summary>
        /// While this is true, Bmp returns the cached bitmap without fetching it again. Setting it
        /// to false makes the next read load the image once more.
        /// </summary>
        public bool BmpCargado { get; set; }

        public Bitmap Bmp
        {
            get
            {
                if (!BmpCargado)
                {
                    // Whatever the lookup returns, null included, is cached, because BmpCargado
                    // becomes true either way.
                    bmp = Teclados.Imagenes.ObtenerImagenTeclado(tipo.ToString());
                    BmpCargado = true;
                }
                return bmp;
            }
        }

        public override string ToString()
        {
            // A Teclado converted to text shows its translated name rather than the enum name.
            return Traduccion;
        }
    }
}
