/*
 * Tests sends of articles, clients and logos from Comunicador to one simulated scale, and checks
 * the lines that scale writes to its recibidos.txt. Some tests instead call record builders
 * directly, run a bulk table transfer, or look up price decimals. A scale test seeds rows with
 * Entorno.Ejecutar, counts the file's lines with Lineas before sending, and then reads only the
 * newer lines with Recibidos, so output left by earlier tests in the same folder is ignored.
 * Results arrive through the EnvioDatosFinalizado event and are read right after the send call
 * returns. Several tests put changed static settings or table rows back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using MySql.Data.MySqlClient;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    /// <summary>
    /// Membership in the Comunicaciones collection makes xUnit inject the single shared Entorno and
    /// keeps this class from running in parallel with the others in the collection, which start
    /// scales at the same address and port.
    /// </summary>
    [Collection("Comunicaciones")]
    public class EnvioDatosTests
    {
        readonly Entorno entorno;
        /// <summary>
        /// The injected fixture is the same instance for every test in the collection, so rows left
        /// in its database or files left in its folders carry over from test to test.
        /// </summary>
        public EnvioDatosTests(Entorno e) { entorno = e; }

        /// <summary>
        /// Builds a new one-scale list on each call. The three constructor numbers match the
        /// IdEmpresa, IdTienda and IdBalanza value 1 used by the seeded rows, and only the type is
        /// set.
        /// </summary>
        static List<Balanza> Balanza1()
        {
            return new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } };
        }

        string[] Recibidos(string carpeta, int desde)
        {
            Thread.Sleep(500);
            return File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt")).Skip(desde).ToArray();
        }

        /// <summary>
        /// A missing file counts as 0 lines, so Recibidos later skips nothing and returns every
        /// line in it.
        /// </summary>
        static int Lineas(string carpeta)
        {
            string f = Path.Combine(carpeta, "recibidos.txt");
            return File.Exists(f) ? File.ReadAllLines(f).Length : 0;
        }

        [Fact]
        public void EnviarDatos_LosArticulosDeLaBalanza()
        {
            // The folder returned for the scale at Red + "2" on port 3001 is where its
            // recibidos.txt is read.
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            // IdTienda and IdBalanza of dat_articulo (in SYS_DATOS_DFS.SQL) come before the scale's own
            // in the full-load query's row (Registros.Articulos.cs), so they must name the scale here.
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo WHERE IdArticulo = 4712; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdTipo, IdSeccion, IdTienda, IdBalanza, Operacion) VALUES (1, 4712, 'Pera conferencia', 1.95, 1, 7, 1, 1, 'A'); " +
                "DELETE FROM dat_balanzas_secciones; INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion, Operacion) VALUES (1, 1, 1, 7, 'A')");
            entorno.Rellenar("dat_articulo");
            // The line count is taken after seeding and before the send, so only what this send
            // produces is checked.
            int desde = Lineas(carpeta);
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultEnvioDatos? r = null;
            // The result travels as the event's sender, not in its arguments, hence the cast.
            c.EnvioDatosFinalizado += (s, e) => r = (Comunicador.ResultEnvioDatos)s;
            c.EnviarDatos(Balanza1(), Comunicador.Tablas.Articulos, false, false);
            // r is read right after EnviarDatos returns, so the test depends on the event having
            // fired by then; if it had not, r.Value would throw.
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            // The expected prefix carries the article id 4712 padded to 004712, and the
            // description must appear on the same line.
            Assert.Contains(Recibidos(carpeta, desde), x => x.StartsWith("01L200A004712") && x.Contains("Pera conferencia"));
        }

        [Fact]
        // Under DFS with the Persian culture, a best-before date of 2024-05-20 (Persian 1403/02/31,
        // a day that month 2 of the Gregorian calendar lacks) goes in the H3 record as 310203.
        public void EnviarDatos_CaducidadDelDia31DelMes2Persa()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo WHERE IdArticulo = 4713; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdTipo, IdSeccion, IdTienda, IdBalanza, FechaCaducidad, Operacion) VALUES (1, 4713, 'Queso', 1.95, 1, 7, 1, 1, '2024-05-20', 'A'); " +
                "DELETE FROM dat_balanzas_secciones; INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion, Operacion) VALUES (1, 1, 1, 7, 'A')");
            entorno.Rellenar("dat_articulo");
            int desde = Lineas(carpeta);
            // DFS and the thread's UI culture are process or thread state seen by later tests, so
            // both are saved here and restored in the finally.
            bool dfs = FuncionesCom.DatosComunes.DFS;
            System.Globalization.CultureInfo cultura = Thread.CurrentThread.CurrentUICulture;
            FuncionesCom.DatosComunes.DFS = true;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa");
            // No result handler is attached here; the test judges only by the lines the scale
            // received.
            try { new Comunicador(1, false).EnviarDatos(Balanza1(), Comunicador.Tablas.Articulos, false, false); }
            finally { FuncionesCom.DatosComunes.DFS = dfs; Thread.CurrentThread.CurrentUICulture = cultura; }
            Assert.Contains(Recibidos(carpeta, desde), x => x.Contains("H300004713") && x.Contains("310203"));
        }

        [Fact]
        public void EnviarDatos_ElBorradoDeUnTextoExtendidoNoQuitaLosArticulos()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo WHERE IdArticulo = 4713; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdTipo, IdSeccion, IdTienda, IdBalanza, Operacion) VALUES (1, 4713, 'Kiwi verde', 3.10, 1, 7, 1, 1, 'A'); " +
                "DELETE FROM dat_balanzas_secciones; INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion, Operacion) VALUES (1, 1, 1, 7, 'A'); " +
                "DELETE FROM dat_txtextendido_t_b; INSERT INTO dat_txtextendido_t_b (IdTextoExtendido, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion) VALUES (5, 1, 1, 1, 1, 'B')");
            entorno.Rellenar("dat_articulo");
            int desde = Lineas(carpeta);
            try
            {
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultEnvioDatos? r = null;
                c.EnvioDatosFinalizado += (s, e) => r = (Comunicador.ResultEnvioDatos)s;
                c.EnviarDatos(Balanza1(), Comunicador.Tablas.Articulos, false, false);
                Assert.Single(r.Value.ListaBalanzasCorrectos);
                string[] recibidos = Recibidos(carpeta, desde);
                Assert.Contains(recibidos, x => x.StartsWith("01L200A004713") && x.Contains("Kiwi verde"));
                // Characters 2-3 hold the two-letter record code, so besides the article line some
                // TE line must arrive as well.
                Assert.Contains(recibidos, x => x.Substring(2, 2) == "TE");
            }
            finally
            {
                // Clears the 'B' extended-text row even when an assertion fails, so later article
                // sends do not pick it up.
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_txtextendido_t_b");
            }
        }

        [Fact]
        public void EnviarDatos_UnClienteConDatosLargosVaEnVariosRegistros()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            // Name, long name and address together need more than one 130-character C5 record.
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_cliente; INSERT INTO dat_cliente (IdEmpresa, IdCliente, Nombre, NombreLargo, Direccion, CodPostal, Localidad, NIF, Operacion) " +
                "VALUES (1, 31, 'Hermanos Garcia Fernandez', 'Distribuciones y Comercial de Frutas Hermanos Garcia Fernandez', 'Avenida de la Constitucion 123', '46001', 'Valencia', 'B12345678', 'A')");
            // Fill opens and closes the connection itself, so it is never opened explicitly here.
            DataTable clientes = new DataTable();
            using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
                new MySqlDataAdapter("SELECT * FROM dat_cliente", con).Fill(clientes);
            int desde = Lineas(carpeta);
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultEnvioDatos? r = null;
            c.EnvioDatosFinalizado += (s, e) => r = (Comunicador.ResultEnvioDatos)s;
            // Unlike the article sends, this call passes the client rows to send (all rows of the
            // table) as the third argument.
            c.EnviarDatos(Balanza1(), Comunicador.Tablas.Clientes, clientes.Select(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            string[] recibidos = Recibidos(carpeta, desde);
            // The two assertions may match different C5 lines, so they hold whether the long name
            // and the address share a record or not.
            Assert.Contains(recibidos, x => x.StartsWith("01C5") && x.Contains("Distribuciones y Comercial de Frutas"));
            Assert.Contains(recibidos, x => x.StartsWith("01C5") && x.Contains("Avenida de la Constitucion 123"));
        }

        [Fact]
        public void EnviarLogos_ElLogoVaEnRegistrosGL()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            byte[] bmp;
            // A 16x8 bitmap with one black pixel at (3,3), saved as BMP bytes. Ancho500 16 and
            // Alto500 8 in the insert match this size.
            using (Bitmap b = new Bitmap(16, 8))
            using (MemoryStream m = new MemoryStream())
            {
                b.SetPixel(3, 3, Color.Black);
                b.Save(m, ImageFormat.Bmp);
                bmp = m.ToArray();
            }
            DataTable logos = new DataTable();
            using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand("DELETE FROM dat_logos_impresion; INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo, Bmp500, Orden500, Ancho500, Alto500, AjusteBmp500, Operacion) " +
                    "VALUES (1, 1, 1, 'cabecera', 1, @bmp, 1, 16, 8, 0, 'A')", con);
                // The image goes in as a parameter, so its bytes reach Bmp500 unchanged rather
                // than through SQL text.
                cmd.Parameters.AddWithValue("@bmp", bmp);
                cmd.ExecuteNonQuery();
                new MySqlDataAdapter("SELECT * FROM dat_logos_impresion", con).Fill(logos);
            }
            int desde = Lineas(carpeta);
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultEnvioDatos? r = null;
            c.EnvioDatosFinalizado += (s, e) => r = (Comunicador.ResultEnvioDatos)s;
            // Only the rows read back from dat_logos_impresion are passed, so the logo sent is
            // exactly the one inserted above.
            c.EnviarLogos(Balanza1(), logos.Select(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            // At least one line with record code GL must arrive.
            Assert.Contains(Recibidos(carpeta, desde), x => x.Substring(2, 2) == "GL");
        }

        [Fact]
        // Calls made while a logo send runs are turned away: none of them starts a send of its own.
        public void EnviarLogos_LlamadasDuranteElEnvioNoArrancanOtro()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            int finalizados = 0;
            c.EnvioDatosFinalizado += (s, e) => finalizados++;
            // The handler runs while the first send is under way. Each time the state is 0 it
            // makes two more EnviarLogos calls with empty lists. If any of them ran, finalizados
            // would pass 1.
            c.EstadoCambiado += (op, empresa, tienda, balanza, estado) =>
            {
                if (estado == 0)
                {
                    c.EnviarLogos(new List<Balanza>(), new DataRow[0], false);
                    c.EnviarLogos(new List<Balanza>(), new DataRow[0], false);
                }
            };
            c.EnviarLogos(Balanza1(), new DataRow[0], false);
            Assert.Equal(1, finalizados);
        }

        [Fact]
        // A Serie L scale listed after an LP scale still gets the display logos that have no LP slot.
        public void EnviarLogos_TrasUnaBalanzaLP_LaSerieLRecibeSusLogos()
        {
            DataTable logos = new DataTable();
            using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
            {
                con.Open();
                new MySqlCommand("DELETE FROM dat_logos_impresion; INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo, Operacion) VALUES (1, 2, 1, 'seccion', 1, 'A')", con).ExecuteNonQuery();
                new MySqlDataAdapter("SELECT * FROM dat_logos_impresion", con).Fill(logos);
            }
            List<Balanza> balanzas = new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.LP, DireccionLogica = "01" },
                new Balanza(1, 1, 2) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L, DireccionLogica = "02" } };
            // Records are built in memory with no scale started. The Hashtable is keyed by the
            // scale's three numbers joined by dashes, so "1-1-2" is the SERIE_L scale.
            System.Collections.Hashtable h = Registros.GenerarRegistrosLogos_EnBytes(balanzas, logos.Select(), FuncionesCom.ConfiguracionApp.CONEXION_UPICKER, new FuncionesCom.LogApp("Logs"), false);
            // The first four ASCII bytes of the record are that scale's DireccionLogica "02"
            // followed by D0.
            Assert.Contains((List<byte[]>)h["1-1-2"], x => System.Text.Encoding.ASCII.GetString(x, 0, 4) == "02D0");
        }

        [Fact]
        // Under DFS a recipe's logo on an LP scale takes the logo's LP slot.
        public void Receta_BalanzaLP_ElLogoConSuOrdenLP()
        {
            DataTable recetas = new DataTable();
            // Columns added by name alone hold strings. The row below fills only the first three
            // (OperacionReal "A", IdReceta "1", IdLogo "13"), and Rows.Add leaves the rest DBNull.
            foreach (string c in new[] { "OperacionReal", "IdReceta", "IdLogo", "RotacionLogo", "ModoLogo", "ModoTitulo", "FuenteTitulo", "MagnificacionTitulo", "ModoLineas", "FuenteLineas", "MagnificacionLineas", "TextoTitulo" })
                recetas.Columns.Add(c);
            recetas.Rows.Add("A", "1", "13");
            bool dfs = FuncionesCom.DatosComunes.DFS;
            FuncionesCom.DatosComunes.DFS = true;
            try
            {
                // Only the first generated record is inspected.
                byte[] r = Registros.GenerarLB_EnBytes(Balanza.TIPO_BALANZA.LP, Balanza.TIPO_DISPLAY.GRAFICA, recetas, FuncionesCom.ConfiguracionApp.CONEXION_UPICKER, new FuncionesCom.LogApp("Logs"))[0];
                // logo 13 (Entorno) has OrdenLP 30: its last two digits go at bytes 9-10
                Assert.Equal("30", System.Text.Encoding.ASCII.GetString(r, 9, 2));
            }
            finally
            {
                FuncionesCom.DatosComunes.DFS = dfs;
            }
        }

        [Fact]
        public void TraspasarDatos_TablaConImagenesDeMasDe500Filas()
        {
            // The transfer of a PC scale's initialisation (cUpdatesPicker) writes its rows in
            // blocks of 500; 501 logos make two blocks, each with its pictures.
            string destino = Entorno.Esquema + "_destino";
            // Any short byte array serves as the picture; afterwards only byte-for-byte equality
            // with it is checked.
            byte[] bmp = { 0x42, 0x4D, 0x00, 0x01, 0xFF, 0x27 };
            // The destination schema gets an empty dat_logos_impresion with the source's structure
            // via LIKE, and the finally drops the whole schema.
            Entorno.Ejecutar(Entorno.Servidor, "DROP DATABASE IF EXISTS " + destino + "; CREATE DATABASE " + destino + " CHARACTER SET utf8; " +
                "CREATE TABLE " + destino + ".dat_logos_impresion LIKE " + Entorno.Esquema + ".dat_logos_impresion");
            try
            {
                using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
                {
                    con.Open();
                    new MySqlCommand("DELETE FROM dat_logos_impresion", con).ExecuteNonQuery();
                    // One command is reused for all 501 inserts, with only @id changing from 1 to
                    // 501.
                    MySqlCommand cmd = new MySqlCommand("INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo, Bmp500, Operacion) VALUES (1, @id, 1, 'logo', 1, @bmp, 'A')", con);
                    cmd.Parameters.AddWithValue("@id", 0);
                    cmd.Parameters.AddWithValue("@bmp", bmp);
                    for (int i = 1; i <= 501; i++)
                    {
                        cmd.Parameters["@id"].Value = i;
                        cmd.ExecuteNonQuery();
                    }
                }
                // The scale's database is reached through the connection handed in.
                using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
                {
                    con.Open();
                    int tablas = 0;
                    // conDestino is passed by ref, so the Close after the call acts on whatever
                    // connection the call leaves in the variable.
                    IDbConnection conDestino = new MySqlConnection(Entorno.Servidor + ";database=" + destino);
                    conDestino.Open();
                    // tablas is passed by ref and starts at 0 here.
                    new ComunicacionesCS1000.FuncionesComunes().TraspasarDatos("SELECT * FROM dat_logos_impresion", "dat_logos_impresion", "dat_balanza", "Shop", "Master", 100,
                        con, Entorno.Esquema, "", "0", new FuncionesCom.LogApp("Logs\\Traspaso"), ref tablas, ref conDestino);
                    conDestino.Close();
                }
                using (MySqlConnection con = new MySqlConnection(entorno.Cadena))
                using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM " + destino + ".dat_logos_impresion WHERE Bmp500 = @bmp", con))
                {
                    cmd.Parameters.AddWithValue("@bmp", bmp);
                    con.Open();
                    // Counting only rows whose Bmp500 equals the bytes checks that the pictures
                    // survived in both blocks: 500 rows in the first and 1 in the second make 501.
                    Assert.Equal(501L, Convert.ToInt64(cmd.ExecuteScalar()));
                }
            }
            finally
            {
                Entorno.Ejecutar(Entorno.Servidor, "DROP DATABASE IF EXISTS " + destino);
            }
        }

        [Fact]
        // The price decimals of an article group on no scale fall back to those of its company; a
        // company without shops gives the default ones.
        public void DecimalesImporte_GrupoSinBalanzasDeEmpresaSinTiendas()
        {
            Assert.Equal(FuncionesCom.DatosComunes.NumeroDecimalesImporte,
                FuncionesCom.DatosComunes.NumeroDecimalesImporteGrupo(98, 99, FuncionesCom.ConfiguracionApp.CONEXION_UPICKER));
        }
    }
}
