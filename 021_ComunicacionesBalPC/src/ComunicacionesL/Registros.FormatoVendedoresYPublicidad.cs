/*
 * Turns article, salesperson and advertising rows into 130-position scale records, each in two
 * forms. The string methods start with the caller's logical address, the record code and the
 * group. The byte methods hard-code a two-character prefix, the code and two more zero characters
 * in bytes 0–5. Fields sit at fixed offsets: numbers are formatted by
 * FuncionesComunes.ConvertirEnteroEnCadena, texts by TransformarTextos or TransformarTextos2, and
 * the tail is padded by RellenarCadenaConCeros or RellenarCadenaConBlancos. Salespeople are packed
 * three per record (X5), two per record (SV) or one per record (AV). The database overload of
 * GenerarX5 queries and filters the rows, then hands them to the string packer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Xml.Serialization;

using FuncionesCom;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ComunicacionesL
{
	public partial class Registros
	{
		/// <summary>
		/// Builds the article's check-weight record: header, article id, then the lower and upper
		/// check limits as five-digit integers. Any failure is logged with its location and
		/// rethrown, so the caller never gets a partial record.
		/// </summary>
		public static byte[] GenerarCW_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, DataRow drTarifa, IDbConnection oConexion, LogApp oLog)
		{
			try
			{
				// Bytes 0–3 carry the record code in ASCII. The buffer is zero-filled first so
				// positions that are never written still hold the padding value.
				byte[] bResultadoCW = new byte[130];

				//Rellenamos toda la cadena c y devolvemos ceros en vez de blancos
				bResultadoCW = FuncionesComunes.RellenarCadenaConCeros(bResultadoCW, 130, oLog);

				//*-Tipo de registro
				bResultadoCW[0] = 0x30;
				bResultadoCW[1] = 0x30;
				bResultadoCW[2] = 0x43;
				bResultadoCW[3] = 0x57;

				// Bytes 4–5 are fixed ASCII '0' here; the string builders put the caller's group
				// in this position.
				bResultadoCW[4] = 0x30;
				bResultadoCW[5] = 0x30;

				// The article id becomes six characters at bytes 6–11; Convert.ToInt32 throws on a
				// null or non-numeric id, which lands in the catch below.
				System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bResultadoCW, 6, 6);

				decimal decValorCheck = 0;
				// An empty or unparsable margin leaves decValorCheck at 0, so the field is sent as
				// zeros rather than failing.
				decimal.TryParse(Convert.ToString(drArticulo["CHKW_MargenInferior"]), out decValorCheck);
				// Outside DFS the stored margin is divided by 1000 before rounding; in DFS it is
				// used as stored.
				if (DatosComunes.DFS == false) // En DFS los valores de check no se dividen por 1000
				{
					decValorCheck = decValorCheck /1000; 
				}
				//Para que en la báscula salga 1.Kg a 1 hay que mandar el 1 multiplicado por 1000, y ahora cogemos el número decimales de parámetro (antes 2) y se multiplicaba por (Math.pow 10, 2)
				decValorCheck = Math.Round(decValorCheck, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso)));
				
				// Worked example with DFS off and NumeroDecimalesPeso = 2: stored 1234 → 1.234 →
				// rounded 1.23 → ×100 = 123, written as five characters at bytes 26–30. With 3
				// decimals the same value gives 1234.
				System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValorCheck), 5, oLog)), 0, bResultadoCW, 26, 5);

				// The upper margin goes through the same reset, parse, scale and round steps, and
				// lands in bytes 31–35.
				decValorCheck = 0;
				decimal.TryParse(Convert.ToString(drArticulo["CHKW_MargenSuperior"]), out decValorCheck);
				if (DatosComunes.DFS == false) // En DFS los valores de check no se dividen por 1000
				{
					decValorCheck = decValorCheck /1000; 
				}
				//Para que en la báscula salga 1.Kg a 1 hay que mandar el 1 multiplicado por 1000, y ahora cogemos el número decimales de parámetro (antes 2) y se multiplicaba por (Math.pow 10, 2)
				decValorCheck = Math.Round(decValorCheck, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso)));

				System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValorCheck), 5, oLog)), 0, bResultadoCW, 31, 5);

				//Rellenamos toda la cadena c y devolvemos ceros en vez de blancos
				bResultadoCW = FuncionesComunes.RellenarCadenaConCeros(bResultadoCW, 130, oLog);

				return bResultadoCW;
			}
			catch (Exception exc)
			{
				// Only frame 0 of the exception's trace is logged; file line and column are
				// available only when debug symbols are present, otherwise they read 0.
				StackTrace stackTrace = new StackTrace(exc, true);

				oLog.GuardaLog("Error Function: GenerarCW_EnBytes --> Error: " + exc.Message);
				oLog.GuardaLog("Metodo: " + stackTrace.GetFrame(0).GetMethod().Name + " - Linea: " + stackTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + stackTrace.GetFrame(0).GetFileColumnNumber());

				throw exc;
			}
		}

		/// <summary>
		/// String form of the logo record. Header, six-digit article id, 94 '0' characters, a '1'
		/// flag, then five two-digit logo ids; the rest is padded to 130.
		/// </summary>
		public static string GenerarMG(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
		{
			StringBuilder stMG = new StringBuilder();

			//Generamos la cabecera
			stMG.Append(sDirLogica + "MG" + sGrupo);

			// The article id is not parsed defensively; a null or non-numeric IdArticulo throws to
			// the caller, since this method has no catch.
			stMG.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));			
			stMG.Append(new string('0', 94));
			stMG.Append(new string('1', 1));
			// Reads columns IdLogo1 to IdLogo5 in order; each logo takes two characters, so the
			// five logos fill ten positions.
			for (int iInd = 1; iInd <= 5; iInd++)
			{
				int iIdLogo;
				int.TryParse(Convert.ToString(drArticulo["IdLogo" + iInd.ToString()]), out iIdLogo);
				// A logo id whose text is longer than two characters (100 and up, or −10 and
				// below) is sent as 0, so a field never overflows into its neighbour.
				if (Convert.ToString(iIdLogo).Length > 2)
				{
					iIdLogo = 0;
				}
				stMG.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdLogo, 2, oLog));
			}
			// With a six-character header the content is 6 + 6 + 94 + 1 + 10 = 117 characters, and
			// the padding supplies the last 13.
			return FuncionesComunes.RellenarCadenaConCeros(stMG.ToString(), 130, oLog);
		}

		/// <summary>
		/// Byte form of the logo record with explicit offsets. Header 0–5, article id 6–11, zeros
		/// 12–105, flag 106, logos 107–116, zeros 117–129, so all 130 bytes are written without a
		/// padding call.
		/// </summary>
		public static byte[] GenerarMG_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
		{
			byte[] bResultadoCW = new byte[130];

			//Generamos la cabecera
			bResultadoCW[0] = 0x30;
			bResultadoCW[1] = 0x30;
			bResultadoCW[2] = 0x4D;
			bResultadoCW[3] = 0x47;

			bResultadoCW[4] = 0x30;
			bResultadoCW[5] = 0x30;

			System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bResultadoCW, 6, 6);
			// Fills bytes 12–105 with ASCII '0', matching the 94 zero characters of the string
			// version.
			System.Buffer.BlockCopy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 }, 0, bResultadoCW, 12, 94);

			bResultadoCW[106] = 0x31;

			for (int iInd = 1; iInd <= 5; iInd++)
			{
				int iIdLogo = 0;
				int.TryParse(Convert.ToString(drArticulo["IdLogo" + iInd.ToString()]), out iIdLogo);
				if (Convert.ToString(iIdLogo).Length > 2)
				{
					iIdLogo = 0;
				}
				// Logo n goes to byte 107 + (n − 1) × 2. For example logo 5 lands at 115–116, just
				// before the trailing zero block.
				System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdLogo, 2, oLog)), 0, bResultadoCW, 107 + ((iInd - 1) * 2), 2);
			}

			System.Buffer.BlockCopy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 }, 0, bResultadoCW, 117, 13);
			return bResultadoCW;
		}

		/// <summary>
		/// Loads the salespeople assigned to this scale's master scale and resolves each one's key.
		/// Rows with no usable key are dropped, and the rest are passed to the string X5 packer.
		/// </summary>
		public static List<string> GenerarX5(Balanza oBalanza, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
		{

			StringBuilder stSQL = new StringBuilder();
			// Only rows not marked 'B' in both tables and with a non-null MemoriaSerieL or a key in
			// the scale's key table are taken, ordered by id.
			stSQL.Append("SELECT dat_vendedor.IdVendedor, dat_vendedor.MemoriaSerieL, dat_vendedor.Nombre FROM dat_vendedor INNER JOIN dat_vendedor_t_b ON ");
			stSQL.Append("(dat_vendedor.IdEmpresa = dat_vendedor_t_b.IdEmpresa) AND (dat_vendedor.IdVendedor = dat_vendedor_t_b.IdVendedor) ");
			stSQL.Append("WHERE dat_vendedor_t_b.IdEmpresa=" + oBalanza.IdEmpresa);
			stSQL.Append(" AND dat_vendedor_t_b.IdTienda=" + oBalanza.IdTienda);
			stSQL.Append(" AND dat_vendedor_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra);
			stSQL.Append(" AND dat_vendedor.Operacion != 'B' AND dat_vendedor_t_b.Operacion != 'B'");
			stSQL.Append(" AND (dat_vendedor.MemoriaSerieL IS NOT NULL OR EXISTS (SELECT 1 FROM dat_tabla_teclas_vendedor t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
			stSQL.Append("WHERE b.IdEmpresa=" + oBalanza.IdEmpresa + " AND b.IdTienda=" + oBalanza.IdTienda + " AND b.IdBalanza=" + oBalanza.IdBalanzaMaestra + " ");
			stSQL.Append("AND t.IdVendedor=dat_vendedor.IdVendedor AND t.TeclaVendedor!=-2 AND t.Operacion!='B')) ");
			stSQL.Append(" ORDER BY dat_vendedor.IdVendedor");
			// The row count is capped at the scale type's salesperson total from
			// LimitacionesDatos.
			stSQL.Append(" LIMIT " + LimitacionesDatos.Obtener(oBalanza.TipoBalanza, oConexion, oLog).Vendedores.CantidadTotal);

			DataTable dtVendedores = AccesoDatosGenerico.EjecutaQuery(oConexion, stSQL.ToString()).Tables[0];


			stSQL = new StringBuilder();
			// Reads the key assignments from the key table linked to this scale through
			// dat_balanza.IdTablaTeclaVendedor; rows with −2 in either column, or marked 'B', are
			// left out.
			stSQL.Append("SELECT t.IdVendedor, t.TeclaVendedor ");
			stSQL.Append("FROM dat_tabla_teclas_vendedor t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
			stSQL.Append("WHERE b.IdEmpresa=" + oBalanza.IdEmpresa + " AND b.IdTienda=" + oBalanza.IdTienda + " AND b.IdBalanza=" + oBalanza.IdBalanzaMaestra + " ");
			stSQL.Append("AND t.IdVendedor!=-2 AND t.TeclaVendedor!=-2 AND t.Operacion!='B'");

			DataTable dtTeclasVendedores = AccesoDatosGenerico.EjecutaQuery(oConexion, stSQL.ToString()).Tables[0];

			// Each salesperson keeps at most one key.
			for (int iInd = 0; iInd < dtVendedores.Rows.Count; iInd++)
			{
				DataRow[] dr = dtTeclasVendedores.Select("IdVendedor=" + Convert.ToString(dtVendedores.Rows[iInd]["IdVendedor"]));

				if (dr.Length > 0)
				{
					// A key found in the key table replaces the salesperson's stored
					// MemoriaSerieL, and only the first match is used.
					dtVendedores.Rows[iInd]["MemoriaSerieL"] = dr[0]["TeclaVendedor"];
				}
				else
				{
					// With no key-table entry and no stored key the row is removed. RemoveAt
					// shifts the next row into this index, so iInd is stepped back to avoid
					// skipping it.
					if (String.IsNullOrEmpty(Convert.ToString(dtVendedores.Rows[iInd]["MemoriaSerieL"])) == true)
					{
						dtVendedores.Rows.RemoveAt(iInd);
						iInd--;
					}
					else
					{
						// A stored key that the key table already gives to another salesperson is
						// dropped, so two salespeople never share a key.
						DataRow[] dt = dtTeclasVendedores.Select("TeclaVendedor=" + Convert.ToString(dtVendedores.Rows[iInd]["MemoriaSerieL"]));
						if (dt.Length > 0)
						{
							dtVendedores.Rows.RemoveAt(iInd);
							iInd--;
						}
					}
				}

			}
			// The scale's logical address and group become the header of every record.
			return GenerarX5(oBalanza.TipoBalanza, oBalanza.DireccionLogica, oBalanza.Grupo, dtVendedores, oConexion, oLog);
		}

		/// <summary>
		/// Packs salespeople three to a record. Each one takes 33 characters: a five-character
		/// code, a 26-character name and a two-digit key. The first character of each six-character
		/// id is collected separately and written later into positions 108–110.
		/// </summary>
		public static List<string> GenerarX5(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataTable dtVendedors, IDbConnection oConexion, LogApp oLog)
		{
			List<string> stResult = new List<string>();
			string sCabecera = sDirLogica + "X5" + sGrupo;

			StringBuilder stRegistro = new StringBuilder(sCabecera);

			int iContVendedor = 0;
			// Holds the first id character for the up to three salespeople of the current record;
			// '0' marks an empty slot.
			char[] sTeclaVendedor = "000".ToCharArray();

			foreach (DataRow drVendedor in dtVendedors.Rows)
			{
				try
				{
					// The id is formatted to six characters; the last five go in the slot and the
					// first one goes to sTeclaVendedor. For example, id 123456 gives code "23456"
					// and '1'.
					string stIdVendedor = FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["IdVendedor"]), 6, oLog);
					string stCodigo = stIdVendedor.Substring(1);
					sTeclaVendedor[iContVendedor] = stIdVendedor[0];

					// TransformarTextos is asked for a 26-character name.
					string stDescripcion = TransformarTextos(oTipoBalanza, Convert.ToString(drVendedor["Nombre"]), 26, true, true, oConexion, oLog);
					// Convert.ToInt32 throws on an empty key; the catch below then skips the row.
					string stTeclaPLU = FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["MemoriaSerieL"]), 2, oLog);


					// Nothing is appended until every field has converted, so a failing row leaves
					// no partial slot; iContVendedor is not advanced, so the next row reuses that
					// slot.
					stRegistro.Append(stCodigo + stDescripcion + stTeclaPLU);
					iContVendedor++;

					// With a six-character header, three slots take 6 + 99 = 105 characters; 25
					// zeros bring the record to 130, and positions 108–110 are then overwritten
					// with the three id characters.
					if (iContVendedor == 3)
					{
						iContVendedor = 0;
						stRegistro.Append(new string('0', 25));
						stRegistro[108] = sTeclaVendedor[0];
						stRegistro[109] = sTeclaVendedor[1];
						stRegistro[110] = sTeclaVendedor[2];
						stResult.Add(stRegistro.ToString());
						stRegistro = new StringBuilder(sCabecera);
						sTeclaVendedor = "000".ToCharArray();
					}
				}
				catch (Exception)
				{
					// A row that fails to convert is logged by id and skipped, so one bad
					// salesperson does not stop the rest.
					oLog.GuardaLog("Error al enviar vendedor: " + Convert.ToString(drVendedor["IdVendedor"]));
				}
			}

			// A leftover partial record is padded to 130: 6 + 33 + 91 for one salesperson, or 6 +
			// 66 + 58 for two. Only the used id positions are overwritten.
			if (iContVendedor == 1)
			{
				stRegistro.Append(new string('0', 91));
				stRegistro[108] = sTeclaVendedor[0];
				stResult.Add(stRegistro.ToString());
			}
			else if (iContVendedor == 2)
			{
				stRegistro.Append(new string('0', 58));
				stRegistro[108] = sTeclaVendedor[0];
				stRegistro[109] = sTeclaVendedor[1];
				stResult.Add(stRegistro.ToString());
			}
			return stResult;
		}


		/// <summary>
		/// Byte form of the three-per-record salesperson packing. Slot k (0–2) puts its code at 6 +
		/// 33k, its name at 11 + 33k and its key at 37 + 33k, so the third slot ends at byte 104.
		/// </summary>
		public static List<byte[]> GenerarX5_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtVendedors, IDbConnection oConexion, LogApp oLog)
		{
			List<byte[]> bResult = new List<byte[]>();

			// Bytes 0–5 hold the fixed header; every fresh record below repeats the same six
			// assignments.
			byte[] bRegistro = new byte[130];
			bRegistro[0] = 0x30;
			bRegistro[1] = 0x30;
			bRegistro[2] = 0x58;
			bRegistro[3] = 0x35;

			bRegistro[4] = 0x30;
			bRegistro[5] = 0x30;

			int iContVendedor = 0;


			foreach (DataRow drVendedor in dtVendedors.Rows)
			{
				try
				{
					string stIdVendedor = FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["IdVendedor"]), 6, oLog);
					string stCodigo = stIdVendedor.Substring(1);

					// Only the last five characters of the six-character id are copied.
					byte[] bNombre = TransformarTextos2(oTipoBalanza, Convert.ToString(drVendedor["Nombre"]), 26, true, true, oConexion, oLog);
					byte[] bTecla = Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["MemoriaSerieL"]), 2, oLog));
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(stCodigo), 0, bRegistro, 6 + iContVendedor * 33, 5);
					System.Buffer.BlockCopy(bNombre, 0, bRegistro, 11 + iContVendedor * 33, 26);
					System.Buffer.BlockCopy(bTecla, 0, bRegistro, 37 + iContVendedor * 33, 2);
					
					iContVendedor++;

					// When the table has a SoloTicket column, each slot also writes per-slot bytes
					// after the name area. These are '0' at 105 + k, the first id byte at 108 + k,
					// '0' at 111 + k, three '0' bytes at 114 + 3k, and the SoloTicket digit at 123
					// + k.
					if (drVendedor.Table.Columns.Contains("SoloTicket"))
					{
						if (iContVendedor == 1)
						{
							bRegistro[105] = 0x30;
							// The first byte of the six-character id fills the position that the
							// five-character code leaves out.
							bRegistro[108] = Encoding.UTF8.GetBytes(stIdVendedor)[0];
							bRegistro[111] = 0x30;

							bRegistro[114] = 0x30;
							bRegistro[115] = 0x30;
							bRegistro[116] = 0x30;

							System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["SoloTicket"]), 1, oLog)), 0, bRegistro, 123, 1);
						}
						else if (iContVendedor == 2)
						{
							bRegistro[106] = 0x30;
							bRegistro[109] = Encoding.UTF8.GetBytes(stIdVendedor)[0];
							bRegistro[112] = 0x30;

							bRegistro[117] = 0x30;
							bRegistro[118] = 0x30;
							bRegistro[119] = 0x30;

							System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["SoloTicket"]), 1, oLog)), 0, bRegistro, 124, 1);
						}
						else if (iContVendedor == 3)
						{
							bRegistro[107] = 0x30;
							bRegistro[110] = Encoding.UTF8.GetBytes(stIdVendedor)[0];
							bRegistro[113] = 0x30;

							bRegistro[120] = 0x30;
							bRegistro[121] = 0x30;
							bRegistro[122] = 0x30;

							System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["SoloTicket"]), 1, oLog)), 0, bRegistro, 125, 1);

							// The third salesperson completes the record: it is padded, emitted
							// and replaced by a fresh buffer with the same header.
							bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);

							bResult.Add(bRegistro);

							iContVendedor = 0;

							bRegistro = new byte[130];
							bRegistro[0] = 0x30;
							bRegistro[1] = 0x30;
							bRegistro[2] = 0x58;
							bRegistro[3] = 0x35;

							bRegistro[4] = 0x30;
							bRegistro[5] = 0x30;
						}
					}
					else if (iContVendedor == 3)
					{
						// Without a SoloTicket column nothing is written after byte 104, and a
						// full record is padded and emitted once the third slot is filled.
						iContVendedor = 0;

						bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);

						bResult.Add(bRegistro);

						bRegistro = new byte[130];
						bRegistro[0] = 0x30;
						bRegistro[1] = 0x30;
						bRegistro[2] = 0x58;
						bRegistro[3] = 0x35;

						bRegistro[4] = 0x30;
						bRegistro[5] = 0x30;
					}

				}
				catch (Exception)
				{
					oLog.GuardaLog("Error al enviar vendedor: " + Convert.ToString(drVendedor["IdVendedor"]));
				}
			}

			// A record holding one or two salespeople is padded and emitted at the end; empty
			// slots are left to the padding.
			if (iContVendedor == 1 || iContVendedor == 2)
			{
				bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
				bResult.Add(bRegistro);
			}

			return bResult;
		}

		/// <summary>
		/// La AV va cargando lso vendedors de 1 en 1
		/// </summary>
		public static List<byte[]> GenerarAV_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtVendedors, IDbConnection oConexion, LogApp oLog)
		{
			// AV sends one complete 130-byte record per salesperson, so a failing row drops only
			// its own record.
			List<byte[]> bResult = new List<byte[]>();

			foreach (DataRow drVendedor in dtVendedors.Rows)
			{
				byte[] bRegistro = new byte[130];
				try
				{
					bRegistro[0] = 0x30;
					bRegistro[1] = 0x30;
					bRegistro[2] = 0x41;
					bRegistro[3] = 0x56;

					bRegistro[4] = 0x30;
					bRegistro[5] = 0x30;

					// Byte 6 holds the operation: 'A' for Operacion "A", 'B' for "B", and 'M' for
					// anything else, including an empty value.
					if (Convert.ToString(drVendedor["Operacion"]) == "A")
					{
						bRegistro[6] = 0x41;
					}
					else if (Convert.ToString(drVendedor["Operacion"]) == "B")
					{
						bRegistro[6] = 0x42;
					}
					else
					{
						bRegistro[6] = 0x4D;
					}

					// The id is written as eight characters at bytes 7–14, wider than the six used
					// by X5 and SV, followed by the two-digit key at 15–16.
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["IdVendedor"]), 8, oLog)), 0, bRegistro, 7, 8);
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["MemoriaSerieL"]), 2, oLog)), 0, bRegistro, 15, 2);
					bRegistro[17] = 0x30;
					bRegistro[18] = 0x30;
					bRegistro[19] = 0x30;
					bRegistro[20] = 0x30;
					int iIdImagen;
					// An empty or unparsable IdImagen is sent as six zeros at bytes 21–26 instead
					// of failing.
					int.TryParse(Convert.ToString(drVendedor["IdImagen"]), out iIdImagen);
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdImagen, 6, oLog)), 0, bRegistro, 21, 6);
					// Visible and SoloTicket are each one character, at bytes 27 and 54; the name
					// goes in between at 28–53.
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["Visible"]), 1, oLog)), 0, bRegistro, 27, 1);

					System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drVendedor["Nombre"]), 26, true, true, oConexion, oLog), 0, bRegistro, 28, 26);
		
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["SoloTicket"]), 1, oLog)), 0, bRegistro, 54, 1);
					
					bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);

					// The record is added only after every field is written; an exception before
					// this point discards it.
					bResult.Add(bRegistro);
				}
				catch (Exception)
				{
					oLog.GuardaLog("Error al enviar vendedor: " + Convert.ToString(drVendedor["IdVendedor"]));
				}
			}
			return bResult;
		}

		/// <summary>
		/// Packs two salespeople per record. Each entry is 62 bytes: operation letter, three '0',
		/// six-digit id, eight '-', 26-byte name and eighteen '0'. The first entry uses bytes 6–67
		/// and the second 68–129, so a full record needs no padding.
		/// </summary>
		public static List<byte[]> GenerarSV_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtVendedors, IDbConnection oConexion, LogApp oLog)
		{
			List<byte[]> bResult = new List<byte[]>();

			byte[] bRegistro = null;

			int iPosicionBytes = 0;

			foreach (DataRow drVendedor in dtVendedors.Rows)
			{
				try
				{
					// A new buffer is started only when the first slot is free, so a row that
					// fails in the first slot leaves no partial entry behind.
					if (iPosicionBytes == 0)
					{
						bRegistro = new byte[130];
						bRegistro[0] = 0x30;
						bRegistro[1] = 0x30;
						bRegistro[2] = 0x53;
						bRegistro[3] = 0x56;

						bRegistro[4] = 0x30;
						bRegistro[5] = 0x30;
					}

					// The operation letter is chosen as in AV: 'A', 'B', or 'M' for any other
					// value.
					if (Convert.ToString(drVendedor["Operacion"]) == "A")
					{
						bRegistro[6 + iPosicionBytes] = 0x41;
					}
					else if (Convert.ToString(drVendedor["Operacion"]) == "B")
					{
						bRegistro[6 + iPosicionBytes] = 0x42;
					}
					else
					{
						bRegistro[6 + iPosicionBytes] = 0x4D;
					}
					bRegistro[7 + iPosicionBytes] = 0x30;
					bRegistro[8 + iPosicionBytes] = 0x30;
					bRegistro[9 + iPosicionBytes] = 0x30;
					// The id is six characters at relative offsets 10–15.
					System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drVendedor["IdVendedor"]), 6, oLog)), 0, bRegistro, 10 + iPosicionBytes, 6);

					// Relative offsets 16–23 are filled with '-'.
					bRegistro[16 + iPosicionBytes] = 0x2D;
					bRegistro[17 + iPosicionBytes] = 0x2D;
					bRegistro[18 + iPosicionBytes] = 0x2D;
					bRegistro[19 + iPosicionBytes] = 0x2D;
					bRegistro[20 + iPosicionBytes] = 0x2D;
					bRegistro[21 + iPosicionBytes] = 0x2D;
					bRegistro[22 + iPosicionBytes] = 0x2D;
					bRegistro[23 + iPosicionBytes] = 0x2D;

					System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drVendedor["Nombre"]), 26, true, true, oConexion, oLog), 0, bRegistro, 24 + iPosicionBytes, 26);

					// Relative offsets 50–67 are '0'; for the second entry they reach byte 129,
					// the end of the record.
					bRegistro[50 + iPosicionBytes] = 0x30;
					bRegistro[51 + iPosicionBytes] = 0x30;
					bRegistro[52 + iPosicionBytes] = 0x30;
					bRegistro[53 + iPosicionBytes] = 0x30;
					bRegistro[54 + iPosicionBytes] = 0x30;
					bRegistro[55 + iPosicionBytes] = 0x30;
					bRegistro[56 + iPosicionBytes] = 0x30;

					bRegistro[57 + iPosicionBytes] = 0x30;
					bRegistro[58 + iPosicionBytes] = 0x30;
					bRegistro[59 + iPosicionBytes] = 0x30;
					bRegistro[60 + iPosicionBytes] = 0x30;
					bRegistro[61 + iPosicionBytes] = 0x30;
					bRegistro[62 + iPosicionBytes] = 0x30;
					bRegistro[63 + iPosicionBytes] = 0x30;
					bRegistro[64 + iPosicionBytes] = 0x30;
					bRegistro[65 + iPosicionBytes] = 0x30;
					bRegistro[66 + iPosicionBytes] = 0x30;
					bRegistro[67 + iPosicionBytes] = 0x30;

					// Filling the second slot completes the record; after the first slot the
					// offset moves to 62.
					if (iPosicionBytes > 0)
					{
						bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);

						bResult.Add(bRegistro);

						iPosicionBytes = 0;
					}
					else
					{
						iPosicionBytes = 62;
					}
				}
				catch (Exception)
				{
					if (iPosicionBytes > 0 && bRegistro != null)
					{
						Array.Clear(bRegistro, 6 + iPosicionBytes, 62);
					}
					oLog.GuardaLog("Error al enviar vendedor: " + Convert.ToString(drVendedor["IdVendedor"]));
				}
			}

			// A record holding a single salesperson is padded before it is emitted.
			if (iPosicionBytes > 0)
			{
				bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
				bResult.Add(bRegistro);
			}
			return bResult;
		}


		/// <summary>
		/// Builds the four advertising message records. Each is header, message number 1–4, a
		/// one-digit rhythm, a 119-character text and three spaces.
		/// </summary>
		public static List<string> Generar38(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drPublicidad, IDbConnection oConexion, LogApp oLog)
		{
			// For a 'B' operation the four texts are blanked in the caller's DataRow itself, so
			// the row keeps empty texts after this call.
			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				drPublicidad["Texto1"] = string.Empty;
				drPublicidad["Texto2"] = string.Empty;
				drPublicidad["Texto3"] = string.Empty;
				drPublicidad["Texto4"] = string.Empty;
			}


			// Turns byte 0x09 into a character with the current culture's ANSI code page; on
			// SERIE_L scales it replaces every '*' in the texts.
			string sRetorno = Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(new byte[] { 0x09 });




			List<string> Resultado = new List<string>();

			//Mensaje1
			StringBuilder stMessage = new StringBuilder();
			stMessage.Append(sDirLogica + "38" + sGrupo);

			int iRitmo;
			// For a deletion the rhythm is forced to 1; otherwise an unparsable RitmoN gives 0.
			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo1"]), out iRitmo);
			}
			// "D1" pads to at least one digit, so the field is exactly one character only for
			// rhythms 0–9.
			stMessage.Append("1" + iRitmo.ToString("D1"));

			string sCadena = Convert.ToString(drPublicidad["Texto1"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			
			// TransformarTextos is asked for a 119-character text, which with a six-character
			// header gives 6 + 2 + 119 + 3 = 130.
			stMessage.Append(TransformarTextos(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog));
			stMessage.Append(new string(' ', 3));

			Resultado.Add(stMessage.ToString());

			//Mensaje2
			stMessage = new StringBuilder();
			stMessage.Append(sDirLogica + "38" + sGrupo);

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo =1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo2"]), out iRitmo);
			}
			stMessage.Append("2" + iRitmo.ToString("D1"));

			sCadena = Convert.ToString(drPublicidad["Texto2"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			stMessage.Append(TransformarTextos(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog));
			stMessage.Append(new string(' ', 3));

			Resultado.Add(stMessage.ToString());

			//Mensaje3
			stMessage = new StringBuilder();
			stMessage.Append(sDirLogica + "38" + sGrupo);

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo3"]), out iRitmo);
			}
			stMessage.Append("3" + iRitmo.ToString("D1"));

			sCadena = Convert.ToString(drPublicidad["Texto3"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			stMessage.Append(TransformarTextos(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog));
			stMessage.Append(new string(' ', 3));

			Resultado.Add(stMessage.ToString());

			//Mensaje4
			stMessage = new StringBuilder();
			stMessage.Append(sDirLogica + "38" + sGrupo);

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo4"]), out iRitmo);
			}
			stMessage.Append("4" + iRitmo.ToString("D1"));

			sCadena = Convert.ToString(drPublicidad["Texto4"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			stMessage.Append(TransformarTextos(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog));
			stMessage.Append(new string(' ', 3));

			Resultado.Add(stMessage.ToString());

			return Resultado;
		}


		/// <summary>
		/// Byte form of the four advertising records. Header at 0–5, message number at 6, rhythm at
		/// 7 and text at 8–126, with 127–129 left to RellenarCadenaConBlancos. There is no catch,
		/// so conversion errors reach the caller.
		/// </summary>
		public static List<byte[]> Generar38_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drPublicidad, IDbConnection oConexion, LogApp oLog)
		{
			string sRetorno = Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(new byte[] { 0x09 });
			// Blanking the texts also modifies the caller's DataRow.
			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				drPublicidad["Texto1"] = string.Empty;
				drPublicidad["Texto2"] = string.Empty;
				drPublicidad["Texto3"] = string.Empty;
				drPublicidad["Texto4"] = string.Empty;
			}


			List<byte[]> Resultado = new List<byte[]>();

			//Mensaje1
			byte[] stMessage = new byte[130];
			stMessage[0] = 0x30;
			stMessage[1] = 0x30;
			stMessage[2] = 0x33;
			stMessage[3] = 0x38;

			stMessage[4] = 0x30;
			stMessage[5] = 0x30;

			// Byte 6 is the message number as an ASCII digit, '1' to '4' across the four blocks.
			stMessage[6] = 0x31;

			int iRitmo;
			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo1"]), out iRitmo);
			}
			// Only the first byte of the rhythm text is copied. For example, a rhythm of 12 sends
			// just '1'.
			System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iRitmo.ToString("D1")), 0, stMessage, 7, 1);

			string sCadena = Convert.ToString(drPublicidad["Texto1"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			// BlockCopy throws if TransformarTextos2 returns fewer than 119 bytes.
			System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog), 0, stMessage, 8, 119);

			// Each message is padded with blanks, where the other byte records here are padded
			// with zeros.
			stMessage = FuncionesComunes.RellenarCadenaConBlancos(stMessage, 130, oLog);

			Resultado.Add(stMessage);

			//Mensaje2
			stMessage = new byte[130];
			stMessage[0] = 0x30;
			stMessage[1] = 0x30;
			stMessage[2] = 0x33;
			stMessage[3] = 0x38;

			stMessage[4] = 0x30;
			stMessage[5] = 0x30;

			stMessage[6] = 0x32;

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo2"]), out iRitmo);
			}
			System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iRitmo.ToString("D1")), 0, stMessage, 7, 1);

			sCadena = Convert.ToString(drPublicidad["Texto2"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog), 0, stMessage, 8, 119);

			stMessage = FuncionesComunes.RellenarCadenaConBlancos(stMessage, 130, oLog);

			Resultado.Add(stMessage);

			//Mensaje3
			stMessage = new byte[130];
			stMessage[0] = 0x30;
			stMessage[1] = 0x30;
			stMessage[2] = 0x33;
			stMessage[3] = 0x38;

			stMessage[4] = 0x30;
			stMessage[5] = 0x30;

			stMessage[6] = 0x33;

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo3"]), out iRitmo);
			}
			System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iRitmo.ToString("D1")), 0, stMessage, 7, 1);

			sCadena = Convert.ToString(drPublicidad["Texto3"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog), 0, stMessage, 8, 119);

			stMessage = FuncionesComunes.RellenarCadenaConBlancos(stMessage, 130, oLog);

			Resultado.Add(stMessage);

			//Mensaje4
			stMessage = new byte[130];
			stMessage[0] = 0x30;
			stMessage[1] = 0x30;
			stMessage[2] = 0x33;
			stMessage[3] = 0x38;

			stMessage[4] = 0x30;
			stMessage[5] = 0x30;

			stMessage[6] = 0x34;

			if (Convert.ToString(drPublicidad["OperacionReal"]) == "B")
			{
				iRitmo = 1;
			}
			else
			{
				int.TryParse(Convert.ToString(drPublicidad["Ritmo4"]), out iRitmo);
			}
			System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iRitmo.ToString("D1")), 0, stMessage, 7, 1);

			sCadena = Convert.ToString(drPublicidad["Texto4"]);
			if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
			{
				sCadena = sCadena.Replace("*", sRetorno);
			}
			System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sCadena, 119, true, true, oConexion, oLog), 0, stMessage, 8, 119);

			stMessage = FuncionesComunes.RellenarCadenaConBlancos(stMessage, 130, oLog);

			Resultado.Add(stMessage);

			return Resultado;
		}
	}
}
