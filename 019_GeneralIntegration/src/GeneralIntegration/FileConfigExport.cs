/*
 * Turns rows of sale data and product-lot records into the fixed-format text of export files, one
 * configured field at a time. Each public method picks the Field list for one place in the output:
 * the file name and extension, the header, a line, a payment, the end-of-day totals, the
 * per-article totals or the traceability line. It then asks ChequeaDatoVenta or
 * ChequeaDatoTrazabilidad to format each field by its type string, applies any configured value
 * substitutions and concatenates the results. Each formatted value is also written back into this
 * instance's Field arrays, so those arrays hold the values of the most recent call. A failing
 * field is recorded in the caller's error list and makes the call report failure, but the
 * remaining fields are still processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Threading;
using CommonClasses;

namespace GeneralIntegration
{
    /// <summary>
    /// Every Field array used by a place must be set and non-null before that place is processed,
    /// because its Length is read without a null check.
    /// </summary>
    public class FileConfigExport
    {
        /// <summary>
        /// Field.type strings are compared with these names. INTEGER and NOREPLACE must match
        /// exactly, while DECIMAL_, DATE_, STRING and EAN are found as substrings, and BOOL, TIME
        /// or any other type falls through to plain text formatting.
        /// </summary>
        public enum TipoDato { INTEGER, DECIMAL, STRING, BOOL, DATE, TIME, EAN, NOREPLACE }

        /// <summary>
        /// Field is a struct, so passing an element to a method copies it. Only writes made through
        /// the array index, as in the TratarDatos methods, persist.
        /// </summary>
        public struct Field
        {
            /// <summary>
            /// Name of the DataRow column to read, and the key matched exactly against
            /// transformation field names.
            /// </summary>
            public string name;
            public int initialLocation;
            /// <summary>
            /// Read with Int32.TryParse as the output width, so non-numeric text gives width 0. For
            /// NOREPLACE it is instead the literal text written as is.
            /// </summary>
            public object lenght;
            /// <summary>
            /// Compared by text against TipoDato names; DATE_ and EAN types carry their format
            /// pattern after the underscore.
            /// </summary>
            public string type;
            /// <summary>
            /// Overwritten with the formatted output each time the field is processed;
            /// ChequeaDatoVenta reports it as the field's value when an error occurs.
            /// </summary>
            public object value;
        }

        public string PATH_FILE;

        public string exportName;

        public TypeExportation exportationFileType;

        public enum TypeExportation
        {
            CUSTOM,
            DIBALCOM_BL0,
            ANIMALSTATUS_BV,
            TRACEABILITY
        }

        /// <summary>
        /// Written as the value of any INTEGER field named NumeroConsecutivo, in place of a row
        /// column.
        /// </summary>
        public int consecutiveNumber;

        public Field[] listFieldsFileName;       //Lista de campos para el nombre del fichero
        public Field[] listFieldsFileExtension;  //Lista de campos para la extension del fichero
        public int fileRx;              //Incluir nombre de archivo para tiquets de devolución {0 No, 1 Si}
        public int fileTicket;          //Incluir nombre de archivo para tiquets de ventas {0 No, 1 Si}
        public string exportRegisters;   //Registros exportados {"t,d,a,p" t(Tiquets), d(Devoluciones), a(Anulados), p(Cambios de precio)}
        public int typeLines;             //El formato de las lineas {0 Hexadecimal,1 ASCII} 

        public int concatenFistLineToTotal;       //Concatenar primera linea con total {0 No concatenar, 1 Concatenar} 
        public Field[] listFieldsHeader;         //Lista de campos de la cabecera
        public Field[] listFieldsLine;           //Lista de campos de las lineas
        public Field[] listFieldsPaymentMode;    //Lista de campos para las formas de pago
        public Field[] listFieldsFileNameAccumulate;       //Lista de campos para el nombre del fichero de fin de dia
        public Field[] listFieldsFileExtensionAccumulate;  //Lista de campos para la extension del fichero de fin de dia
        public Field[] listFieldsAccumulateTotal;  //Lista de campos de acumulados de totales
        public Field[] listFieldsAccumulateArticle;//Lista de campos de acumulados de articulos

        public Field[] listFieldsTraceability;     //Campos cabecera para la exportacion por trazabilidad

        /// <summary>
        /// Optional; when null, every field keeps the value produced by its type formatting.
        /// </summary>
        public TransformationsConfig transformationsConfig;


        /// <summary>
        /// Metodo que obtine nombre de un fichero a partir de la configuracion
        /// </summary>
        /// <param name="fila">Fila con los datos del ticket</param>
        /// <param name="esFinDia">Indica si estamos tratando nombres de fichero de fin de dia</param>
        /// <param name="lstError">Lista de errores</param>
        /// <returns>Nombre del fichero</returns>
        public string ObtenerNombreFicheroExportacion(DataRow fila, bool esFinDia, List<FileErrorExport> lstError)
        {
            // Returns an empty string unless both the name and the extension parts are produced
            // without errors.
            string nomFicheroExportacion = string.Empty;
            string salida = string.Empty;
            string extensionFichero = string.Empty;
            string salidaNombreFichero = string.Empty;
            bool estado = true;

            // End-of-day files use the accumulate name and extension lists, and sale files use the
            // plain ones; the row must carry every column those lists name.
            if (esFinDia)
            {
                estado = TratarDatosLineaVenta(lstError, Venta.enuLugar.NombreFicheroFinDia, fila, out salida);
            }
            else
            {
                estado = TratarDatosLineaVenta(lstError, Venta.enuLugar.NombreFichero, fila, out salida);
            }

            // The extension is built only after the name succeeded, so a failed name skips the
            // extension lists entirely.
            if (estado)
            {                
                if (esFinDia)
                {
                    estado = TratarDatosLineaVenta(lstError, Venta.enuLugar.ExtensionFicheroFinDia, fila, out extensionFichero);
                }
                else
                {
                    estado = TratarDatosLineaVenta(lstError, Venta.enuLugar.ExtensionFichero, fila, out extensionFichero);
                }
                
                if (estado)
                {
                        // For example, a name part "TK0001" and an extension part "TXT" give
                        // "TK0001.TXT". An empty extension still leaves the trailing dot.
                        salidaNombreFichero = salida + "." + extensionFichero;
                }
            }            

            if (estado)
            {
                nomFicheroExportacion = salidaNombreFichero;
            }

            return nomFicheroExportacion;
        }
        
        /// <summary>
        /// Metodo que trata los datos de una linea de venta y devuelve los campos citados en la línea.
        /// </summary>
        /// <param name="lstError">Lista de errores en la exportacion</param>
        /// <param name="idLugar">Lugar donde nos encontramos dentro del TFS</param>
        /// <param name="fila">Datos de la venta</param>
        /// <param name="salida">Cadena con la salida de datos según la configuracion</param>
        /// <returns>Resultado de la operación</returns>
        public bool TratarDatosLineaVenta(List<FileErrorExport> lstError, Venta.enuLugar idLugar, DataRow fila, out string salida)
        {
            // Passes the GENERAL client and no section table, so the client-specific section and
            // hexadecimal handling in the full overload never runs through this overload.
            CommonClasses.Globales.Cliente CLIENTE_ACTUAL = CommonClasses.Globales.Cliente.GENERAL;

            return TratarDatosLineaVenta(lstError, idLugar, fila, out salida, CLIENTE_ACTUAL, null);

        }

        /// <summary>
        /// Metodo que trata los datos de una linea de venta y devuelve los campos citados en la línea.
        /// </summary>
        /// <param name="lstError">Lista de errores en la exportacion</param>
        /// <param name="idLugar">Lugar donde nos encontramos dentro del TFS</param>
        /// <param name="fila">Datos de la venta</param>
        /// <param name="salida">Cadena con la salida de datos según la configuracion</param>
        /// <param name="CLIENTE_ACTUAL">Cliente del que estamos haciendo el TFS</param>
        /// <param name="dtSeccionesEquivalentes">Tabla con las equivalencias de las secciones. Este dato solo es necesario para los TFS de Mitevia.</param>
        /// <returns>Resultado de la operación</returns>
        public bool TratarDatosLineaVenta(List<FileErrorExport> lstError, Venta.enuLugar idLugar, DataRow fila, out string salida, CommonClasses.Globales.Cliente CLIENTE_ACTUAL, DataTable dtSeccionesEquivalentes)
        {
            bool estado = true;
            FileConfigExport.Field[] listFields = null;
            string salidaValor = string.Empty;

            // Any idLugar not listed here leaves listFields null, and the loop below then throws a
            // NullReferenceException.
            switch (idLugar)
            {
                case Venta.enuLugar.NombreFichero:
                    listFields = listFieldsFileName;
                    break;
                case Venta.enuLugar.ExtensionFichero:
                    listFields = listFieldsFileExtension;
                    break;
                case Venta.enuLugar.Cabecera:
                    listFields = listFieldsHeader;
                    break;
                case Venta.enuLugar.Linea:
                    listFields = listFieldsLine;
                    break;
                
                case Venta.enuLugar.FormaPago:
                    listFields = listFieldsPaymentMode;
                    break;
                case Venta.enuLugar.NombreFicheroFinDia:
                    listFields = listFieldsFileNameAccumulate;
                    break;
                case Venta.enuLugar.ExtensionFicheroFinDia:
                    listFields = listFieldsFileExtensionAccumulate;
                    break;
                case Venta.enuLugar.FinDia:
                    listFields = listFieldsAccumulateTotal;
                    break;
                case Venta.enuLugar.FinDiaArticulo:
                    listFields = listFieldsAccumulateArticle;
                    break;
            }

            // These buffers start empty on every call, so output never carries over between calls.
            // Only the buffer that belongs to idLugar grows.
            string textoExportacionNombreFichero = string.Empty;
            string textoExportacionExtensionFichero = string.Empty;
            string textoExportacionCabecera = string.Empty;
            string textoExportacionLinea = string.Empty;
            string textoExportacionAcumuladoTotales = string.Empty;
            string textoExportacionAcumuladoArticulos = string.Empty;

            for (int i = 0; i < listFields.Length; i++)
            {
                object valorCampoSalida;

                // The file-name text built so far is passed along because a ChecksumEAN13 field
                // computes its digit from it. The return value is true on error, not on success.
                bool errores = ChequeaDatoVenta(listFields[i], textoExportacionNombreFichero, lstError, fila, out valorCampoSalida);

                if (!errores)
                {
                    // Comprobamos si tenemos equivalencias:
                    if (this.transformationsConfig != null)
                    {
                        // Substitutions are searched in configuration order, and only the first
                        // FieldTransformation whose name equals the field name is used.
                        foreach (TransformationsConfig.FieldTransformation fieldTransf in this.transformationsConfig.listFields)
                        {
                            if (fieldTransf != null)
                            {
                                // The name comparison is exact and case-sensitive. For the client
                                // and CS_1000 case tested just below, an IDSECCION field skips
                                // substitutions here because its value is replaced later from the
                                // section table.
                                if (fieldTransf.name.Equals(listFields[i].name))
                                {
                                    // Equivalencias de secciones de Mitevia entre el idseccion del TFS y el codigo de seccion en su sistema.
                                    if (Globales.CS_1000 && CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.MITEVIA && fieldTransf.name.ToUpper().Equals("IDSECCION"))
                                    {
                                        // Será otra funcion la que nos de la equivalencia teniendo en cuenta el idarticulo en lugar del idseccion.
                                        break;
                                    }

                                    // An entry whose original value equals the current value
                                    // replaces it and stops the search. An entry whose original
                                    // equals FuncionesComunes.DEFAULT replaces it but the search
                                    // continues, so later entries are compared against the
                                    // replaced value. With no match and no default, the value is
                                    // unchanged.
                                    foreach (TransformationsConfig.Transformation t in fieldTransf.Transformations)
                                    {
                                        if (Convert.ToString(t.originalvalue).Equals(valorCampoSalida))
                                        {
                                            valorCampoSalida = Convert.ToString(t.transformationvalue);
                                            break;
                                        }
                                        else if (Convert.ToString(t.originalvalue).Equals(FuncionesComunes.DEFAULT))
                                        {
                                            valorCampoSalida = Convert.ToString(t.transformationvalue);
                                        }
                                    }
                                    // Stops after the first matching field entry, so duplicate
                                    // names in the configuration are ignored after the first.
                                    break;
                                }
                            }
                        }
                    }

                    // This post-processing runs after substitutions and only for the client value
                    // tested here, with Globales.CS_1000 set and the full overload called.
                    if (Globales.CS_1000 && CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.MITEVIA)
                    {
                        // Equivalencias de secciones de Mitevia entre el idseccion del TFS y el codigo de seccion en su sistema.
                        if (listFields[i].name.ToUpper() == "IDSECCION")
                        {
                            int idseccion = 0;
                            // A section value that does not parse gives 0, which is still looked
                            // up in dtSeccionesEquivalentes.
                            Int32.TryParse(Convert.ToString(valorCampoSalida), out idseccion);

                            // Pasamos como referencia la tabla del filtro ya cargada en memoria.
                            valorCampoSalida = FuncionesComunes.ObtenerSeccionCliente(idseccion, 3, dtSeccionesEquivalentes);
                        }

                        // Comprobamos la longitud del campo para transformar a hexadecimal si es necesario.
                        if (Convert.ToString(listFields[0].lenght).StartsWith("B0"))
                        {
                            // The length tested is that of the first field in the list, so either
                            // every field of the list is converted or none is.
                            valorCampoSalida = TransformarValorMiteviaAHexadecimal(listFields[i], valorCampoSalida);
                        }
                    }

                    // The formatted value is stored in the instance array and appended to the
                    // buffer for this place. The growing buffer is copied to salidaValor on each
                    // pass, so salidaValor always holds all text produced so far.
                    switch (idLugar)
                    {
                        // File-name and extension parts are stripped of characters invalid in file
                        // names before they are stored or appended.
                        case Venta.enuLugar.NombreFichero:
                            // Limpiamos los posibles caracteres no validos de nombre de fichero.
                            valorCampoSalida = LimpiarCaracteresNoValidosNombreFichero(valorCampoSalida);

                            // listFields refers to this same array, so writing through the named
                            // array also updates the list being iterated.
                            listFieldsFileName[i].value = valorCampoSalida;
                            textoExportacionNombreFichero += listFieldsFileName[i].value;
                            salidaValor = textoExportacionNombreFichero;
                            break;
                        case Venta.enuLugar.ExtensionFichero:
                            // Limpiamos los posibles caracteres no validos de nombre de fichero.
                            valorCampoSalida = LimpiarCaracteresNoValidosNombreFichero(valorCampoSalida);

                            listFieldsFileExtension[i].value = valorCampoSalida;
                            textoExportacionExtensionFichero += listFieldsFileExtension[i].value;
                            salidaValor = textoExportacionExtensionFichero;
                            break;
                        case Venta.enuLugar.Cabecera:

                            listFieldsHeader[i].value = valorCampoSalida;
                            textoExportacionCabecera += listFieldsHeader[i].value;
                            salidaValor = textoExportacionCabecera;
                            break;

                        case Venta.enuLugar.Linea:
                            listFieldsLine[i].value = valorCampoSalida;
                            textoExportacionLinea += listFieldsLine[i].value;
                            salidaValor = textoExportacionLinea;
                            break;
                        case Venta.enuLugar.FormaPago:
                            // Payment fields reuse the line buffer; since that buffer is local and
                            // fresh per call, payment output never mixes with line output.
                            listFieldsPaymentMode[i].value = valorCampoSalida;
                            textoExportacionLinea += listFieldsPaymentMode[i].value;
                            salidaValor = textoExportacionLinea;
                            break;
                        case Venta.enuLugar.NombreFicheroFinDia:
                            // Limpiamos los posibles caracteres no validos de nombre de fichero.
                            valorCampoSalida = LimpiarCaracteresNoValidosNombreFichero(valorCampoSalida);

                            listFieldsFileNameAccumulate[i].value = valorCampoSalida;
                            textoExportacionNombreFichero += listFieldsFileNameAccumulate[i].value;
                            salidaValor = textoExportacionNombreFichero;
                            break;
                        case Venta.enuLugar.ExtensionFicheroFinDia:
                            // Limpiamos los posibles caracteres no validos de nombre de fichero.
                            valorCampoSalida = LimpiarCaracteresNoValidosNombreFichero(valorCampoSalida);

                            listFieldsFileExtensionAccumulate[i].value = valorCampoSalida;
                            textoExportacionExtensionFichero += listFieldsFileExtensionAccumulate[i].value;
                            salidaValor = textoExportacionExtensionFichero;
                            break;
                        case Venta.enuLugar.FinDia:
                            listFieldsAccumulateTotal[i].value = valorCampoSalida;
                            textoExportacionAcumuladoTotales += listFieldsAccumulateTotal[i].value;
                            salidaValor = textoExportacionAcumuladoTotales;
                            break;
                        case Venta.enuLugar.FinDiaArticulo:
                            listFieldsAccumulateArticle[i].value = valorCampoSalida;
                            textoExportacionAcumuladoArticulos += listFieldsAccumulateArticle[i].value;
                            salidaValor = textoExportacionAcumuladoArticulos;
                            break;
                    }
                }
                else
                { // errores = true
                    // A failing field adds no text and marks the call as failed, but the loop goes
                    // on so that every faulty field gets its own entry in lstError.
                    estado = false;
                }
            }

            // On failure, salida still carries the concatenation of the fields that succeeded.
            salida = salidaValor;

            return estado;
        }

        /// <summary>
        /// Metodo que trata los datos de la trazabilidad según configuración y devuelve el contenido de la línea de trazabilidad.
        /// </summary>
        /// <param name="lstError">Lista de errores en la exportacion</param>
        /// <param name="lote">Objeto con los datos del lote</param>
        /// <param name="salida">Cadena de salida con los datos del lote</param>
        /// <param name="multilote">Objeto con los datos de la trazabilidad general de la exportación</param>
        /// <returns>Resultado de la operación</returns>
        public bool TratarDatosTrazabilidad(List<FileErrorExport> lstError, LoteElemAsociado lote, out string salida, LoteMultilote multilote)
        {
            // Same flow as TratarDatosLineaVenta, applied to one lot and the traceability field
            // list. It has no client-specific handling and no file-name cleaning.
            bool estado = true;

            string textoExportacion = string.Empty;
            // Counts the fields named "Valor" already processed, so that the nth Valor field shows
            // the nth entry of the lot's detail list.
            int indiceValor = 0;

            for (int i = 0; i < listFieldsTraceability.Length; i++)
            {
                object valorCampoSalida;

                bool errores = ChequeaDatoTrazabilidad(listFieldsTraceability[i], lstError, lote, out valorCampoSalida, indiceValor, multilote);

                // The increment comes after the call, so the first Valor field gets index 0. For
                // example, three Valor fields over a lot with two details show details 0 and 1 and
                // then a single space.
                if ("Valor".Equals(listFieldsTraceability[i].name)){
                    indiceValor++;
                }

                if (!errores)
                {
                    // Comprobamos si tenemos equivalencias:
                    if (this.transformationsConfig != null)
                    {
                        // Substitution rules match those in TratarDatosLineaVenta: an exact match
                        // wins and stops, and a DEFAULT entry replaces the value but keeps
                        // searching.
                        foreach (TransformationsConfig.FieldTransformation fieldTransf in this.transformationsConfig.listFields)
                        {
                            if (fieldTransf != null)
                            {
                                if (fieldTransf.name.Equals(listFieldsTraceability[i].name))
                                {
                                    foreach (TransformationsConfig.Transformation t in fieldTransf.Transformations)
                                    {
                                        if (Convert.ToString(t.originalvalue).Equals(valorCampoSalida))
                                        {
                                            valorCampoSalida = Convert.ToString(t.transformationvalue);
                                            break;
                                        }
                                        else if (Convert.ToString(t.originalvalue).Equals(FuncionesComunes.DEFAULT))
                                        {
                                            valorCampoSalida = Convert.ToString(t.transformationvalue);
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // The stored value is kept in listFieldsTraceability until the next lot is
                    // processed.
                    listFieldsTraceability[i].value = valorCampoSalida;
                    textoExportacion += listFieldsTraceability[i].value;
                    
                }
                else
                { // errores = true
                    estado = false;
                }
            }

            salida = textoExportacion;

            return estado;
        }

        /// <summary>
        /// Tratamiento de los campos en los que se deben convertir en char
        /// </summary>
        /// <param name="campo">El campo</param>
        /// <param name="valorCampo">El valor del campo</param>
        /// <returns>El valor del campo en hexadecimal</returns>
        private object TransformarValorMiteviaAHexadecimal(Field campo, object valorCampo) {

            object valor = valorCampo;
            
            // The name test is case-insensitive: names starting with PesoUnitarioEntreMil or equal
            // to Importe keep their digits. Every "-" becomes "0" and "C" is appended, so "-0150"
            // becomes "00150C".
            if (campo.name.ToUpper().StartsWith("PesoUnitarioEntreMil".ToUpper()) || campo.name.ToUpper() == "Importe".ToUpper())
                {
                    valor = Convert.ToString(valor).Replace("-", "0") + "C";
                }
                else
                {
                    // Every other field is rebuilt from scratch, one uppercase hex code per
                    // character.
                    valor = string.Empty;

                    foreach (char charValor in Convert.ToString(valorCampo).ToCharArray())
                    {
                        int numero = Convert.ToInt32(charValor);
                        // Hex codes are not padded, so "12" becomes "3132", and a character below
                        // 0x10 gives a single digit.
                        valor = valor + string.Format("{0:X}", numero);
                    }
                }

            return valor;

        }
        /// <summary>
        /// Metodo par alimpiar los caracteres no validos del nombre ficha
        /// </summary>
        /// <param name="valorCampoSalida">valor de entrada</param>
        /// <returns>valor del campo limpio</returns>
        private string LimpiarCaracteresNoValidosNombreFichero(object valorCampoSalida)
        {
            // Null or DBNull input becomes an empty string through Convert.ToString.
            string nombreFichero = Convert.ToString(valorCampoSalida);

            // These are the characters Windows rejects in file names; each is removed, not
            // replaced, so "A/B:1" becomes "AB1".
            string[] caracteres = { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };

            foreach (string caracter in caracteres)
            {
                // Eliminamos el caracter
                nombreFichero = nombreFichero.Replace(caracter, "");
            }

            return nombreFichero;
        }

        /// <summary>
        /// Metodo que comprueba si existe un campo en una fila de datos
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo</param>
        /// <param name="fila">Fila de datos</param>
        /// <returns>Si existe o no existe</returns>
        private bool ExisteCampoFila(string nombreCampo, DataRow fila)
        {
            bool existe = false;
            // The column name comparison is exact and case-sensitive, and scans all columns in
            // order until the first match.
            foreach (var columna in fila.Table.Columns)
            {
                if (nombreCampo.Equals(Convert.ToString(((DataColumn)columna).ColumnName)))
                {
                    existe = true;
                    break;
                }
            }
            return existe;
        }


        /// <summary>
        /// Metodo que chequea si un dato de una linea de datos es correcto con respeto i un campo de un ticket
        /// </summary>
        /// <param name="type">Tipo de dato del campo</param>
        /// <param name="valorCampo">Valor en bruto del metadato/param>
        /// <param name="valorCampoSalida">Valor de salida para generar el fichero</param>
        /// <returns></returns>
        private bool ChequeaDatoVenta(Field campo, string nombreTemp, List<FileErrorExport> lstError, DataRow fila, out object valorCampoSalida)
        {
            // Returns true when formatting failed. Any exception raised while reading the row or
            // formatting the field is caught and recorded in lstError, and the output value is
            // left as "NULL". Type tests run in order, so a type string that satisfies an earlier
            // test never reaches a later branch.
            string numTicket = string.Empty;
            bool errores = false;
            // This default survives whenever a branch assigns nothing, for example an empty
            // INTEGER value with width 0 or an empty date.
            valorCampoSalida = "NULL";

            try
            {
                long valorCampoLong = 0;
                int valorCampoInt = 0;
                int longitud = 0;

                // Every row must have a NumeroClave column; otherwise each field of that row fails
                // and is reported with an empty ticket number.
                numTicket = Convert.ToString(fila["NumeroClave"]);
                if (campo.type == TipoDato.INTEGER.ToString())
                {
                    // The value comes from the consecutiveNumber field of this instance, not from
                    // the row.
                    if (campo.name.Equals("NumeroConsecutivo"))
                    {
                        Int32.TryParse(Convert.ToString(consecutiveNumber), out valorCampoInt);
                        Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                        valorCampoSalida = FuncionesComunes.FormateaNumero(valorCampoInt, longitud);
                    }
                    else
                    {
                        Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                        // campo is a copy, so the rename to IdEtiqueta only redirects the column
                        // read in this call. The stored configuration keeps IdEtiquetaExtra.
                        if (campo.name.Equals("IdEtiquetaExtra")) campo.name = "IdEtiqueta";

                        if (!string.IsNullOrEmpty(Convert.ToString(fila[campo.name])))
                        {
                            if (FuncionesComunes.IsNumeric(Convert.ToString(fila[campo.name])))
                            {
                                Int64.TryParse(Convert.ToString(fila[campo.name]), out valorCampoLong);
                                // An IdClase equal to Int32.MinValue is written as one space,
                                // whatever the configured width.
                                if (campo.name.Equals("IdClase") && valorCampoLong == int.MinValue) // Valor minimo de Int32.
                                {
                                    valorCampoSalida = new string(' ', 1);
                                }
                                else
                                {
                                    valorCampoSalida = FuncionesComunes.FormateaNumero(valorCampoLong, longitud);
                                }
                            }
                            else
                            {
                                // A value that is not numeric, like an empty one, becomes spaces
                                // of the configured width; with width 0 it stays "NULL".
                                if (longitud > 0)
                                {
                                    valorCampoSalida = new string(' ', longitud);
                                }
                            }
                        }
                        else
                        {
                            if (longitud > 0)
                            {
                                valorCampoSalida = new string(' ', longitud);
                            }
                        }
                    }
                }
                else if ((campo.type.ToString().Contains(TipoDato.DECIMAL.ToString() + "_")))
                {
                    // The column read can differ from the configured field name.
                    string nombreCampo = campo.name;
                    
                    // PrecioArticulo reads PrecioConIVASinDtoL when that column has a value and
                    // falls back to Precio otherwise. Both columns must exist, or an exception is
                    // recorded.
                    if ("PrecioArticulo".Equals(nombreCampo))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(fila["PrecioConIVASinDtoL"])))
                        {
                            nombreCampo = "PrecioConIVASinDtoL";
                        }
                        else
                        {
                            nombreCampo = "Precio";
                        }
                    }

                    decimal valor = 0;
                    // Empty or non-decimal text counts as 0 instead of failing.
                    if (!string.IsNullOrEmpty(Convert.ToString(fila[nombreCampo])))
                    {
                        if (FuncionesComunes.IsDecimal(Convert.ToString(fila[nombreCampo])))
                        {
                            Decimal.TryParse(Convert.ToString(fila[nombreCampo]), out valor);
                        }
                        else
                        {
                            valor = 0;
                        }
                    }

                    int numDecimales = 0;

                    // The decimal count comes from the type suffix. Any other DECIMAL_ suffix
                    // leaves 0 decimals, and DECIMAL_REGIONAL uses the currency digits of the
                    // current thread culture.
                    if (campo.type == FileConfig.TipoDato.DECIMAL_2.ToString())
                    {
                        numDecimales = 2;
                    }
                    if (campo.type == FileConfig.TipoDato.DECIMAL_3.ToString())
                    {
                        numDecimales = 3;
                    }

                    // Cuando exportamos moneda lo hacemos con el número de decimales de la cultura
                    if (campo.type == FileConfig.TipoDato.DECIMAL_REGIONAL.ToString())
                    {
                        numDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                    }

                    // Only Peso fields, or any field when Globales.CS_1000 is set, keep the
                    // decimals from the type. Every other decimal field takes the store's price
                    // decimals, which costs one database query per field and per row, and the row
                    // must carry idTienda.
                    if ("Peso".Equals(nombreCampo) || Globales.CS_1000)
                    {
                        if (campo.type == FileConfig.TipoDato.DECIMAL_2.ToString())
                        {
                            numDecimales = 2;
                        }
                        if (campo.type == FileConfig.TipoDato.DECIMAL_3.ToString())
                        {
                            numDecimales = 3;
                        }

                        if (campo.type == FileConfig.TipoDato.DECIMAL_REGIONAL.ToString())
                        {
                            numDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                        }
                    }
                    else
                    {
                        // Obtenemos los decimales de precio de la tienda.
                        numDecimales = ObtenerDecimalesTienda(Convert.ToInt32(fila["idTienda"].ToString()));
                    }

                    // The value is scaled to an integer and rounded to nearest with ties to even.
                    // For example, 12.345 with 2 decimals gives 1234.5 and then 1234. Results
                    // beyond the Int32 range throw an OverflowException, which is recorded as an
                    // error for this field.
                    valorCampoInt = (Convert.ToInt32((valor * Convert.ToDecimal(Math.Pow(10, numDecimales)))));

                    if ("PorcDescuento".Equals(nombreCampo))
                    {
                        // Integer division drops the last two digits: 15.00 scaled by 2 decimals
                        // is 1500, written as 15.
                        valorCampoInt /= 100;
                    }

                    Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                    valorCampoSalida = FuncionesComunes.FormateaNumero(valorCampoInt, longitud);
                }
                else if ((campo.type.ToString().Contains(TipoDato.STRING.ToString())))
                {
                    string nombreCampo = campo.name;

                    string cadenaTemporal = string.Empty;

                    // The check digit is computed from the file-name text built before this field,
                    // not from a row column.
                    if (nombreCampo == "ChecksumEAN13")
                    {
                        // Nos quedamos con la parte numerica.

                        if (nombreTemp.Length > 12)
                        {
                            // Only the last 12 characters are kept: "SHOP123456789012" becomes
                            // "123456789012".
                            nombreTemp = nombreTemp.Substring(nombreTemp.Length - 12);
                        }

                        valorCampoSalida = FuncionesComunes.GetDigitoControl(nombreTemp);
                    }
                    else
                    {
                        cadenaTemporal = Convert.ToString(fila[nombreCampo]).TrimEnd();
                        // Each dot-separated part is parsed, with text that does not parse
                        // becoming 0, and formatted at width 3 before concatenation. The field's
                        // own width is not applied.
                        if (nombreCampo == "Dir_IP")
                        {
                            valorCampoSalida = string.Empty;
                            string[] octetos = cadenaTemporal.Split('.');
                            for (int iOcteto = 0; iOcteto < octetos.Length; iOcteto++)
                            {
                                int oc = 0;
                                Int32.TryParse(octetos[iOcteto], out oc);
                                valorCampoSalida += FuncionesComunes.FormateaNumero(oc, 3);
                            }
                        }
                        else
                        {
                            Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                            // Trailing spaces are removed before FormateaTexto fits the text to
                            // the configured width.
                            valorCampoSalida = FuncionesComunes.FormateaTexto(cadenaTemporal, longitud);

                        }
                    }
                }
                else if ((campo.type.ToString().Contains(TipoDato.DATE.ToString() + "_")))
                {
                    // An empty date leaves "NULL"; a non-empty value that is not a date throws an
                    // exception, which is recorded.
                    if (!string.IsNullOrEmpty(Convert.ToString(fila[campo.name])))
                    {
                        DateTime valorCampoDatetime = Convert.ToDateTime(fila[campo.name]);

                        // "J" is tested before "R", so a type containing both letters yields the
                        // day-of-year form.
                        if (campo.type.ToString().Contains("J"))
                        {
                            int juliano = Convert.ToInt32(GetJulianDate(valorCampoDatetime));
                            // The width is the type length minus the five characters of "DATE_",
                            // so "DATE_JJJ" gives width 3.
                            longitud = campo.type.ToString().Length - 5;
                            valorCampoSalida = FuncionesComunes.FormateaNumero(juliano, longitud);
                        }
                        else if (campo.type.ToString().Contains("R"))
                        {
                            // The month is written as one hex digit, so October gives "A".
                            // FormateaTextoConCeros then fits it to the width taken from the type
                            // length, as above.
                            string mes = valorCampoDatetime.Month.ToString("X");
                            longitud = campo.type.ToString().Length - 5;
                            valorCampoSalida = FuncionesComunes.FormateaTextoConCeros(mes, longitud);
                        }
                        else
                        {
                            // The rest of the type becomes a .NET custom format string, with D, Y
                            // and N turned into d, y and m. For example, "DATE_DDNNYY" becomes
                            // "ddmmyy", and any other letter passes through unchanged.
                            string config_campo = campo.type.Replace(TipoDato.DATE.ToString() + "_", "");
                            config_campo = config_campo.Replace("D", "d");
                            config_campo = config_campo.Replace("Y", "y");
                            config_campo = config_campo.Replace("N", "m");

                            if (Globales.CulturaPersa)
                            {
                                // When Globales.CulturaPersa is set, the pattern's day, month and
                                // year are those of the Persian date.
                                valorCampoSalida = GarbeLor.FuncionesGenerales.PersianDateTime.ConvertToFarsi(valorCampoDatetime, config_campo);
                            }
                            else
                                valorCampoSalida = valorCampoDatetime.ToString(config_campo);
                        }
                    }
                }
                else if (campo.type.ToString().Contains(TipoDato.EAN.ToString()))
                {
                    // EAN values are always fitted to 13 characters, ignoring the configured
                    // width.
                    longitud = 13;
                    string cadenaTemporal = FuncionesComunes.FormateaTexto(Convert.ToString(fila[campo.name]).TrimEnd(), longitud);
                    // The column holds this literal template, so the code is built from the row
                    // instead. The C positions take IdArticulo at width 6 and the E positions take
                    // Importe at width 5, after the leading "2".
                    if (cadenaTemporal.Equals("2CCCCCCEEEEEQ"))
                    {
                        string parte1 = ObtenerValorEANExport(cadenaTemporal, 'C', "IdArticulo", "INTEGER", fila);
                        string parte2 = ObtenerValorEANExport(cadenaTemporal, 'E', "Importe", "DECIMAL_CURRENCY", fila);
                        string parte3 = "2" + parte1 + parte2;
                        string digitoControl = "Q";
                        // The check digit is computed only when the built part is exactly 12
                        // characters; otherwise the literal "Q" ends the value.
                        if (parte3.Length == 12)
                        {
                            digitoControl = FuncionesComunes.GetDigitoControl(parte3);
                        }
                        valorCampoSalida = parte3 + digitoControl;
                    }
                    else if (campo.name.ToUpper().Equals("CODIGOBARRAS"))
                    {
                        string parte3 = string.Empty;
                        // For CODIGOBARRAS the template comes from the type suffix after "EAN_". A
                        // template other than the two below leaves the code part empty, so the
                        // result is just "Q".
                        cadenaTemporal = campo.type.ToString().Replace(TipoDato.EAN.ToString() + "_", "");
                        if (cadenaTemporal == "AABBBBBEEEEE")
                        {
                            string grupo = ObtenerValorEANExport(cadenaTemporal, 'A', "Grupo", "INTEGER", fila);
                            string ticket = ObtenerValorEANExport(cadenaTemporal, 'B', "NumTicket", "INTEGER", fila);
                            decimal importeTotal = 0;
                            Decimal.TryParse(Convert.ToString(fila["ImporteTotal"]), out importeTotal);
                            // The absolute total is written back into the caller's row, so later
                            // fields reading ImporteTotal see the positive value.
                            fila["ImporteTotal"] = Math.Abs(importeTotal);
                            string importe = ObtenerValorEANExport(cadenaTemporal, 'E', "ImporteTotal", "DECIMAL_CURRENCY", fila);
                            parte3 = grupo + ticket + importe;
                        }
                        else if (cadenaTemporal == "20CCCCCjjjjj")
                        {
                            string codigo = ObtenerValorEANExport(cadenaTemporal, 'C', "IdArticulo", "INTEGER", fila);
                            int comportamiento = 0;
                            Int32.TryParse(Convert.ToString(fila["Comportamiento"]), out comportamiento);
                            decimal importe = 0;
                            Decimal.TryParse(Convert.ToString(fila["Importe"]), out importe);
                            decimal importeUnitario = importe;
                            decimal pesoHex = 0;
                            // Only when Comportamiento is 0 is the amount divided by the unit
                            // weight times 1000. For example, Importe 3.00 and
                            // PesoUnitarioEntreMil 0.250 give 250, and a unit price of 0.012.
                            if (comportamiento == 0)
                            {
                                Decimal.TryParse(Convert.ToString(fila["PesoUnitarioEntreMil"]), out pesoHex);
                                pesoHex *= 1000; //Ponemos en gramos
                            }
                            if (pesoHex > 0)
                            {
                                importeUnitario = importe / pesoHex;
                            }
                            // The row must already have an ImporteUnitario column; otherwise the
                            // assignment throws and the field is recorded as failed.
                            fila["ImporteUnitario"] = Math.Abs(importeUnitario);
                            string importeU = ObtenerValorEANExport(cadenaTemporal, 'j', "ImporteUnitario", "DECIMAL_CURRENCY", fila);
                            parte3 = "20" + codigo + importeU;
                        }
                        string digitoControl = "Q";
                        if (parte3.Length == 12)
                        {
                            digitoControl = FuncionesComunes.GetDigitoControl(parte3);
                        }
                        valorCampoSalida = parte3 + digitoControl;
                    }
                    else
                    {
                        // Any other EAN field is written as the 13-character text of its column.
                        valorCampoSalida = cadenaTemporal;
                    }
                }
                else if (campo.type == TipoDato.NOREPLACE.ToString())
                {
                    // The configured length text is written verbatim, and no column is read.
                    string valor = Convert.ToString(campo.lenght);
                    valorCampoSalida = valor;
                }
                else
                {
                    string cadenaTemporal = string.Empty;
                    // Default branch for BOOL, TIME and unknown types: trailing spaces are trimmed
                    // and the text is fitted to the configured width.
                    cadenaTemporal = Convert.ToString(fila[campo.name]).TrimEnd();
                    Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                    valorCampoSalida = FuncionesComunes.FormateaTexto(cadenaTemporal, longitud);
                }
            }
            catch (Exception ex)
            {
                FileErrorExport error = new FileErrorExport();
                // The label combines the ticket number read at the start with the field name. The
                // ticket number is empty when reading NumeroClave was itself the failure.
                error.valueNumTicket = "NumTicket " + numTicket + ", " + campo.name;
                error.name = campo.name;
                // campo is a copy of the array element, so this is the value stored for the field
                // by an earlier call, or null on the first pass.
                error.value = Convert.ToString(campo.value);
                error.descriptionError = ex.Message;
                lstError.Add(error);
                errores = true;
            }
            return errores;
        }


        /// <summary>
        /// Metodo que chequea si un dato de una linea de datos es correcto con respeto i un campo de un ticket
        /// </summary>
        /// <param name="type">Tipo de dato del campo</param>
        /// <param name="valorCampo">Valor en bruto del metadato/param>
        /// <param name="valorCampoSalida">Valor de salida para generar el fichero</param>
        /// <returns></returns>
        private bool ChequeaDatoTrazabilidad(Field campo, List<FileErrorExport> lstError, LoteElemAsociado lote, out object valorCampoSalida, int indiceRespuesta, LoteMultilote multilote)
        {
            // Returns true on failure, with the same error handling as ChequeaDatoVenta. When
            // multilote is given, its identifiers, weight, operation and name take precedence over
            // those of the lot. Types without a branch here, such as DATE_, leave "NULL".
            string idDiscriminante = string.Empty;
            bool errores = false;
            valorCampoSalida = "NULL";

            try
            {
                int valorCampoInt = 0;
                int longitud = 0;

                // The lot id is read first so that an error raised by any later step is labelled
                // with it.
                idDiscriminante = Convert.ToString(lote.IdLote);

                if (campo.type == TipoDato.INTEGER.ToString())
                {
                    Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                    // Integer names other than the three below become spaces of the configured
                    // width.
                    switch (campo.name){
                        case "IdMultilote":
                            if (multilote != null){
                                valorCampoSalida = FuncionesComunes.FormateaNumero(multilote.IdMultilote, longitud);
                            }
                            else
                            {
                                // Without a multilote, only a lot with a negative IdClase fills
                                // IdMultilote with its IdLote.
                                if (lote.IdClase < 0) {
                                    valorCampoSalida = FuncionesComunes.FormateaNumero(lote.IdLote, longitud);
                                }
                                else
                                {
                                    valorCampoSalida = new string(' ', longitud);
                                }
                            }
                            break;
                        case "IdElemAsociado":
                            if (multilote != null) {
                                valorCampoSalida = FuncionesComunes.FormateaNumero(multilote.IdLote, longitud);
                            }
                            else
                            {
                                // IdElemAsociado is filled only for lots with IdClase zero or
                                // above, so each lot fills exactly one of these two fields.
                                if (lote.IdClase >= 0){
                                    valorCampoSalida = FuncionesComunes.FormateaNumero(lote.IdLote, longitud);
                                }
                                else
                                {
                                    valorCampoSalida = new string(' ', longitud);
                                }
                            }
                            break;
                        case "IdClase":
                            if (multilote != null) {
                                valorCampoSalida = FuncionesComunes.FormateaNumero(multilote.IdClase, longitud);
                            }
                            else
                            {
                                if (lote.IdClase != Int32.MinValue){
                                    // The width used is one more than configured. Int32.MinValue
                                    // is written as spaces.
                                    valorCampoSalida = FuncionesComunes.FormateaNumero(lote.IdClase, longitud + 1);
                                }
                                else
                                {
                                    valorCampoSalida = new string(' ', longitud);
                                }
                            }
                            break;
                        default:
                            valorCampoSalida = new string(' ', longitud);
                            break;
                    }
                }
                else if ((campo.type.ToString().Contains(TipoDato.DECIMAL.ToString() + "_")))
                {
                    double valor = 0;
                    int numDecimales = 0;

                    // Only Peso fields, or any field when CS_1000 is set, take a weight; every
                    // other decimal field outputs 0 at the configured width.
                    if ("Peso".Equals(campo.name) || Globales.CS_1000)
                    {
                        if (campo.type == FileConfig.TipoDato.DECIMAL_2.ToString())
                        {
                            numDecimales = 2;
                        }
                        if (campo.type == FileConfig.TipoDato.DECIMAL_3.ToString())
                        {
                            numDecimales = 3;
                        }

                        if (campo.type == FileConfig.TipoDato.DECIMAL_REGIONAL.ToString())
                        {
                            numDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                        }
                        
                        if (multilote == null)
                        {
                            valor = lote.Peso;
                        }
                        else
                        {
                            valor = multilote.Peso;
                        }
                    }
                    
                    // The weight is scaled and rounded to an Int32, so 0.75 with DECIMAL_2 gives
                    // 75; an out-of-range weight throws and is recorded.
                    valorCampoInt = (Convert.ToInt32 ((valor * Convert.ToDouble(Math.Pow(10, numDecimales)))));
                    Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                    valorCampoSalida = FuncionesComunes.FormateaNumero(valorCampoInt, longitud);
                }
                else if ((campo.type.ToString().Contains(TipoDato.STRING.ToString())))
                {
                    Int32.TryParse(Convert.ToString(campo.lenght), out longitud);
                    switch (campo.name) 
                    {
                        case "Operacion":
                            if (multilote == null)
                            {
                                valorCampoSalida = FuncionesComunes.FormateaTexto(lote.Operacion, longitud);
                            }
                            else
                            {
                                valorCampoSalida = FuncionesComunes.FormateaTexto(multilote.Operacion, longitud);
                            }
                            break;
                        case "NombreElemAsociado":
                            if (multilote != null)
                            {
                                valorCampoSalida = FuncionesComunes.FormateaTexto(multilote.NombreLote, longitud);
                            }
                            else
                            {
                                valorCampoSalida = FuncionesComunes.FormateaTexto(lote.NombreElemAsociado, longitud);
                            }
                            break;
                        case "Valor":
                            // The detail value is written unpadded, whatever the configured width,
                            // and a missing detail gives a single space.
                            valorCampoSalida = CargaValoresLote(lote.ListaDetalle, indiceRespuesta);
                            break;

                        default:
                            valorCampoSalida = new string(' ', longitud);
                            break;
                    }

                }
                else if (campo.type == TipoDato.NOREPLACE.ToString())
                {
                    // As in ChequeaDatoVenta, the length text is output unchanged.
                    string valor = Convert.ToString(campo.lenght);
                    valorCampoSalida = valor;
                }
            }
            catch (Exception ex)
            {
                FileErrorExport error = new FileErrorExport();
                error.valueNumTicket = "IdElemAsociado " + idDiscriminante + ", " + campo.name;
                error.name = campo.name;
                error.value = Convert.ToString(campo.value);
                error.descriptionError = ex.Message;
                lstError.Add(error);
                errores = true;
            }
            return errores;
        }

        /// <summary>
        /// Metodo que obtiene la posicion de los campos del EAN en el formato,
        /// calcula los campos y los adapta a la longitud del campo del formato para poder aplicar el hexadecimal
        /// </summary>
        /// <param name="formatoEAN">Formato EAN del discriminador</param>
        /// <param name="c">Caracter mayúccula que representa el campo</param>
        /// <param name="nombreCampo">Nombre del campo del ticket</param>
        /// <param name="tipoDato">Tipo de Dato del campo</param>
        /// <param name="numTicket">Número del ticket</param>
        /// <returns></returns>
        private string ObtenerValorEANExport(string formatoEAN, char c, string nombreCampo, string tipoDato, DataRow fila)
        {
            // The part width spans from the first to the last occurrence of c. In "2CCCCCCEEEEEQ",
            // 'C' runs from index 1 to 6, giving 6, and 'E' from 7 to 11, giving 5.
            int longitudCampo = formatoEAN.LastIndexOf(c) - formatoEAN.IndexOf(c) + 1;
            // The template letters are returned as they are when the value cannot be formatted,
            // for example "CCCCCC" for a non-numeric IdArticulo.
            string partes = formatoEAN.Substring(formatoEAN.IndexOf(c), longitudCampo);
            int valor = 0;
            if (tipoDato == TipoDato.INTEGER.ToString())
            {
                // Integer values not passing IsNumeric keep the letters; an empty currency value
                // keeps them too.
                if (FuncionesComunes.IsNumeric(Convert.ToString(fila[nombreCampo])))
                {
                    Int32.TryParse(Convert.ToString(fila[nombreCampo]), out valor);
                    partes = FuncionesComunes.FormateaNumero(valor, longitudCampo);
                }
            }
            else if (tipoDato == "DECIMAL_CURRENCY")
            {
                decimal valorCampoDecimal = 0;
                if (!string.IsNullOrEmpty(Convert.ToString(fila[nombreCampo])))
                {
                    if (FuncionesComunes.IsDecimal(Convert.ToString(fila[nombreCampo])))
                    {
                        Decimal.TryParse(Convert.ToString(fila[nombreCampo]), out valorCampoDecimal);
                    }
                    else
                    {
                        valorCampoDecimal = 0;
                    }
                    // Amounts are scaled by the currency digits of the current culture, so with 2
                    // digits 1.25 becomes 125. Overflow throws to the caller's handler.
                    int numDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                    valor = (Convert.ToInt32(valorCampoDecimal * Convert.ToDecimal(Math.Pow(10, numDecimales))));
                    partes = FuncionesComunes.FormateaNumero(valor, longitudCampo);
                }
            }

            return partes;
        }

        /// <summary>
        /// The store must exist in dat_tienda; an empty result throws when Rows[0] is read.
        /// </summary>
        private int ObtenerDecimalesTienda(int idTienda)
        {
            int decimalesPrecio = 0;

            string query = "SELECT * FROM dat_tienda WHERE idTienda = " + idTienda;
            DataRow filaDatosTienda = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0].Rows[0];

            // A stored 0 means the culture's currency digits are used; any other stored value n
            // gives n minus 1, so 3 gives 2 decimals.
            if (Convert.ToInt32(filaDatosTienda["DecimalesPrecio"].ToString()) == 0)
            {
                decimalesPrecio = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            }
            else
            {
                decimalesPrecio = Convert.ToInt32(filaDatosTienda["DecimalesPrecio"].ToString()) - 1;
            }

            return decimalesPrecio;
        }

        /// <summary>
        /// Returns the 1-based day of the year: 1 February gives 32 and 1 March 2024 gives 61.
        /// </summary>
        public double GetJulianDate(DateTime dtActualDate)
        {
            double Days = 0;
            int Annio = dtActualDate.Year;
            
            DateTime dtInicioAnnio = Convert.ToDateTime("1/1/" + Convert.ToString(Annio));
            // Only the date is kept, so the time of day does not count.
            DateTime dtFecha = dtActualDate.Date;
            
            try
            {
                TimeSpan dif = new TimeSpan(dtFecha.Ticks - dtInicioAnnio.Ticks);
                // The span between two midnights is a whole number of days, so adding 1 makes 1
                // January day 1.
                Days = Convert.ToDouble(dif.TotalDays) + 1;
            }
            catch (Exception)
            {
                Days = -1;
            }
            
            return Days;
        }


        /// <summary>
        /// Metodo que carga el valor de un detalle de lote para la respuesta n en la exportacion
        /// </summary>
        /// <param name="ListaDetalle">Lista de los datos de detalle</param>
        /// <param name="indiceRespuesta">Indice de la respuesta que queremos mostrar</param>
        /// <returns></returns>
        private string CargaValoresLote(System.Collections.Generic.List<LoteDetalleElemAsociado> ListaDetalle, int indiceRespuesta)
        {
            // An index beyond the detail list gives one space rather than throwing.
            if (indiceRespuesta < ListaDetalle.Count) {
                return ListaDetalle[indiceRespuesta].Valor;
            }
            else
            {
                return new string(' ', 1);
            }
        }
    }
}
