/*
 * Builds fixed 130-byte records as byte arrays and returns them in lists for the caller to send.
 * Every record starts with a constant header, and fields sit at fixed offsets. Texts go through
 * TransformarTextos2, which is cut to the slot width by BlockCopy. Integers go through
 * FuncionesComunes.ConvertirEnteroEnCadena and are encoded as UTF-8 digit strings. Most records
 * then pass through a padding helper before they are added. Each generator takes rows from a
 * DataTable or DataRow array and works in row order, except GenerarLP, which looks up currencies
 * by id; GenerarM5 adds records from GenerarM6 right after each macro record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using FuncionesCom;

using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Packs currencies 0 to 8 into one record, each in a 13-byte slot (7-byte symbol plus
        /// 6-byte rate) that starts at offset 8 + 13 × IdDivisa. The principal and secondary
        /// currency ids go at bytes 125–128. Currency 9 goes into a second record, which is added
        /// only if that row exists or bSoloModificados is true. If the table has no DivisaActiva
        /// column, the list comes back empty.
        /// </summary>
        public static List<byte[]> GenerarLP_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtDivisas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Variables para acceder a la divisa principal y secundaria
            int nIndiceDivisaPrincipal = 0;
            int nIndiceDivisaSecundaria = 0;

            // Lista de bytes que contendrá todos los registros generados
            List<byte[]> lstRegistros = new List<byte[]>();
            // Without this column no record is built at all, because every branch below reads
            // DivisaActiva.
            if (dtDivisas.Columns.Contains("DivisaActiva"))
            {
                // This first record is never passed to a padding helper, so every byte from 0 to
                // 129 is written explicitly below: header 0–7, nine slots 8–124, indices 125–128
                // and byte 129.
                byte[] vReg = new byte[130];

                // This is a constant eight-byte header. The second record below repeats it except
                // for byte 7, which is what tells the two records apart.
                vReg[0] = 48;
                vReg[1] = 48;
                vReg[2] = 76;
                vReg[3] = 80;
                vReg[4] = 48;
                vReg[5] = 48;
                vReg[6] = 65;
                vReg[7] = 48;

                // Only the first matching row is used, so a duplicate IdDivisa is ignored. When no
                // row matches, the else branch writes an empty slot.
                DataRow[] drDivisas = dtDivisas.Select("IdDivisa=0");
                if (drDivisas.Length > 0)
                {
                    // DivisaActiva is compared as a string, so only exactly "1" or "2" changes an
                    // index. Any other value, including DBNull, still writes the symbol and rate
                    // but marks nothing.
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        // For currency 0 this stores 0, which is the same value as when nothing is
                        // marked, so both cases end up as "00" in the index field.
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    // The symbol is written at 8–14. BlockCopy takes exactly 7 bytes, so
                    // TransformarTextos2 must return at least 7 bytes, or an ArgumentException is
                    // thrown.
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 8, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    // A null, DBNull or unparseable Cambio leaves the rate at 0, because TryParse
                    // sets its out value to zero on failure. The parse uses the current culture.
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    // The rate becomes a fixed-point integer with three implied decimals. For
                    // example, 1.23456 rounds to 1.235, and multiplying by 1000 gives 1235.
                    // Midpoints round away from zero, so 0.0005 becomes 0.001, which gives 1. A
                    // rate too large for Int32 makes Convert.ToInt32 below throw
                    // OverflowException, which is not caught here.
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    // The integer rate is written at bytes 15–20, right after the symbol.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 15, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    // When there is no row, the 13-byte slot gets seven blank bytes for the symbol
                    // and six zero digits for the rate, the same length as a filled slot.
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 8, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                ////////////////
                drDivisas = dtDivisas.Select("IdDivisa=1");
                // Currency 1 uses the next slot: symbol at 21–27 and rate at 28–33. Each later
                // currency moves 13 bytes further on.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 21, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 28, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 21, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                ///////////////
                drDivisas = dtDivisas.Select("IdDivisa=2");
                // Currency 2 has its symbol at 34–40 and its rate at 41–46.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 34, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 41, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 34, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                //////////////
                drDivisas = dtDivisas.Select("IdDivisa=3");
                // Currency 3 has its symbol at 47–53 and its rate at 54–59.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 47, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 54, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 47, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=4");
                // Currency 4 has its symbol at 60–66 and its rate at 67–72.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 60, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 67, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 60, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=5");
                // Currency 5 has its symbol at 73–79 and its rate at 80–85.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 73, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 80, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 73, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=6");
                // Currency 6 has its symbol at 86–92 and its rate at 93–98.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 86, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 93, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 86, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=7");
                // Currency 7 has its symbol at 99–105 and its rate at 106–111.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 99, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 106, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 99, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=8");
                // Currency 8 is the last slot in this record: symbol at 112–118 and rate at
                // 119–124, which ends just before the index fields.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 112, 7); //Simbolo divisa

                    //Cambio de divisa
                    decimal dblCambio = 0.0M;
                    decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                    dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 119, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                }
                else
                {
                    Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 112, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                }

                /////////////////
                drDivisas = dtDivisas.Select("IdDivisa=9");
                // Currency 9 has no slot in the first record, so only its mark is read here. Its
                // row stays in drDivisas for the second record below.
                if (drDivisas.Length > 0)
                {
                    if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "1")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaPrincipal);
                    }
                    else if (Convert.ToString(drDivisas[0]["DivisaActiva"]) == "2")
                    {
                        int.TryParse(Convert.ToString(drDivisas[0]["IdDivisa"]), out nIndiceDivisaSecundaria);
                    }
                }

                // "D2" always gives two digits for ids 0–9; for example, 3 is written as "03" at
                // bytes 125–126.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nIndiceDivisaPrincipal.ToString("D2")), 0, vReg, 125, 2);
                // The secondary index goes at 127–128 in the same two-digit form.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nIndiceDivisaSecundaria.ToString("D2")), 0, vReg, 127, 2);
                vReg[129] = 32;

                lstRegistros.Add(vReg);

                // drDivisas still holds the IdDivisa=9 result at this point. The non-short-circuit
                // | evaluates both sides, which makes no difference here because both are plain
                // bools.
                if (drDivisas.Length > 0 | bSoloModificados == true)
                {
                    // otro registro LP: el 1 con la divisa 9
                    vReg = new byte[130];

                    vReg[0] = 48;
                    vReg[1] = 48;
                    vReg[2] = 76;
                    vReg[3] = 80;
                    vReg[4] = 48;
                    vReg[5] = 48;
                    vReg[6] = 65;
                    // This is the only header byte that differs from the first record.
                    vReg[7] = 49;
                    if (drDivisas.Length > 0)
                    {
                        // Currency 9 uses the same layout as slot 0 of the first record: symbol at
                        // 8–14 and rate at 15–20.
                        Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(drDivisas[0]["Simbolo"]), 7, true, true, oConexion, oLog), 0, vReg, 8, 7); //Simbolo divisa

                        //Cambio de divisa
                        decimal dblCambio = 0.0M;
                        decimal.TryParse(Convert.ToString(drDivisas[0]["Cambio"]), out dblCambio);
                        dblCambio = Decimal.Round(dblCambio, 3, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), 3); ;
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dblCambio), 6, oLog)), 0, vReg, 15, 6); //Espacio 8 Sitio para el texto de cambio de divisa
                    }
                    else
                    {
                        // If the second record is forced by bSoloModificados without a currency 9
                        // row, it carries a blank symbol and a zero rate.
                        Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32,  //Espacio 8-15  Sitio para el texto del separador de unidades de divisa
							48,48,48,48,48,48 }, 0, vReg, 8, 13); //Espacio 8 Sitio para el texto de cambio de divisa
                    }
                    // Bytes 21–129 are left unwritten here. The helper's return value replaces
                    // vReg, and that returned array is what gets added.
                    vReg = FuncionesComunes.RellenarCadenaConBlancos(vReg, 130, oLog);
                    lstRegistros.Add(vReg);
                }
            }
            // The list holds zero, one or two records.
            return lstRegistros;
        }


        /// <summary>
        /// Walks the rows in table order. Whenever IdFormato differs from the previous row, it
        /// first adds a block record that carries only the format id. Rows must be grouped by
        /// IdFormato: a format that shows up again after another one gets a second block record. A
        /// row with Operacion "B" adds nothing of its own, only the block record if it starts a new
        /// format.
        /// </summary>
        public static List<byte[]> GenerarL7_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtCabeceras, IDbConnection oConexion, LogApp oLog)
        {
            // Lista de bytes que contendrá todos los registros generados
            List<byte[]> lstRegistros = new List<byte[]>();

            byte[] vReg;
            // int.MinValue serves as a sentinel, so the first row always starts a block.
            int idFormato = int.MinValue;
            foreach (DataRow oFormato in dtCabeceras.Rows)
            {
                vReg = new byte[130];

                vReg[0] = 48;
                vReg[1] = 48;
                vReg[2] = 76;
                vReg[3] = 55;
                vReg[4] = 48;
                vReg[5] = 48;


                // Convert.ToInt16 throws OverflowException for an IdFormato outside the Int16
                // range. It throws InvalidCastException for DBNull. Neither exception is caught
                // here.
                if (idFormato == int.MinValue || idFormato != Convert.ToInt16(oFormato["IdFormato"]))
                {
                    // A block record has the six-byte header, its own code at byte 6 and the
                    // format id at 7–8.
                    byte[] vregBloque = new byte[130];

                    vregBloque[0] = 48;
                    vregBloque[1] = 48;
                    vregBloque[2] = 76;
                    vregBloque[3] = 55;
                    vregBloque[4] = 48;
                    vregBloque[5] = 48;
                    vregBloque[6] = 66;

                    idFormato = Convert.ToInt32(oFormato["IdFormato"]);
                    // The format id is written in two bytes at offsets 7–8.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idFormato, 2, oLog)), 0, vregBloque, 7, 2);
                    lstRegistros.Add(FuncionesComunes.RellenarCadenaConBlancos(vregBloque, 130, oLog));
                }

                // For "B" rows, the vReg header built above is simply dropped.
                if (oFormato["Operacion"].ToString().Equals("B") == false)
                {
                    // Byte 6 of a header-line record differs from the block record's code.
                    vReg[6] = 65;

                    idFormato = Convert.ToInt32(oFormato["IdFormato"]);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idFormato, 2, oLog)), 0, vReg, 7, 2);

                    // The header line number (IdCabecera) goes at 9–10, right after the format id.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(oFormato["IdCabecera"]), 2, oLog)), 0, vReg, 9, 2);
                    // Bytes 11–18 are the same for every header line.
                    vReg[11] = 48;
                    vReg[12] = 49;
                    vReg[13] = 48;
                    vReg[14] = 48;
                    vReg[15] = 48;
                    vReg[16] = 48;
                    vReg[17] = 48;
                    vReg[18] = 48;
                    // Ubicacion is stored 1-based and written 0-based in a single byte. For
                    // example, Ubicacion 1 is written as 0 and Ubicacion 3 as 2.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(oFormato["Ubicacion"]) - 1, 1, oLog)), 0, vReg, 19, 1);
                    vReg[20] = 48; //Espacio 20

                    // The header text takes 60 bytes at 21–80.
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(oFormato["Descripcion"]), 60, true, true, oConexion, oLog), 0, vReg, 21, 60);

                    vReg[81] = 49;//Espacio 81

                    // Bytes 82–129 are unwritten before this call, and it is the helper's returned
                    // array that gets added.
                    lstRegistros.Add(FuncionesComunes.RellenarCadenaConBlancos(vReg, 130, oLog));
                }
            }
            return lstRegistros;
        }


        /// <summary>
        /// Adds one record per recipe row. Byte 6 takes one code for OperacionReal "A", another for
        /// "B", and a third for any other value, including an empty one or DBNull. A "B" record
        /// carries only the header and the recipe id; everything after byte 8 is left for the
        /// padding helper.
        /// </summary>
        public static List<byte[]> GenerarLB_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, Balanza.TIPO_DISPLAY oTipoDisplay, DataTable dtReceta, IDbConnection oConexion, LogApp oLog)
        {
            // Lista de bytes que contendrá todos los registros generados
            List<byte[]> lstRegistros = new List<byte[]>();

            foreach (DataRow oReceta in dtReceta.Rows)
            {
                byte[] vReg = new byte[130];

                vReg[0] = 48;
                vReg[1] = 48;
                vReg[2] = 76;
                vReg[3] = 66;
                vReg[4] = 48;
                vReg[5] = 48;

                if (Convert.ToString(oReceta["OperacionReal"]) == "A")
                {
                    vReg[6] = 65;
                }
                else if (Convert.ToString(oReceta["OperacionReal"]) == "B")
                {
                    vReg[6] = 66;
                }
                else
                {
                    vReg[6] = 77;
                }


                Int32 idReceta = 0;
                // A null or unparseable IdReceta becomes 0.
                Int32.TryParse(Convert.ToString(oReceta["IdReceta"]), out idReceta);

                // The recipe id goes in two bytes at 7–8.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idReceta, 2, oLog)), 0, vReg, 7, 2);
                if (Convert.ToString(oReceta["OperacionReal"]) != "B")
                {

                    Int32 idLogo = 0;
                    Int32.TryParse(Convert.ToString(oReceta["IdLogo"]), out idLogo);
                    // ObtenerNumeroLogo turns the stored IdLogo into a logo number for this scale
                    // and display type. That number is then split into a type digit and a
                    // two-digit number.
                    Int32 numLogo = ComunicacionesL.Registros.ObtenerNumeroLogo(idLogo, oTipoBalanza, oTipoDisplay, oConexion, false);

                    //Empiezan en el Espacio 19
                    if (Convert.ToString(numLogo).Length > 2)
                    {
                        // Only SERIE_L drops a logo number of three or more characters (100 and
                        // above, or -10 and below) to 0. Other scale types keep it as it is.
                        if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            numLogo = 0;
                        }
                    }
                    string tipoLogo = "0";
                    // Formatting with "D3" pads to three digits, and the first character is the
                    // logo type. For example, 123 gives type "1" and 7 gives "007", so type "0".
                    // The initial "0" above is always overwritten.
                    tipoLogo = numLogo.ToString("D3").Substring(0, 1);

                    // The last two of the three characters go to bytes 9–10: 123 gives "23" and 7
                    // gives "07". For a four-digit number, only the first three characters are
                    // used, so 1234 gives "23".
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(numLogo.ToString("D3").Substring(1, 2)), 0, vReg, 9, 2);

                    //Empiezan en el Espacio 22
                    int rotacionLogo = 0;
                    // Every numeric layout field below falls back to 0 when its column is null or
                    // unparseable. Rotation is the only one-digit field, written at byte 11.
                    int.TryParse(Convert.ToString(oReceta["RotacionLogo"]), out rotacionLogo);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(rotacionLogo, 1, oLog)), 0, vReg, 11, 1);

                    //Empiezan en el Espacio 23
                    int modoLogo = 0;
                    int.TryParse(Convert.ToString(oReceta["ModoLogo"]), out modoLogo);
                    // The logo mode takes bytes 12–13.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(modoLogo, 2, oLog)), 0, vReg, 12, 2);

                    //Empiezan en el Espacio 27
                    int modoTitulo = 0;
                    int.TryParse(Convert.ToString(oReceta["ModoTitulo"]), out modoTitulo);
                    // The title mode takes bytes 14–15.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(modoTitulo, 2, oLog)), 0, vReg, 14, 2);

                    //Empiezan en el Espacio 29
                    int fuenteTitulo = 0;
                    int.TryParse(Convert.ToString(oReceta["FuenteTitulo"]), out fuenteTitulo);
                    // The title font takes bytes 16–17.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(fuenteTitulo, 2, oLog)), 0, vReg, 16, 2);

                    //Empiezan en el Espacio 31
                    int magnificacionTitulo = 0;
                    int.TryParse(Convert.ToString(oReceta["MagnificacionTitulo"]), out magnificacionTitulo);
                    // The title magnification takes bytes 18–19.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(magnificacionTitulo, 2, oLog)), 0, vReg, 18, 2);

                    //Empiezan en el Espacio 33
                    int modoLineas = 0;
                    int.TryParse(Convert.ToString(oReceta["ModoLineas"]), out modoLineas);
                    // The line mode takes bytes 20–21.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(modoLineas, 2, oLog)), 0, vReg, 20, 2);

                    //Empiezan en el Espacio 35
                    int fuenteLineas = 0;
                    int.TryParse(Convert.ToString(oReceta["FuenteLineas"]), out fuenteLineas);
                    // The line font takes bytes 22–23.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(fuenteLineas, 2, oLog)), 0, vReg, 22, 2);

                    //Empiezan en el Espacio 37 
                    Int32 magnificacionLineas = 0;
                    Int32.TryParse(Convert.ToString(oReceta["MagnificacionLineas"]), out magnificacionLineas);
                    // The line magnification takes bytes 24–25. The title text then fills 26–75.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(magnificacionLineas, 2, oLog)), 0, vReg, 24, 2);

                    //Empiezan en el Espacio 39
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(oReceta["TextoTitulo"]), 50, true, true, oConexion, oLog), 0, vReg, 26, 50); // Lineas[0]

                    // The logo type digit goes at byte 76, right after the 50-byte title.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(tipoLogo), 0, vReg, 76, 1);
                }

                // The helper's result replaces vReg, so the array it returns is the one that gets
                // added.
                vReg = FuncionesComunes.RellenarCadenaConBlancos(vReg, 130, oLog);

                lstRegistros.Add(vReg);
            }
            return lstRegistros;
        }

        /// <summary>
        /// Appends twenty records to the given list and returns that same list. Each record holds
        /// two consecutive 50-character pieces of textoLineasCompleto. Record i reads characters
        /// (i−1)×100 to (i−1)×100+99. For example, i = 3 reads 200–249, then 250–299. The text must
        /// therefore have at least 1000 characters; otherwise Substring throws
        /// ArgumentOutOfRangeException. A null text throws on the first Substring.
        /// </summary>
        private static List<byte[]> GenerarLC_EnBytes(List<byte[]> lstRegistros, Balanza.TIPO_BALANZA oTipoBalanza, int idReceta, string textoLineasCompleto, IDbConnection oConexion, LogApp oLog)
        {
            {
                // Twenty records of two 50-character pieces each means 1000 characters in total.
                int numLineas = 20;
                int posicion = 0;
                int caracteresLeer = 0;
                string textoLinea = string.Empty;

                for (int i = 1; i <= numLineas; i++)
                {
                    byte[] vReg = new byte[130];

                    vReg[0] = 48;
                    vReg[1] = 48;
                    vReg[2] = 76;
                    vReg[3] = 67;
                    vReg[4] = 48;
                    vReg[5] = 48;

                    // Unlike the recipe record, this record has no operation byte. The recipe id
                    // sits at 6–7 and the record number 01–20 at 8–9.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idReceta, 2, oLog)), 0, vReg, 6, 2);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i, 2, oLog)), 0, vReg, 8, 2);

                    caracteresLeer = 50; //Ojo utf no se necesita dividir por dos
                    
                    //La primera linea: LinTXT1
                    textoLinea = System.Convert.ToString(textoLineasCompleto).Substring(posicion, caracteresLeer);
                    if (FuncionesCom.DatosComunes.PC_CHINO)
                    {
                        // The first piece goes to bytes 10–59.
                        Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, textoLinea, caracteresLeer, true, false, oConexion, oLog), 0, vReg, 10, caracteresLeer);
                    }
                    else
                    {
                        Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, textoLinea, caracteresLeer, true, false, oConexion, oLog), 0, vReg, 10, caracteresLeer);
                    }
                    posicion += caracteresLeer;

                    //La segunda linea: LinTXT2
                    textoLinea = System.Convert.ToString(textoLineasCompleto).Substring(posicion, caracteresLeer);
                    if (FuncionesCom.DatosComunes.PC_CHINO)
                    {
                        // The second piece goes to bytes 60–109, leaving 110–129 for the padding
                        // helper.
                        Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, textoLinea, caracteresLeer, true, false, oConexion, oLog), 0, vReg, 60, caracteresLeer);
                    }
                    else
                    {
                        Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, textoLinea, caracteresLeer, true, false, oConexion, oLog), 0, vReg, 60, caracteresLeer);
                    }
                    posicion += caracteresLeer;

                    // This record type is passed to the zero-fill helper instead of the blank-fill
                    // one used elsewhere here.
                    vReg = FuncionesComunes.RellenarCadenaConCeros(vReg, 130, oLog);

                    lstRegistros.Add(vReg);
                }
            }
            return lstRegistros;
        }

        /// <summary>
        /// Adds one record per message row. After each message is added, vReg is replaced by a
        /// fresh array with the same header, so every list entry is its own array. If filling a
        /// message throws, the exception is logged, nothing is added for that message, and its
        /// partly written array is reused for the next message, whose fields are written at the
        /// same positions.
        /// </summary>
        public static List<byte[]> GenerarSM_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] drMensajes, IDbConnection oConexion, LogApp oLog)
        {
            // Lista de bytes que contendrá todos los registros generados
            List<byte[]> lstRegistros = new List<byte[]>();
            // 100 text bytes starting at offset 30 end exactly at byte 129, so no padding helper
            // is called. Bytes 14–29 stay as zero bytes.
            int nNumerodecaracteresparadescripcion = 100;
            byte[] vReg = new byte[130];

            vReg[0] = 48;
            vReg[1] = 48;
            vReg[2] = 83;
            vReg[3] = 77;
            vReg[4] = 48;
            vReg[5] = 48;

            foreach (DataRow oMensaje in drMensajes)
            {
                try
                {
                    // The message id takes three bytes at 6–8. Convert.ToInt32 throws on DBNull,
                    // and that exception is caught below.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(oMensaje["IdMensaje"]), 3, oLog)), 0, vReg, 6, 3);
                    // The constant "01" goes at bytes 9–10 in every message record.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes("01"), 0, vReg, 9, 2);
                    // The length counts characters of the original Texto, not the transformed
                    // bytes; for example, "Hola" is written as length 4 in three bytes at 11–13.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToString(oMensaje["Texto"]).Length, 3, oLog)), 0, vReg, 11, 3);
                    // Soporte de caracteres mediante double byte
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(oMensaje["Texto"]), nNumerodecaracteresparadescripcion, true, true, oConexion, oLog), 0, vReg, 30, nNumerodecaracteresparadescripcion);

                    lstRegistros.Add(vReg);
                    vReg = new byte[130];

                    vReg[0] = 48;
                    vReg[1] = 48;
                    vReg[2] = 83;
                    vReg[3] = 77;
                    vReg[4] = 48;
                    vReg[5] = 48;
                }
                catch (Exception)
                {
                    // A failed message is logged with its text and skipped. The loop goes on with
                    // the next row.
                    oLog.GuardaLog("Error al enviar mensaje: " + Convert.ToString(oMensaje["Texto"]));
                }
            }
            return lstRegistros;
        }

        /// <summary>
        /// For each macro, builds one record and then, unless the operation is "B", appends the
        /// records GenerarM6 builds from the macro's Combinacion string. The record is never
        /// padded, so every byte not written below stays zero.
        /// </summary>
        public static List<byte[]> GenerarM5_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] drMacros, IDbConnection oConexion, LogApp oLog)
        {
            // Lista de bytes que contendrá todos los registros generados
            List<byte[]> lstRegistros = new List<byte[]>();
            foreach (DataRow oMacro in drMacros)
            {
                byte[] vReg = new byte[130];

                vReg[0] = 48;
                vReg[1] = 48;
                vReg[2] = 77;
                vReg[3] = 53;

                string tipoOperacion = Convert.ToString(oMacro["Operacion"]);
                // Only the first UTF-8 byte of Operacion is copied, to byte 4. A character that
                // encodes to more than one byte would be truncated.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(tipoOperacion), 0, vReg, 4, 1);

                Int32 idMacro = 0;
                // NumeroMacro is used when the table has that column; otherwise IdMacro is used.
                // Either one falls back to 0 when it cannot be parsed.
                if (oMacro.Table.Columns.Contains("NumeroMacro") == false)
                {
                    Int32.TryParse(Convert.ToString(oMacro["IdMacro"]), out idMacro);
                }
                else
                {
                    Int32.TryParse(Convert.ToString(oMacro["NumeroMacro"]), out idMacro);
                }
                // The macro number takes bytes 5–7, and the name takes the 24 bytes at 8–31.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idMacro, 3, oLog)), 0, vReg, 5, 3);
                Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(oMacro["NombreMacro"]), 24, true, true, oConexion, oLog), 0, vReg, 8, 24);


                // Tecla is expected as key:recipe:type; for example, "12:5:1" gives key 12, recipe
                // 5 and PC type "P". A delete reads only the first part. Other operations need all
                // three parts, or indexing throws IndexOutOfRangeException, which is not caught
                // here.
                string[] teclas = Convert.ToString(oMacro["Tecla"]).Split(':'); //separar Tecla:Idreceta:TipoPC
                Int32 idTecla = 0;
                Int32.TryParse(teclas[0], out idTecla);
                // The key number takes two bytes at 32–33 for every operation, including deletes.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idTecla, 2, oLog)), 0, vReg, 32, 2);

                if (tipoOperacion.Equals("B") == false)
                {
                    // The type part "1" gives "P", "2" gives "D", and anything else keeps "T". The
                    // result is written at byte 34.
                    string tipoPC = "T";
                    if (teclas[2].Equals("1"))
                    {
                        tipoPC = "P";
                    }
                    else if (teclas[2].Equals("2"))
                    {
                        tipoPC = "D";
                    }

                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(tipoPC), 0, vReg, 34, 1);
                    Int32 idReceta = 0;
                    Int32.TryParse(teclas[1], out idReceta);
                    // The recipe id takes three bytes at 35–37, and the password the four bytes at
                    // 38–41.
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(idReceta, 3, oLog)), 0, vReg, 35, 3);
                    Buffer.BlockCopy(ComunicacionesL.Registros.TransformarTextos2(oTipoBalanza, Convert.ToString(oMacro["Password"]), 4, true, true, oConexion, oLog), 0, vReg, 38, 4);
                }

                // The macro record goes into the list before its GenerarM6 records, so they follow
                // it directly.
                lstRegistros.Add(vReg);

                if (tipoOperacion.Equals("B") == false)
                {
                    // GenerarM6 receives the same idMacro that was written into the macro record,
                    // along with the raw Combinacion text.
                    lstRegistros.AddRange(GenerarM6_EnBytes(oTipoBalanza, idMacro, Convert.ToString(oMacro["Combinacion"]), oConexion, oLog));
                }

            }
            return lstRegistros;
        }


    }
}
