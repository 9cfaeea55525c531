/*
 * Holds one register, meaning a row bound for a database table, as an array of named, typed
 * fields. It turns each field into a SQL literal and writes the row as an INSERT ... ON DUPLICATE
 * KEY UPDATE or as an UPDATE statement. Callers fill listFields through AddField and then run
 * CheckRegisterFields, which sends every field through CheckField. That step converts raw values
 * into quoted text, numbers or the text NULL, decoding byte arrays and date, time and decimal text
 * on the way, and adds any problem to a shared FileError list. InsertarLinea and ActualizarLinea
 * paste each value into the statement exactly as stored, so they come after checking;
 * InsertarLinea also records article, section and seller ids in DataManager's shared lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GeneralIntegration;
using CommonClasses;
using ComunicacionesBalPC.ComunicacionesL;
using System.Data;
using System.Globalization;
using FuncionesComunes = GeneralIntegration.FuncionesComunes;

namespace RGI
{
    public class Register
    {
        /// <summary>
        /// Key of the source register, copied into every FileError raised while checking its
        /// fields.
        /// </summary>
        public string registerKey = string.Empty;
        /// <summary>
        /// Target table name. When it is empty, the statement builders leave out the INSERT/UPDATE
        /// header; the value "dat_articulo" turns on the IdTipo translation in CheckField.
        /// </summary>
        private string table = string.Empty;
        /// <summary>
        /// Fields in the order they were added. The caller must allocate the array with room for
        /// each AddField call, and it grows by one slot for each companion field added for
        /// DATE_ACTIVE dates.
        /// </summary>
        public Field[] listFields;
        /// <summary>
        /// Index of the next free slot in listFields; AddField writes there and then increments it.
        /// </summary>
        public int contField;

        /// <summary>
        /// Field name whose value becomes the Operacion column; it is never written out as an
        /// ordinary column.
        /// </summary>
        public const string CAMPO_OPERACION = "Operacion";
        /// <summary>
        /// Field used as the WHERE key in ActualizarLinea instead of being SET.
        /// </summary>
        public const string CAMPO_DIRECCIONLOGICA = "DireccionLogica";

        /// <summary>
        /// Source line number recorded in each FileError.
        /// </summary>
        public int numFileLine;

        public string Table
        {
            get { return table; }
            set { table = value; }
        }

        /// <summary>
        /// type holds the TipoDato name as text, which CheckField matches against string case
        /// labels; signo is passed as text to the decimal conversion.
        /// </summary>
        public struct Field
        {
            public string name;
            public string type;
            public object value;
            public int signo;
            public string registerKey;
        }

        /// <summary>
        /// Buffer that both statement builders reset at their start, so each call replaces the
        /// builder returned by the previous one.
        /// </summary>
        private StringBuilder sbInsert;

        /// <summary>
        /// These names must match the case labels in CheckField. DECIMAL, BOOL and EAN have no case
        /// there, so fields of those types are reported as unrecognised.
        /// </summary>
        public enum TipoDato
        {
            INTEGER, INTEGER_NO_NULL, INTEGER_CERO_NULL, DECIMAL_PRICE, DECIMAL_PRICE_NO_NULL, DECIMAL_WEIGHT, DECIMAL_WEIGHT_NO_NULL, DECIMAL, DECIMAL_REGIONAL, DECIMAL_CERO_DECIMAL, STRING, BOOL, DATE, DATE_ACTIVE, TIME, EAN, NO_CHECK
        }

        #region funciones
        /// <summary>
        /// Stores a field with signo 0 at slot contField. Nothing here grows the array, so writing
        /// past listFields.Length throws IndexOutOfRangeException.
        /// </summary>
        internal void AddField(string name_, TipoDato type_, object value_)
        {
            Field oCampo = new Field();
            oCampo.name = name_;
            oCampo.type = type_.ToString();
            oCampo.value = value_;
            oCampo.signo = 0;
            listFields[contField] = oCampo;
            contField++;
        }

        /// <summary>
        /// Same as the three-argument form, but keeps the given sign indicator for the decimal
        /// conversion.
        /// </summary>
        internal void AddField(string name_, TipoDato type_, object value_, int signo_)
        {
            Field oCampo = new Field();
            oCampo.name = name_;
            oCampo.type = type_.ToString();
            oCampo.value = value_;
            oCampo.signo = signo_;
            listFields[contField] = oCampo;
            contField++;
        }

        /// <summary>
        /// Returns true when at least one field failed. Fields that pass have their value replaced
        /// by the SQL-ready output, while failed fields keep their raw value.
        /// </summary>
        internal bool CheckRegisterFields(List<FileError> lstError)
        {
            bool bResult = false;
            // The bound is read again on every pass, so companion fields appended by DATE_ACTIVE
            // checks during the loop are also visited; as NO_CHECK fields they pass through
            // unchanged.
            for (int i = 0; i < listFields.Length; i++)
            {
                object sOutValue;
                bool bError = CheckField(this.registerKey, listFields[i], lstError, out sOutValue);
                if (!bError)
                {
                    listFields[i].value = sOutValue;
                }
                else
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Returns true on error and always sets oValorSalida, which defaults to the text NULL.
        /// campo is a copy of the array element, so the edits to campo.value below only shape the
        /// output, and CheckRegisterFields writes that output back.
        /// </summary>
        private bool CheckField(string registerKey, Field campo, List<FileError> lstError, out object oValorSalida)
        {
            bool bResult = false;
            oValorSalida = "NULL";
            try
            {
                // Raw byte values are decoded to text first, always with the SERIE_H rules, so the
                // SERIE_L byte rewriting never runs from here.
                if (campo.value.GetType().Name == "Byte[]")
                {
                    campo.value = TransformarBytesEnCadena(Balanza.TIPO_BALANZA.SERIE_H, (Byte[])campo.value);
                }

                // For dat_articulo the IdTipo column is translated instead of being converted by
                // its type; non-numeric text becomes 0 before the lookup.
                if (campo.name == "IdTipo" && this.table == "dat_articulo")
                {
                    int idTipo = 0;
                    int.TryParse(Convert.ToString(campo.value), out idTipo);
                    oValorSalida = ObtenerTipoArticulo(idTipo, true);
                }
                else
                {
                    switch (campo.type)
                    {
                        case "NO_CHECK":
                            oValorSalida = campo.value;
                            break;
                        case "INTEGER":
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnEntero(campo.value.ToString());
                            break;
                        // Unparsable text becomes 0 rather than NULL.
                        case "INTEGER_NO_NULL":
                            int iResultNoNull = 0;
                            int.TryParse(Convert.ToString(campo.value), out iResultNoNull);
                            oValorSalida = iResultNoNull;
                            break;
                        // Both 0 and unparsable text give NULL; for example, "0" gives NULL and
                        // "7" gives 7.
                        case "INTEGER_CERO_NULL":
                            object oReturn = "NULL";
                            int.TryParse(Convert.ToString(campo.value), out iResultNoNull);
                            if (iResultNoNull != 0)
                                oReturn = iResultNoNull;
                            oValorSalida = oReturn;
                            break;
                        case "STRING":
                            // For these label format fields, a value of 0 or non-numeric text is
                            // emptied, so the output is ''.
                            if (campo.name == "FormatoEtiquetaSerieL" || campo.name == "FormatoEtiquetaSerieL2")
                            {
                                int iSerieEtiquetaL = 0;
                                int.TryParse(Convert.ToString(campo.value), out iSerieEtiquetaL);
                                if (iSerieEtiquetaL == 0)
                                    campo.value = string.Empty;
                            }
                            else if (campo.name.StartsWith("Texto") && campo.value.ToString().StartsWith(" "))
                            {
                                // For Texto fields that start with a space, each character at an
                                // even index is dropped if it is a space. For example, " H o l a"
                                // keeps indices 1, 3, 5 and 7 and becomes "Hola".
                                string sFormatedLine = string.Empty;
                                for (int i = 0; i < campo.value.ToString().Length; i++)
                                {
                                    string sChar = campo.value.ToString().Substring(i, 1);
                                    if (i % 2 == 0 && sChar == " ")
                                        sChar = string.Empty;
                                    sFormatedLine += sChar;
                                }
                                campo.value = sFormatedLine;
                            }
                            // Trailing spaces are trimmed, then backslashes and single quotes are
                            // doubled before the value is wrapped in quotes; for example, O'Neil
                            // becomes 'O''Neil'.
                            oValorSalida = "'" + campo.value.ToString().TrimEnd(' ').Replace("\\", "\\\\").Replace("'", "''") + "'";
                            break;
                        case "DECIMAL_REGIONAL":
                            // The number of decimal places comes from the current Windows
                            // culture's currency setting, not from the configured price or weight
                            // precision.
                            int iNumeroDecimales = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), iNumeroDecimales, Convert.ToString(campo.signo), true);
                            break;
                        // The price and weight cases differ only in the decimal count taken from
                        // DatosComunes. The _NO_NULL variants pass false as the last argument
                        // where the others pass true.
                        case "DECIMAL_PRICE":
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesImporte, Convert.ToString(campo.signo), true);
                            break;
                        case "DECIMAL_PRICE_NO_NULL":
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesImporte, Convert.ToString(campo.signo), false);
                            break;
                        case "DECIMAL_WEIGHT":
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesPeso, Convert.ToString(campo.signo), true);
                            break;
                        case "DECIMAL_WEIGHT_NO_NULL":
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), DatosComunes.NumeroDecimalesPeso, Convert.ToString(campo.signo), false);
                            break;
                        case "DECIMAL_CERO_DECIMAL":
                            // Zero decimal places.
                            int iZero = 0;
                            oValorSalida = FuncionesComunes.ConvertirCadenaEnDecimalObject(campo.value.ToString(), iZero, Convert.ToString(campo.signo), true);
                            break;
                        case "TIME":
                            oValorSalida = ObtenerHora(campo.value.ToString());
                            break;
                        case "DATE":
                            oValorSalida = ObtenerFecha(campo.value.ToString());
                            break;
                        case "DATE_ACTIVE":
                            int iFechaActivada = 0;
                            // The converted date is the output of this field; the activation flag
                            // and the day count feed the companion fields added below.
                            ObtenerFechaActivada(campo.value.ToString(), out iFechaActivada, out oValorSalida, out object oDias);

                            // For these three date columns, two companion columns are appended: an
                            // activation flag and a day count. Each Resize adds exactly the one
                            // slot that the following AddField fills.
                            if (campo.name == "FechaCaducidad")
                            {
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("FechaCaducidadActivada", TipoDato.NO_CHECK, iFechaActivada);
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("DiasCaducidad", TipoDato.NO_CHECK, oDias);
                            }
                            if (campo.name == "FechaExtra")
                            {
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("FechaExtraActivada", TipoDato.NO_CHECK, iFechaActivada);
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("DiasExtra", TipoDato.NO_CHECK, oDias);
                            }
                            if (campo.name == "FechaCongelacion")
                            {
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("FechaCongelacionActivada", TipoDato.NO_CHECK, iFechaActivada);
                                Array.Resize(ref this.listFields, this.listFields.Length + 1);
                                this.AddField("DiasCongelacion", TipoDato.NO_CHECK, oDias);
                            }
                            break;
                        default:
                            // Any type string without a case is reported with the translated
                            // NoReconoceTipo message followed by the type name.
                            FileError oError = new FileError();
                            oError.registerKey = registerKey;
                            oError.line = this.numFileLine;
                            oError.name = campo.name;
                            oError.value = Convert.ToString(campo.value);
                            oError.descriptionError = AccesoMensajes.ObtenerTraduccion("NoReconoceTipo") + " " + campo.type.ToString();
                            lstError.Add(oError);
                            bResult = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the conversions, such as non-numeric hour text or an impossible
                // date, becomes a FileError carrying the exception message instead of propagating.
                FileError oError = new FileError();
                oError.registerKey = registerKey;
                oError.line = this.numFileLine;
                oError.name = campo.name;
                oError.value = Convert.ToString(campo.value);
                oError.descriptionError = ex.Message;
                lstError.Add(oError);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Decodes scale text bytes into a string. In Chinese PC mode, a byte with its high bit set
        /// starts a two-byte code that is mapped through TransformarLCAUnicode and read as UTF-16;
        /// every other byte goes through the single-byte converter.
        /// </summary>
        public static string TransformarBytesEnCadena(Balanza.TIPO_BALANZA oTipoBalanza, Byte[] cadenaEnBytes)
        {
            try
            {
                string sCadena = string.Empty;
                if (Globales.PC_Chino)
                {
                    string sChar = string.Empty;
                    for (int i = 0; i < cadenaEnBytes.Length; i++)
                    {
                        bool LCAMode = false;
                        // The length check keeps a high-bit byte in the last position from reading
                        // past the end; such a byte is handled as a single byte.
                        if ((i < cadenaEnBytes.Length - 1) && (cadenaEnBytes[i] & 0x80) == 0x80)
                        {
                            LCAMode = true;
                            byte[] cadenaChina = new byte[2];
                            System.Buffer.BlockCopy(cadenaEnBytes, i, cadenaChina, 0, 2);
                            cadenaChina = TransformarLCAUnicode(oTipoBalanza, cadenaChina);
                            sChar = Encoding.Unicode.GetString(cadenaChina);
                            // Skips the second byte of the pair, which has already been consumed.
                            i++;
                        }
                        if (!LCAMode)
                            sChar = FuncionesComunes.ConvertirBytesEnCadena(new byte[1] { cadenaEnBytes[i] });
                        sCadena += sChar;
                    }
                }
                else
                {
                    // For SERIE_L, a few byte values are rewritten in place before conversion,
                    // which changes the caller's array.
                    if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                    {
                        for (int i = 0; i < cadenaEnBytes.Length; i++)
                        {
                            switch (Convert.ToInt32(cadenaEnBytes[i]))
                            {
                                case 30:
                                    cadenaEnBytes[i] = 209;
                                    break;
                                case 31:
                                    cadenaEnBytes[i] = 241;
                                    break;
                                case 28:
                                    cadenaEnBytes[i] = 199;
                                    break;
                                case 29:
                                    cadenaEnBytes[i] = 231;
                                    break;
                                case 204:
                                    cadenaEnBytes[i] = 128;
                                    break;
                            }
                        }
                    }
                    sCadena = FuncionesComunes.ConvertirBytesEnCadena(cadenaEnBytes);
                }
                return sCadena;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Turns a two-byte code into a UTF-16 little-endian pair. The low seven bits of both bytes
        /// form an index; for example, 0x81 and 0x05 give (1 &lt;&lt; 7) | 5 = 133, which is looked
        /// up in the LC column of DtLC. The input bytes come back unchanged if the first byte lacks
        /// its high bit, the table is null, no row matches or the code falls outside the ranges
        /// below.
        /// </summary>
        public static byte[] TransformarLCAUnicode(Balanza.TIPO_BALANZA oTipoBalanza, Byte[] cadenaChina)
        {
            try
            {
                int iResulUnicode = 0;
                string sUnicode, sPrimero, sSegundo;
                int iHexTexto1 = (int)cadenaChina[0];
                int iHexTexto2 = (int)cadenaChina[1];
                int iLCA = -1;
                if ((iHexTexto1 & 0x80) == 0x80)
                {
                    iLCA = ((iHexTexto1 & 0x7F) << 7) | iHexTexto2 & 0x7F;
                    DataTable oTable = DatosComunes.DtLC;
                    if (oTable != null)
                    {
                        DataRow[] drLC = oTable.Select("LC='" + iLCA + "'");
                        if (drLC.Length > 0)
                        {
                            sUnicode = Convert.ToString(drLC[0]["Unicode"]);
                            // The Unicode column is read as hex and later split into two-character
                            // halves, so it needs at least four hex digits.
                            iResulUnicode = int.Parse(sUnicode, NumberStyles.HexNumber);
                            //Si caracter esta en intervalo chino, o es un signo (00xx, 20xx) que pasa abajo a su forma de ancho completo
                            if ((iResulUnicode >= 0x4E00 && iResulUnicode <= 0x9FFF) || iResulUnicode <= 0x00FF || (iResulUnicode >= 0x2000 && iResulUnicode <= 0x20FF))
                            {
                                sPrimero = sUnicode.Substring(0, 2);
                                sSegundo = sUnicode.Substring(2, 2);
                                // The listed 00xx and 20xx punctuation codes are replaced with
                                // other code points before the bytes are written.
                                switch ((sPrimero + sSegundo))
                                {
                                    case "0028": case "2028": sSegundo = "08"; sPrimero = "FF"; break;
                                    case "0029": case "2029": sSegundo = "09"; sPrimero = "FF"; break;
                                    case "0021": case "2021": sSegundo = "01"; sPrimero = "FF"; break;
                                    case "002C": case "202C": sSegundo = "0C"; sPrimero = "FF"; break;
                                    case "002E": case "202E": sSegundo = "02"; sPrimero = "30"; break;
                                    case "003F": case "203F": sSegundo = "1F"; sPrimero = "FF"; break;
                                    case "003B": case "203B": sSegundo = "1B"; sPrimero = "FF"; break;
                                    case "003A": case "203A": sSegundo = "1A"; sPrimero = "FF"; break;
                                    case "003E": case "203E": sSegundo = "1E"; sPrimero = "FF"; break;
                                    case "003C": case "203C": sSegundo = "1C"; sPrimero = "FF"; break;
                                    case "003D": case "203D": sSegundo = "1D"; sPrimero = "FF"; break;
                                    case "00A5": case "20A5": sSegundo = "E5"; sPrimero = "FF"; break;
                                }
                                // The low byte goes first, which is the byte order
                                // Encoding.Unicode expects in the caller.
                                cadenaChina[0] = (byte)int.Parse(sSegundo, NumberStyles.HexNumber);
                                cadenaChina[1] = (byte)int.Parse(sPrimero, NumberStyles.HexNumber);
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
        /// Turns a DDMMYY number into a DateTime, taking the century from the current year. For
        /// example, "50324" parses to 50324, is padded to "050324" and gives day 5, month 3 and
        /// year "20" + "24" = 2024 while the current year is in the 2000s.
        /// </summary>
        private DateTime ConvertirCadenaEnDate(string sCadena)
        {
            int iYear, iMonth, iDay;
            DateTime oDate;
            try
            {
                //Si la cultura de windows esta en persa se convierte la fecha a gregoriana
                if (Globales.CulturaPersa)
                {
                    // Persian dates are padded and converted to a Gregorian DDMMYY string before
                    // the shared parsing below.
                    sCadena = sCadena.PadLeft(6, '0');
                    sCadena = ConvertToGregorianDate(sCadena);
                }
                //La cadena es un integer de 6 caracteres, en este formato, DDMMYY. Si es HMMDYY el cero se elimina del string, por tanto se deben agregar los ceros necesarios
                int iTemp;
                int.TryParse(sCadena, out iTemp);
                // Padding to six digits restores the leading zero lost when the day is below 10.
                // Unparsable text becomes "000000", and the DateTime constructor then throws.
                sCadena = iTemp.ToString("D6");

                int.TryParse(sCadena.Substring(2, 2), out iMonth);
                //Se obtiene el siglo, siendo así 20 + los dos primeros digitos del año actual
                oDate = DateTime.Now;
                string sAnyoFechaRegistro = Convert.ToString(oDate.Year.ToString()).Substring(0, 2) + sCadena.Substring(4, 2);
                int.TryParse(sAnyoFechaRegistro, out iYear);//La fecha registro no dispone de siglo
                int.TryParse(sCadena.Substring(0, 2), out iDay);

                // An impossible day and month combination throws ArgumentOutOfRangeException,
                // which CheckField reports as a field error.
                oDate = new DateTime(iYear, iMonth, iDay);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return oDate;
        }
        /// <summary>
        /// Reads a Persian DDMMYY date in which two-digit years 88 to 99 map to 1388–1399 and all
        /// others to 14xx. For example, "150102" is read as day 15, month 1 of 1402 in the Persian
        /// calendar and returned as the Gregorian date in ddMMyy form.
        /// </summary>
        private string ConvertToGregorianDate(string fechaFarsi)
        {           
            PersianCalendar calendario = new PersianCalendar();
            int dia, mes, anio;
            dia = Convert.ToInt16(fechaFarsi.Substring(0, 2));
            mes = Convert.ToInt16(fechaFarsi.Substring(2, 2));
            anio = Convert.ToInt16(fechaFarsi.Substring(4, 2));            
            if (anio >= 88 && anio <= 99)
            {
                anio = anio + 1300;
            }
            else
            {
                anio = anio + 1400;
            }

            DateTime fecha;
            fecha = new DateTime(anio, mes, dia, 0, 0, 0, 0, calendario);
            return fecha.ToString("ddMMyy"); 
        }
        /// <summary>
        /// Classifies a date column value. Above 999 it is a DDMMYY date, marked active (flag 0)
        /// and returned as a quoted yyyy-MM-dd. From 1 to 999 it is a plain day count. Zero or
        /// unparsable text leaves the flag at 1 and both outputs as NULL.
        /// </summary>
        private void ObtenerFechaActivada(string sFechaRegistro, out int iFechaActivada, out object oFecha, out object oDias)
        {
            iFechaActivada = 1;//Lo ponemos desactivada
            oFecha = "NULL";
            oDias = "NULL";
            int iFechaRegistro = 0;
            int.TryParse(sFechaRegistro, out iFechaRegistro);
            DateTime oDate = DateTime.MinValue;
            if (iFechaRegistro > 999)
            {
                iFechaActivada = 0;
                oDate = ConvertirCadenaEnDate(Convert.ToString(iFechaRegistro));
                oFecha = "'" + oDate.ToString("yyyy-MM-dd") + "'";

                // On CS_1000 the day count is also taken from the date: the whole days from now
                // until 23:59:59 of that date, written with three digits and set to "000" for past
                // dates. For example, a date ending two and a half days from now gives "002".
                if (Globales.CS_1000)//Si es un CS1000 guardar los días de Caducidad/Extra/Congelación
                {
                    TimeSpan ts = Convert.ToDateTime(oDate.ToString("yyyy-MM-dd") + " 23:59:59") - DateTime.Now;
                    if (ts.Days >= 0)
                        oDias = ts.Days.ToString("000");
                    else
                        oDias = "000";
                }
            }
            else if (iFechaRegistro > 0)//Si es mayor de cero entonces estan son días de Caducidad/Extra/Caducidad, por tanto guardarlos
            {
                oDias = iFechaRegistro.ToString();
            }
        }

        /// <summary>
        /// Same classification as ObtenerFechaActivada but without the flag. A value above 999
        /// becomes a quoted date, 1 to 999 is returned as an unquoted day count, and anything else
        /// gives NULL.
        /// </summary>
        private object ObtenerFecha(string sFechaRegistro)
        {
            object oFecha = "NULL";
            int iFechaRegistro = 0;
            int.TryParse(sFechaRegistro, out iFechaRegistro);
            DateTime oDate = DateTime.MinValue;
            if (iFechaRegistro > 999)
            {
                oDate = ConvertirCadenaEnDate(Convert.ToString(iFechaRegistro));
                oFecha = "'" + oDate.ToString("yyyy-MM-dd") + "'";
            }
            else if (iFechaRegistro > 0)//Si es mayor de cero entonces estan son días de Caducidad/Extra/Caducidad, por tanto guardarlos
            {
                oFecha = iFechaRegistro.ToString();
            }
            return oFecha;
        }
        /// <summary>
        /// Reads HHMM from the first four characters; for example, "0930" gives '09:30'. Shorter
        /// input gives an empty quoted string, and non-digits or an hour or minute out of range
        /// throw.
        /// </summary>
        private object ObtenerHora(string sHoraRegistro)
        {
            object oHora = "''";
            if (sHoraRegistro.Length >= 4)
            {
                string sTemp = Convert.ToString(sHoraRegistro).Substring(0, 2);
                int iHora = int.Parse(sTemp);
                sTemp = Convert.ToString(sHoraRegistro).Substring(2, 2);
                int iMinuto = int.Parse(sTemp);
                DateTime oDate = new DateTime(1, 1, 1, iHora, iMinuto, 0);
                oHora = "'" + oDate.ToString("HH:mm") + "'";
            }
            return oHora;
        }

        /// <summary>
        /// Maps a source article type to an IdTipo. With bH3, 2 becomes 4 and 4 becomes 6, and then
        /// the DtSysTipo row whose Valor matches supplies IdTipo. With no table or no matching row
        /// the result is 1; an unparsable IdTipo gives 0.
        /// </summary>
        private static int ObtenerTipoArticulo(int iValor, bool bH3)
        {
            try
            {
                int iValorSalida = 1;//Tipo de artículo 1: Balanza
                if (bH3)
                {
                    switch (iValor)
                    {
                        case 2://H3 Envasado --> TecOne Envasado
                            iValor = 4;
                            break;
                        case 4://H3 Sección --> TecOne Producto
                            iValor = 6;
                            break;
                    }
                }

                DataTable tSysTipo = DatosComunes.DtSysTipo;
                if (tSysTipo != null)
                {
                    DataRow[] dr = tSysTipo.Select("Valor=" + iValor);
                    if (dr.Length > 0)
                    {
                        //H3 Envasado --> TecOne Envasado --> 4
                        //H3 Sección --> TecOne Producto --> 6
                        int.TryParse(Convert.ToString(dr[0]["IdTipo"]), out iValorSalida);
                    }
                }
                return iValorSalida;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a MySQL-style INSERT ... ON DUPLICATE KEY UPDATE for this register and records
        /// the ids it touches. Values are appended as stored, so CheckRegisterFields must already
        /// have turned them into SQL literals. Operacion is 'A' unless an Operacion field supplies
        /// another value.
        /// </summary>
        internal StringBuilder InsertarLinea(FrmMain form)
        {
            this.sbInsert = new StringBuilder();
            // int.MinValue marks an id that did not appear among the fields.
            int iIdArticulo = int.MinValue;
            int iIdSeccion = int.MinValue;
            int iIdVendedor = int.MinValue;
            string sOperacion = "'A'";
            if (table != string.Empty)
            {
                this.sbInsert.Append("INSERT INTO " + table + " (");
                foreach (Field campo in listFields)
                {
                    if (campo.name != CAMPO_OPERACION)
                        this.sbInsert.Append(campo.name + ",");

                    if (campo.name == "IdArticulo")
                        int.TryParse(Convert.ToString(campo.value), out iIdArticulo);
                    if (campo.name == "IdSeccion")
                    {
                        // An unparsable section becomes -1, which keeps it out of lstSecciones
                        // below.
                        if (!int.TryParse(Convert.ToString(campo.value), out iIdSeccion))
                            iIdSeccion = -1;
                    }
                    if (campo.name == "IdVendedor")
                    {
                        int.TryParse(Convert.ToString(campo.value), out iIdVendedor);
                    }
                }
                // The audit columns follow the field columns, in the same order as the values
                // appended after the field values.
                this.sbInsert.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (");
            }

            foreach (Field campo in listFields)
            {
                if (campo.name != CAMPO_OPERACION)
                {
                    this.sbInsert.Append(campo.value + ",");
                }
                else
                {
                    sOperacion = Convert.ToString(campo.value);
                }
            }
            this.sbInsert.Append(Globales.IdEmpresa + ", 1, " + sOperacion + ", 'rgi', CURRENT_TIMESTAMP()) ");

            // The update part repeats the audit values and takes every field column from VALUES(),
            // so an existing row receives the new data.
            this.sbInsert.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = " + Globales.IdEmpresa + ", Modificado = 1, Operacion = " + sOperacion + ", Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (Field campo in listFields)
            {
                if (campo.name != CAMPO_OPERACION)
                {
                    this.sbInsert.Append(campo.name + " = VALUES(" + campo.name + "), ");
                }          
            }
            // Removes the trailing ", " left by the last assignment, or by the fixed clause when
            // there are no other fields.
            this.sbInsert.Remove(this.sbInsert.Length - 2, 2);
            this.sbInsert.Append(";");

            // Only positive article ids are recorded. A section of 0 or more is added to the
            // shared list once, while holding the list's lock.
            if (iIdArticulo != int.MinValue && iIdArticulo > 0) 
            {
                DataManager.GuardarIdArticulo(iIdArticulo, iIdSeccion, decimal.Zero);
                lock (DataManager.lstSecciones)
                {
                    if (iIdSeccion != int.MinValue && iIdSeccion >= 0 && !DataManager.lstSecciones.Contains(iIdSeccion))
                        DataManager.lstSecciones.Add(iIdSeccion);
                }
                form.RegArticulo = AccesoMensajes.ObtenerTraduccion("Articulo") + " " + Convert.ToString(iIdArticulo);
            }
            bool bNuevoVendedor = false;
            // A seller id is added once, under the list's lock. Only a seller not seen before
            // replaces the form text, overriding the article text set above.
            if (iIdVendedor != int.MinValue && iIdVendedor > 0)
            {
                lock (DataManager.lstVendedores)
                {
                    bNuevoVendedor = !DataManager.lstVendedores.Contains(iIdVendedor);
                    if (bNuevoVendedor)
                        DataManager.lstVendedores.Add(iIdVendedor);
                }
            }
            if (bNuevoVendedor)
            {
                form.RegArticulo = AccesoMensajes.ObtenerTraduccion("Vendedor") + " " + Convert.ToString(iIdVendedor);
            }

            return this.sbInsert;
        }

        /// <summary>
        /// Builds an UPDATE that sets every field except Operacion and DireccionLogica, sets
        /// Operacion to 'M' along with the audit columns, and filters on the DireccionLogica value.
        /// Values are pasted verbatim, so they must already have been checked.
        /// </summary>
        internal StringBuilder ActualizarLinea(FrmMain form)
        {
            string sWhere = string.Empty;
            this.sbInsert = new StringBuilder();
            if (table != string.Empty)
            {
                this.sbInsert.Append("UPDATE " + table + " SET ");
                foreach (Field campo in listFields)
                {
                    if (campo.name != CAMPO_OPERACION && campo.name != CAMPO_DIRECCIONLOGICA)
                    {
                        this.sbInsert.Append(campo.name + " = " + campo.value + ", ");
                    }
                    else if (campo.name == CAMPO_DIRECCIONLOGICA)
                    {
                        sWhere = " WHERE " + campo.name + " = " + campo.value;
                    }
                }
                this.sbInsert.Append("Modificado = 1, Operacion = 'M', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP()");
                this.sbInsert.Append(sWhere + ";");
            }
            return this.sbInsert;
        }
        #endregion
    }
}
