/*
 * Turns one record's field values into SQL literals and builds a MySQL upsert statement from them.
 * Fields are stored in the fixed-size listFields array through AddField. CheckRegisterFields then
 * passes each one through CheckField. CheckField converts it according to its declared type,
 * writes the literal back, and adds a FileError for each field it cannot convert. InsertarLinea
 * reads the converted values and produces an INSERT ... ON DUPLICATE KEY UPDATE statement. Static
 * helpers turn scale byte strings into text, mapping two-byte codes through the DtLC table. The
 * expected order is: set Table, allocate listFields, add fields, check them, then build the
 * statement.
 */
using GarbeLor;
using FuncionesCom;
using static CYVIREL.Balanza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CYVIREL
{
    /// <summary>
    /// Holds one record's state: target table, field array, source key and file line. Set Table
    /// first, because it decides whether InsertarLinea supplies a default IdSeccion column.
    /// </summary>
    public class Register
    {
        /// <summary>
        /// The empty default means InsertarLinea writes no column header until a table is assigned.
        /// </summary>
        private string table = string.Empty;
        /// <summary>
        /// Fixed-size array that the caller must allocate before calling AddField.
        /// CheckRegisterFields walks its full Length, not just the first contField entries.
        /// </summary>
        public Field[] listFields;
        /// <summary>
        /// Index of the next free slot in listFields. AddField writes at this index and then
        /// increments it.
        /// </summary>
        public int contField;

        public string Table
        {
            set
            {
                table = value;
                // Only this table name turns on the automatic IdSeccion column and its default
                // value of 0 in InsertarLinea. Any other name turns it off.
                if (table.Equals("dat_articulo"))
                {
                    tableWithSeccion = true;
                }
                else
                {
                    tableWithSeccion = false;
                }
            }
            get { return table; }
        }

        public enum TipoDato
        {
            INTEGER,
            INTEGER_NO_NULL,
            INTEGER_0_NULL,
            INTEGER_255_NULL,
            DECIMAL_PRICE,
            DECIMAL_PRICE_NO_NULL,
            DECIMAL_WEIGHT,
            DECIMAL_WEIGHT_NO_NULL,
            DECIMAL,
            DECIMAL_REGIONAL,
            DECIMAL_CERO_DECIMAL,
            STRING,
            BOOL,
            DATE,
            DATE_ACTIVE,
            TIME,
            EAN,
            NO_CHECK
        }

        /// <summary>
        /// The struct is copied when passed to CheckField, so changes to campo inside that method
        /// never reach listFields. Only the out value written back by CheckRegisterFields does.
        /// </summary>
        public struct Field
        {
            public string name;
            /// <summary>
            /// Holds the TipoDato name as text, and CheckField's switch matches on that string.
            /// </summary>
            public string type;
            public object value;
            /// <summary>
            /// Passed as a string to the decimal conversion helper. Set only through the
            /// four-argument AddField, otherwise 0.
            /// </summary>
            public int signo;
            public string registerKey;
        }

        /// <summary>
        /// Uses the next free array slot. Once contField reaches listFields.Length, the array write
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal void AddField(string name_, TipoDato type_, object value_)
        {
            Field oField = new Field();
            oField.name = name_;
            oField.type = type_.ToString();
            oField.value = value_;
            oField.signo = 0;
            listFields[contField] = oField;
            contField++;
        }

        /// <summary>
        /// Same as the three-argument overload, but also records a sign value for the decimal
        /// conversions in CheckField.
        /// </summary>
        internal void AddField(string name_, TipoDato type_, object value_, int signo_)
        {
            Field oField = new Field();
            oField.name = name_;
            oField.type = type_.ToString();
            oField.value = value_;
            oField.signo = signo_;
            listFields[contField] = oField;
            contField++;
        }

        //Comprobar los antos y los tipos de las variables
        internal bool CheckRegisterFields(List<FileError> lstError)
        {
            // Becomes true once any field fails, so the result means "at least one error", not
            // success.
            bool bResult = false;
            for (int i = 0; i < listFields.Length; i++)
            {
                object oValorSalida;
                // CheckField returns true on failure. A failing field therefore keeps its raw
                // value, and only converted fields get their SQL literal stored.
                if (!CheckField(this.registerKey, listFields[i], lstError, out oValorSalida))
                {
                    // Writing through the array index changes the stored struct in place.
                    // Assigning to a local copy would have no effect.
                    listFields[i].value = oValorSalida;
                }
                else
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns true when the field could not be converted and an entry was added to lstError.
        /// On success, oValorSalida holds the SQL literal. It defaults to the unquoted string NULL.
        /// </summary>
        private bool CheckField(string registerKey, Field campo, List<FileError> lstError, out object oValorSalida)
        {
            bool bResult = false;
            oValorSalida = "NULL";
            int iValor = 0;
            try
            {
                // Raw byte values are always decoded as SERIE_H text before any type handling,
                // whatever scale type the record came from.
                if (campo.value.GetType().Name == "Byte[]")
                {
                    campo.value = Register.TransformarBytesEnCadena(TIPO_BALANZA.SERIE_H, (byte[])campo.value);
                }
                // For the article table, IdTipo ignores its declared type and is mapped through
                // the type table. A non-numeric value parses to 0 first.
                if (campo.name == "IdTipo" && table == "dat_articulo")
                {
                    int.TryParse(Convert.ToString(campo.value), out iValor);
                    if ("H3".Equals(registerKey))
                    {
                        oValorSalida = ObtenerTipoArticulo(iValor, true);//Los valores de los grupos/familias son diferentes entre H2 y H3
                    }
                    else
                    {
                        oValorSalida = ObtenerTipoArticulo(iValor, false);//Los valores de los grupos/familias son diferentes entre H2 y H3
                    }
                }
                else
                {
                    switch (campo.type)
                    {
                        // NO_CHECK values pass through unchanged. This covers the companion fields
                        // that the DATE_ACTIVE branch adds.
                        case "NO_CHECK":
                            oValorSalida = campo.value;
                            break;
                        case "INTEGER":
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnEntero(campo.value.ToString());
                            break;
                        case "INTEGER_NO_NULL":
                            // A value that does not parse becomes 0, so this case never produces
                            // NULL.
                            int.TryParse(Convert.ToString(campo.value), out iValor);
                            oValorSalida = iValor;
                            break;
                        case "INTEGER_0_NULL":
                            // Both 0 and an unparseable value give 0 here and leave the output as
                            // NULL. For example, "0" and "abc" both yield NULL, while "12" yields
                            // 12.
                            int.TryParse(Convert.ToString(campo.value), out iValor);
                            if (iValor != 0)
                                oValorSalida = iValor;
                            break;
                        case "INTEGER_255_NULL":
                            // 255 becomes NULL. An unparseable value parses to 0 and is therefore
                            // kept as 0, not NULL.
                            int.TryParse(Convert.ToString(campo.value), out iValor);
                            if (iValor != 255)
                                oValorSalida = iValor;
                            break;
                        case "STRING":
                            // For the two label-format fields, a zero or non-numeric value is
                            // replaced by an empty string before quoting.
                            if (campo.name == "FormatoEtiquetaSerieL" || campo.name == "FormatoEtiquetaSerieL2")
                            {
                                int ic = 0;
                                int.TryParse(Convert.ToString(campo.value), out ic);
                                if (ic == 0)
                                    campo.value = string.Empty;
                            }
                            // Only trailing spaces are trimmed, so tabs and line feeds survive to
                            // the checks below. Backslashes and single quotes are doubled so the
                            // value stays valid inside the quoted SQL literal.
                            string value = campo.value.ToString().TrimEnd(' ').Replace(@"\", @"\\").Replace(@"'", @"''");
                            if (campo.name == "TextoLibre")
                            {
                                // Free text keeps real line breaks by turning each LF into CRLF.
                                // Every other string field gets the CHAR_CAMBIO_LINEA marker
                                // instead.
                                value = value.Replace(Register.CHAR_LF.ToString(), Register.CAMBIO_LINEA_CRLF);
                            }
                            else
                            {
                                value = value.Replace(Register.CHAR_LF.ToString(), Register.CHAR_CAMBIO_LINEA.ToString());
                            }
                            // The tab test reads the original value, not the escaped one.
                            if (campo.value.ToString().Contains(Convert.ToChar(9).ToString()))
                            {
                                // If the first tab sits at index 0, every tab becomes
                                // CHAR_NO_CENTRAR. Otherwise every tab becomes CHAR_CONCATENAR. So
                                // "\tAB" gets the first marker and "A\tB" the second.
                                if (campo.value.ToString().IndexOf(Convert.ToChar(9)) == 0)
                                {
                                    value = value.Replace(Register.CHAR_TAB.ToString(), Register.CHAR_NO_CENTRAR.ToString());
                                }
                                else
                                {
                                    value = value.Replace(Register.CHAR_TAB.ToString(), Register.CHAR_CONCATENAR.ToString());
                                }
                            }
                            oValorSalida = @"'" + value + @"'";
                            break;
                        case "DECIMAL_REGIONAL":
                            // Uses the current thread culture's currency digits as the decimal
                            // count.
                            int iDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), iDecimales, Convert.ToString(campo.signo), true);
                            break;
                        case "DECIMAL_PRICE":
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesImporte, Convert.ToString(campo.signo), true);
                            break;
                        case "DECIMAL_PRICE_NO_NULL":
                            // The _NO_NULL variants pass false as the last argument, where the
                            // other decimal cases pass true. The decimal count comes from the
                            // price or weight setting in DatosComunes.
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesImporte, Convert.ToString(campo.signo), false);
                            break;
                        case "DECIMAL_WEIGHT":
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesPeso, Convert.ToString(campo.signo), true);
                            break;
                        case "DECIMAL_WEIGHT_NO_NULL":
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesPeso, Convert.ToString(campo.signo), false);
                            break;
                        case "DECIMAL_CERO_DECIMAL":
                            // Forces zero decimal places for this type.
                            iDecimales = 0;
                            oValorSalida = FuncionesGenerales.ConvertirCadenaEnDecimalObject(campo.value.ToString(), iDecimales, Convert.ToString(campo.signo), true);
                            break;
                        case "TIME":
                            oValorSalida = ObtenerHora(campo.value.ToString());
                            break;
                        case "DATE":
                            oValorSalida = ObtenerFecha(campo.value.ToString());
                            break;
                        case "DATE_ACTIVE":
                            int fechaActivada = 0;
                            object dDias = null, tHoras = null, tMinutos = null;
                            // Splits the code into an activation mode and either a date literal,
                            // days, or hours and minutes. For the three known field names, four
                            // NO_CHECK companion fields are then appended.
                            ObtenerFechaActivada(campo.value.ToString(), out fechaActivada, out oValorSalida, out dDias, out tHoras, out tMinutos);
                            if (campo.name == "FechaCaducidad")
                            {
                                // These appends go into listFields while CheckRegisterFields is
                                // still looping over it. Because that loop rereads Length and the
                                // new fields are NO_CHECK, they are visited later and passed
                                // through unchanged.
                                AddField("FechaCaducidadActivada", Register.TipoDato.NO_CHECK, fechaActivada);
                                AddField("DiasCaducidad", Register.TipoDato.NO_CHECK, dDias);
                                AddField("HorasCaducidad", Register.TipoDato.NO_CHECK, tHoras);
                                AddField("MinutosCaducidad", Register.TipoDato.NO_CHECK, tMinutos);
                            }
                            if (campo.name == "FechaExtra")
                            {
                                AddField("FechaExtraActivada", Register.TipoDato.NO_CHECK, fechaActivada);
                                AddField("DiasExtra", Register.TipoDato.NO_CHECK, dDias);
                                AddField("HorasExtra", Register.TipoDato.NO_CHECK, tHoras);
                                AddField("MinutosExtra", Register.TipoDato.NO_CHECK, tMinutos);
                            }
                            if (campo.name == "FechaCongelacion")
                            {
                                AddField("FechaCongelacionActivada", Register.TipoDato.NO_CHECK, fechaActivada);
                                AddField("DiasCongelacion", Register.TipoDato.NO_CHECK, dDias);
                                AddField("HorasCongelacion", Register.TipoDato.NO_CHECK, tHoras);
                                AddField("MinutosCongelacion", Register.TipoDato.NO_CHECK, tMinutos);
                            }
                            break;

                        // Any type name not listed above reaches this branch and is reported with
                        // the translated "NoReconoceTipo" message. This includes DECIMAL, BOOL and
                        // EAN from TipoDato.
                        default:
                            FileError fErr = new FileError();
                            fErr.registerKey = registerKey;
                            fErr.line = numFileLine;
                            fErr.name = campo.name;
                            fErr.value = Convert.ToString(campo.value);
                            fErr.descriptionError = GarbeLor.AccesoMensajes.ObtenerTraduccion("NoReconoceTipo") + " " + campo.type.ToString();
                            lstError.Add(fErr);
                            bResult = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                FileError fErr = new FileError();
                fErr.registerKey = registerKey;
                fErr.line = numFileLine;
                fErr.name = campo.name;
                fErr.value = Convert.ToString(campo.value);
                fErr.descriptionError = ex.Message;
                lstError.Add(fErr);
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Control characters that CheckField puts into string literals in place of line feeds and
        /// tabs.
        /// </summary>
        public static string CAMBIO_LINEA_CRLF = "\r\n";
        public static char CHAR_CAMBIO_LINEA = Convert.ToChar(4);
        public static char CHAR_NO_CENTRAR = Convert.ToChar(7);
        public static char CHAR_CONCATENAR = Convert.ToChar(8);
        public static char CHAR_LF = Convert.ToChar(10);
        public static char CHAR_TAB = Convert.ToChar(9);

        /// <summary>
        /// Decodes bytes from a scale into text. On a Chinese-configured PC, bytes are decoded one
        /// or two at a time. Otherwise the whole array is decoded with the PC code page, after an
        /// in-place remap for SERIE_L.
        /// </summary>
        public static string TransformarBytesEnCadena(TIPO_BALANZA oTipoBalanza, byte[] cadenaEnBytes)
        {
            try
            {
                string sCadena = "";
                if (FuncionesGenerales.PC_Chino)
                {
                    string sCaracter = "";
                    for (int ic = 0; ic < cadenaEnBytes.Length; ic++)
                    {
                        bool bCaracterChino = false;
                        // A byte with its high bit set starts a two-byte code, unless it is the
                        // last byte. A trailing high byte falls through to single-byte decoding.
                        if (ic < (cadenaEnBytes.Length - 1) && (cadenaEnBytes[ic] & 0x80) == 0x80)
                        {
                            bCaracterChino = true;
                            byte[] cadenaChina = new byte[2];
                            Buffer.BlockCopy(cadenaEnBytes, ic, cadenaChina, 0, 2);
                            cadenaChina = TransformarLCAUnicode(oTipoBalanza, cadenaChina);
                            // TransformarLCAUnicode returns the bytes low byte first, which is the
                            // little-endian order that Encoding.Unicode expects.
                            sCaracter = Encoding.Unicode.GetString(cadenaChina);
                            ic++;//Una vez interpretado el caracter, el puntero se situa en el siguiente
                        }
                        if (bCaracterChino == false)
                        {
                            sCaracter = FuncionesGenerales.ConvertirBytesEnCadena(new byte[] { cadenaEnBytes[ic] });
                        }
                        sCadena += sCaracter;
                    }
                }
                else
                {
                    // The remap below changes the caller's array itself, so the caller sees the
                    // altered bytes after the call.
                    if (oTipoBalanza == TIPO_BALANZA.SERIE_L)
                    {
                        // Conversión caracteres especiales (Sólo se ha testeado con balanzas semiprosigna de Serie L)
                        for (int ic = 0; ic < cadenaEnBytes.Length; ic++)
                        {
                            switch (Convert.ToInt32(cadenaEnBytes[ic]))
                            {
                                case 30://Ñ,
                                    cadenaEnBytes[ic] = 209;
                                    break;
                                case 31://ñ
                                    cadenaEnBytes[ic] = 241;
                                    break;
                                case 28://Ç
                                    cadenaEnBytes[ic] = 199;
                                    break;
                                case 29://ç
                                    cadenaEnBytes[ic] = 231;
                                    break;
                                case 204://â
                                    cadenaEnBytes[ic] = 128;
                                    break;
                            }
                        }
                    }
                    //Por defecto se utiliza el CODEPAGE del PC
                    sCadena = FuncionesGenerales.ConvertirBytesEnCadena(cadenaEnBytes);
                }
                return sCadena;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps a two-byte LC code to the two bytes of one UTF-16 character, low byte first. It
        /// changes and returns the same array. The bytes are left as they came in when the first
        /// byte lacks the high bit, DtLC is null, no row matches, or the code point is outside the
        /// accepted ranges.
        /// </summary>
        public static byte[] TransformarLCAUnicode(TIPO_BALANZA oTipoBalanza, byte[] cadenaChina)
        {
            try
            {
                int iUnicode = 0;
                string sUnicode, sByteH, sByteL;
                int b1 = (int)cadenaChina[0];
                int b2 = (int)cadenaChina[1];
                int LCA = -1;
                if ((b1 & 0x80) == 0x80)
                {
                    // Joins the low seven bits of each byte into one code. For example, 0x81 and
                    // 0x05 give (1 << 7) | 5 = 133.
                    LCA = (((b1 & 0x7f) << 7) | (b2 & 0x7f));
                    DataTable __dtLC = DatosComunes.DtLC;
                    if (__dtLC != null)
                    {
                        // Looks up the row whose LC column equals the computed code, and reads its
                        // Unicode column as a hex string.
                        DataRow[] row = __dtLC.Select("LC='" + LCA + "'");
                        if (row.Length > 0)
                        {
                            sUnicode = Convert.ToString(row[0]["Unicode"]);
                            iUnicode = int.Parse(sUnicode, System.Globalization.NumberStyles.HexNumber);
                            // Only code points in 0x4E00–0x9FFF, up to 0xFF, or in 0x2000–0x20FF
                            // are converted. Others keep the raw LC bytes.
                            if ((iUnicode >= 0x4E00 && iUnicode <= 0x9FFF) || iUnicode <= 0x00FF || (iUnicode >= 0x2000 && iUnicode <= 0x20FF))
                            {
                                // The first two hex digits are the high-order byte, even though
                                // the variable is named sByteL. For "4E2D", sByteL is "4E" and
                                // sByteH is "2D".
                                sByteL = sUnicode.Substring(0, 2);
                                sByteH = sUnicode.Substring(2, 2);
                                // Some punctuation code points are replaced by other fixed byte
                                // pairs before the bytes are written.
                                switch (sByteL + sByteH)
                                {
                                    case "0028": //(
                                    case "2028": //(
                                        sByteH = "08";
                                        sByteL = "FF";
                                        break;
                                    case "0029": //)
                                    case "2029": //)
                                        sByteH = "09";
                                        sByteL = "FF";
                                        break;
                                    case "0021": //!
                                    case "2021": //!
                                        sByteH = "01";
                                        sByteL = "FF";
                                        break;
                                    case "002C": //,
                                    case "202C": //,
                                        sByteH = "0C";
                                        sByteL = "FF";
                                        break;
                                    case "002E": //.
                                    case "202E": //.
                                        sByteH = "02";
                                        sByteL = "30";
                                        break;
                                    case "003F": //?
                                    case "203F": //?
                                        sByteH = "1F";
                                        sByteL = "FF";
                                        break;
                                    case "003B": //;
                                    case "203B": //;
                                        sByteH = "1B";
                                        sByteL = "FF";
                                        break;
                                    case "003A": //:
                                    case "203A": //:
                                        sByteH = "1A";
                                        sByteL = "FF";
                                        break;
                                    case "003E": //>
                                    case "203E": //>
                                        sByteH = "1E";
                                        sByteL = "FF";
                                        break;
                                    case "003C": //<
                                    case "203C": //<
                                        sByteH = "1C";
                                        sByteL = "FF";
                                        break;
                                    case "003D": //=
                                    case "203D": //=
                                        sByteH = "1D";
                                        sByteL = "FF";
                                        break;
                                    case "00A5": //£
                                    case "20A5": //£
                                        sByteH = "E5";
                                        sByteL = "FF";
                                        break;
                                }
                                // The byte from the last two hex digits goes first. "4E2D" becomes
                                // { 0x2D, 0x4E }, which Encoding.Unicode reads as U+4E2D.
                                cadenaChina[0] = (byte)int.Parse(sByteH, System.Globalization.NumberStyles.HexNumber);
                                cadenaChina[1] = (byte)int.Parse(sByteL, System.Globalization.NumberStyles.HexNumber);
                            }
                        }
                    }
                }
                return cadenaChina;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a ddMMyy string. The century comes from the first two digits of the current year,
        /// and the two-digit year is appended to it. Invalid day or month values make the DateTime
        /// constructor throw.
        /// </summary>
        private DateTime ConvertirCadenaEnDate(string sCadena)
        {
            int iDia, iMes, iYear;
            DateTime dtReturn;
            try
            {
                if (FuncionesGenerales.CulturaPersa)//Si el software es persa, antes de convertir la cadena en fecha, es necesario pasar la fecha al calendario gregoriano
                {
                    // The text is first converted to a Gregorian ddMMyy string, so the parsing
                    // below always sees Gregorian values.
                    sCadena = this.ConvertToGregorianDate(sCadena);
                }
                int.TryParse(sCadena.Substring(2, 2), out iMes);
                DateTime dtNow = DateTime.Now;
                int.TryParse(Convert.ToString(dtNow.Year.ToString()).Substring(0, 2) + sCadena.Substring(4, 2), out iYear);
                int.TryParse(sCadena.Substring(0, 2), out iDia);
                dtReturn = new DateTime(iYear, iMes, iDia);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dtReturn;
        }

        /// <summary>
        /// Reads a Persian ddMMyy string and returns the same day as a Gregorian ddMMyy string.
        /// </summary>
        private string ConvertToGregorianDate(string fechaFarsi)
        {
            System.Globalization.PersianCalendar perCal = new System.Globalization.PersianCalendar();
            int Day = Convert.ToInt16(fechaFarsi.Substring(0, 2));
            int Month = Convert.ToInt16(fechaFarsi.Substring(2, 2));
            int Year = Convert.ToInt16(fechaFarsi.Substring(4, 2));

            // A two-digit year from 88 to 99 gets 1300 added, and any other gets 1400 added.
            if (Year >= 88 && Year <= 99)
                Year += 1300;
            else
                Year += 1400;
            DateTime dt = new DateTime(Year, Month, Day, 0, 0, 0, 0, perCal);
            return dt.ToString("ddMMyy");
        }

        /// <summary>
        /// Classifies one numeric code into an activation mode. Every output that does not apply
        /// stays as the unquoted string NULL.
        /// </summary>
        private void ObtenerFechaActivada(string sFechaRegistro, out int iFechaActivada, out object oFecha, out object oDias, out object oHoras, out object oMinutos)
        {
            iFechaActivada = (int)FechaActivada.Desactivada;
            oFecha = "NULL";
            oDias = "NULL";
            oHoras = "NULL";
            oMinutos = "NULL";
            int iRetorno = 0;
            int.TryParse(sFechaRegistro, out iRetorno);
            DateTime dtFecha = DateTime.MinValue;
            // Values above 3359 are read as dates. They are padded to six digits as ddMMyy and
            // returned as a quoted yyyy-MM-dd literal.
            if (iRetorno > 3359)// Fecha normal
            {
                iFechaActivada = (int)FechaActivada.FechaActiva;
                dtFecha = ConvertirCadenaEnDate(iRetorno.ToString("D6"));
                oFecha = "'" + dtFecha.ToString("yyyy-MM-dd") + "'";
            }
            else if (iRetorno >= 1000 & iRetorno <= 3359)
            {
                // Values from 1000 to 3359 are times. The 1000 offset is removed and the rest is
                // read as HHmm. For example, 1230 becomes 230, padded to "0230", giving hours "02"
                // and minutes "30".
                iFechaActivada = (int)FechaActivada.HoraActiva;
                // Always true in this range, because iRetorno is at least 1000 here.
                if (iRetorno > 0)
                {
                    iRetorno = iRetorno - 1000;
                }
                oHoras = iRetorno.ToString("0000").Substring(0, 2);
                oMinutos = iRetorno.ToString("0000").Substring(2, 2);
            }
            else// Vida Util/Dias
            {
                // Values from 1 to 999 are a number of days. For example, 45 sets oDias to "45".
                // Zero, negatives and unparseable text leave every output NULL with the mode set
                // to Desactivada.
                if (iRetorno > 0)//Vida util
                {
                    oDias = iRetorno.ToString();
                }
            }
        }

        /// <summary>
        /// Returns a quoted yyyy-MM-dd literal for codes above 999, the number as text for 1 to
        /// 999, and the unquoted string NULL otherwise.
        /// </summary>
        private object ObtenerFecha(string sFechaRegistro)
        {
            object oReturn = "NULL";
            int iRetorno = 0;
            int.TryParse(sFechaRegistro, out iRetorno);
            DateTime dtFecha = DateTime.MinValue;
            if (iRetorno > 999)// Fecha normal
            {
                // Padding restores a leading zero that integer parsing drops from a day below 10.
                dtFecha = ConvertirCadenaEnDate(iRetorno.ToString("D6"));
                oReturn = "'" + dtFecha.ToString("yyyy-MM-dd") + "'";
            }
            else if (iRetorno > 0)// Vida Útil
            {
                oReturn = iRetorno.ToString();
            }
            return oReturn;
        }

        /// <summary>
        /// Reads the first four characters as HHmm. For example, "0930" gives '09:30'. Shorter
        /// input gives an empty quoted string. Non-numeric or out-of-range parts throw, and
        /// CheckField records that as an error.
        /// </summary>
        private object ObtenerHora(string sHoraRegistro)
        {
            object sReturn = "''";
            if (sHoraRegistro.Length >= 4)
            {
                DateTime dtHora = new DateTime(1, 1, 1, int.Parse(Convert.ToString(sHoraRegistro).Substring(0, 2)), int.Parse(Convert.ToString(sHoraRegistro).Substring(2, 2)), 0);
                sReturn = "'" + dtHora.ToString("HH:mm") + "'";
            }
            return sReturn;
        }

        /// <summary>
        /// Returns the IdTipo of the DtSysTipo row whose Valor matches. The result is 0 when the
        /// table is null, no row matches, or IdTipo does not parse.
        /// </summary>
        private static int ObtenerTipoArticulo(int iValor, bool bH3)
        {
            int iReturn = 0;
            try
            {
                if (!bH3)
                {
                    //Ya que los valores de los grupos/familias son diferentes entre H2 y H3, 
                    //se cambian los valor de los grupos de H2 para que se igualen a los de H3
                    //H3 NO TIENE DIFERENCIA ENTRE COMATIBLES Y FLEXIBLES
                    switch (iValor)
                    {
                        case 4://Fruta en H2 == 2 en Aquarius
                            // Only these three H2 codes are renumbered. Every other value is
                            // looked up unchanged.
                            iValor = (int)TipoArticulo.Fruit;
                            break;
                        case 6://Panadería en H2 == 4 en Aquarius
                            iValor = (int)TipoArticulo.Backery;
                            break;
                        case 7://Carnicería en H2 == 5 en Aquarius
                            iValor = (int)TipoArticulo.Beef;
                            break;
                    }
                }
                System.Data.DataTable __dtTipoSys = DatosComunes.DtSysTipo;
                if (__dtTipoSys != null)
                {
                    DataRow[] row = __dtTipoSys.Select("Valor=" + iValor);
                    if (row.Length > 0)
                    {
                        int.TryParse(Convert.ToString(row[0]["IdTipo"]), out iReturn);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return iReturn;
        }

        /// <summary>
        /// Builds one upsert statement from the converted field values, so CheckRegisterFields must
        /// have run first to quote strings. For dat_articulo with fields Codigo=5 and Nombre='X',
        /// it yields INSERT INTO dat_articulo (Codigo,Nombre,IdSeccion, IdEmpresa, Modificado,
        /// Operacion, Usuario, TimeStamp) VALUES (5,'X',0, …) followed by an update list.
        /// </summary>
        internal StringBuilder InsertarLinea()
        {
            sbInsert = new StringBuilder();
            // int.MinValue marks that no IdSeccion field has been seen. A default 0 section value
            // is only added while it keeps that value.
            int iValorSeccion = int.MinValue;
            // Default operation literal, used when no Operacion field is present.
            string Operacion = "'A'";
            if (table != string.Empty)
            {
                sbInsert.Append("INSERT INTO " + table + " (");
                bool bExisteSeccion = false;
                foreach (Field campo in listFields)
                {
                    // The Operacion field becomes a fixed column, not a listed one.
                    if (campo.name != CAMPO_OPERACION)
                    {
                        // An IdSeccion whose value equals boxed int -1 is left out of both the
                        // column and value lists. It still counts as present, so no default
                        // section column is added either.
                        if (campo.name != "IdSeccion" || ("IdSeccion".Equals(campo.name) && !(campo.value.Equals(-1))))
                            sbInsert.Append(campo.name + ",");
                        if (!bExisteSeccion && "IdSeccion".Equals(campo.name))
                            bExisteSeccion = true;
                    }
                }

                // The column added here must match the value list. IdSeccion and its 0 value are
                // only supplied for dat_articulo when no IdSeccion field exists.
                if (tableWithSeccion)
                {
                    if (!bExisteSeccion)
                    {
                        sbInsert.Append("IdSeccion, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
                    }
                    else
                    {
                        sbInsert.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
                    }
                }
                else
                {
                    sbInsert.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
                }
            }

            foreach (Field campo in listFields)
            {
                if (campo.name != CAMPO_OPERACION)
                {
                    // This uses the same skip test as the column loop, so columns and values stay
                    // aligned position by position.
                    if (campo.name != "IdSeccion" || ("IdSeccion".Equals(campo.name) && !(campo.value.Equals(-1))))
                        sbInsert.Append(campo.value + ",");
                    // Records that IdSeccion was seen. An unparseable value resets the marker to
                    // 0, which also stops the default below from being added.
                    if ("IdSeccion".Equals(campo.name) && !int.TryParse(Convert.ToString(campo.value), out iValorSeccion))
                    {
                        iValorSeccion = 0;
                    }
                }
                else
                {
                    // The field's value is placed into the SQL as it is, so it must already be a
                    // quoted literal.
                    Operacion = Convert.ToString(campo.value);
                    Convert.ToString(campo.value);
                }
            }
            if (tableWithSeccion && iValorSeccion == int.MinValue)
            {
                sbInsert.Append("0, ");
                iValorSeccion = 0;
            }
            // Fills the fixed columns in the same order as the header: company, modified flag 1,
            // operation, user, and timestamp.
            sbInsert.Append(Globales.IdEmpresa + ", 1, " + Operacion + ", 'cyvirel', CURRENT_TIMESTAMP()) ");
            sbInsert.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + Operacion + ", Usuario = 'cyvirel', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (Field campo in listFields)
            {
                if (campo.name != CAMPO_OPERACION)
                {
                    // Each listed column is updated from its inserted value, with the same skip
                    // rule as above.
                    if (campo.name != "IdSeccion" || ("IdSeccion".Equals(campo.name) && !(campo.value.Equals(-1))))
                        sbInsert.Append(campo.name + " = VALUES(" + campo.name + "), ");
                }
            }
            // Removes the trailing ", " left by the last update item, or by the fixed update list
            // when no fields follow.
            sbInsert.Remove(sbInsert.Length - 2, 2);
            sbInsert.Append(";");
            return sbInsert;
        }

        /// <summary>
        /// Appends a column header to the existing sbInsert, which must already be created. Unlike
        /// InsertarLinea, it always adds IdSeccion when missing, whatever tableWithSeccion is, and
        /// it does not skip an IdSeccion of -1.
        /// </summary>
        private void InsertarCabeceraRegistro()
        {
            if (table != string.Empty)
            {
                sbInsert.Append("INSERT INTO " + table + " (");
                bool bExisteSeccion = false;
                foreach (Field campo in listFields)
                {
                    if (campo.name != CAMPO_OPERACION)
                    {
                        sbInsert.Append(campo.name + ",");
                        if (!bExisteSeccion && "IdSeccion".Equals(campo.name))
                            bExisteSeccion = true;
                    }
                }
                if (!bExisteSeccion)
                {
                    sbInsert.Append("IdSeccion, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
                }
                else
                {
                    sbInsert.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
                }
            }
        }
        /// <summary>
        /// Appends the update clause and closing semicolon to sbInsert. Operacion must already be a
        /// quoted literal, and every field except Operacion is listed.
        /// </summary>
        private void InsertarOnDuplicateRegistro(string Operacion)
        {
            sbInsert.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + Operacion + ", Usuario = 'cyvirel', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (Field campo in listFields)
            {
                if (campo.name != CAMPO_OPERACION)
                    sbInsert.Append(campo.name + " = VALUES(" + campo.name + "), ");
            }
            sbInsert.Remove(sbInsert.Length - 2, 2);
            sbInsert.Append(";");
        }
        /// <summary>
        /// Source record key. It decides H2 or H3 type mapping for IdTipo and is copied into each
        /// FileError.
        /// </summary>
        public string registerKey = string.Empty;
        /// <summary>
        /// The field with this name supplies the operation value instead of becoming a column.
        /// </summary>
        public const string CAMPO_OPERACION = "Operacion";

        /// <summary>
        /// Source line number, copied into every FileError this record produces.
        /// </summary>
        public int numFileLine;
        /// <summary>
        /// Created anew by each InsertarLinea call and returned to the caller.
        /// </summary>
        private StringBuilder sbInsert;
        private bool tableWithSeccion;
    }

    /// <summary>
    /// One entry per field that failed conversion, with the record key, line, field name, raw value
    /// and message.
    /// </summary>
    public class FileError
    {
        public int line;
        public string registerKey;
        public string name;
        public string value;
        public string descriptionError;
    }
}
