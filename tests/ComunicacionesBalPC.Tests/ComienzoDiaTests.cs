using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using FuncionesCom;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which keeps these tests from clashing
    /// over the shared schema, the current directory and the static DatosComunes.DFS flag.
    /// </summary>
    [Collection("Comunicaciones")]
    public class ComienzoDiaTests
    {
        readonly Entorno entorno;
        public ComienzoDiaTests(Entorno e) { entorno = e; }

        [Fact]
        public void ComienzoDia_EnviaLosCambiosYLosDesmarca()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo WHERE IdArticulo = 4711; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdTipo, Operacion) VALUES (1, 4711, 'Manzana reineta', 2.35, 1, 'M')");
            // Turns the article's NULL columns into 0, as the maintenance program would store
            // them.
            entorno.Rellenar("dat_articulo");
            // Marks article 4711 as changed for scale 1 only; the send should take it and then
            // clear this table.
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo_t_b; INSERT INTO dat_articulo_t_b (IdBalanza, IdEmpresa, IdTienda, IdArticulo, Modificado, Operacion) VALUES (1, 1, 1, 4711, 1, 'M')");
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultComienzoDia? r = null;
            // The result arrives as the event's sender.
            c.ComienzoDiaFinalizado += (s, e) => r = (Comunicador.ResultComienzoDia)s;
            c.ComienzoDia(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, false, true, false);
            // r.Value throws if ComienzoDiaFinalizado has not been raised by the time ComienzoDia
            // returns.
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Thread.Sleep(500);
            string[] recibidos = File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt"));
            int ini = System.Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "INI5000");
            Assert.True(ini >= 0);
            // The article number 4711 is written zero-padded to six digits, as "004711".
            Assert.Contains(recibidos.Skip(ini), x => x.Contains("004711"));
            Assert.Contains(recibidos.Skip(ini), x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "FIN5000");
            // Zero rows means the sent change was unmarked.
            Assert.Equal(0L, System.Convert.ToInt64(entorno.Valor("SELECT COUNT(*) FROM dat_articulo_t_b")));
        }

        [Fact]
        // A change whose records for a traditional scale cannot be built (its scale has no display
        // type) stays marked as changed, so a later send takes it.
        public void GeneraTransacciones_CambioSinRegistrosDeBalanza_SigueMarcado()
        {
            // The scale is inserted without TipoDisplay, so its traditional records cannot be
            // built.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP, Dir_IP_Publica, DireccionLogica, BalanzaTradicional, ActivedScale, Operacion) " +
                "VALUES (1, 1, 9, 'Balanza 9', '10.0.0.9', '10.0.0.9', '09', 20, 1, 'A'); " +
                "INSERT INTO dat_departamento (IdDepartamento, NombreDepartamento, Modificado, Operacion) VALUES (5, 'Charcuteria', 1, 'M')");
            // This query stands in for the change query: it supplies the destination columns
            // (col_…) that GeneraTransacciones reads for scale 09.
            string cambios = "SELECT d.*, d.Operacion AS OperacionReal, '09' AS col_DireccionLogica, '50' AS col_Grupo, '10.0.0.9' AS col_Dir_IPDestino, 3306 AS col_Port, " +
                "'balanza' AS col_BaseDatos, '' AS col_UserDB, '' AS col_PasswDB, 30 AS col_TimeOutConnection, 20 AS BalanzaTradicional, 'admin' AS Usuario, 'Balanza 9' AS Destino, " +
                "0 AS IdDALBEBEX FROM dat_departamento d WHERE d.Modificado = 1";
            try
            {
                using (MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
                {
                    con.Open();
                    // Record.Exception swallows whatever the call throws; only the mark left on
                    // the row is checked.
                    Record.Exception(() => new ComunicacionesCS1000.FuncionesComunes().GeneraTransacciones(cambios, "dat_departamento", "dat_departamento",
                        ComunicacionesCS1000.FuncionesComunes.TABLA_TRANSACCIONES, "Enterprise", "Master", 100, con, con, Entorno.Esquema, "174", new LogApp("Logs"), "", ""));
                }
                // Modificado still 1 means the change stays pending for a later send.
                Assert.Equal(1L, System.Convert.ToInt64(entorno.Valor("SELECT Modificado FROM dat_departamento WHERE IdDepartamento = 5")));
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanza WHERE IdBalanza = 9; DELETE FROM dat_departamento WHERE IdDepartamento = 5");
            }
        }

        [Fact]
        public void ComienzoDia_ConRGISinClienteEnSuConfiguracion()
        {
            // Run from out/DFS beside an RGI whose settings have no CURRENT_CUSTOMER.
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string rgi = Path.Combine(entorno.Carpeta, "RGI");
            Directory.CreateDirectory(rgi);
            Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "DFS"));
            // An empty file is enough for RGI.exe to exist beside the DFS folder.
            File.WriteAllText(Path.Combine(rgi, "RGI.exe"), "");
            File.WriteAllText(Path.Combine(rgi, "RGI.exe.config"), "<?xml version=\"1.0\"?><configuration><appSettings></appSettings></configuration>");
            // The current directory is process-wide, so it is put back in the finally block for
            // the tests that follow.
            Directory.SetCurrentDirectory(Path.Combine(entorno.Carpeta, "DFS"));
            try
            {
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultComienzoDia? r = null;
                c.ComienzoDiaFinalizado += (s, e) => r = (Comunicador.ResultComienzoDia)s;
                c.ComienzoDia(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, false, true, false);
                Assert.Single(r.Value.ListaBalanzasCorrectos);
            }
            finally
            {
                // Entorno's constructor left Carpeta as the current directory.
                Directory.SetCurrentDirectory(entorno.Carpeta);
            }
        }

        [Fact]
        // A Serie H scale gets the changed scales as SQL for its own database: run there, a scale
        // keeps its public IP and a deleted scale goes.
        public void ComienzoDia_SerieH_LasBalanzasCambiadasYBorradasLleganComoEnLaTienda()
        {
            // A second database beside the test schema plays the Serie H scale's own database.
            string destino = Entorno.Esquema + "_serieh";
            List<Balanza> balanzas = new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } };
            // Scale 7 is changed ('M') and scale 8 is deleted ('B'); the destination starts with
            // only scale 8, so the generated SQL must add 7 and remove 8.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, ActivedScale, Dir_IP, Dir_IP_Publica, Modificado, Operacion) " +
                "VALUES (1, 1, 7, 'Balanza 7', 1, '10.0.0.7', '80.1.2.7', 1, 'M'), (1, 1, 8, 'Balanza 8', 1, '10.0.0.8', '80.1.2.8', 1, 'B'); " +
                "DROP DATABASE IF EXISTS " + destino + "; CREATE DATABASE " + destino + "; " +
                "CREATE TABLE " + destino + ".dat_balanza LIKE dat_balanza; " +
                "INSERT INTO " + destino + ".dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre) VALUES (1, 1, 8, 'Balanza 8')");
            try
            {
                Hashtable h = Registros.GenerarRegistrosBalanza(balanzas, true, ConfiguracionApp.CONEXION_UPICKER, new LogApp("Logs"));
                // Key "1-1-1" is company 1, shop 1, scale 1; each statement is decoded as UTF-8
                // and run against the destination.
                foreach (byte[] sentencia in (List<byte[]>)h["1-1-1"])
                    Entorno.Ejecutar(Entorno.Servidor + ";database=" + destino, System.Text.Encoding.UTF8.GetString(sentencia));
                // The public IP, not the private Dir_IP, must survive the round trip.
                Assert.Equal("80.1.2.7", entorno.Valor("SELECT Dir_IP_Publica FROM " + destino + ".dat_balanza WHERE IdBalanza = 7"));
                Assert.Equal(0L, System.Convert.ToInt64(entorno.Valor("SELECT COUNT(*) FROM " + destino + ".dat_balanza WHERE IdBalanza = 8")));
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanza WHERE IdBalanza IN (7, 8); DROP DATABASE IF EXISTS " + destino);
            }
        }

        [Fact]
        // The ticket's EAN13 template goes to a scale from its own company's configuration only,
        // even when another company has a scale and a configuration with the same numbers.
        public void ComienzoDia_PlantillaEAN13DelTicket_SoloLaDeSuEmpresa()
        {
            // Company 2 gets a configuration and scale numbered like company 1's, with a distinct
            // ticket EAN13 value.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion, FormatoEAN13Ticket, EAN13Ticket) VALUES (2, 1, 1, '2998877000000'); " +
                "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, IdConfiguracion, Operacion) VALUES (2, 1, 1, 'Balanza 1 de la empresa 2', 1, 'A')");
            try
            {
                Hashtable h = Registros.GenerarRegistrosSeccionesCodBarras(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } },
                    false, ConfiguracionApp.CONEXION_UPICKER, new LogApp("Logs"));
                // Company 2's EAN13 value must not appear in any record for company 1's scale.
                Assert.DoesNotContain((List<byte[]>)h["1-1-1"], x => System.Text.Encoding.UTF8.GetString(x).Contains("2998877"));
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_configuracion WHERE IdEmpresa = 2; DELETE FROM dat_balanza WHERE IdEmpresa = 2");
            }
        }

        [Fact]
        // Under DFS a D900 scale gets only its own changed payment modes, not those of the other
        // scales of the same send.
        public void ComienzoDia_D900_SoloSusModosDePagoCambiados()
        {
            // DatosComunes.DFS is static, so its value is saved here and restored in the finally
            // block.
            bool dfs = DatosComunes.DFS;
            DatosComunes.DFS = true;
            // Only scale 2 has a changed payment mode, a deletion ('B').
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_forma_pago_t_b (IdFormaPago, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion) VALUES (7, 1, 1, 2, 1, 'B')");
            try
            {
                Hashtable h = Registros.GenerarRegistrosModosPago(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.D900 },
                    new Balanza(1, 1, 2) { TipoBalanza = Balanza.TIPO_BALANZA.D900 } }, true, ConfiguracionApp.CONEXION_UPICKER, new LogApp("Logs"));
                // No entry at all for scale 1, not even an empty list.
                Assert.Null(h["1-1-1"]);
                // Scale 2 gets exactly one record, for its own change.
                Assert.Single((List<byte[]>)h["1-1-2"]);
            }
            finally
            {
                DatosComunes.DFS = dfs;
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_forma_pago_t_b WHERE IdFormaPago = 7");
            }
        }
    }
}
