/*
 * Produces fixed 130-position scale records, either as strings or as byte arrays. Each record
 * starts with a command prefix, followed by numeric and text fields at fixed offsets, and the rest
 * is filled with zeros or blanks. GenerarTE and GenerarTE_EnBytes split a long text into
 * 116-position pieces, one per numbered record, and end the text with a marker byte. Every text
 * field passes through TransformarTextos2, which normalises control characters, encodes the text
 * and remaps it for the global PC_CHINO mode or for SERIE_L scales. It then drops null bytes and
 * cuts or pads the result to the field width. DatosComunes holds shared flags and cached tables
 * that change both the text encoding and how ObtenerTipoArticulo turns type rows into behaviour
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Data;
using FuncionesCom;
using Balanza = ComunicacionesBalPC.ComunicacionesL.Balanza;


namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Clase que contiene todos los métodos necesarios para la creación de 
    /// los registros de texto de todo tipo.
    /// </summary>
    public partial class Registros
    {
        // Genera registros OL vacíos.
        public static string GenerarOLVacio(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo,
            DataRow drDatos, IDbConnection oConexion, LogApp oLog)
        {
            // The prefix is followed by a six-digit item id and four zero fields of 6, 4, 6 and 4
            // characters. The record is then zero-filled to exactly 130. With a two-character
            // sDirLogica and sGrupo this is 6 + 6 + 20 = 32 characters, so 98 zeros are added. If
            // the prefix and id already pass 130, the negative count makes new string throw
            // ArgumentOutOfRangeException.
            StringBuilder strbCadena = new StringBuilder();

            int iId = 0;
            // A null or non-numeric IdArticulo leaves iId at 0, which gives "000000". An id above
            // 999999 gives more than six digits and pushes every later field along.
            int.TryParse(Convert.ToString(drDatos["IdArticulo"]), out iId);
            String sId = iId.ToString("000000");

            //Flag Box Active
            strbCadena.Append(sDirLogica + "OL" + sGrupo);

            //IdArticulo
            strbCadena.Append(sId);

            //IdBox
            strbCadena.Append("000000");

            //NumeroEtiquetasMinimo
            strbCadena.Append("0000");

            //NumeroEtiquetasMaximo
            strbCadena.Append("000000");

            //Peso Minimo 
            strbCadena.Append("0000");

            //Relleno
            strbCadena.Append(new string('0', (130 - strbCadena.Length)));

            return strbCadena.ToString();
        }

        public static String GenerarZP(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow drPuntosFidelidad,
            IDbConnection oConexion, LogApp oLog)
        {
            // The trailing zero count is a fixed 101 rather than being worked out from the current
            // length. The total is 130 only when the prefix is 6 characters and the text is 20, as
            // in 6 + 3 + 20 + 101.
            StringBuilder strbCadena = new StringBuilder();

            //Comando ZP
            strbCadena.Append(sDirLogica + "ZP" + sGrupo);

            // When OperacionReal is "B", the record carries zero points and an all-blank text
            // instead of the row's values.
            if (Convert.ToString(drPuntosFidelidad["OperacionReal"]) == "B")
            {
                strbCadena.Append("000");
                strbCadena.Append(new string(' ', 20));
            }
            else
            {
                Int32 iPuntos;
                // An unparsable value gives 0. D3 pads to three digits, so 7 becomes "007", while
                // values over 999 produce four or more characters and lengthen the record.
                Int32.TryParse(Convert.ToString(drPuntosFidelidad["PuntosFidelidad"]), out iPuntos);
                strbCadena.Append(iPuntos.ToString("D3"));
                //Texto de la operación de fidelidad, ojo que lleva la concatenación de los puntos.
                strbCadena.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drPuntosFidelidad["TextoPuntosFidelidad"]), 20, true, true, oConexion, oLog));
            }
            //Relleno de ceros hasta tamaño 130
            strbCadena.Append(new string('0', (130 - (9+20))));

            return strbCadena.ToString();
        }

        public static byte[] GenerarZP_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drPuntosFidelidad, IDbConnection oConexion, LogApp oLog)
        {
            // The array starts all zero, so any position not written here stays 0 until the final
            // fill. The six prefix bytes are constants and do not depend on a logical address or
            // group.
            byte[] baCadena = new byte[130];

            //Comando ZP
            baCadena[0] = 0x30;
            baCadena[1] = 0x30;
            baCadena[2] = 0x5A;
            baCadena[3] = 0x50;
            baCadena[4] = 0x30;
            baCadena[5] = 0x30;

            // The points stay 0 when OperacionReal is "B" or when PuntosFidelidad cannot be
            // parsed.
            Int32 iPuntos = 0;

            // Only three bytes of the D3 text are copied into offsets 6–8, so 1234 ends up as
            // "123".
            if (Convert.ToString(drPuntosFidelidad["OperacionReal"]) != "B")
            {
                Int32.TryParse(Convert.ToString(drPuntosFidelidad["PuntosFidelidad"]), out iPuntos);
            }


            //Insertar los puntos que pueden ser 0.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(iPuntos.ToString("D3")),
                0, baCadena, 6, 3);

            // For "B" the text is empty, but it still goes through TransformarTextos2 with padding
            // on. Offsets 9–28 therefore come back through the blank-filling path rather than
            // staying at zero.
            String sTexto = String.Empty;
            if (Convert.ToString(drPuntosFidelidad["OperacionReal"]) != "B")
            {
                sTexto = Convert.ToString(drPuntosFidelidad["TextoPuntosFidelidad"]);
            }

            //Texto de la operación de fidelidad, ojo que lleva la concatenación de los puntos.
            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sTexto, 20, true, true, oConexion, oLog),
                0, baCadena, 9, 20);

            //Relleno de ceros
            baCadena = FuncionesComunes.RellenarCadenaConCeros(baCadena, 130, oLog);
            return baCadena;
        }

        //Se compensa la línea descompensada de artículos
        public static List<String> GenerarTE(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo,
            DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            // This overload builds one record that holds only sDirLogica, "TE" and sGrupo,
            // zero-filled to 130. It carries no text from drArticulo.
            List<String> lstRegistros = new List<string>();
            
            StringBuilder strbCadena = new StringBuilder();
            strbCadena.Append(sDirLogica + "TE" + sGrupo);
            //Relleno de ceros hasta tamaño 130
            strbCadena.Append(new string('0', (130 - strbCadena.Length)));
            lstRegistros.Add(strbCadena.ToString());

            return lstRegistros;
        }

        public static List<String> GenerarTE(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, int subclave, int longitudTextoTotal,  int idArticulo, String texto,
            bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            // Each record is sDirLogica, "TE", a 2-digit subclave, a 6-digit id, a 2-digit record
            // number (from 1) and 116 text characters. With a two-character sDirLogica the record
            // length is 130.
            List<String> lstRegistros = new List<string>();

            int LONGITUD_FIJA_REGISTRO_TE = 116;

            // LONGITUD_INTERNA_CAMPOS_REGISTRO 4 Subclave + 6 IdArticulo + 2 Recuento + Texto + 2 caracteres de relleno
            StringBuilder strbCadena = new StringBuilder();

            // The text is converted to bytes first, so the split into 116-position pieces counts
            // bytes, not characters.
            byte[] baTexto = FuncionesComunes.ConvertirCadenaEnBytes(texto, false, oLog); 

            decimal decNumeroRegistros;
            // The count is capped at longitudTextoTotal. The integer division runs before the
            // value is stored in the decimal, so the fraction is lost, for example 250 / 116 = 2.
            if (baTexto.Length >= longitudTextoTotal)
            {
                Array.Resize(ref baTexto, longitudTextoTotal);
                decNumeroRegistros = longitudTextoTotal / LONGITUD_FIJA_REGISTRO_TE;
            }
            else
            {
                decNumeroRegistros = baTexto.Length / LONGITUD_FIJA_REGISTRO_TE;
            }

            strbCadena = new StringBuilder();
            if (decNumeroRegistros >= 0)
            {
                // The loop bound is inclusive, so it writes count + 1 records. For 250 bytes, i =
                // 0 and i = 1 take full 116-byte pieces, and i = 2 takes the last 18 bytes. For
                // exactly 232 bytes, the third record holds only the end marker.
                for (int i = 0; i <= Convert.ToInt32(decNumeroRegistros); i++)
                {
                    strbCadena = new StringBuilder();
                    //Campo contenedor de información
                    strbCadena.Append(sDirLogica + "TE");
                    strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(subclave, 2, oLog));
                    strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(idArticulo, 6, oLog));
                    strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(i + 1, 2, oLog));
                    // A full 116-byte piece fits, so the record is written without a marker and
                    // the text continues in the next record.
                    if (baTexto.Length >= (i + 1) * LONGITUD_FIJA_REGISTRO_TE)
                    {
                        // TE intermedios con sus 116 caracteres pregrabados
                        byte[] baSubTexto = new byte[LONGITUD_FIJA_REGISTRO_TE];
                        Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, baSubTexto, 0, LONGITUD_FIJA_REGISTRO_TE);
                        strbCadena.Append(FuncionesComunes.ConvertirBytesEnCadena(baSubTexto, oLog));
                    }
                    else
                    {
                        /* Corrección error acentos. */
                        bool EsUltimo = false;
                        byte[] Ultimaparte;
                        // When the rest is shorter than 116, one extra byte is reserved for byte
                        // 27 after the text. This marks the end of the text, and the rest of the
                        // record is filled with blanks.
                        if (baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE < LONGITUD_FIJA_REGISTRO_TE)
                        {
                            Ultimaparte = new byte[(baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE) + 1];
                            Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, Ultimaparte, 0, baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE);
                            Ultimaparte[Ultimaparte.Length - 1] = 27;
                            EsUltimo = true;
                        }
                        else
                        {
                            Ultimaparte = new byte[baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE];
                            Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, Ultimaparte, 0, baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE);
                        }
                        // This is the number of blanks that makes the piece, including any marker
                        // byte, exactly 116 positions long.
                        int NumeroBlancos = LONGITUD_FIJA_REGISTRO_TE - Ultimaparte.Length;
                        strbCadena.Append(FuncionesComunes.ConvertirBytesEnCadena(Ultimaparte, oLog) + new string(' ', NumeroBlancos));
                        // If the last piece left no room for the marker, the padded piece is
                        // stored here. A further record numbered i + 2 then carries only the
                        // marker byte followed by 115 blanks.
                        if (!EsUltimo)
                        {
                            lstRegistros.Add(strbCadena.ToString());
                            strbCadena = new StringBuilder();
                            strbCadena.Append(sDirLogica + "TE");
                            strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(subclave, 2, oLog));
                            strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(idArticulo, 6, oLog));
                            strbCadena.Append(FuncionesComunes.ConvertirEnteroEnCadena(i + 2, 2, oLog));
                            byte[] ultimo = new byte[1];
                            ultimo[0] = 27;
                            strbCadena.Append(FuncionesComunes.ConvertirBytesEnCadena(ultimo, oLog) + new string(' ', LONGITUD_FIJA_REGISTRO_TE - 1));
                        }
                    }

                    // Each pass adds the record built for piece i. In the continuation case this
                    // is the marker-only record, not the text record stored just above.
                    lstRegistros.Add(strbCadena.ToString());
                    
                }
            }

            return lstRegistros;
        }

        #region Métodos para generar los registros con campos en formato Byte[]

        public static List<byte[]> GenerarTE_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtTextoE, IDbConnection oConexion, LogApp oLog, List<String> lstAlergenos)
        {
            // The TE records for all rows are joined into one flat list in row order. Each row may
            // contribute several records.
            List<byte[]> lstRegistros = new List<byte[]>();

            foreach (DataRow drTextoExtendido in dtTextoE.Rows)
            {
                foreach (byte[] baRegistro in GenerarTE_EnBytes(oTipoBalanza, drTextoExtendido, oConexion, oLog, lstAlergenos))
                {
                    lstRegistros.Add(baRegistro);
                }
            }

            return lstRegistros;
        }

        public static List<byte[]> GenerarTE_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drTextoExtendido, IDbConnection oConexion, LogApp oLog, List<String> lstAlergenos)
        {
            // Row-based text always uses subclave 0 and a 5000-byte limit, so the allergen
            // rewriting below always applies to it.
            return GenerarTE_EnBytes(oTipoBalanza, 0, 5000, Convert.ToInt32(drTextoExtendido["IdTextoExtendido"]),
                Convert.ToString(drTextoExtendido["TextoExtendido"]), oConexion, oLog, lstAlergenos);
        }

        public static List<byte[]> GenerarTE_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, int subclave, int longitudTextoTotal, int id,
            String texto, IDbConnection oConexion, LogApp oLog, List<String> lstAlergenos)
        {
            List<byte[]> lstRegistros = new List<byte[]>();
            int LONGITUD_FIJA_REGISTRO_TE = 116;
            String tmpTexto = string.Empty;

            // Only subclave 0 texts go through TransformaTextoEnAlergenos. Texts with any other
            // subclave are used as given.
            if (subclave == 0)
            {
                tmpTexto = TransformaTextoEnAlergenos(texto, oLog, oConexion, lstAlergenos);
            }
            else { tmpTexto = texto; }


            // Longitud interna de campos 4 Subclave + 6 Id + 2 Recuento + Texto + 2 bytes de relleno buffer
            byte[] baTexto = TransformarTextos2(oTipoBalanza, tmpTexto, longitudTextoTotal, true, false, oConexion, oLog);

            // Alimentamos el registro con ceros
            byte[] baCadena = new byte[130];

            // baTexto comes from TransformarTextos2 cut to longitudTextoTotal without padding, so
            // it is never longer than the limit. For 5000 bytes, 5000 / 116 = 43, and the
            // inclusive loop writes 44 records: 43 full pieces and a 12-byte tail at i = 43.
            decimal decNumeroRegistros;
            if (baTexto.Length >= longitudTextoTotal)
            {
                decNumeroRegistros = longitudTextoTotal / LONGITUD_FIJA_REGISTRO_TE;
            }
            else
            {
                decNumeroRegistros = baTexto.Length / LONGITUD_FIJA_REGISTRO_TE;
            }

            if (decNumeroRegistros >= 0)
            {
                for (int i = 0; i <= Convert.ToInt32(decNumeroRegistros); i++)
                {
                    // Each record gets a new zeroed 130-byte buffer. The command sits at 0–3, the
                    // subclave at 4–5, the id at 6–11, the record number at 12–13, and the text
                    // fills 14–129, which is exactly 116 bytes.
                    baCadena = new byte[130];
                    
                    //Campo contenedor de información
                    baCadena[0] = 0x30;
                    baCadena[1] = 0x30;
                    baCadena[2] = 0x54;
                    baCadena[3] = 0x45;

                    //Insertar el subclave
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(subclave, 2, oLog)),
                        0, baCadena, 4, 2);

                    //Insertar el código de la línea
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(id, 6, oLog)),
                        0, baCadena, 6, 6);

                    //Insertar el número de línea (recuento)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i + 1, 2, oLog)),
                        0, baCadena, 12, 2);

                    // This copies a full 116-byte piece straight into offsets 14–129 with no
                    // marker.
                    if (baTexto.Length >= (i + 1) * LONGITUD_FIJA_REGISTRO_TE)
                    {
                        // TE intermedios con sus 116 caracteres pregrabados
                        //Obtiene el texto
                        Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, baCadena, 14, LONGITUD_FIJA_REGISTRO_TE);
                    }
                    else
                    {
                        /* Corrección error acentos. */
                        bool EsUltimo = false;
                        // Without Chinese mode, the one-byte marker goes at 14 + remaining.
                        // Because the rest is under 116, the highest index is 129, which stays
                        // inside the buffer.
                        if (!FuncionesCom.DatosComunes.PC_CHINO && baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE < LONGITUD_FIJA_REGISTRO_TE)
                        {
                            Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, baCadena, 14, baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE);
                            baCadena[baTexto.Length - (i * LONGITUD_FIJA_REGISTRO_TE) + 14] = 0x1B;
                            EsUltimo = true;
                        }
                        // Para que funcione el chino en Printronix hay que modificar la balanza
                        // Longitud regitro 130 bytes - 14 bytes por <STX> + 0000TE + <SubClave(2)> + <IDArticulo(6)> + <Recuento(2)>
                        else if (FuncionesCom.DatosComunes.PC_CHINO && baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE < (LONGITUD_FIJA_REGISTRO_TE - 1))
                        {                            
                            // Chinese mode ends the text with two bytes of 0x01, so the rest must
                            // be under 115 to leave two free positions. With 114 bytes left, the
                            // markers land at offsets 128 and 129.
                            Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, baCadena, 14, baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE);                            
                            baCadena[(baTexto.Length - (i * LONGITUD_FIJA_REGISTRO_TE)) + 14] = 0x01;
                            baCadena[(baTexto.Length - (i * LONGITUD_FIJA_REGISTRO_TE)) + 14 + 1] = 0x01;
                            EsUltimo = true;
                        }
                        else
                        {
                            // This branch is reached in Chinese mode when exactly 115 bytes are
                            // left. The text fills offsets 14–128 and the marker moves to a
                            // continuation record.
                            Buffer.BlockCopy(baTexto, i * LONGITUD_FIJA_REGISTRO_TE, baCadena, 14, baTexto.Length - i * LONGITUD_FIJA_REGISTRO_TE);
                        }

                        // The remaining zero positions go through the blank-filling helper, so the
                        // text area is not left as nulls.
                        baCadena = FuncionesComunes.RellenarCadenaConBlancos(baCadena, 130, oLog);
                        if (!EsUltimo)
                        {
                            // The text record is stored now, and baCadena is rebuilt as the
                            // continuation record. The final Add below stores the continuation, so
                            // both reach the list.
                            lstRegistros.Add(baCadena);

                            baCadena = new byte[130];
                            
                            //Campo contenedor de información
                            baCadena[0] = 0x30;
                            baCadena[1] = 0x30;
                            baCadena[2] = 0x54;
                            baCadena[3] = 0x45;

                            //Insertar el subclave
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(subclave, 2, oLog)),
                                0, baCadena, 4, 2);

                            //Insertar el código de la línea
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(id, 6, oLog)),
                                0, baCadena, 6, 6);

                            //Insertar el número de línea (recuento)
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i + 2, 2, oLog)),
                                0, baCadena, 12, 2);

                            // Para que funcione el chino en Printronix hay que modificar la balanza
                            if (FuncionesCom.DatosComunes.PC_CHINO)
                            {
                                // In the Chinese continuation record, the two 0x01 marker bytes
                                // start the text area.
                                baCadena[14] = 0x01;
                                baCadena[15] = 0x01;

                                baCadena = FuncionesComunes.RellenarCadenaConBlancos(baCadena, 130, oLog);
                            }
                            else
                            {
                                // Outside Chinese mode the continuation record holds only byte
                                // 0x1B at offset 14, and the rest is filled with blanks.
                                baCadena[14] = 0x1B;
                                baCadena = FuncionesComunes.RellenarCadenaConBlancos(baCadena, 130, oLog);
                            }
                        }
                    }

                    lstRegistros.Add(baCadena);
                }
            }

            return lstRegistros;
        }

        public static List<byte[]> GenerarPK_EnBytes(Balanza balanza, DataTable dtArticuloPack, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstRegistros = new List<byte[]>();

            Int32 iCount = 0;
            foreach (DataRow drArticuloPack in dtArticuloPack.Rows)
            {
                // The counter starts at 1, so posicionArticulo runs from 1 up to the row count,
                // and every record carries that same total.
                iCount ++;
                byte[] aux = GenerarPK_EnBytes(balanza, drArticuloPack, dtArticuloPack.Rows.Count, iCount, oConexion, oLog);
                lstRegistros.Add(aux);
            }

            return lstRegistros;
        }

        public static byte[] GenerarPK_EnBytes(Balanza balanza, DataRow drArticuloPack, int cantidadArticulosEnPack,
            int posicionArticulo, IDbConnection oConexion, LogApp oLog)
        {
            // The pack record is the command at 0–3 and zeros at 4–5, then IdPack at 6–11, the
            // pack size at 12–13 and the position at 14–15. Zeros fill 16–25, followed by
            // IdArticulo at 26–31, the price at 32–39 and the units at 40–44. Everything after
            // that is zero.
            byte[] baCadena = new byte[130];

            //Comando PK
            baCadena[0] = 0x30;
            baCadena[1] = 0x30;
            baCadena[2] = 0x50;
            baCadena[3] = 0x4B;

            //Insertar ceros para el subcampo combinado (no se utiliza)
            baCadena[4] = 0x30;
            baCadena[5] = 0x30;

            //Identificador del artículo pack
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticuloPack["IdPack"]), 6, oLog)),
                0, baCadena, 6, 6);

            //Cantidad de registros PK
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(cantidadArticulosEnPack, 2, oLog)),
                0, baCadena, 12, 2);

            //Posición en el artículo pack.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(posicionArticulo, 2, oLog)),
                0, baCadena, 14, 2);

            //Insertar el código interno del código de barras EAN128 (10), este campo no se utiliza
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 10, oLog)),
                0, baCadena, 16, 10);

            //Id Artículo
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticuloPack["IdArticulo"]), 6, oLog)),
                0, baCadena, 26, 6);

            decimal dcPrecio;
            dcPrecio = 0;
            // An unparsable PrecioConIVA leaves the price at 0. Int32.MinValue in DecimalesTienda
            // means the scale has no decimal count of its own, so the shared
            // NumeroDecimalesImporte is used instead.
            decimal.TryParse(Convert.ToString(drArticuloPack["PrecioConIVA"]), out dcPrecio);
            if (balanza.DecimalesTienda == Int32.MinValue)
            {
                // The price is rounded away from zero and then scaled to a whole number of the
                // smallest unit. With 2 decimals, 12.345 becomes 12.35 and then 1235.
                dcPrecio = (Math.Round(dcPrecio, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero))
                    * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
            }
            else
            {
                dcPrecio = (Math.Round(dcPrecio, balanza.DecimalesTienda, MidpointRounding.AwayFromZero))
                    * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda));
            }

            // After scaling the price is a whole number, so Convert.ToInt32 does not round again.
            // The price goes into the 8-byte field, and the Unidades value goes into the 5-byte
            // field after it.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dcPrecio), 8, oLog)),
                0, baCadena, 32, 8);

            //Unidades del artículo
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticuloPack["Unidades"]), 5, oLog)),
                0, baCadena, 40, 5);

            //Relleno de ceros
            baCadena = FuncionesComunes.RellenarCadenaConCeros(baCadena, 130, oLog);

            return baCadena;
        }
        #endregion

        public static byte[] GenerarLT_EnBytes(Balanza balanza, DataRow drModosPago, DataRow drLogos, IDbConnection oConexion, LogApp oLog)
        {
            // The payment record is the command at 0–3 and zeros at 4–5, then the payment id at
            // 6–7, a 7-byte text at 8–14, a 26-byte text at 15–40 and a 6-digit logo number at
            // 41–46. The rest is zero.
            byte[] baCadena = new byte[130];

            //Comando LT
            baCadena[0] = 0x30;
            baCadena[1] = 0x30;
            baCadena[2] = 0x4C;
            baCadena[3] = 0x54;

            //Subcampo combinado (no se utiliza)
            baCadena[4] = 0x30;
            baCadena[5] = 0x30;

            // The column count is tested first, so Operacion1 is only read from rows wide enough
            // to have it. Those rows, when marked "B", use IdFormaPago1 with blank texts and logo
            // 0.
            if (drModosPago.ItemArray.Length > 11 && "B".Equals(drModosPago["Operacion1"].ToString()))
            {
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drModosPago["IdFormaPago1"]), 2, oLog)),
                    0, baCadena, 6, 2);

                Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, "", 7, true, true, oConexion, oLog), 0, baCadena, 8, 7);
                Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, "", 26, true, true, oConexion, oLog), 0, baCadena, 15, 26);

                //Información referente a si es basculable o no.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 6, oLog)), 0, baCadena, 41, 6);

                baCadena = FuncionesComunes.RellenarCadenaConCeros(baCadena, 130, oLog);
            }
            else
            {
                //Inserción de registro
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drModosPago["IdFormaPago"]), 2, oLog)),
                    0, baCadena, 6, 2);

                // A "B" operation keeps the payment id but blanks both texts and writes logo 0.
                if ("B".Equals(drModosPago["Operacion"].ToString()))
                {
                    Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, "", 7, true, true, oConexion, oLog), 0, baCadena, 8, 7);
                    Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, "", 26, true, true, oConexion, oLog), 0, baCadena, 15, 26);

                    //Información referente a si es basculable o no.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(0, 6, oLog)), 0, baCadena, 41, 6);
                }
                else
                {
                    //La descripción lleva la telefonía
                    Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drModosPago["Descripcion"]), 7, true, true, oConexion, oLog), 0, baCadena, 8, 7);

                    //El nombre es la descripción
                    Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drModosPago["Descripcion2"]), 26, true, true, oConexion, oLog), 0, baCadena, 15, 26);

                    //Insertar la información referente a si es basculable o no.
                    int iLogo = 0;
                    // The logo column depends on the display type: OrdenD900_12 for TFT12,
                    // OrdenD900_15 for TFT15, and OrdenStar for any other display.
                    string CampoRegLogo = "OrdenStar";
                    if (balanza.TipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
                    {
                        CampoRegLogo = "OrdenD900_12";
                    }
                    else if (balanza.TipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                    {
                        CampoRegLogo = "OrdenD900_15";
                    }

                    // With no logo row, or a value that cannot be parsed, the logo field is
                    // written as 0.
                    if (drLogos != null)
                    {
                        int.TryParse(drLogos[CampoRegLogo].ToString(), out iLogo);
                    }

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLogo, 6, oLog)), 0, baCadena, 41, 6);
                }

                //Relleno de ceros
                baCadena = FuncionesComunes.RellenarCadenaConCeros(baCadena, 130, oLog);
            }
            return baCadena;
        }

        #region Métodos generales y transformación de textos

        public static String ObtenerStringUnicode(int valor, Int32 numeroBytesResultado)
        {
            // The character is encoded as UTF-16 little-endian and those bytes are read back with
            // the system default code page. Its first numeroBytesResultado characters are
            // returned. For valor 0x41 and 2, the bytes 41 00 come back as "A" followed by a null
            // character.
            Byte[] bytesLetra = Encoding.Unicode.GetBytes(((Char)valor).ToString());
            String sLetraAuxiliar = Encoding.Default.GetString(bytesLetra);
            String sRetorno = String.Empty;
            for (int i = 0; i < numeroBytesResultado; i++)
            {
                // Inserting at index i is the same as appending, because sRetorno is always
                // exactly i characters long at this point.
                sRetorno = sRetorno.Insert(i, sLetraAuxiliar[i].ToString());
            }
            return sRetorno;
        }

        //He puesto este método en desuso pues se está utilizando uno que es más genérico en la librería
        private static int ObtenerComportamientoArticulo(IDbConnection con, int iIdArticulo, int iIdEmpresa)
        {
            int iComportamiento;
            String sConsulta;
            // The behaviour is read from dat_tipo when that table exists and from sys_tipo
            // otherwise. Both are joined on IdEmpresa and IdTipo. No row, or a null result, leaves
            // iComportamiento at 0 through the failed TryParse.
            if (FuncionesCom.DatosComunes.Existe_dat_tipo(con))
            {
                sConsulta = "SELECT dat_tipo.Comportamiento FROM dat_articulo inner join dat_tipo" +
                " ON dat_articulo.IdEmpresa=dat_tipo.IdEmpresa AND dat_articulo.IdTipo=dat_tipo.IdTipo" +
                    " WHERE dat_articulo.IdArticulo=" + iIdArticulo + " AND dat_articulo.IdEmpresa=" + iIdEmpresa +
                    " LIMIT 1";
                Int32.TryParse(Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(con, sConsulta)), out iComportamiento);
            }
            else
            {
                sConsulta = "SELECT sys_tipo.Comportamiento FROM dat_articulo inner join sys_tipo" +
                " ON dat_articulo.IdEmpresa=sys_tipo.IdEmpresa AND dat_articulo.IdTipo=sys_tipo.IdTipo" +
                " WHERE dat_articulo.IdArticulo=" + iIdArticulo + " AND dat_articulo.IdEmpresa=" + iIdEmpresa +
                " LIMIT 1";
                Int32.TryParse(Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(con, sConsulta)), out iComportamiento);
            }
            return iComportamiento;
        }

        
        private static int ObtenerTipoArticulo(IDbConnection con, int iIdTipo, bool bH3, LogApp oLog)
        {
            int iComportamiento;
            if (FuncionesCom.DatosComunes.Existe_dat_tipo(con))
            {
                // When the dtTipo table is not loaded, all of dat_tipo is queried on every call
                // and filtered in memory. A loaded dtTipo is filtered without a query.
                if (dtTipo == null)
                {
                    String sConsulta = "SELECT * FROM dat_tipo";
                    DataRow[] drFilas = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(con, sConsulta).Tables[0].Select("IdTipo=" + iIdTipo);
                    if (drFilas != null && drFilas.Length != 0)
                    {
                        // The flags are checked in priority order: Devolucion gives 3, PesoFijo
                        // gives 4, Comportamiento = 1 gives 0, and anything else gives 1. A type
                        // id not in the table throws.
                        if (Convert.ToInt32(drFilas[0]["Devolucion"]) == 1)
                            iComportamiento = 3;
                        else if (Convert.ToInt32(drFilas[0]["PesoFijo"]) == 1)
                            iComportamiento = 4;
                        else if (Convert.ToInt32(drFilas[0]["Comportamiento"]) == 1)
                            iComportamiento = 0;
                        else
                            iComportamiento = 1;
                    }
                    else
                        throw new Exception("No se encuentra el tipo del artículo");                    
                }
                else
                {
                    DataRow[] drFilas = dtTipo.Select("IdTipo=" + iIdTipo);
                    if (drFilas != null && drFilas.Length != 0)
                    {
                        if (Convert.ToInt32(drFilas[0]["Devolucion"]) == 1)
                            iComportamiento = 3;
                        else if (Convert.ToInt32(drFilas[0]["PesoFijo"]) == 1)
                            iComportamiento = 4;
                        else if (Convert.ToInt32(drFilas[0]["Comportamiento"]) == 1)
                            iComportamiento = 0;
                        else
                            iComportamiento = 1;
                    }
                    else
                        throw new Exception("No se encuentra el tipo del artículo");
                }
            }
            else
            {
                // Without dat_tipo, the value comes from the cached DtSysTipo Valor column. It
                // defaults to 0 when the cache is missing, the id is absent or the value cannot be
                // parsed.
                iComportamiento = 0;
                DataTable dtTemp = FuncionesCom.DatosComunes.DtSysTipo;

                if (dtTemp != null)
                {
                    DataRow[] drFilas = dtTemp.Select("IdTipo=" + iIdTipo);
                    if (drFilas.Length != 0)
                        Int32.TryParse(Convert.ToString(drFilas[0]["Valor"]), out iComportamiento);    
                }
            }


            // The remap runs once on whichever code was produced, including the dat_tipo results.
            // For example, PesoFijo gives 4, and with bH3 false that becomes 6. Because it is a
            // single switch, 2 becomes 4 and does not then become 6.
            if (!bH3)
            {
                
                switch (iComportamiento)
                {
                    case 2: // Precio Fijo
                            iComportamiento = 4; // macros de texto en venta peso
                        break;
                    case 4: // Ventas de peso con macros de texto
                            iComportamiento = 6; // texto extendido en venta de peso
                        break;
                    case 5: // Precio Fijo con macros de texto
                            iComportamiento = 7; // Texto extendido en peso fijo
                        break;
                    case 6: // Tipo bloqueado
                            iComportamiento = 0; // Tipo Unidades
                        break;                    
                    case 7: // Tipo pesable
                            iComportamiento = 0; // tratamos igual que en unidades
                        break;
                }
            }
            return iComportamiento;
        }

        //Sobrecarga de TransformarTextos que sirve para toda clase de balanzas.
        public static byte[] TransformarTextos2(Balanza.TIPO_BALANZA oTipoBalanza, byte[] cadenaEnBytes, 
            int iLongitud, bool bTransformar, bool bRellenarConBlancos, IDbConnection oConexion, LogApp oLog, bool todoregistro)
        {
            // The Chinese remapping runs only in PC_CHINO mode with bTransformar set. The input is
            // expected to be UTF-16 little-endian pairs, because the loop reads byte i + 1 on
            // every step.
            if (FuncionesCom.DatosComunes.PC_CHINO && bTransformar)
            {
                String codigo = "00";
                if (todoregistro)
                {
                    codigo = "20";
                }

                //Se recorre la cadena Unicode de dos en dos bytes
                for (int i = 0; i < cadenaEnBytes.Length; i++, i++)
                {
                    // enteroLC = -1 means no table value was found. int.MinValue marks a pair that
                    // has been zeroed and must not be written back.
                    int enteroLC = -1;
                    // In little-endian UTF-16 the first byte of a pair is the low byte, so the two
                    // are joined high then low to get the code point as four hex digits.
                    String sByteBajo = Convert.ToInt32(cadenaEnBytes[i]).ToString("X2");
                    String sByteAlto = Convert.ToInt32(cadenaEnBytes[i + 1]).ToString("X2");

                    //Signos de ancho completo y de puntuación china se convierten a su equivalente simple
                    switch (sByteAlto + sByteBajo)
                    {
                        case "FF08": // （ --> (
                            sByteBajo = "28";
                            sByteAlto = codigo;
                            break;
                        case "FF09": // ） --> )
                            sByteBajo = "29";
                            sByteAlto = codigo;
                            break;
                        case "FF01": // ！ --> !
                            sByteBajo = "21";
                            sByteAlto = codigo;
                            break;
                        case "3001": // 、 --> ,
                        case "FF0C": // ， --> ,
                            sByteBajo = "2C";
                            sByteAlto = codigo;
                            break;
                        case "3002": // 。 --> .
                            sByteBajo = "2E";
                            sByteAlto = codigo;
                            break;
                        case "FF1F": // ？ --> ?
                            sByteBajo = "3F";
                            sByteAlto = codigo;
                            break;
                        case "FF1B": // ； --> ;
                            sByteBajo = "3B";
                            sByteAlto = codigo;
                            break;
                        case "FF1A": // ： --> :
                            sByteBajo = "3A";
                            sByteAlto = codigo;
                            break;
                        case "300B": // 》 --> >
                        case "FF1E": // ＞ --> >
                            sByteBajo = "3E";
                            sByteAlto = codigo;
                            break;
                        case "300A": // 《 --> <
                        case "FF1C": // ＜ --> <
                            sByteBajo = "3C";
                            sByteAlto = codigo;
                            break;
                        case "FF1D": // ＝ --> =
                            sByteBajo = "3D";
                            sByteAlto = codigo;
                            break;
                        case "FFE5": // ￥ --> ¥
                            sByteBajo = "A5";
                            sByteAlto = codigo;
                            break;
                        case "000D": // Retorno de carro seguido de salto de línea: se elimina el retorno
                            // A CR is removed only when a full next pair exists and is LF. Both of
                            // the CR's bytes are zeroed so the null-removal pass below drops them.
                            if (cadenaEnBytes.Length > i + 3)
                            {
                                String sSiguienteAlto = Convert.ToInt32(cadenaEnBytes[i + 3]).ToString("X2");
                                String sSiguienteBajo = Convert.ToInt32(cadenaEnBytes[i + 2]).ToString("X2");
                                if (sSiguienteAlto + sSiguienteBajo == "000A")
                                {
                                    cadenaEnBytes[i] = 0;
                                    cadenaEnBytes[i + 1] = 0;
                                    enteroLC = int.MinValue;
                                }
                            }
                            break;
                    }

                    // Chino para Printronix
                    int unicode = int.Parse(sByteAlto + sByteBajo, System.Globalization.NumberStyles.HexNumber);
                    bool bEsU4e00Hasta9fff = false;
                    if (unicode >= 0x4e00 && unicode <= 0x9fff)
                    {
                        bEsU4e00Hasta9fff = true;
                        // The table is searched by the same upper-case four-digit hex text.
                        // Characters not found keep enteroLC at -1 and are written back unchanged.
                        if (FuncionesCom.DatosComunes.Existe_sys_UnicodeToLC(oConexion))
                        {
                            DataTable dt = FuncionesCom.DatosComunes.DtLC;
                            if (dt != null)
                            {
                                DataRow[] filas = dt.Select("Unicode='" + sByteAlto + sByteBajo + "'");
                                if (filas.Length != 0)
                                {
                                    enteroLC = Convert.ToInt32(filas[0]["LC"]);
                                }
                            }
                        }
                    }

                    if (bEsU4e00Hasta9fff && enteroLC >= 0)
                    {
                        // The table value is split into two 7-bit halves, and each half has its
                        // top bit set. For LC 300 (0x12C), the first byte is (300 >> 7) | 0x80 =
                        // 0x82 and the second is 0x2C | 0x80 = 0xAC. Bits above 14 are dropped.
                        int valor1h = enteroLC & 0x7f | 0x80;
                        int valor2h = enteroLC >> 7;
                        valor2h = valor2h & 0x7f | 0x80;

                        cadenaEnBytes[i] = (byte)valor2h;
                        cadenaEnBytes[i + 1] = (byte)valor1h;
                    }
                    else if (enteroLC != int.MinValue)
                    {
                        // Other characters are written back in low-then-high order, which keeps
                        // the little-endian layout with any punctuation mapping applied.
                        cadenaEnBytes[i] = (byte)int.Parse(sByteBajo, System.Globalization.NumberStyles.HexNumber);
                        cadenaEnBytes[i + 1] = (byte)int.Parse(sByteAlto, System.Globalization.NumberStyles.HexNumber);
                    }
                }
            }
            else if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
            {
                // SERIE_L scales work byte by byte on the single-byte text and swap only the
                // listed values. This branch is not used in PC_CHINO mode with bTransformar set.
                for (int i = 0; i < cadenaEnBytes.Length; i++)
                {
                    int caracter = Convert.ToInt32(cadenaEnBytes[i]);
                    switch (caracter)
                    {
                        //Ñ → [1EH]
                        case 209:
                            cadenaEnBytes[i] = 0x1e;
                            continue;
                        //ñ → [1FH]
                        case 241:
                            cadenaEnBytes[i] = 0x1f;
                            continue;
                        //Ç → [1CH]
                        case 199:
                            cadenaEnBytes[i] = 0x1c;
                            continue;
                        //ç → [1DH]
                        case 231:
                            cadenaEnBytes[i] = 0x1d;
                            continue;
                        //€ → [CCH]
                        case 128:
                            cadenaEnBytes[i] = 0xCC;
                            continue;
                    }
                }
            }

            //Eliminamos los caracteres nulos
            if (FuncionesCom.DatosComunes.PC_CHINO)
            {
                // Null removal runs whenever PC_CHINO is set, even when bTransformar is false.
                // Pairs whose two bytes are both zero are dropped, and a zero second byte is also
                // left out. So "A" encoded as 41 00 becomes the single byte 41, while 82 AC is
                // kept as two bytes.
                List<int> listaEnteros = new List<int>();
                for (int i = 0; i < cadenaEnBytes.Length; i++, i++)
                {
                    if (cadenaEnBytes[i] != (byte)0 || cadenaEnBytes.Length <= i + 1 || cadenaEnBytes[i + 1] != (byte)0)
                    {
                        listaEnteros.Add(cadenaEnBytes[i]);
                        if (cadenaEnBytes.Length > i + 1 && cadenaEnBytes[i + 1] != 0)
                        {
                            listaEnteros.Add(cadenaEnBytes[i + 1]);
                        }
                    }
                }

                cadenaEnBytes = new byte[listaEnteros.Count];
                for (int i = 0; i < listaEnteros.Count; i++)
                {
                    cadenaEnBytes[i] = (byte)listaEnteros[i];
                }
                // A positive iLongitud cuts the result to that many bytes. A shorter result is
                // padded only when bRellenarConBlancos is set, so an unpadded call can return
                // fewer bytes than iLongitud.
                if (cadenaEnBytes.Length > iLongitud && iLongitud > 0)
                {
                    byte[] baCadenaRetorno = new byte[iLongitud];
                    Buffer.BlockCopy(cadenaEnBytes, 0, baCadenaRetorno, 0, iLongitud);
                    cadenaEnBytes = baCadenaRetorno;
                }
                else if (bRellenarConBlancos)
                {
                    cadenaEnBytes = FuncionesComunes.RellenarCadenaConBlancos(cadenaEnBytes, iLongitud, oLog);
                }
            }
            else if (cadenaEnBytes.Length >= iLongitud)
            {
                // When the text is at least iLongitud bytes it is cut to exactly iLongitud. If
                // iLongitud is 0, the result is empty.
                byte[] baCadenaRetorno = new byte[iLongitud];
                Buffer.BlockCopy(cadenaEnBytes, 0, baCadenaRetorno, 0, iLongitud);
                cadenaEnBytes = baCadenaRetorno;
            }
            else if (bRellenarConBlancos)
            {
                // With padding requested, a shorter text is passed to the blank-filling helper so
                // it reaches iLongitud.
                cadenaEnBytes = FuncionesComunes.RellenarCadenaConBlancos(cadenaEnBytes, iLongitud, oLog);
            }
            return cadenaEnBytes;
        }

        //Sobrecarga de TransformarTextos que sirve para toda clase de balanzas, basada en la opción para chino.
        public static byte[] TransformarTextos2(Balanza.TIPO_BALANZA oTipoBalanza, String sCadenaOriginal,
            int iLongitud, bool bTransformar, bool bRellenarConBlancos, IDbConnection oConexion, LogApp oLog)
        { 
            // Char 4 is turned into LF before CRLF is collapsed, so a CR followed by char 4 also
            // becomes a single LF.
            sCadenaOriginal = sCadenaOriginal.Replace(Convert.ToChar(4), Convert.ToChar(10));
            sCadenaOriginal = sCadenaOriginal.Replace("\r\n", "\n");
            //Los caracteres 7 y 8 se convierten en tabuladores.
            sCadenaOriginal = sCadenaOriginal.Replace(Convert.ToChar(7), Convert.ToChar(9));
            sCadenaOriginal = sCadenaOriginal.Replace(Convert.ToChar(8), Convert.ToChar(9));

            byte[] tempByte;

            // Chinese transformation needs UTF-16 little-endian pairs, so it uses
            // Encoding.Unicode. Every other case uses the shared single-byte conversion.
            if (FuncionesCom.DatosComunes.PC_CHINO && bTransformar)
            {
                tempByte = Encoding.Unicode.GetBytes(sCadenaOriginal);
            }
            else
            {
                tempByte = FuncionesComunes.ConvertirCadenaEnBytes(sCadenaOriginal, false, oLog);
            }

            return TransformarTextos2(oTipoBalanza, tempByte, iLongitud, bTransformar, bRellenarConBlancos, oConexion, oLog,false);
        }
        #endregion
    }
}
