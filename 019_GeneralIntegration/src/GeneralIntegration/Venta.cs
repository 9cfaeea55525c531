/*
 * Provides per-field lookups for laying out exported sale, end-of-day and traceability files: a
 * default length, a maximum-length check, a value check and the format letter. Every lookup is
 * keyed by the same case-sensitive field-name strings. The methods are independent and keep no
 * state, but ObtenerLongitudDefecto reads Globales.CS_1000 on each call. The two check methods
 * return the text AccesoMensajes.ObtenerTraduccion gives for a message key, and an empty string
 * from them means the input passed. Names that a lookup does not list fall back to 0, an empty
 * string or '?'.
 */
using System.Linq;
using CommonClasses;

namespace GeneralIntegration
{
    public static class Venta
    {
        #region Clases

        /// <summary>
        /// Every member has an explicit int and 9 is left out, so a number stored elsewhere casts
        /// back to the same place even if members are reordered.
        /// </summary>
        public enum enuLugar : int { Cabecera = 0, Linea = 1, NombreFichero = 2, ExtensionFichero = 3, FinDia = 4, FinDiaArticulo = 5, NombreFicheroFinDia = 6, ExtensionFicheroFinDia = 7, FormaPago = 8, Trazabilidad = 10 };

        #endregion

        #region Constantes

        /// <summary>
        /// The one field name that ObtenerValorDefecto and ChequeaValorCampo treat specially; its
        /// text is also a case label in the length switches, so changing the string changes which
        /// field those cases match.
        /// </summary>
        public const string IdCampoNoReemplazable = "NoReemplazable";
        public const string IdChecksumEAN13 = "ChecksumEAN13";
        public const string IdEtiquetaExtra = "IdEtiquetaExtra";
        public const string IdEtiqueta = "IdEtiqueta";
        public const string IdClase = "IdClase";
        public const string NumeroConsecutivo = "NumeroConsecutivo";

        public const string TipoNoReemplazable = "no_replace";
        public const string TipoFecha = "date_format";
        public const string TipoHora = "time_format";
        public const string TipoDecimalPrecio = "decimal_price";
        public const string TipoDecimalPeso = "decimal_weight";
        public const string TipoDecimalPorcentaje = "decimal_percentage";
        public const string TipoEan = "ean_format";
        public const string TipoNumerico = "numeric_format";
        public const string TipoTexto = "text_format";

        public const int IdTipoNoReemplazable = -5;


        /// <summary>
        /// Default lengths handed out by ObtenerLongitudDefecto. Some share a number with another
        /// constant, such as DEFTAM_DireccionLogica2 and DEFTAM_Integer2, but they are separate
        /// names, so changing one leaves the other's fields alone.
        /// </summary>
        public const int DEFTAM_Integer1 = 1;
        public const int DEFTAM_Integer2 = 2;
        public const int DEFTAM_DireccionLogica2 = 2;
        public const int DEFTAM_Integer3 = 3;
        public const int DEFTAM_Integer4 = 4;
        public const int DEFTAM_Integer5 = 5;
        public const int DEFTAM_Integer6 = 6;
        public const int DEFTAM_Precio7 = 7;
        public const int DEFTAM_Importe9 = 9;
        public const int DEFTAM_Fecha = 10;
        public const int DEFTAM_IPBalanza12 = 12;
        public const int DEFTAM_EAN13 = 13;
        public const int DEFTAM_Texto14 = 14;
        public const int DEFTAM_Texto24 = 24;
        public const int DEFTAM_Texto25 = 25;
        public const int DEFTAM_Texto30 = 30;
        public const int DEFTAM_Texto50 = 50;
        public const int DEFTAM_NoReemplazable50 = 50;

        /// <summary>
        /// Upper bounds used by ChequeaMaximaLongitudCampo. The non-replaceable field is checked
        /// against the literal 50 there rather than against these constants, so editing
        /// MAXTAM_NoReemplazable50 or DEFTAM_NoReemplazable50 does not change that check.
        /// </summary>
        public const int MAXTAM_Integer1 = 1;
        public const int MAXTAM_Integer2 = 2;
        public const int MAXTAM_DireccionLogica2 = 2;
        public const int MAXTAM_Integer6 = 6;
        public const int MAXTAM_Integer11 = 11;
        public const int MAXTAM_IPBalanza12 = 12;
        public const int MAXTAM_Integer13 = 13;
        public const int MAXTAM_Importe17 = 17;
        public const int MAXTAM_Peso18 = 18;
        public const int MAXTAM_NumTicket20 = 20;
        public const int MAXTAM_Texto50 = 50;
        public const int MAXTAM_Texto100 = 100;
        public const int MAXTAM_NoReemplazable50 = 50;

        #endregion

        #region Funciones Públicas
        /// <summary>
        /// Maps a field name to its default length with an exact, case-sensitive switch. For
        /// example "ImporteTotal" falls in the Importe group and returns 9, and "NumTicket" returns
        /// 6 though ChequeaMaximaLongitudCampo accepts up to 20 for it. A null name matches no case
        /// and returns 0.
        /// </summary>
        public static int ObtenerLongitudDefecto(string IdCampoNombre)
        {
            // Stays 0 for any name not listed, including names that ObtenerLetraCampo does know,
            // such as "TimeStamp", "IPBalanza" or "Fecha_Trazabilidad".
            int lg = 0;
            switch (IdCampoNombre)
            {
                //Mapeo de Integers
                case ("Fecha"):
                case ("Fecha_FinDia"):
                case ("Fecha_NombreFichero"):
                    // Dates default to 10, yet ChequeaMaximaLongitudCampo answers every length for
                    // them, 10 included, with the fixed-length message.
                    lg = Venta.DEFTAM_Fecha;
                    break;
                case ("DireccionLogica"):
                // Venta.IdClase holds "IdClase", so that field gets the same two-character default
                // as DireccionLogica.
                case (Venta.IdClase):
                    lg = Venta.DEFTAM_DireccionLogica2;
                    break;
                case ("Dir_IP"):
                    lg = Venta.DEFTAM_IPBalanza12;
                    break;
                case ("Tipo"):
                case ("ChecksumEAN13"):
                case ("Comportamiento"):
                case ("Contado"):
                case ("EstadoLinea"):
                case ("Borrado"):
                case ("SignoTotal"):
                case ("Signo"):
                case ("Operacion"):
                    lg = Venta.DEFTAM_Integer1;
                    break;
                case ("IdTienda"):
                case ("NumLineas"):
                case ("IdLineaTicket"):
                case ("IdSeccion"):
                case ("Grupo"):
                case ("PorcDescuento"):
                case ("Descuento"):
                case (Venta.IdEtiqueta):
                case (Venta.IdEtiquetaExtra):
                case ("ComportamientoDevolucion"):
                    lg = Venta.DEFTAM_Integer2;
                    break;
                case ("IdElemAsociado"):
                case ("IdMultilote"):
                    // Depends on the global flag at call time: with Globales.CS_1000 true these
                    // fields default to 12, otherwise to 3, so the same name can give different
                    // lengths if the flag changes between calls. The 12 equals the maximum
                    // ChequeaMaximaLongitudCampo allows for them.
                    lg = (Globales.CS_1000) ? Venta.DEFTAM_IPBalanza12 : Venta.DEFTAM_Integer3;   // Nuevo Desconsolidado
                    break;
                case ("DuracionTicket"):
                case ("PorcentajeIVA"):
                    lg = Venta.DEFTAM_Integer4;
                    break;
                case ("IdVendedor"):
                case ("IdCliente"):
                    lg = Venta.DEFTAM_Integer5;
                    break;
                case ("NumTicket"):
                case ("NumFinDeDia"):
                case ("NumTicket_NombreFichero"):
                case ("NumFinDeDia_NombreFichero"):
                case ("IdBalanzaMaestra"):
                case ("IdArticulo"):
                case ("Peso"):
                case ("PesoUnitarioEntreMil"):
                case ("PesoUnitarioEntreMilParaPesados"):
                case ("PesoUnitarioEntreMilParaUnitarios"):
                case ("PesoAbsoluto"):
                case ("Clientes"):
                case ("NumeroOperaciones"):
                case ("IdFormaPago"):
                case ("ClientesMayoristas"):
                case ("ClientesNegativos"):
                case ("ProductosPesados"):
                case ("ProductosNoPesados"):
                case ("ProductosDevueltos"):
                case (Venta.NumeroConsecutivo):
                case ("IdPack"):
                    lg = Venta.DEFTAM_Integer6;
                    break;
                case ("Precio"):
                case ("PrecioArticulo"):
                    lg = Venta.DEFTAM_Precio7;
                    break;
                case ("ImporteTotal"):
                case ("ImporteTotal_FinDia"):
                case ("ImporteTotal_NombreFichero"):
                case ("Importe"):
                case ("ImporteFormaPago"):
                case ("ImporteMayoristas"):
                case ("ImporteNegativos"):
                case ("ImportePesados"):
                case ("ImporteNoPesados"):
                case ("ImporteDevueltos"):
                case ("ImporteTotalAbsoluto"):
                case ("ImporteAbsoluto"):
                case ("ImporteDescuento"):
                case ("ImporteDelDescuento"):
                case ("ImporteSecundario"):
                    lg = Venta.DEFTAM_Importe9;
                    break;
                case ("CodigoBarras"):
                case ("EANScannerArticulo"):
                case ("EANScanner"):
                    lg = Venta.DEFTAM_EAN13;
                    break;
                //Mapeo de Strings
                case ("LoteAnimal"):
                    lg = Venta.DEFTAM_Texto14;
                    break;
                case ("Texto2"):
                    lg = Venta.DEFTAM_Texto24;
                    break;
                case ("NombreElemAsociado"):
                    lg = Venta.DEFTAM_Texto25;
                    break;
                case ("Descripcion"):
                    lg = Venta.DEFTAM_Texto30;
                    break;
                case ("NombreTienda"):
                case ("NombreCliente"):
                case ("EstadoAnimal"):
                    lg = Venta.DEFTAM_Texto50;
                    break;
                case ("Valor"):
                    lg = Venta.DEFTAM_NoReemplazable50;
                    break;
                // The non-replaceable field, like "Valor" above, defaults to 50, which is also the
                // only length ChequeaMaximaLongitudCampo accepts for it.
                case (Venta.IdCampoNoReemplazable):
                    lg = Venta.DEFTAM_NoReemplazable50;
                    break;
            }
            return lg;
        }

        /// <summary>
        /// Only the non-replaceable field has a default value, and that value is the valor passed
        /// in, returned unchanged; every other name yields an empty string. Because Equals is
        /// called on IdCampoNombre, a null name throws NullReferenceException here, unlike the
        /// switch-based lookups.
        /// </summary>
        public static string ObtenerValorDefecto(
            string IdCampoNombre,
            string valor)
        {
            string vdef = string.Empty;
            if (IdCampoNombre.Equals(Venta.IdCampoNoReemplazable))
            {
                vdef = valor;
            }
            return vdef;
        }


        /// <summary>
        /// Returns an empty string when a length is acceptable for the field, otherwise a
        /// translated message. The switch either sets longitudMax or, for fixed-length fields,
        /// picks the message at once and sets mensaje_Largo so the range check after it is skipped.
        /// For example "Precio" with 20 gets the "MaximaLongitud" text followed by " 17", with 9 it
        /// gets an empty string, and with 0 it gets the "NoValorCero" text.
        /// </summary>
        public static string ChequeaMaximaLongitudCampo(string IdCampoNombre, int longitud)
        {
            bool mensaje_Largo = false;
            // Stays 0 for names without a case, so for them any positive length exceeds it and
            // returns the maximum-length message ending in 0, while 0 returns "NoValorCero"; such
            // names never pass. That holds for names like "Signo", "Texto2" or "CodigoBarras",
            // which ObtenerLongitudDefecto does give a length.
            int longitudMax = 0;
            string msg = string.Empty;
            switch (IdCampoNombre)
            {
                //Mapeo de Integers
                case ("NumTicket"):
                case ("NumFinDeDia"):
                case ("NumTicket_NombreFichero"):
                case ("NumFinDeDia_NombreFichero"):
                    longitudMax = Venta.MAXTAM_NumTicket20;
                    break;
                case ("IdTienda"):
                case ("IdBalanzaMaestra"):
                case ("IdVendedor"):
                case ("IdCliente"):
                case ("IdLineaTicket"):
                case ("IdArticulo"):
                case ("IdSeccion"):
                case ("Clientes"):
                case ("NumeroOperaciones"):
                case ("IdFormaPago"):
                case ("ClientesMayoristas"):
                case ("ClientesNegativos"):
                case ("ProductosPesados"):
                case ("ProductosNoPesados"):
                case ("ProductosDevueltos"):
                case (Venta.NumeroConsecutivo):
                case ("IdPack"):
                case ("DuracionTicket"):
                    longitudMax = Venta.MAXTAM_Integer11;
                    break;
                case ("IdElemAsociado"):
                case ("IdMultilote"):
                    longitudMax = Venta.MAXTAM_IPBalanza12;   // Nuevo Desconsolidado
                    break;
                //Strings
                case ("Descripcion"):
                    longitudMax = Venta.MAXTAM_Texto100;
                    break;
                case ("NombreTienda"):
                case ("NombreCliente"):
                    longitudMax = Venta.MAXTAM_Texto50;
                    break;
                case ("DireccionLogica"):
                    longitudMax = Venta.MAXTAM_DireccionLogica2;
                    break;
                // These label fields share the two-character limit of DireccionLogica,
                // MAXTAM_DireccionLogica2.
                case ("Tipo"):
                case ("Grupo"):
                case (Venta.IdEtiqueta):
                case (Venta.IdEtiquetaExtra):
                    longitudMax = Venta.MAXTAM_DireccionLogica2;
                    break;
                case ("ImporteTotal"):
                case ("ImporteTotalAbsoluto"):
                case ("ImporteTotal_FinDia"):
                case ("ImporteTotal_NombreFichero"):
                case ("Importe"):
                case ("Precio"):
                case ("PrecioArticulo"):
                case ("ImporteFormaPago"):
                case ("ImporteMayoristas"):
                case ("ImporteNegativos"):
                case ("ImportePesados"):
                case ("ImporteNoPesados"):
                case ("ImporteDevueltos"):
                case ("ImporteSecundario"):
                    longitudMax = Venta.MAXTAM_Importe17;
                    break;
                case ("NumLineas"):
                case ("Comportamiento"):
                case ("ComportamientoDevolucion"):
                    longitudMax = Venta.MAXTAM_Integer6;
                    break;
                case ("Peso"):
                case ("PesoUnitarioEntreMil"):
                case ("PesoUnitarioEntreMilParaPesados"):
                case ("PesoUnitarioEntreMilParaUnitarios"):
                case ("PesoAbsoluto"):
                    longitudMax = Venta.MAXTAM_Peso18;
                    break;
                case ("PorcentajeIVA"):
                    longitudMax = Venta.MAXTAM_Integer13;
                    break;
                // These fields always get the "LongitudFija" message, whatever length is passed
                // and even when it equals their default, such as 13 for "EANScanner". The reason
                // is that mensaje_Largo skips the comparison and msg is already set.
                case ("ChecksumEAN13"):
                case ("EANScannerArticulo"):
                case ("EANScanner"):
                case ("LoteAnimal"):
                    mensaje_Largo = true;
                    msg = AccesoMensajes.ObtenerTraduccion("LongitudFija");
                    break;
                case ("Contado"):
                case ("EstadoLinea"):
                case ("Borrado"):
                    longitudMax = Venta.MAXTAM_Integer1;
                    break;
                // Dates and Dir_IP behave the same way: any length, including their defaults of 10
                // and 12, returns the fixed-length message.
                case ("Fecha"):
                case ("Fecha_FinDia"):
                case ("Fecha_NombreFichero"):
                case ("Dir_IP"):
                    mensaje_Largo = true;
                    msg = AccesoMensajes.ObtenerTraduccion("LongitudFija");
                    break;
                // Fixed at 50: exactly 50 returns an empty string, and any other length, 0
                // included, returns the "LongitudFija" message. The zero check below is never
                // reached for this field.
                case (Venta.IdCampoNoReemplazable):
                    mensaje_Largo = true;
                    if (longitud != 50)
                    {
                        msg = AccesoMensajes.ObtenerTraduccion("LongitudFija");
                    }
                    break;
            }
            if (!mensaje_Largo)
            {
                // Too long is tested first, then zero. A negative length fails both tests and
                // comes back as an empty string, that is, as accepted.
                if (longitud > longitudMax)
                {
                    msg = AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + longitudMax;
                }
                else if (longitud == 0)
                {
                    msg = AccesoMensajes.ObtenerTraduccion("NoValorCero");
                }
            }
            return msg;
        }

        /// <summary>
        /// Checks a literal value for a field. Only the non-replaceable field takes a value at all;
        /// any other name returns the "NoValor" text. For that field the value may not be longer
        /// than longitud, and when esNombre is set it also may not contain a character that is not
        /// allowed in a file name. For example valor "ab:c" with longitud 50 and esNombre true
        /// returns "ValoresNoPermitidos" followed by the full list of forbidden characters.
        /// </summary>
        public static string ChequeaValorCampo(string IdCampoNombre,
            int longitud, string valor, bool esNombre)
        {
            string msg = string.Empty;

            if (IdCampoNombre.Equals(Venta.IdCampoNoReemplazable))
            {
                // valor.ToString() on a string returns that string, so this compares the value's
                // own length; a null valor throws NullReferenceException here. An empty valor
                // passes this test.
                if (valor.ToString().Length > longitud)
                {
                    msg = AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + longitud.ToString();
                }
                else
                {
                    //Si es el nombre del fichero
                    string caractKO = "\\" + "/" + ":" + "*" + "?" + "\"" + "<" + ">" + "|";
                    // The list holds the nine characters Windows rejects in file names: backslash,
                    // slash, colon, asterisk, question mark, double quote, less-than, greater-than
                    // and bar. Values not used as a file name skip this scan.
                    if (esNombre)
                    {
                        // Stops at the first forbidden character found. The message shows the
                        // whole list rather than the character that matched.
                        for (int c = 0; c != caractKO.Length; c++)
                        {
                            string caract_O = caractKO.Substring(c, 1);
                            if (valor.ToString().Contains(caract_O))
                            {
                                msg = AccesoMensajes.ObtenerTraduccion("ValoresNoPermitidos") + " " + caractKO;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                msg = AccesoMensajes.ObtenerTraduccion("NoValor");
            }
            return msg;
        }

        /// <summary>
        /// Gives the single-letter code that stands for a field in the output format string.
        /// Letters are shared, so a letter alone does not tell which field is meant:
        /// "ProductosPesados" gives 'J' like "Tipo", and "ImportePesados" gives 'X' like "Precio".
        /// Names not listed give '?'.
        /// </summary>
        public static char ObtenerLetraCampo(string IdCampoNombre)
        {
            // '\0' is never returned, because the default case always assigns '?'.
            char letra = '\0';
            switch (IdCampoNombre)
            {
                case ("NumTicket"):
                case ("NumFinDeDia"):
                case ("NumTicket_NombreFichero"):
                case ("NumFinDeDia_NombreFichero"):
                    letra = Venta.LETRA_NumTicket;
                    break;
                case ("IdTienda"):
                    letra = Venta.LETRA_IdTienda;
                    break;
                case ("NombreTienda"):
                    letra = Venta.LETRA_NombreTienda;
                    break;
                case ("IdBalanzaMaestra"):
                    letra = Venta.LETRA_IdBalanzaMaestra;
                    break;
                case ("DireccionLogica"):
                    letra = Venta.LETRA_DireccionLogica;
                    break;
                case ("Tipo"):
                case ("ProductosPesados"):
                    letra = Venta.LETRA_Tipo;
                    break;
                case ("IdVendedor"):
                    letra = Venta.LETRA_IdVendedor;
                    break;
                case ("ImporteTotal"):
                case ("SignoTotal"):
                case ("ImporteTotalAbsoluto"):
                case ("ImporteTotal_FinDia"):
                case ("ImporteTotal_NombreFichero"):
                case ("PorcDescuento"):
                case ("ImporteDescuento"):
                case ("Descuento"):
                case ("ImporteDelDescuento"):
                    letra = Venta.LETRA_ImporteTotal;
                    break;
                case ("Fecha"):
                case ("Fecha_FinDia"):
                case ("Fecha_NombreFichero"):
                case ("Fecha_Trazabilidad"):    // Fecha y hora de parto del animal que cambia de lote
                case ("TimeStamp"):             // Fecha y hora de cierre en los ficheros tipo ticket
                    letra = Venta.LETRA_Fecha;
                    break;
                case ("NumLineas"):
                case ("ClientesMayoristas"):
                case (Venta.NumeroConsecutivo):
                    letra = Venta.LETRA_NumLineas;
                    break;
                case ("IdLineaTicket"):
                case ("ProductosNoPesados"):
                    letra = Venta.LETRA_IdLineaTicket;
                    break;
                // Venta.IdChecksumEAN13 holds "ChecksumEAN13", the same name the length switches
                // list as a literal.
                case (Venta.IdChecksumEAN13):
                case ("IdArticulo"):
                case ("IdFormaPago"):
                case ("IdPack"):
                    letra = Venta.LETRA_IdArticulo;
                    break;
                case ("Comportamiento"):
                case ("Contado"):
                case ("Borrado"):
                case ("Operacion"):
                case ("ComportamientoDevolucion"):
                case ("DuracionTicket"):
                    letra = Venta.LETRA_T;
                    break;
                case ("Peso"):
                case ("PesoUnitarioEntreMil"):
                case ("PesoUnitarioEntreMilParaPesados"):
                case ("PesoUnitarioEntreMilParaUnitarios"):
                case ("PesoAbsoluto"):
                    letra = Venta.LETRA_Peso;
                    break;
                case ("Precio"):
                case ("ImportePesados"):
                    letra = Venta.LETRA_PrecioVenta;
                    break;
                case ("PrecioArticulo"):
                case ("ImporteNegativos"):
                    letra = Venta.LETRA_PrecioArticulo;
                    break;
                case ("PorcentajeIVA"):
                case ("ClientesNegativos"):
                    letra = Venta.LETRA_PorcentajeIVA;
                    break;
                case ("Importe"):
                case ("Signo"):
                case ("ImporteAbsoluto"):
                case ("ImporteFormaPago"):
                case ("ImporteNoPesados"):
                case ("ImporteSecundario"):
                    letra = Venta.LETRA_Importe;
                    break;
                case ("IdElemAsociado"):
                case ("ImporteMayoristas"):
                case ("IdMultilote"):
                    letra = Venta.LETRA_IdElemAsociado;
                    break;
                case ("EstadoLinea"):
                case ("ImporteDevueltos"):
                case ("EstadoAnimal"):
                    letra = Venta.LETRA_EstadoLinea;
                    break;
                case ("IdSeccion"):
                    letra = Venta.LETRA_IdSeccion;
                    break;
                case ("Dir_IP"):
                case ("IPBalanza"):
                    letra = Venta.LETRA_IPBalanza;
                    break;
                case ("Grupo"):
                case ("CodigoBarras"):
                case ("EANScannerArticulo"):
                case ("EANScanner"):
                    // Grupo shares 'A' with the barcode fields.
                    letra = Venta.LETRA_A;
                    break;
                case ("Clientes"):
                case ("Descripcion"):
                case ("NombreElemAsociado"):
                case ("Valor"):
                    letra = Venta.LETRA_Clientes;
                    break;
                case ("NumeroOperaciones"):
                case ("ProductosDevueltos"):
                case ("Texto2"):
                    letra = Venta.LETRA_O;
                    break;
                case ("IdCliente"):
                    letra = Venta.LETRA_IdCliente;
                    break;
                case ("LoteAnimal"):
                case (Venta.IdClase):
                    letra = Venta.LETRA_LoteAnimal;
                    break;
                case (Venta.IdEtiqueta):
                case (Venta.IdEtiquetaExtra):
                    letra = Venta.LETRA_IdEtiqueta;
                    break;
                // Also reached by the non-replaceable field, since Venta.IdCampoNoReemplazable has
                // no case here, so that field always maps to '?'.
                default:
                    letra = '?';
                    break;
            }
            return letra;
        }
        #endregion

        #region Constantes Cadena Venta
        /// <summary>
        /// Letter codes returned by ObtenerLetraCampo. They are compared as char, so the lowercase
        /// 'a' and 'f' are distinct from 'A' and 'F', which belong to other fields.
        /// </summary>
        public const char LETRA_IdCliente = 'B';
        public const char LETRA_IdVendedor = 'D';
        public const char LETRA_ImporteTotal = 'E';
        public const char LETRA_Fecha = 'F';
        public const char LETRA_NumLineas = 'G';
        public const char LETRA_Tipo = 'J';
        public const char LETRA_IdBalanzaMaestra = 'M';
        public const char LETRA_NumTicket = 'N';
        public const char LETRA_NombreTienda = 'Q';
        public const char LETRA_IdTienda = 'S';
        public const char LETRA_DireccionLogica = 'V';
        public const char LETRA_IdArticulo = 'C';
        public const char LETRA_Peso = 'H';
        public const char LETRA_PorcentajeIVA = 'I';     // En la Cabecera es el Numero de Clientes Negativos
        public const char LETRA_IdSeccion = 'K';
        public const char LETRA_IdLineaTicket = 'L';
        public const char LETRA_IdElemAsociado = 'R';
        public const char LETRA_T = 'T';
        public const char LETRA_PrecioArticulo = 'W';    // En la Cabecera es el Importe Negativo
        public const char LETRA_PrecioVenta = 'X';       // En la Cabecera es el Importe Cliente Pesado
        public const char LETRA_Importe = 'Y';           // En la Cabecera es el Importe Secundario
        public const char LETRA_EstadoLinea = 'Z';       // En la Cabecera es el Importe Devuelto
        public const char LETRA_A = 'A';
        public const char LETRA_O = 'O';
        public const char LETRA_Clientes = 'U';
        public const char LETRA_IPBalanza = 'P';          // Para la IP
        /// <summary>
        /// Shared by LoteAnimal and the IdClase field.
        /// </summary>
        public const char LETRA_LoteAnimal = 'a';
        public const char LETRA_IdEtiqueta = 'f';
        #endregion
    }
}
