/*
 * Turns rows of sections, departments, barcodes and VAT rates into fixed-width scale records. Each
 * record is a two-letter code inside a short header, followed by fixed-width fields. The batched
 * generators share one pattern. A slot counter starting at 1 chooses where each entry sits inside
 * a 130-byte array. A full array is padded through FuncionesComunes and queued. After the loop,
 * any partially filled array is padded and queued too. Rows whose id text is too long for its
 * field take no slot and are usually logged through LogApp. Text fields pass through
 * TransformarTextos or TransformarTextos2, and numbers through ConvertirEnteroEnCadena.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using FuncionesCom;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        #region "Registros de la Serie L"

        #region ST

        /// <summary>
        /// Genera un mensaje de registros ST de la serie L con el contenido de la tabla a partir de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="dtSeccion">DataTable de secciones</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar (cadena en byte[])</returns>
        public static List<byte[]> GenerarST_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtSeccion, IDbConnection oConexion, LogApp oLog)
        {

            // Finished 130-byte records are appended to this list in row order, while bm holds the
            // record being filled.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            // Slot number, 1 to 12, of the next section inside bm. Slot n occupies bytes 6+(n-1)*8
            // to 13+(n-1)*8, so slot 12 ends at byte 101 and the rest of the 130 bytes is left for
            // padding.
            int iContMensajes = 1;
            // Set once any row is accepted, and used at the end to return null instead of an empty
            // list.
            Boolean bContieneRegistros = false;


            foreach (DataRow dr in dtSeccion.Rows)
            {
                // Only ids whose text has at most two characters fit the two-digit field. Longer
                // ones are logged below and take no slot, so the next accepted row uses the same
                // position.
                if (Convert.ToString(dr["IdSeccion"]).Length <= 2)
                {
                    bContieneRegistros = true;
                    // A new array is started only at slot 1. The six-byte header is therefore
                    // written once per record, and no bytes from the previously queued record
                    // remain in unused slots.
                    if (iContMensajes == 1)
                    {
                        bm = new byte[130];
                        // Bytes 0 to 5 carry the header text 00ST00, and section slots begin right
                        // after them.
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("S")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("T")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    }

                    //Insertamos el numero de seccion
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdSeccion"]), 2, oLog)), 0, bm, 6 + (iContMensajes - 1) * 8, 2);

                    // For rows whose OperacionReal is B the section number is still written, but
                    // prefix and direct key become six spaces in the else branch below.
                    if (Convert.ToString(dr["OperacionReal"]) != "B")
                    {
                        //Insertamos el prefijo en caso de que exista
                        int iPrefijo = 0;
                        // The prefix is written only when the column exists and its text parses as
                        // an integer. A missing column, DBNull or non-numeric text leaves three
                        // spaces instead.
                        if (dr.Table.Columns.Contains("Prefijo") && int.TryParse(Convert.ToString(dr["Prefijo"]), out iPrefijo))
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iPrefijo, 3, oLog)), 0, bm, 8 + (iContMensajes - 1) * 8, 3);
                        else
                        {
                            // Three spaces keep the prefix field at its fixed width when no value
                            // can be written.
                            bm[8 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                            bm[9 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                            bm[10 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        }

                        //Insertamos la tecla directa en caso de que exista
                        int iTeclaDirecta = 0;
                        // Same rule as the prefix, using bytes 11 to 13 of the slot. The value is
                        // read again with Convert.ToInt32, which yields the number TryParse
                        // already accepted.
                        if (dr.Table.Columns.Contains("TeclaDirecta") && int.TryParse(Convert.ToString(dr["TeclaDirecta"]), out iTeclaDirecta))
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["TeclaDirecta"]), 3, oLog)), 0, bm, 11 + (iContMensajes - 1) * 8, 3);
                        else
                        {
                            bm[11 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                            bm[12 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                            bm[13 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        }
                    }
                    else
                    {
                        bm[8 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        bm[9 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        bm[10 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        bm[11 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        bm[12 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                        bm[13 + (iContMensajes - 1) * 8] = Convert.ToByte(' ');
                    }

                    // The twelfth slot closes the record: it is padded to 130 bytes and queued,
                    // and the counter goes back to 1 so the next row allocates a fresh array.
                    if (iContMensajes == 12)
                    {
                        iContMensajes = 1;
                        dm.Add(FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog));
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro ST con IdSeccion=" + Convert.ToString(dr["IdSeccion"]));
            }

            // A counter above 1 means the last array holds 1 to 11 sections not yet queued. When
            // the accepted rows are an exact multiple of 12 nothing more is added. For example, 14
            // accepted rows give one full record and one with two sections.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog);
                dm.Add(bm);
            }

            // Null, not an empty list, signals that no row was accepted, so callers iterating the
            // result need a null check.
            if (bContieneRegistros)
                return dm;
            else
                return null;
        }

        #endregion

        #region SA

        /// <summary>
        /// Genera un mensaje de registros SA de la serie L con el contenido de la tabla a partir de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="dtSeccion">DataTable de secciones</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar (cadena en byte[])</returns>
        public static List<byte[]> GenerarSA_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtSeccion, IDbConnection oConexion, LogApp oLog)
        {

            // Same batching as ST but with 5-byte slots. Slot n starts at 7+(n-1)*5 and holds four
            // bytes of section number and one flag byte, so 24 slots end at byte 126.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            int iContMensajes = 1;
            Boolean bContieneRegistros = false;

            foreach (DataRow dr in dtSeccion.Rows)
            {
                // Rows marked B are left out entirely, without a log entry and without taking a
                // slot, whereas ST sends them with blank fields.
                if (Convert.ToString(dr["OperacionReal"])!= "B")
                {
                    // Ids longer than two characters are logged and skipped, even though the
                    // number itself is written with four digits below.
                    if (Convert.ToString(dr["IdSeccion"]).Length <= 2)
                    {
                        bContieneRegistros = true;
                        if (iContMensajes == 1)
                        {
                            // The SA header has seven bytes, so the first slot starts at byte 7
                            // rather than 6.
                            bm = new byte[130];
                            bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                            bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                            bm[2] = System.Text.Encoding.ASCII.GetBytes("S")[0];
                            bm[3] = System.Text.Encoding.ASCII.GetBytes("A")[0];
                            bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                            bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                            bm[6] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        }

                        //Insertamos el numero de seccion
                        int iIdSeccion = 0;
                        // TryParse leaves 0 when the id text is not numeric, so such a row is sent
                        // as section 0 instead of raising an exception.
                        int.TryParse(Convert.ToString(dr["IdSeccion"]), out iIdSeccion);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdSeccion, 4, oLog)), 0, bm, 7 + (iContMensajes - 1) * 5, 4);

                        //Insertamos si se permite la venta porcentual en la seccion
                        int iPermitirVenta = 0;
                        // When the PermitirVenta column exists, its value is written as one digit,
                        // 0 if it does not parse.
                        if (dr.Table.Columns.Contains("PermitirVenta"))
                        {
                            int.TryParse(Convert.ToString(dr["PermitirVenta"]), out iPermitirVenta);
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iPermitirVenta, 1, oLog)), 0, bm, 11 + (iContMensajes - 1) * 5, 1);
                        }
                        else
                        {
                            // Without the column, the whole slot is overwritten with spaces,
                            // including the section number just copied into its first four bytes.
                            bm[7 + (iContMensajes - 1) * 5] = Convert.ToByte(' ');
                            bm[8 + (iContMensajes - 1) * 5] = Convert.ToByte(' ');
                            bm[9 + (iContMensajes - 1) * 5] = Convert.ToByte(' ');
                            bm[10 + (iContMensajes - 1) * 5] = Convert.ToByte(' ');
                            bm[11 + (iContMensajes - 1) * 5] = Convert.ToByte(' ');
                        }

                        // Slot 24 fills the record. For example, the 24th accepted row goes to
                        // bytes 122 to 126, after which the array is padded, queued and the
                        // counter reset.
                        if (iContMensajes == 24)
                        {
                            iContMensajes = 1;
                            dm.Add(FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog));
                        }
                        else
                            iContMensajes = iContMensajes + 1;
                    }
                    else
                        oLog.GuardaLog("Error al generar registro SA con IdSeccion=" + Convert.ToString(dr["IdSeccion"]));
                }
            }

            // Queues the trailing partial record; 30 accepted rows give one record of 24 and one
            // of 6.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog);
                dm.Add(bm);
            }

            // As in ST, the result is null rather than an empty list when nothing was accepted.
            if (bContieneRegistros)
                return dm;
            else
                return null;
        }

        #endregion

        #region ZS

        /// <summary>
        /// Genera un mensaje de registros ZS de la serie L con el contenido de la tabla a partir de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="oTipoDisplay">Balanza.TIPO_DISPLAY</param>
        /// <param name="dtSeccion">DataTable de secciones</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar (cadena en byte[])</returns>
        public static List<byte[]> GenerarZS_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, Balanza.TIPO_DISPLAY oTipoDisplay, DataTable dtSeccion, IDbConnection oConexion, LogApp oLog)
        {
            // Each section takes a 25-byte slot starting at 6+(n-1)*25: two digits of number, 20
            // bytes of name, then the three low digits of the logo number. Four slots end at byte
            // 105, and bytes 106 to 117 hold three high logo digits per slot at 106+(n-1)*3.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            // Declared outside the loop, but TryParse overwrites it for every non-deleted row and
            // sets 0 on failure, so no value carries over between rows.
            int iLogo = 0;
            int iContMensajes = 1;

            foreach (DataRow dr in dtSeccion.Rows)
            {
                // Ids longer than two characters take no slot. They are logged only for models
                // other than SERIE_L and skipped silently for SERIE_L.
                if (Convert.ToString(dr["IdSeccion"]).Length <= 2)
                {
                    if (iContMensajes == 1)
                    {
                        // The header 00ZS00 occupies bytes 0 to 5, so slot 1 starts at byte 6.
                        bm = new byte[130];
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("Z")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("S")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    }

                    //Insertamos el numero de seccion
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdSeccion"]), 2, oLog)), 0, bm, 6 + (iContMensajes - 1) * 25, 2);

                    // Deleted rows (B) keep the section number but get a blank name and the byte
                    // value 48 in the three low logo positions. Their high logo bytes at 106
                    // onwards are not written.
                    if (Convert.ToString(dr["OperacionReal"]) != "B")
                    {
                        //Insertamos el descriptivo de la seccion
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["NombreSeccion"]), 20, true, true, oConexion, oLog), 0, bm, 8 + (iContMensajes - 1) * 25, 20);

                        //Insertamos el logo de la seccion en caso de que exista
                        int.TryParse(Convert.ToString(dr["IdLogo"]), out iLogo);
                        // The logo number to send comes from ObtenerNumeroLogo, given the row's
                        // IdLogo, the model and the display type.
                        int iNroLogo = ObtenerNumeroLogo(iLogo, oTipoBalanza, oTipoDisplay, oConexion, true);
                        // For SERIE_L, any value whose text has three or more characters is
                        // replaced by 0. Non-negative values sent to that model therefore stay
                        // below 100, and their high digits are 000.
                        if (Convert.ToString(iNroLogo).Length > 2 && oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                            iNroLogo = 0; //Nunca puedo superar dos digitos en la serie L
                        // The number is formatted with six digits and split. For 1234 the text is
                        // 001234: 234 goes to the slot's low field and 001 to the high area.
                        string sNroLogoSec4 = (iNroLogo.ToString("000000")).Substring(3, 3);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sNroLogoSec4), 0, bm, 28 + (iContMensajes - 1) * 25, 3);
                        string sNroLogoSec5 = (iNroLogo.ToString("000000")).Substring(0, 3);
                        // The high area starts right after the fourth slot and takes three bytes
                        // per slot, so slot 4 uses bytes 115 to 117.
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sNroLogoSec5), 0, bm, 106 + (iContMensajes - 1) * 3, 3);
                    }
                    else
                    {
                        // Twenty spaces, exactly the width of the name field.
                        byte[] blancos = { Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' '), Convert.ToByte(' ') };
                        Buffer.BlockCopy(blancos, 0, bm, 8 + (iContMensajes - 1) * 25, 20);

                        bm[28 + (iContMensajes - 1) * 25] = 48;
                        bm[29 + (iContMensajes - 1) * 25] = 48;
                        bm[30 + (iContMensajes - 1) * 25] = 48;
                    }

                    // Four sections fill a ZS record, after which the array is padded to 130 bytes
                    // and queued.
                    if (iContMensajes == 4)
                    {
                        iContMensajes = 1;
                        dm.Add(FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog));
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else if (oTipoBalanza != Balanza.TIPO_BALANZA.SERIE_L)
                {
                    oLog.GuardaLog("Registro ZS, las balanzas tradicionales solo permiten dos dígitos de Seccion. IdSeccion=" + Convert.ToString(dr["IdSeccion"]));
                }
            }

            // Queues the trailing partial record; 5 sections give one full record and one with a
            // single slot.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog);
                dm.Add(bm);
            }

            // Unlike ST and SA, the result is an empty list, never null, when no section was
            // accepted.
            return dm;
        }


        #endregion

        #region Z2

        /// <summary>
        /// Genera un comando Z2 de grupo con el contenido de la DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="drDepartamento">DataRow de departamentos</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar</returns>
        public static string GenerarZ2(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drDepartamento, IDbConnection oConexion, LogApp oLog)
        {
            //Registro de cada departamento (7 por cada registro Z2)
            StringBuilder sRegistro = new StringBuilder();
            // The text record is the prefix, then one digit of department number and ten
            // characters of name, padded with blanks to 83 characters.
            sRegistro.Append(sDirLogica + "Z2" + sGrupo);
            sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drDepartamento["IdDepartamento"]), 1, oLog));
            sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drDepartamento["NombreDepartamento"]), 10, true, true, oConexion, oLog));
            // The 83-character length matches the padding the list overload applies to its
            // trailing record.
            return FuncionesComunes.RellenarCadenaConBlancos(sRegistro.ToString(), 83, oLog);
        }

        /// <summary>
        /// Genera un comando Z2 con el contenido de la DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="drDepartamento">DataRow de departamentos</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar (cadena en byte[])</returns>
        public static byte[] GenerarZ2_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drDepartamento, IDbConnection oConexion, LogApp oLog)
        {
            // Byte form of the same single-department record: header 00Z200, department digit at
            // byte 6, name at bytes 7 to 16, then padding to 130 bytes.
            byte[] bm = new byte[130];
            bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[2] = System.Text.Encoding.ASCII.GetBytes("Z")[0];
            bm[3] = System.Text.Encoding.ASCII.GetBytes("2")[0];
            bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];

            //Insertamos el numero de grupo
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drDepartamento["IdDepartamento"]), 1, oLog)), 0, bm, 6, 1);

            //Insertamos el descriptivo del grupo
            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drDepartamento["NombreDepartamento"]), 10, true, true, oConexion, oLog), 0, bm, 7, 10);

            bm = FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog);
            return bm;
        }

        /// <summary>
        /// Genera varios comandos Z2 con el contenido de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="dtDepartamento">Datatable de departamentos</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista de cadena con los mensajes a enviar</returns>
        public static List<string> GenerarZ2(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataTable dtDepartamento, IDbConnection oConexion, LogApp oLog)
        {
            // Each department adds 11 characters to the current text record, one digit of number
            // and 10 of name, and seven departments fill a record.
            List<String> dm = new List<String>();
            StringBuilder sRegistro = new StringBuilder();
            int iContMensajes = 1;

            //Registro de cada departamento (7 por cada registro Z2)
            foreach (DataRow dr in dtDepartamento.Rows)
            {
                // Departments whose id text has more than one character are logged and take no
                // position.
                if (Convert.ToString(dr["IdDepartamento"]).Length <= 1)
                {
                    if (iContMensajes == 1)
                    {
                        // A new builder at the first position keeps the text of the queued record
                        // out of the next one.
                        sRegistro = new StringBuilder();
                        sRegistro.Append(sDirLogica + "Z2" + sGrupo);
                    }

                    sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdDepartamento"]), 1, oLog));
                    sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(dr["NombreDepartamento"]), 10, true, true, oConexion, oLog));

                    // After seven departments the record holds the prefix plus 77 characters and
                    // is queued as built, without the 83-character padding given to the trailing
                    // record.
                    if (iContMensajes == 7)
                    {
                        iContMensajes = 1;
                        dm.Add(sRegistro.ToString());
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro Z2 con IdDepartamento=" + Convert.ToString(dr["IdDepartamento"]));
            }

            // Only a partial trailing record is padded to 83 characters with blanks; 9 departments
            // give one seven-entry record and one padded two-entry record.
            if (iContMensajes > 1)
                dm.Add(FuncionesComunes.RellenarCadenaConBlancos(sRegistro.ToString(), 83, oLog));

            return dm;
        }

        /// <summary>
        /// Genera varios comandos Z2 con el contenido de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="dtDepartamento">Datatable de departamentos</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista con los mensajes a enviar (lista de cadena en byte[])</returns>
        public static List<byte[]> GenerarZ2_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtDepartamento, IDbConnection oConexion, LogApp oLog)
        {
            // Byte version: slot n starts at 6+(n-1)*11, so seven slots occupy bytes 6 to 82 and
            // the rest of the 130 bytes is padding.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            int iContMensajes = 1;

            //Registro de cada departamento (7 por cada registro Z2)
            foreach (DataRow dr in dtDepartamento.Rows)
            {
                if (Convert.ToString(dr["IdDepartamento"]).Length <= 1)
                {
                    if (iContMensajes == 1)
                    {
                        bm = new byte[130];
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("Z")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("2")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    }

                    //Insertamos el numero de grupo
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdDepartamento"]), 1, oLog)), 0, bm, 6 + (iContMensajes - 1) * 11, 1);

                    //Insertamos el descriptivo del grupo
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["NombreDepartamento"]), 10, true, true, oConexion, oLog), 0, bm, 7 + (iContMensajes - 1) * 11, 10);

                    // The seventh slot completes the record: pad, queue and restart at slot 1 with
                    // a new array.
                    if (iContMensajes == 7)
                    {
                        iContMensajes = 1;
                        dm.Add(FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog));
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro Z2 con IdDepartamento=" + Convert.ToString(dr["IdDepartamento"]));
            }

            // Queues the remaining 1 to 6 departments of an unfinished record.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConBlancos(bm, 130, oLog);
                dm.Add(bm);
            }

            // An empty list is returned when no department was accepted.
            return dm;
        }

        #endregion

        #region Z3

        /// <summary>
        /// Genera un comando Z3 de grupo con el contenido de la DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="drCodBarras">DataRow de codigos de barras</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar</returns>
        public static string GenerarZ3(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drCodBarras, IDbConnection oConexion, LogApp oLog)
        {
            // Registro de cada codbarras (8 por cada registro Z3)
            StringBuilder sRegistro = new StringBuilder();
            // Prefix, two digits of barcode id and 12 characters of template. Unlike the Z2 text
            // record, it is padded to 130 with RellenarCadenaConCeros rather than blanks.
            sRegistro.Append(sDirLogica + "Z3" + sGrupo);
            sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drCodBarras["IdCodBarras"]), 2, oLog));
            sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drCodBarras["Plantilla"]), 12, true, true, oConexion, oLog));
            return FuncionesComunes.RellenarCadenaConCeros(sRegistro.ToString(), 130, oLog);
        }

        /// <summary>
        /// Genera varios comandos Z3 con el contenido de las DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="rowsCodBarras">Rows de codigos de barras</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista de cadenas con los mensajes a enviar (Lista de byte[])</returns>
        public static List<byte[]> GenerarZ3_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] rowsCodBarras, IDbConnection oConexion, LogApp oLog)
        {
            // Each barcode takes a 14-byte slot at 6+(n-1)*14, two digits of id and 12 bytes of
            // template, so eight slots end at byte 117.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            int iContMensajes = 1;

            // Registro de cada codbarras (8 por cada registro Z3)
            foreach (DataRow dr in rowsCodBarras)
            {
                // Ids longer than two characters are logged and skipped without using a slot.
                if (Convert.ToString(dr["IdCodBarras"]).Length <= 2)
                {
                    if (iContMensajes == 1)
                    {
                        bm = new byte[130];
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("Z")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("3")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    }

                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdCodBarras"]), 2, oLog)), 0, bm, 6 + (iContMensajes - 1) * 14, 2);

                    //Insertamos el contenido de la plantilla
                    string sPlantilla;
                    // A deleted barcode (B) keeps its id in the slot, but 12 spaces replace its
                    // template.
                    if (Convert.ToString(dr["OperacionReal"]) == "B")
                        sPlantilla = new string(' ', 12);
                    else
                        sPlantilla = Convert.ToString(dr["Plantilla"]);

                    // The width of 12 matches the bytes copied, so each following slot starts 14
                    // bytes later.
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sPlantilla, 12, true, true, oConexion, oLog), 0, bm, 8 + (iContMensajes - 1) * 14, 12);

                    // On the eighth slot, bytes 118 to 129 (the area after the last slot) get the
                    // byte value 48 before zero padding. A partial trailing record does not get
                    // this explicit fill and relies on RellenarCadenaConCeros alone.
                    if (iContMensajes == 8)
                    {
                        iContMensajes = 1;
                        byte[] bmLv = { 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 };
                        Buffer.BlockCopy(bmLv, 0, bm, 118, 12);
                        dm.Add(FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog));
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro Z3 con IdCodBarras=" + Convert.ToString(dr["IdCodBarras"]));
            }

            // For example, 10 barcodes give one full record and one with two slots.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog);
                dm.Add(bm);
            }

            return dm;
        }

        #endregion

        #region DB

        /// <summary>
        /// Genera varios comandos DB (para el envio de códigos de barras) con el contenido de las DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="rowsCodBarras">Rows de codigos de barras</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista de cadenas con los mensajes a enviar (Lista de byte[])</returns>
        public static List<byte[]> GenerarDB_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] rowsCodBarras, IDbConnection oConexion, LogApp oLog)
        {
            // Same batching as Z3, with 15-byte slots at 6+(n-1)*15 holding two digits of id and
            // 13 bytes of template. Eight slots end at byte 125.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];
            int iContMensajes = 1;

            // Registro de cada codbarras (8 por cada registro DB)
            foreach (DataRow dr in rowsCodBarras)
            {
                if (Convert.ToString(dr["IdCodBarras"]).Length <= 2)
                {
                    if (iContMensajes == 1)
                    {
                        bm = new byte[130];
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("D")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("B")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    }

                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdCodBarras"]), 2, oLog)), 0, bm, 6 + (iContMensajes - 1) * 15, 2);

                    //Insertamos el contenido de la plantilla
                    string sPlantilla;
                    // Deleted rows send 13 spaces, the template width in this record.
                    if (Convert.ToString(dr["OperacionReal"]) == "B")
                        sPlantilla = new string(' ', 13);
                    else
                        sPlantilla = Convert.ToString(dr["Plantilla"]);

                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sPlantilla, 13, true, true, oConexion, oLog), 0, bm, 8 + (iContMensajes - 1) * 15, 13);

                    // After eight slots, the four bytes 126 to 129 get the byte value 48 before
                    // the record is padded with zeros and queued.
                    if (iContMensajes == 8)
                    {
                        iContMensajes = 1;
                        byte[] bmLv = { 48, 48, 48, 48 };
                        Buffer.BlockCopy(bmLv, 0, bm, 126, 4);
                        dm.Add(FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog));
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro DB con IdCodBarras=" + Convert.ToString(dr["IdCodBarras"]));
            }

            // A partial trailing record, such as the last 3 of 11 barcodes, gets zero padding
            // only.
            if (iContMensajes > 1)
            {
                bm = FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog);
                dm.Add(bm);
            }

            return dm;
        }


        #endregion

        #region LV

        /// <summary>
        /// Genera varios comandos LV con el contenido de las DataRow
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="rowsCodBarras">Rows de codigos de barras</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista de cadenas con los mensajes a enviar (Lista de byte[])</returns>
        public static List<byte[]> GenerarLV_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] rowsCodBarras, IDbConnection oConexion, LogApp oLog)
        {
            // Decides per row whether a second record is sent. It is reset to true for every
            // accepted row, so a row that suppressed its second record does not affect the next.
            Boolean bEnviarRegistroSiguiente = true;
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];

            // Unlike the batched generators, every accepted row produces its own one or two
            // records.
            foreach (DataRow dr in rowsCodBarras)
            {
                if (Convert.ToString(dr["IdCodBarras"]).Length <= 2)
                {
                    bEnviarRegistroSiguiente = true;
                    bm = new byte[130];
                    bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[2] = System.Text.Encoding.ASCII.GetBytes("L")[0];
                    bm[3] = System.Text.Encoding.ASCII.GetBytes("V")[0];
                    bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];

                    // Byte 6 is the part index of the row's template, 0 here and 1 in the second
                    // record; byte 7 is 0 in both.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 1, oLog)), 0, bm, 6, 1);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 1, oLog)), 0, bm, 7, 1);

                    //Insertamos el contenido de la plantilla                    
                    String sPlantilla = String.Empty;
                    sPlantilla = Convert.ToString(dr["Plantilla"]);

                    // For SERIE_L, every character with code 25 in the template is replaced by the
                    // character with code 90 before encoding. Other models receive the template
                    // unchanged.
                    if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        sPlantilla = sPlantilla.Replace(Convert.ToChar(25), Convert.ToChar(90));

                    // Padding to 128 with blanks guarantees that the two fixed substrings below
                    // exist for shorter templates. Part 1 is characters 0 to 121 and part 2 is
                    // characters 122 to 126, so character 127 is never sent.
                    sPlantilla = FuncionesComunes.RellenarCadenaConBlancos(sPlantilla, 128, oLog);

                    string sPlantilla1 = sPlantilla.Substring(0, 122);
                    // Part 1 fills bytes 8 to 129 completely, and the record is queued at once.
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sPlantilla1, 122, true, true, oConexion, oLog), 0, bm, 8, 122);
                    dm.Add(FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog));

                    // Only five characters form part 2, yet they are passed with the full 122-byte
                    // width of the second record's field.
                    string sPlantilla2 = sPlantilla.Substring(122, 5);

                    // SERIE_L skips the second record when part 2 is only blanks. A 100-character
                    // template therefore gives one record for SERIE_L and two for other models.
                    if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && sPlantilla2.Trim() == String.Empty)
                        bEnviarRegistroSiguiente = false;

                    if (bEnviarRegistroSiguiente)
                    {
                        bm = new byte[130];
                        bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[2] = System.Text.Encoding.ASCII.GetBytes("L")[0];
                        bm[3] = System.Text.Encoding.ASCII.GetBytes("V")[0];
                        bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                        bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];

                        // Part index 1 marks the continuation record.
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(1, 1, oLog)), 0, bm, 6, 1);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 1, oLog)), 0, bm, 7, 1);

                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sPlantilla2, 122, true, true, oConexion, oLog), 0, bm, 8, 122);
                        bm = FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog);
                        dm.Add(bm);
                    }                    
                }
                else
                    oLog.GuardaLog("Error al generar registro LV con IdCodBarras=" + Convert.ToString(dr["IdCodBarras"]));
            }

            return dm;
        }


        #endregion

        #region HE

        /// <summary>
        /// Genera varios comandos HE con el contenido de la DataTable
        /// </summary>
        /// <param name="oTipoBalanza">Balanza.TIPO_BALANZA</param>
        /// <param name="dtCodBarrasSeccion">Datatable de los códigos de barra</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista con los mensajes a enviar (lista de cadena en byte[])</returns>
        public static List<byte[]> GenerarHE_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtCodBarrasSeccion, IDbConnection oConexion, LogApp oLog)
        {
            // One 130-byte HE record per accepted row: header, a zero digit at byte 6, three
            // digits of IdentificadorEAN at 7 to 9, one digit of TipoEAN at byte 10, and the
            // template in bytes 11 to 129.
            List<byte[]> dm = new List<byte[]>();
            byte[] bm = new byte[130];

            foreach (DataRow dr in dtCodBarrasSeccion.Rows)
            {
                // The limit here is three characters of IdCodBarras. The id is only checked, and
                // the record carries IdentificadorEAN instead.
                if (Convert.ToString(dr["IdCodBarras"]).Length <= 3)
                {

                    bm = new byte[130];
                    bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[2] = System.Text.Encoding.ASCII.GetBytes("H")[0];
                    bm[3] = System.Text.Encoding.ASCII.GetBytes("E")[0];
                    bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
                    bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];

                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 1, oLog)), 0, bm, 6, 1);
                    // IdentificadorEAN goes through Convert.ToInt32, so unlike TipoEAN it gets no
                    // default when it is not numeric.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdentificadorEAN"]), 3, oLog)), 0, bm, 7, 3);
                    int iTipoEAN;
                    // A TipoEAN that does not parse becomes 0 and falls to the final else, so the
                    // whole padded template is sent.
                    int.TryParse(dr["TipoEAN"].ToString(), out iTipoEAN);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iTipoEAN, 1, oLog)), 0, bm, 10, 1);
                    string sPlantilla = String.Empty;
                    // Padding to 128 blanks makes the 12-, 48- and 13-character cuts below
                    // possible for shorter templates.
                    sPlantilla = FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr["Plantilla"]), 128, oLog);
                    string sPlantilla2 = String.Empty;
                    // The padded template is cut to the length each type uses: 12 characters for
                    // type 3, 48 for type 1, 13 for types 6 and 7. Any other type keeps all 128,
                    // which is passed with the 119-byte field width.
                    if (iTipoEAN == 3)
                        sPlantilla2 = sPlantilla.Substring(0, 12);
                    else if (iTipoEAN == 1)
                        sPlantilla2 = sPlantilla.Substring(0, 48);
                    else if (iTipoEAN == 6 || iTipoEAN == 7)
                        sPlantilla2 = sPlantilla.Substring(0, 13);
                    else
                        sPlantilla2 = sPlantilla;
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sPlantilla2, 119, true, true, oConexion, oLog), 0, bm, 11, 119);
                    // Zero padding completes each record before it is queued, and an empty list
                    // results when no row was accepted.
                    dm.Add(FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog));
                }
                else
                    oLog.GuardaLog("Error al generar registro HE con IdCodBarras=" + Convert.ToString(dr["IdCodBarras"]));
            }

            return dm;
        }

        #endregion

        #region T7
        /// <summary>
        /// Genera un comando T7 con el contenido pasado.
        /// </summary>
        /// <param name="oTipoBalanza">Modelo de balanza</param>        
        /// <param name="sCodBarras">Codigo de barras a insertar</param>
        /// <param name="sChecksum">Datos de control de la lectura del código insertado</param>
        /// <param name="oConexion">Conexion</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena de bytes con el mensaje a enviar a la balanza</returns>
        public static byte[] GenerarT7_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, String sCodBarras, String sChecksum, IDbConnection oConexion, LogApp oLog)
        {
            // Single record: header 00T7, fixed bytes 0 0 2 5 at positions 4 to 7, a two-digit
            // barcode length at 8 and 9, the barcode in bytes 10 to 59, one control digit at byte
            // 60, and zeros after.
            byte[] bm = new byte[130];
            bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[2] = System.Text.Encoding.ASCII.GetBytes("T")[0];
            bm[3] = System.Text.Encoding.ASCII.GetBytes("7")[0];
            bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[6] = System.Text.Encoding.ASCII.GetBytes("2")[0];
            bm[7] = System.Text.Encoding.ASCII.GetBytes("5")[0];

            // The length is taken from the raw string, before TransformarTextos2, so a
            // 13-character code writes 13. From 100 characters on, D2 gives three digits and only
            // the first two are copied.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sCodBarras.Length.ToString("D2")), 0, bm, 8, 2);
            // The barcode field is always 50 bytes wide, whatever length is written before it.
            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sCodBarras, 50, true, true, oConexion, oLog), 0, bm, 10, 50);
            int iControl;
            // A checksum that does not parse sends 0. A value of 10 or more formats to several
            // characters, of which only the first is copied into byte 60.
            int.TryParse(sChecksum, out iControl);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes((iControl).ToString("D1")), 0, bm, 60, 1);

            bm = FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog);
            return bm;
        }
        #endregion

        #region Z6

        /// <summary>
        /// Genera un comando Z6 de grupo con el contenido de la DataRow
        /// </summary>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="drIVA">DataRow de ivas</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar</returns>
        public static string GenerarZ6(string sDirLogica, string sGrupo, DataRow drIVA, LogApp oLog)
        {
            //Registro de cada IVA (5 por cada registro Z6)
            StringBuilder sRegistro = new StringBuilder();
            // Prefix, one digit of IVA id and five digits of the rate in hundredths, zero-padded
            // to 130 characters.
            sRegistro.Append(sDirLogica + "Z6" + sGrupo);
            sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drIVA["IdIVA"]), 1, oLog));
            decimal dValor;
            // A non-numeric or null rate parses as 0. The rate is rounded to two decimals with
            // halves going away from zero, then scaled by 100: a rate of 21 gives 2100, and 10.005
            // rounds to 10.01, giving 1001.
            decimal.TryParse(Convert.ToString(drIVA["PorcentajeIVA"]), out dValor);
            dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero) * 100;
            // After scaling, Convert.ToInt32 receives a whole decimal, so no further rounding
            // happens here.
            sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dValor), 5, oLog));
            return FuncionesComunes.RellenarCadenaConCeros(sRegistro.ToString(), 130, oLog);
        }

        /// <summary>
        /// Genera un comando Z6 con el contenido de la DataRow
        /// </summary>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="drIVA">DataRow de ivas</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Cadena con el mensaje a enviar (cadena en byte[])</returns>
        public static byte[] GenerarZ6_EnBytes(string sDirLogica, string sGrupo, DataRow drIVA, LogApp oLog)
        {
            // Byte form: header 00Z600, IVA id digit at byte 6, five rate digits at bytes 7 to 11,
            // zeros after.
            byte[] bm = new byte[130];
            bm[0] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[1] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[2] = System.Text.Encoding.ASCII.GetBytes("Z")[0];
            bm[3] = System.Text.Encoding.ASCII.GetBytes("6")[0];
            bm[4] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            bm[5] = System.Text.Encoding.ASCII.GetBytes("0")[0];

            //Insertamos el numero de grupo
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drIVA["IdIVA"]), 1, oLog)), 0, bm, 6, 1);

            //Insertamos el valor del IVA
            decimal dValor;
            decimal.TryParse(Convert.ToString(drIVA["PorcentajeIVA"]), out dValor);
            // Same rounding and scaling as the text form; a rate of 4 gives 400.
            dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero) * 100;
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dValor), 5, oLog)), 0, bm, 7, 5);

            bm = FuncionesComunes.RellenarCadenaConCeros(bm, 130, oLog);
            return bm;
        }

        /// <summary>
        /// Genera varios comandos Z6 con el contenido de la DataTable
        /// </summary>
        /// <param name="sDirLogica">Cadena con la direccion logica de la balanza</param>
        /// <param name="sGrupo">Cadena con el numero de section de la balanza a modificar</param>
        /// <param name="dtIVA">Datatable de IVAs</param>
        /// <param name="oLog">LogApp para guardar el registro de la aplicación</param>
        /// <returns>Lista de cadenas con los mensajes a enviar</returns>
        public static List<string> GenerarZ6(string sDirLogica, string sGrupo, DataTable dtIVA, LogApp oLog)
        {
            // Each IVA adds six characters, one digit of id and five of scaled rate, and five IVAs
            // fill a record.
            List<String> dm = new List<String>();
            StringBuilder sRegistro = new StringBuilder();
            decimal dValor;
            int iContMensajes = 1;

            //Registro de cada IVA (5 por cada registro Z6)
            foreach (DataRow dr in dtIVA.Rows)
            {
                // Ids longer than one character are logged and take no position.
                if (Convert.ToString(dr["IdIVA"]).Length <= 1)
                {
                    if (iContMensajes == 1)
                    {
                        sRegistro = new StringBuilder();
                        sRegistro.Append(sDirLogica + "Z6" + sGrupo);
                    }

                    sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dr["IdIVA"]), 1, oLog));
                    // dValor is shared across iterations, but TryParse overwrites it for every row
                    // and sets 0 when parsing fails.
                    decimal.TryParse(Convert.ToString(dr["PorcentajeIVA"]), out dValor);
                    dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero) * 100;
                    sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dValor), 5, oLog));

                    if (iContMensajes == 5)
                    {
                        iContMensajes = 1;
                        // A full record gets 94 zeros appended after its 30 characters of entries,
                        // instead of going through RellenarCadenaConCeros as the trailing record
                        // does.
                        sRegistro.Append(new string('0', 94));
                        dm.Add(sRegistro.ToString());
                    }
                    else
                        iContMensajes = iContMensajes + 1;
                }
                else
                    oLog.GuardaLog("Error al generar registro Z6 con IdIVA=" + Convert.ToString(dr["IdIVA"]));
            }

            // A partial trailing record, such as the last two of seven IVAs, is zero-padded to 130
            // characters.
            if (iContMensajes > 1)
                dm.Add(FuncionesComunes.RellenarCadenaConCeros(sRegistro.ToString(), 130, oLog));

            // An empty list results when the table has no acceptable rows.
            return dm;
        }
        #endregion

        #endregion

    }
}
