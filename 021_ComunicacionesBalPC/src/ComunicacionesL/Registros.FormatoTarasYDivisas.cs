/*
 * Turns tare and currency rows from DataTables into the fixed-width records a scale receives. Tare
 * records come either as a 130-character string (GenerarZ5) or as a 130-byte array
 * (GenerarZ5_EnBytes) with the same layout: a header, five fixed slots for tares 1 to 5, a
 * two-character marker, then id-and-tare entries of 9 characters each. GenerarZ5_99_EnBytes feeds
 * GenerarZ5_EnBytes ten rows at a time, so any number of tares yields a list of records. GenerarLP
 * builds two currency records, A0 and A1, from rows keyed 0 to 9. Every weight or rate is rounded
 * half away from zero, scaled to an integer and passed to FuncionesComunes.ConvertirEnteroEnCadena
 * with a fixed width.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using FuncionesCom;

#endregion

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        #region Generacion Z5

        /// <summary>
        /// Builds the tare record as text. With two-character sDirLogica and sGrupo, the header
        /// takes 6 characters, the five slots end at 36, the marker at 38, and each listed row adds
        /// 9. Ten rows therefore reach 128 before padding to 130; with eleven or more rows no
        /// entries are listed, as in the byte version.
        /// </summary>
        public static string GenerarZ5(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataTable dtTaras, LogApp oLog)
        {
            var sbRellenadorTaras = new StringBuilder();
            // Every later field sits at a position fixed by this header's length, so the header
            // must come first and keep its width.
            sbRellenadorTaras.Append(sDirLogica + "Z5" + sGrupo);

            // Select takes a filter expression and may return several rows; only the first is
            // used. A missing tare still fills its 6 characters, so later slots keep their
            // positions.
            var drTara1 = dtTaras.Select("IdTara=1");
            if (drTara1.Length <= 0)
            {
                // Missing tare: the slot's id digit followed by five zeros.
                sbRellenadorTaras.Append("1" + new String('0', 5));
            }
            else
            {
                // The id is written as the row holds it; for id 1 that is one character, which
                // together with the 5-wide tare keeps the slot at 6.
                sbRellenadorTaras.Append(Convert.ToString(drTara1[0]["IdTara"]));

                // If Tara doesn't parse, TryParse leaves 0 and a zero tare is written.
                decimal .TryParse(Convert.ToString(drTara1[0]["Tara"]), out decimal dTara);
                // With NumeroDecimalesPeso = 3, a tare of 0.0125 rounds half away from zero to
                // 0.013, and multiplying by 1000 (Math.Pow's double cast to decimal) gives 13. A
                // tare of 1.2344 becomes 1234.
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));
            }

            // Slot 2 follows the same rules; with a 6-character header it covers characters 12 to
            // 17.
            var drTara2 = dtTaras.Select("IdTara=2");
            if (drTara2.Length <= 0)
            {
                sbRellenadorTaras.Append("2" + new String('0', 5));
            }
            else
            {
                sbRellenadorTaras.Append(Convert.ToString(drTara2[0]["IdTara"]));

                decimal .TryParse(Convert.ToString(drTara2[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));
            }

            // Slot 3, characters 18 to 23 with a 6-character header.
            var drTara3 = dtTaras.Select("IdTara=3");
            if (drTara3.Length <= 0)
            {
                sbRellenadorTaras.Append("3" + new String('0', 5));
            }
            else
            {
                sbRellenadorTaras.Append(Convert.ToString(drTara3[0]["IdTara"]));

                decimal .TryParse(Convert.ToString(drTara3[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));
            }

            // Slot 4, characters 24 to 29 with a 6-character header.
            var drTara4 = dtTaras.Select("IdTara=4");
            if (drTara4.Length <= 0)
            {
                sbRellenadorTaras.Append("4" + new String('0', 5));
            }
            else
            {
                sbRellenadorTaras.Append(Convert.ToString(drTara4[0]["IdTara"]));

                decimal .TryParse(Convert.ToString(drTara4[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));
            }

            // Slot 5, characters 30 to 35 with a 6-character header.
            var drTara5 = dtTaras.Select("IdTara=5");
            if (drTara5.Length <= 0)
            {
                sbRellenadorTaras.Append("5" + new String('0', 5));
            }
            else
            {
                sbRellenadorTaras.Append(Convert.ToString(drTara5[0]["IdTara"]));

                decimal .TryParse(Convert.ToString(drTara5[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));
            }

            // Always appended, even when dtTaras is empty. It takes the same two positions that
            // GenerarZ5_EnBytes fills with "1" and "0".
            sbRellenadorTaras.Append("10");
            // Every row is listed in table order, including ids 1 to 5 already written in the
            // fixed slots. As in the byte version, entries are listed only for at most 10 rows.
            if (dtTaras.Rows.Count <= 10)
            foreach (DataRow dtRow in dtTaras.Rows)
            {
                // An id that doesn't parse becomes 0 and is written as 000; D3 pads to three
                // digits, so 7 becomes 007.
                int.TryParse(dtRow["IdTara"].ToString(), out int iIdTara);
                sbRellenadorTaras.Append(iIdTara.ToString("D3"));
                decimal .TryParse(Convert.ToString(dtRow["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                // The width here is 6 instead of 5, so each entry is 3 id characters plus 6 tare
                // characters.
                sbRellenadorTaras.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 6, oLog));
            }

            // Pads with '0' characters to exactly 130, and adds nothing at exactly 130. If the
            // record is already longer, the negative count makes the String constructor throw
            // ArgumentOutOfRangeException.
            sbRellenadorTaras.Append(new string('0', 130 - sbRellenadorTaras.Length)); //El tamaño de la cadena del registro Z5

            return sbRellenadorTaras.ToString();
        }

        /// <summary>
        /// Byte form of the same record, with the header fixed as '0','0','Z','5','0','0' rather
        /// than built from a logical address and group. Slot n (1 to 5) starts at byte 6*n with one
        /// id byte and then 5 tare bytes. Bytes 36 and 37 hold "1" and "0", and list entries start
        /// at byte 38.
        /// </summary>
        public static byte[] GenerarZ5_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtTaras, LogApp oLog)
        {
            // A new array starts as all zero bytes, so any position not written below keeps 0
            // until the array is passed to RellenarCadenaConCeros.
            var byCadena = new Byte[130];
            byCadena[0] = (byte)(char)'0';
            byCadena[1] = (byte)(char)'0';
            byCadena[2] = (byte)(char)'Z';
            byCadena[3] = (byte)(char)'5';

            byCadena[4] = (byte)(char)'0';
            byCadena[5] = (byte)(char)'0';

            // Se cargan las taras principales del Z5

            var drTara1 = dtTaras.Select("IdTara=1");
            if (drTara1.Length <= 0)
            {
                // Missing tare: a fixed six-byte block covers both the id byte and the five tare
                // bytes of slot 1.
                System.Buffer.BlockCopy(new Byte[] { 48, 48, 48, 48, 48, 48 }, 0, byCadena, 6, 6);
            }
            else
            {
                // Only the first byte of the id's UTF-8 text is copied. BlockCopy throws
                // ArgumentException when the source is shorter than the count, so an empty id
                // string fails here.
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(drTara1[0]["IdTara"])), 0, byCadena, 6, 1);

                decimal .TryParse(Convert.ToString(drTara1[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                // Exactly 5 bytes are copied at offset 7. A longer string from
                // ConvertirEnteroEnCadena is cut off, and a shorter one makes BlockCopy throw.
                System.Buffer.BlockCopy(
                    System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog)), 0,
                    byCadena, 7, 5);
            }

            var drTara2 = dtTaras.Select("IdTara=2");
            if (drTara2.Length <= 0)
            {
                // Slot 2 occupies bytes 12 to 17.
                System.Buffer.BlockCopy(new Byte[] { 48, 48, 48, 48, 48, 48 }, 0, byCadena, 12, 6);
            }
            else
            {
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(drTara2[0]["IdTara"])), 0, byCadena, 12, 1);
                decimal .TryParse(Convert.ToString(drTara2[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog)),
                    0,
                    byCadena, 13, 5);
            }

            var drTara3 = dtTaras.Select("IdTara=3");
            if (drTara3.Length <= 0)
            {
                // Slot 3 occupies bytes 18 to 23.
                System.Buffer.BlockCopy(new Byte[] { 48, 48, 48, 48, 48, 48 }, 0, byCadena, 18, 6);
            }
            else
            {
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(drTara3[0]["IdTara"])), 0, byCadena, 18, 1);
                decimal .TryParse(Convert.ToString(drTara3[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                System.Buffer.BlockCopy(
                    System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog)), 0,
                    byCadena, 19, 5);
            }

            var drTara4 = dtTaras.Select("IdTara=4");
            if (drTara4.Length <= 0)
            {
                // Slot 4 occupies bytes 24 to 29.
                System.Buffer.BlockCopy(new Byte[] { 48, 48, 48, 48, 48, 48 }, 0, byCadena, 24, 6);
            }
            else
            {
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(drTara4[0]["IdTara"])), 0, byCadena, 24, 1);
                decimal .TryParse(Convert.ToString(drTara4[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                System.Buffer.BlockCopy(
                    System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog)), 0,
                    byCadena, 25, 5);
            }

            var drTara5 = dtTaras.Select("IdTara=5");
            if (drTara5.Length <= 0)
            {
                // Slot 5 occupies bytes 30 to 35; the marker bytes follow immediately.
                System.Buffer.BlockCopy(new Byte[] { 48, 48, 48, 48, 48, 48 }, 0, byCadena, 30, 6);
            }
            else
            {
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(drTara5[0]["IdTara"])), 0, byCadena, 30, 1);
                decimal .TryParse(Convert.ToString(drTara5[0]["Tara"]), out decimal dTara);
                dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                System.Buffer.BlockCopy(
                    System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog)), 0,
                    byCadena, 31, 5);
            }

            System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes("1"), 0, byCadena, 36, 1);
            System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes("0"), 0, byCadena, 37, 1);

            // Next free byte for list entries, just past the two marker bytes.
            int iContadorBytesGuardados = 38;
            // Entries are written only when the table has at most 10 rows; with more, bytes from
            // 38 on stay zero. GenerarZ5_99_EnBytes keeps each call within this limit.
            if (dtTaras.Rows.Count <= 10)
            {
                foreach (DataRow dtRow in dtTaras.Rows)
                {
                    // An id that doesn't parse is written as 000.
                    int.TryParse(dtRow["IdTara"].ToString(), out int iIdTara);
                    var sTara = iIdTara.ToString("D3");
                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sTara), 0, byCadena, iContadorBytesGuardados, 3);

                    decimal .TryParse(Convert.ToString(dtRow["Tara"]), out decimal dTara);
                    dTara = Math.Round(dTara, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(DatosComunes.NumeroDecimalesPeso))));
                    // Six tare bytes follow the three id bytes; BlockCopy throws if the formatted
                    // tare has fewer than 6 bytes.
                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 6, oLog)), 0, byCadena, iContadorBytesGuardados + 3, 6);

                    // Entries start at 38, 47, 56 and so on; the tenth starts at 119 and ends at
                    // byte 127, inside the 130-byte array.
                    iContadorBytesGuardados += 9;
                }
            }

            // The array is replaced by whatever RellenarCadenaConCeros returns for length 130.
            byCadena = FuncionesComunes.RellenarCadenaConCeros(byCadena, 130, oLog);

            return byCadena;
        }

		/// <summary>
		/// Splits dtTaras into batches of up to ten rows, in row order, and builds one byte record
		/// per batch. For example, 23 rows give three records holding rows 1–10, 11–20 and 21–23,
		/// and an empty table gives an empty list. Each batch is searched on its own, so a record's
		/// fixed slots are filled only for ids 1 to 5 that fall inside that batch.
		/// </summary>
		public static List<byte[]> GenerarZ5_99_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtTaras, LogApp oLog)
		{
			var lstEnvioZ5 = new List<byte[]>();
			DataTable dtTaraEnvio = new DataTable();
			// Clone copies the columns but no rows, so ImportRow can add copies of the source rows
			// to a table with the same schema.
			dtTaraEnvio = dtTaras.Clone();
			foreach (DataRow dtRow in dtTaras.Rows)
			{
				dtTaraEnvio.ImportRow(dtRow);
				// A full batch of ten passes GenerarZ5_EnBytes's at-most-10 check, so all ten
				// entries are written.
				if (dtTaraEnvio.Rows.Count >= 10)
				{
					lstEnvioZ5.Add(GenerarZ5_EnBytes(oTipoBalanza, dtTaraEnvio, oLog));
					// The record is already built into its own array, so the table can be emptied
					// for the next batch.
					dtTaraEnvio.Clear();
				}
			}
			// Remainder batch of 1 to 9 rows; nothing is added when the row count is a multiple of
			// ten.
			if (dtTaraEnvio.Rows.Count > 0)
			{
				lstEnvioZ5.Add(GenerarZ5_EnBytes(oTipoBalanza, dtTaraEnvio, oLog));
			}
			return lstEnvioZ5;
		}

		#endregion

		#region Generacion LP

		/// <summary>
		/// Builds the currency records A0 and A1 as text. A0 holds currencies 0 to 8, each 13
		/// characters (a 7-wide symbol from TransformarTextos and a 6-wide rate), then the
		/// two-digit ids of the main and second currency and one space. A1 holds currency 9 and 109
		/// spaces, so both records are the header plus 124 characters.
		/// </summary>
		public static List<string> GenerarLP(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataTable dtDivisas, IDbConnection oConexion, LogApp oLog)
        {
            // They stay 0 when no row is marked, which reads the same as currency 0 being marked.
            int iDivisaPrincipal = 0;
            int iDivisaSecundaria = 0;

            List<string> Lista = new List<string>();
            // Without a DivisaActiva column no record is built and the list comes back empty.
            if (dtDivisas .Columns .Contains ("DivisaActiva"))
            {
                var sbTransformadorDivisa = new StringBuilder();
                sbTransformadorDivisa.Append(sDirLogica + "LP" + sGrupo);
                sbTransformadorDivisa.Append("A0");

                //***** DIVISA Nº0 *****
                var drEUR = dtDivisas .Select("IdDivisa=0");
                // Only the first row with this id is used.
                if (drEUR.Length > 0)
                {
                    // DivisaActiva "1" marks the main currency and "2" the second. Ids are checked
                    // from 0 to 9 in order, so when several rows carry the same mark the highest
                    // id wins. int.TryParse sets the variable to 0 if IdDivisa doesn't parse.
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    // Rates keep three decimals: 1.08649 rounds to 1.086 and becomes 1086, and
                    // 0.0005 rounds half away from zero to 0.001 and becomes 1.
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    // Missing currency: 7 spaces and six zeros, the same 13 characters a filled
                    // slot takes, so later slots keep their positions.
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº1 *****
                drEUR = dtDivisas.Select("IdDivisa=1");
                // Currency n occupies characters 13n to 13n+12 counted from just after the A0
                // marker; currency 1 takes 13 to 25.
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº2 *****
                drEUR = dtDivisas.Select("IdDivisa=2");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº3 *****
                drEUR = dtDivisas.Select("IdDivisa=3");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº4 *****
                drEUR = dtDivisas.Select("IdDivisa=4");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº5 *****
                drEUR = dtDivisas.Select("IdDivisa=5");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº6 *****
                drEUR = dtDivisas.Select("IdDivisa=6");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº7 *****
                drEUR = dtDivisas.Select("IdDivisa=7");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº8 *****
                drEUR = dtDivisas.Select("IdDivisa=8");
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);

                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                //***** DIVISA Nº9 *****
                drEUR = dtDivisas.Select("IdDivisa=9");
                // Currency 9 only sets the main and second marks here. Its symbol and rate go into
                // A1, which reads them through drEUR.
                if (drEUR.Length > 0)
                {
                    if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "1")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaPrincipal);
                    else if (Convert.ToString(drEUR[0]["DivisaActiva"]) == "2")
                        int.TryParse(Convert.ToString(drEUR[0]["IdDivisa"]), out iDivisaSecundaria);
                }

                // Two digits each: main 3 and second 9 give "0309".
                sbTransformadorDivisa.Append(iDivisaPrincipal.ToString("D2"));
                sbTransformadorDivisa.Append(iDivisaSecundaria.ToString("D2"));
                sbTransformadorDivisa.Append(new string(' ', 1));

                // A0 is added first, so the list is always A0 followed by A1.
                Lista.Add(sbTransformadorDivisa.ToString());

                sbTransformadorDivisa = new StringBuilder();
                sbTransformadorDivisa.Append(sDirLogica + "LP" + sGrupo);
                sbTransformadorDivisa.Append("A1");
                // drEUR still holds the IdDivisa=9 selection made above; changing that variable in
                // between would change what A1 carries.
                if (drEUR.Length > 0)
                {
                    sbTransformadorDivisa.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEUR[0]["Simbolo"]), 7, true, true, oConexion, oLog));
                    decimal .TryParse(Convert.ToString(drEUR[0]["Cambio"]), out decimal dCambio);
                    dCambio = Math.Round(dCambio, 3, MidpointRounding.AwayFromZero) * (decimal)(Math.Pow(Convert.ToDouble(10), (Convert.ToDouble(3))));
                    sbTransformadorDivisa.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dCambio), 6, oLog));
                }
                else
                {
                    // Without a currency 9 row, A1 carries blanks and zeros in its 13 characters.
                    sbTransformadorDivisa.Append("       " + "000000");
                }

                // Pads A1 to the same length as A0.
                sbTransformadorDivisa.Append(new string(' ', 109));
                Lista.Add(sbTransformadorDivisa.ToString());
            }
            return Lista;
        }
        #endregion
    }
}
