// Test setup: a MySQL schema of its own with the catalogue tables LN reads (fields per model, font
// types, logos, headers), a dot-matrix font file, and LN's connection string pointed at them.
using System;
using System.IO;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;

namespace LN.Tests
{
	public class BaseDatosPrueba : IDisposable
	{
		public static readonly string CadenaServidor =
			(Environment.GetEnvironmentVariable("DFS_CNN") ?? "server=127.0.0.1;user id=root;password=root").TrimEnd(';');
		public static readonly string Esquema = "ln_" + Guid.NewGuid().ToString("N").Substring(0, 8);
		public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "ln_tests_" + Guid.NewGuid().ToString("N"));

		public BaseDatosPrueba()
		{
			Ejecutar(CadenaServidor, "DROP DATABASE IF EXISTS " + Esquema + "; CREATE DATABASE " + Esquema + ";");
			string cadena = CadenaServidor.TrimEnd(';') + ";database=" + Esquema;
			Ejecutar(cadena, @"
CREATE TABLE sys_tipo_fuente (IdEmpresa INT, IdFuente INT, Representacion VARCHAR(20), Monoespaciada INT);
INSERT INTO sys_tipo_fuente VALUES (1, 0, '12x17', 1);
CREATE TABLE sys_seg_usuario (IdUsuario INT, IdiomaVendedor VARCHAR(10));
CREATE TABLE sys_campos_etiqueta (IdModeloBalanza INT, IdCampo INT, NombreCampo VARCHAR(50), ValorEnBD VARCHAR(50),
  Agrupacion VARCHAR(50), OrdenAgrupacion INT, OrdenCampos INT);
CREATE TABLE sys_balanzas (IdModeloBalanza INT, LogosPrimeroImpresion INT, LogosUltimoImpresion INT);
CREATE TABLE sys_logos (IdLogo INT, NombreLogo VARCHAR(50), TipoLogo INT, Modificado INT, Operacion CHAR(1),
  BmpL LONGBLOB, OrdenL INT, Bmp500 LONGBLOB, Orden500 INT, BmpLP LONGBLOB, OrdenLP INT);
CREATE TABLE dat_logos_impresion LIKE sys_logos;
CREATE TABLE dat_cabecera_etiqueta (IdModeloBalanza INT, IdCabecera INT, Descripcion VARCHAR(100));
CREATE TABLE dat_cabecera_ticket (IdGrupo INT, IdCabecera INT, Ubicacion INT, Descripcion VARCHAR(100), Modificado INT, Operacion CHAR(1));
");
			// The fields of each model used by the tests (SERIE_L 1, SERIE_500 20, BALANZA_PC 60,
			// SERIE_LP 80): a plain field, a text, a line, a rectangle and an EAN-13 (its IdCampo is
			// CodigoBarras.TIPO.EAN13, 1).
			foreach (int modelo in new int[] { 1, 20 })
				Ejecutar(cadena, "INSERT INTO sys_campos_etiqueta VALUES " +
					"(" + modelo + ", 10, 'Precio', 'PrecioConIVA', 'Articulos', 1, 1)," +
					"(" + modelo + ", 11, 'NombreArticulo', 'Descripcion', 'Articulos', 1, 2)," +
					"(" + modelo + ", 20, 'Linea', '', 'Otros', 0, 1)," +
					"(" + modelo + ", 21, 'Rectangulo', '', 'Otros', 0, 2)," +
					"(" + modelo + ", 1, 'CodigoBarrasEAN13', '', 'Otros', 0, 3);");
			Ejecutar(cadena, "INSERT INTO sys_campos_etiqueta VALUES " +
				"(60, 10, 'Precio', 'PrecioConIVA', 'Articulos', 1, 1), (60, 11, 'TextoLibre', '', 'Otros', 0, 1)," +
				"(60, 20, 'Linea', '', 'Otros', 0, 2), (60, 21, 'Rectangulo', '', 'Otros', 0, 3), (60, 30, 'CodigoBarras', '', 'Otros', 0, 4)," +
				"(80, 10, 'PesoNeto', 'Peso', 'Peso', 1, 1), (80, 30, 'EAN13', '', 'CodigoBarras', 0, 1);");

			Directory.CreateDirectory(Carpeta);
			Directory.CreateDirectory(Path.Combine(Carpeta, "Fonts"));
			EscribirFuente(Path.Combine(Carpeta, "Fonts", "F_12x17.fnt"));
			LN.Fonts.Fuente.PATH_FUENTES = Path.Combine(Carpeta, "Fonts") + Path.DirectorySeparatorChar;
			BD.AccesoDatosGenerico.ConnectionString = cadena;
			// The texts the host program gives LN for the field names.
			LN.Designs.Design.traductor = new System.Resources.ResourceManager("LN.Tests.Textos", typeof(BaseDatosPrueba).Assembly);

			// The LP scale's Access database (kept by the AccessStore stand-in in an SQLite file):
			// its variable Windows fonts.
			string mdb = Path.Combine(Carpeta, "Dalbebex.mdb");
			using (SqliteConnection con = new SqliteConnection("Data Source=" + mdb))
			using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE DAT_FontsVariablesBalanza (Cod_Font INTEGER, Descripcion TEXT, Size REAL, Estilo INTEGER);" +
				"INSERT INTO DAT_FontsVariablesBalanza VALUES (0, 'DejaVu Sans', 10, 0), (1, 'DejaVu Serif', 12, 0);", con))
			{
				con.Open();
				cmd.ExecuteNonQuery();
			}
			BD.AccesoDatosGenerico.ConnectionStringAccess = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb;
		}

		public static void Ejecutar(string cadena, string sql)
		{
			using (MySqlConnection con = new MySqlConnection(cadena))
			using (MySqlCommand cmd = new MySqlCommand(sql, con))
			{
				con.Open();
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// A dot-matrix font in the .fnt layout Fuente reads: five "name = value" header rows, then
		/// one entry per character, a ;"c" 0xNN header and its rows of x (dot) and space.
		/// </summary>
		private static void EscribirFuente(string ruta)
		{
			using (StreamWriter sw = new StreamWriter(ruta))
			{
				sw.NewLine = "\r\n";
				sw.WriteLine("Alto = 17");
				sw.WriteLine("Ancho = 12");
				sw.WriteLine("Primero = 32");
				sw.WriteLine("EspaciadoX = 1");
				sw.WriteLine("EspaciadoY = 1");
				for (int c = 0x20; c < 0x7f; c++)
				{
					sw.WriteLine(";\"" + (char)c + "\" 0x" + c.ToString("X2"));
					for (int fila = 0; fila < 17; fila++)
						sw.WriteLine(c == 0x20 ? new string(' ', 12) : (fila % 4 == 0 ? "xxxxxxxxxxx " : "x         x "));
				}
			}
		}

		public void Dispose()
		{
			Ejecutar(CadenaServidor, "DROP DATABASE IF EXISTS " + Esquema);
			try { Directory.Delete(Carpeta, true); } catch (IOException) { }
		}
	}
}
