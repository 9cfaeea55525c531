/*
 * Tests Comunicador's sending of TX files to a simulated scale, its handling of a scale that does
 * not answer and its e-mail notices. Other tests run the file and update sender threads for one
 * pass, or send an order to a shop database. The collection definition here lets every class
 * marked Comunicaciones share one Entorno fixture without running in parallel. Tests that touch
 * static configuration, the shared destination list or scratch schemas undo their changes in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    /// <summary>
    /// xUnit creates one Entorno for the collection and passes it to each member class. Because
    /// those classes run one after another, they can reuse the same scale address, port and
    /// database.
    /// </summary>
    [CollectionDefinition("Comunicaciones")]
    public class ColeccionComunicaciones : ICollectionFixture<Entorno> { }

    [Collection("Comunicaciones")]
    public class EnvioTests
    {
        readonly Entorno entorno;
        public EnvioTests(Entorno e) { entorno = e; }

        /// <summary>
        /// Each id gives scale 1-1-id with DireccionLogica "0" + id and IP Red + (id + 1). For
        /// example, Balanzas(1) has address Red + "2", where the tests start a scale, and
        /// Balanzas(2) has Red + "3", where none is started.
        /// </summary>
        static List<Balanza> Balanzas(params int[] ids)
        {
            List<Balanza> l = new List<Balanza>();
            foreach (int id in ids)
                l.Add(new Balanza(1, 1, id) { NombreBalanzaMaestra = "Balanza " + id, DireccionLogica = "0" + id, DirIPBalanza = Entorno.Red + (id + 1), TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H });
            return l;
        }

        [Fact]
        public void EnvioFicheroTX_LlegaALaBalanza()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string tx = Path.Combine(entorno.Carpeta, "precios.tx");
            // The record is 12 characters plus 118 zeros, 130 characters in all, ended by CRLF.
            File.WriteAllText(tx, "01L20A000123" + new string('0', 118) + "\r\n");
            Comunicador c = new Comunicador(3, false);
            Comunicador.ResultEnvioFicheros? r = null;
            c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
            c.EnvioFicherosTX(Balanzas(1), new List<string> { tx }, false, false);
            // NotNull checks that the finish event fired before EnvioFicherosTX returned.
            Assert.NotNull(r);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            // Pauses so the scale can write what it received before the file is read.
            Thread.Sleep(500);
            Assert.Contains("01L20A000123", File.ReadAllText(Path.Combine(carpeta, "recibidos.txt")));
        }

        [Fact]
        // Calls made while a TX file send runs are turned away: none of them starts a send of its own.
        public void EnvioFicheroTX_LlamadasDuranteElEnvioNoArrancanOtro()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string tx = Path.Combine(entorno.Carpeta, "precios.tx");
            File.WriteAllText(tx, "01L20A000123" + new string('0', 118) + "\r\n");
            Comunicador c = new Comunicador(3, false);
            int finalizados = 0;
            c.EnvioFicherosFinalizado += (s, e) => finalizados++;
            // Each time the state is 0, the handler makes two nested send calls with no scales. A
            // count of exactly 1 shows that they produced no finish events.
            c.EstadoCambiado += (op, empresa, tienda, balanza, estado) =>
            {
                if (estado == 0)
                {
                    c.EnvioFicherosTX(new List<Balanza>(), new List<string> { tx }, false, false);
                    c.EnvioFicherosTX(new List<Balanza>(), new List<string> { tx }, false, false);
                }
            };
            c.EnvioFicherosTX(Balanzas(1), new List<string> { tx }, false, false);
            Assert.Equal(1, finalizados);
        }

        [Fact]
        public void BalanzaQueNoContesta_SinConexionYAvisoPorCorreo()
        {
            string tx = Path.Combine(entorno.Carpeta, "vacio.tx");
            File.WriteAllText(tx, "02L20A000124" + new string('0', 118) + "\r\n");
            // Counting mails before the send lets the test see only notices from this send.
            int correos = entorno.Smtp.Mensajes.Count;
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultEnvioFicheros? r = null;
            c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
            // No scale is started at Red + "3", so scale 2 must end up in the unconnected list.
            c.EnvioFicherosTX(Balanzas(2), new List<string> { tx }, false, false);
            Assert.Single(r.Value.ListaBalanzasSinConexion);
            Assert.Empty(r.Value.ListaBalanzasCorrectos);
            Assert.True(entorno.Smtp.Mensajes.Count > correos);
            // The newest mail has to name the scale by its NombreBalanzaMaestra.
            Assert.Contains("Balanza 2", entorno.Smtp.Mensajes[entorno.Smtp.Mensajes.Count - 1]);
        }

        [Fact]
        public void AvisoSoloSiError_EnvioCorrectoNoMandaCorreo()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string tx = Path.Combine(entorno.Carpeta, "precios2.tx");
            File.WriteAllText(tx, "01L20A000125" + new string('0', 118) + "\r\n");
            // Switches every notice row to OpcionesEnvio 2 for this test; the finally puts 1 back.
            Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_avisos_email SET OpcionesEnvio = 2");
            try
            {
                int correos = entorno.Smtp.Mensajes.Count;
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultEnvioFicheros? r = null;
                c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
                c.EnvioFicherosTX(Balanzas(1), new List<string> { tx }, false, false);
                Assert.Single(r.Value.ListaBalanzasCorrectos);
                // With option 2 a correct send must leave the mail count exactly as before.
                Assert.Equal(correos, entorno.Smtp.Mensajes.Count);
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_avisos_email SET OpcionesEnvio = 1");
            }
        }

        [Fact]
        // A single-pass run of the file sender ends even when the pass at the try limit reads a
        // full page of 200 queued files.
        public void EnvioFicheros_UnaVueltaConPaginasLlenasTermina()
        {
            // A recursive CTE yields i from 1 to 200, giving ids 900001 to 900200. These are
            // unsent LOGO files with no tries for destination 9-9-9, and the finally removes them
            // by Id > 900000.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO sys_com_ficheros (Id, Tipo, IdDestino, Creado, Enviado, NIntentos) " +
                "WITH RECURSIVE n AS (SELECT 1 AS i UNION ALL SELECT i + 1 FROM n WHERE i < 200) SELECT 900000 + i, 'LOGO', '9-9-9', 1, 0, 0 FROM n");
            ManualResetEvent parar = new ManualResetEvent(false);
            try
            {
                ComunicacionesBalPC.ComunicacionesCS1000.cFicherosSender sender = new ComunicacionesBalPC.ComunicacionesCS1000.cFicherosSender(new FuncionesCom.LogApp("Logs")) { StopEvent = parar };
                // The thread is joined for up to 30 s while the stop event is still unset, so it
                // has to finish on its own in single-pass mode.
                Thread hilo = new Thread(() => sender.SenderThread(true, false));
                hilo.Start();
                Assert.True(hilo.Join(30000));
            }
            finally
            {
                // Setting the stop event in the finally also signals a thread that outlived the
                // join.
                parar.Set();
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM sys_com_ficheros WHERE Id > 900000");
            }
        }

        /// <summary>
        /// Runs one pass of a sender with this identity sending to a master, with a caught-up
        /// destination listed and no article change pending, and counts the orders it left there.
        /// </summary>
        long OrdenesEnLaMaestra(FuncionesCom.ConfiguracionApp.IDENTIDAD identidadEnvio, Action enviar)
        {
            string maestra = Entorno.Esquema + "_maestra";
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder b = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Entorno.Servidor);
            // Creates the scratch master's sys_com_ordenes as a copy of the local one and an empty
            // dat_transacciones in the test schema. The finally drops both.
            Entorno.Ejecutar(Entorno.Servidor, "CREATE DATABASE " + maestra + "; CREATE TABLE " + maestra + ".sys_com_ordenes LIKE " + Entorno.Esquema + ".sys_com_ordenes; " +
                "CREATE TABLE " + Entorno.Esquema + ".dat_transacciones (Tabla varchar(255), Modificado tinyint(1), Enviado tinyint(1), Usuario varchar(50), Dir_IPDestino varchar(255), " +
                "Port int, NIntentos int, Prioridad int, Fecha timestamp NOT NULL default CURRENT_TIMESTAMP)");
            // Identity and Destino are static, so they are saved here and restored in the finally.
            FuncionesCom.ConfiguracionApp.IDENTIDAD identidad = FuncionesCom.ConfiguracionApp.Identidad;
            string destino = FuncionesCom.ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino;
            try
            {
                FuncionesCom.ConfiguracionApp.Identidad = identidadEnvio;
                FuncionesCom.ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino = "Master";
                // listaDestinos is static and shared, so it is changed under a lock on the list
                // itself and cleared in the finally, leaving no destination for later tests.
                lock (ComunicacionesBalPC.ComunicacionesCS1000.cUpdatesSender.listaDestinos)
                    ComunicacionesBalPC.ComunicacionesCS1000.cUpdatesSender.listaDestinos.Add("server=" + b.Server + ";port=" + b.Port + ";database=" + maestra + ";user id=" + b.UserID + ";password=" + b.Password);
                enviar();
                // The orders are counted as soon as enviar returns, so the count covers only work
                // done synchronously in that call.
                return System.Convert.ToInt64(entorno.Valor("SELECT COUNT(*) FROM " + maestra + ".sys_com_ordenes"));
            }
            finally
            {
                FuncionesCom.ConfiguracionApp.Identidad = identidad;
                FuncionesCom.ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino = destino;
                lock (ComunicacionesBalPC.ComunicacionesCS1000.cUpdatesSender.listaDestinos)
                    ComunicacionesBalPC.ComunicacionesCS1000.cUpdatesSender.listaDestinos.Clear();
                Entorno.Ejecutar(Entorno.Servidor, "DROP DATABASE " + maestra + "; DROP TABLE " + Entorno.Esquema + ".dat_transacciones");
            }
        }

        [Fact]
        // A master sending files to masters queues no template regeneration while no article
        // change is pending.
        public void EnvioFicheros_SinCambiosDeArticulos_NoOrdenaRegenerarPlantillas()
        {
            Assert.Equal(0L, OrdenesEnLaMaestra(FuncionesCom.ConfiguracionApp.IDENTIDAD.Master, () =>
                new ComunicacionesBalPC.ComunicacionesCS1000.cFicherosSender(new FuncionesCom.LogApp("Logs")) { StopEvent = new ManualResetEvent(false) }.SenderThread(true, true)));
        }

        [Fact]
        // Nor does a slave sending its transactions to its master.
        public void EnvioTransacciones_SinCambiosDeArticulos_NoOrdenaRegenerarPlantillas()
        {
            Assert.Equal(0L, OrdenesEnLaMaestra(FuncionesCom.ConfiguracionApp.IDENTIDAD.Slave, () =>
                new ComunicacionesBalPC.ComunicacionesCS1000.cUpdatesSender(new FuncionesCom.LogApp("Logs")) { StopEvent = new ManualResetEvent(true) }.SenderThread(true)));
        }

        [Fact]
        // An order passed down to the shop keeps its own value (an initialisation's priority), not
        // its parent's id.
        public void EnviarOrden_LaOrdenDeLaTiendaLlevaSuValor()
        {
            string tienda = Entorno.Esquema + "_tienda";
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder b = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Entorno.Servidor);
            Entorno.Ejecutar(Entorno.Servidor, "CREATE DATABASE " + tienda + "; CREATE TABLE " + tienda + ".sys_com_ordenes LIKE " + Entorno.Esquema + ".sys_com_ordenes");
            try
            {
                // Points shop 1-1's connection fields at the scratch schema, so the order sent
                // below lands where the assertion reads it.
                Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_tienda SET Dir_IP_Publica = @p0, Port = @p1, BaseDatos = @p2, UserDB = @p3, PasswDB = @p4, TimeOutConnection = 30, TipoBase = 'Provider MySQL', Operacion = 'A' WHERE IdEmpresa = 1 AND IdTienda = 1",
                    b.Server, b.Port, tienda, b.UserID, b.Password);
                ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.EnviarOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.INICIALIZACION, FuncionesCom.ConfiguracionApp.IDENTIDAD.Shop, "Tienda", "1-1", "5", "7");
                Assert.Equal("5", System.Convert.ToString(entorno.Valor("SELECT Valor FROM " + tienda + ".sys_com_ordenes WHERE IdOrdenPadre = 7")));
            }
            finally
            {
                Entorno.Ejecutar(Entorno.Servidor, "DROP DATABASE " + tienda);
            }
        }
    }
}
