using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using FuncionesCom;
using MySql.Data.MySqlClient;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    [Collection("Comunicaciones")]
    public class VentasTests
    {
        readonly Entorno entorno;
        public VentasTests(Entorno e) { entorno = e; }

        // One HV ticket of balanza 3: ticket 101, seller 1, total 4.70: article 4711, weighed,
        // 2.000 kg at 2.35, VAT 10.00 (second line empty).
        static string Ventas(string carpeta)
        {
            string f = Path.Combine(carpeta, "ventas_balanza3.txt");
            File.WriteAllText(f, Hv(101) + "\r\n");
            return f;
        }

        // operacion: the line's operation code (0 weighed, 6 unit sale).
        static string Hv(int ticket, string operacion = "0")
        {
            return "HV" + ticket.ToString("000000") + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
                + "004711" + operacion + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000"
                + new string('0', 39) + "0" + DateTime.Now.ToString("yyMMddHHmm");
        }

        static List<Balanza> Balanza3()
        {
            return new List<Balanza> { new Balanza(1, 1, 3) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } };
        }

        object Esperar(string sql)
        {
            for (int i = 0; i < 100; i++)
            {
                object o = entorno.Valor(sql);
                if (o != null && o != DBNull.Value) return o;
                Thread.Sleep(200);
            }
            return null;
        }

        [Fact]
        // The sales are asked for (P0 ASK) by the end of day itself: RecogidaVentas asks a
        // traditional scale only once the sniffer has seen it knock, and the sniffer can't listen
        // here (raw socket), so the ticket path is run through FinDia.
        public void FinDia_VentasCierreYTotalesF9()
        {
            entorno.ArrancarBalanza(Entorno.Red + "4", 3003, Ventas(entorno.Carpeta));
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultFinDia? r = null;
            c.FinDiaFinalizado += (s, e) => r = (Comunicador.ResultFinDia)s;
            c.FinDia(Balanza3(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_fin_de_dia WHERE IdBalanzaMaestra = 3 ORDER BY IdFinDeDia DESC LIMIT 1")));
            string ticket = " FROM dat_ticket_cabecera c JOIN {0} x ON c.IdEmpresa = x.IdEmpresa AND c.IdTienda = x.IdTienda AND c.IdBalanzaMaestra = x.IdBalanzaMaestra AND c.IdTicket = x.IdTicket WHERE c.IdBalanzaMaestra = 3 AND c.NumTicket = 101";
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar(string.Format("SELECT c.ImporteTotal" + ticket, "dat_ticket_cabecera"))));
            Assert.Equal(4711, Convert.ToInt32(Esperar(string.Format("SELECT x.IdArticulo" + ticket, "dat_ticket_linea"))));
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar(string.Format("SELECT x.ImporteFormaPago" + ticket, "dat_ticket_forma_pago"))));
        }

        [Fact]
        // Collect sales (once) from a traditional scale. The code asks such a scale for its sales
        // only when the sniffer has seen it knock at the PC, and the sniffer can't listen here (raw
        // socket). What runs is the rest: the scale is not asked, the no-sales timer counts it as
        // done after 12 s, and GuardadoVentas saves the ticket files that wait in Sales_Files\Tickets.
        public void RecogidaVentas_BalanzaTradicional_SinSnifferGuardaLosTicketsEnEspera()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "4", 3003, Ventas(entorno.Carpeta));
            string recibidos = Path.Combine(carpeta, "recibidos.txt");
            long antes = File.Exists(recibidos) ? new FileInfo(recibidos).Length : 0;
            Directory.CreateDirectory(DatosComunes.Path_Tickets);
            File.WriteAllText(DatosComunes.Path_Tickets + DateTime.Now.ToString("yyyyMMddHHmmss") + "_000000000103_1_1_3_.txt",
                ("03" + Hv(103)).PadRight(130, '0') + "\r\n");
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultRecogidaVentas? r = null;
            c.RecogidaVentasFinalizada += (s, e) => r = (Comunicador.ResultRecogidaVentas)s;
            c.RecogidaVentas(Balanza3());
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 3 AND NumTicket = 103")));
            Assert.Equal(antes, File.Exists(recibidos) ? new FileInfo(recibidos).Length : 0);
        }

        [Fact]
        // Collect sales from a PC-type scale: its own database (at its dat_balanza Dir_IP, Port,
        // BaseDatos) is read without the sniffer; the tickets not yet collected go to the shop's
        // tables and are marked as collected on the scale.
        public void RecogidaVentas_BalanzaPC_TicketsDeSuBaseALaTienda()
        {
            ConBalanzaPC(cadenaPC =>
            {
                TicketPC(cadenaPC, 1, 201);
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultRecogidaVentas? r = null;
                c.RecogidaVentasFinalizada += (s, e) => r = (Comunicador.ResultRecogidaVentas)s;
                c.RecogidaVentas(BalanzaPC());
                Assert.Single(r.Value.ListaBalanzasCorrectos);
                string ticket = " FROM dat_ticket_cabecera c JOIN {0} x ON c.IdEmpresa = x.IdEmpresa AND c.IdTienda = x.IdTienda AND c.IdBalanzaMaestra = x.IdBalanzaMaestra AND c.IdTicket = x.IdTicket WHERE c.IdBalanzaMaestra = 4 AND c.NumTicket = 201";
                Assert.Equal(9.40m, Convert.ToDecimal(entorno.Valor(string.Format("SELECT c.ImporteTotal" + ticket, "dat_ticket_cabecera"))));
                Assert.Equal(4711, Convert.ToInt32(entorno.Valor(string.Format("SELECT x.IdArticulo" + ticket, "dat_ticket_linea"))));
                Assert.Equal(9.40m, Convert.ToDecimal(entorno.Valor(string.Format("SELECT x.ImporteFormaPago" + ticket, "dat_ticket_forma_pago"))));
                Assert.Equal(0, Convert.ToInt32(entorno.Valor("SELECT Modificado FROM " + Entorno.Esquema + "_pc.dat_ticket_cabecera WHERE NumTicket = 201")));
                // a second collection, with no new sales, ends as correct too
                c.RecogidaVentas(BalanzaPC());
                Assert.Single(r.Value.ListaBalanzasCorrectos);
            });
        }

        [Fact]
        // A traceability record corrected on the PC-type scale while the shop writes its copy (a
        // trigger on the shop's table makes the correction then) stays marked as changed on the
        // scale, so a later collection, one with no new sales, brings the correction.
        public void RecogidaVentas_BalanzaPC_UnaTrazaCorregidaDuranteLaCopiaLlegaDespues()
        {
            ConBalanzaPC(cadenaPC =>
            {
                TicketPC(cadenaPC, 7, 207);
                Entorno.Ejecutar(cadenaPC, "INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, NombreElemAsociado, IdClase, DireccionLogica, Modificado, Operacion, Usuario, TimeStamp) " +
                    "VALUES (1, 31, 'Lote 31', 1, 'ES01', 1, 'A', 'balanza', '2020-01-01 10:00:00')");
                Entorno.Ejecutar(entorno.Cadena, "CREATE TRIGGER correccion AFTER INSERT ON dat_elem_asociado FOR EACH ROW UPDATE " + Entorno.Esquema +
                    "_pc.dat_elem_asociado SET NombreElemAsociado = 'Lote 31 corregido' WHERE IdElemAsociado = NEW.IdElemAsociado");
                try { new Comunicador(1, false).RecogidaVentas(BalanzaPC()); }
                finally { Entorno.Ejecutar(entorno.Cadena, "DROP TRIGGER correccion"); }
                new Comunicador(1, false).RecogidaVentas(BalanzaPC());
                Assert.Equal("Lote 31 corregido", entorno.Valor("SELECT NombreElemAsociado FROM dat_elem_asociado WHERE IdElemAsociado = 31"));
            });
        }

        [Fact]
        // Collect sales from the shop's own PC (a store with no master scale): its tickets reach the
        // shop and are marked as collected on it, lines included.
        public void RecogidaVentas_PCDeTienda_TicketsALaTienda()
        {
            ConBalanzaPC(cadenaPC =>
            {
                MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Entorno.Servidor);
                TicketPC(cadenaPC, 5, 205);
                Comunicador.ResultRecogidaVentas r = RecogidaPCDeTienda(b.Server, b.Port.ToString(), Entorno.Esquema + "_pc");
                Assert.Single(r.ListaBalanzasCorrectos);
                Assert.Equal(0, Convert.ToInt32(entorno.Valor("SELECT Modificado FROM " + Entorno.Esquema + "_pc.dat_ticket_linea WHERE IdTicket = 5")));
            });
        }

        [Fact]
        // A shop PC that does not answer ends as without connection; the collection still finishes.
        public void RecogidaVentas_PCDeTiendaQueNoContesta_SinConexion()
        {
            Assert.Single(RecogidaPCDeTienda(Entorno.Red + "9", "9", "nada").ListaBalanzasSinConexion);
        }

        /// <summary>Collects the sales of the PC of shop 1, whose database is given in its dat_tienda row.</summary>
        Comunicador.ResultRecogidaVentas RecogidaPCDeTienda(string ip, string puerto, string baseDatos)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Entorno.Servidor);
            Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_tienda SET Dir_IP = @p0, Dir_IP_Publica = @p0, Port = @p1, BaseDatos = @p2, UserDB = @p3, PasswDB = @p4, TipoBase = @p5 WHERE IdTienda = 1",
                ip, puerto, baseDatos, b.UserID, b.Password, AccesoDatosGenerico.PROVIDER_MYSQL);
            try
            {
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultRecogidaVentas? r = null;
                c.RecogidaVentasFinalizada += (s, e) => r = (Comunicador.ResultRecogidaVentas)s;
                c.RecogidaVentas(new List<Balanza> { new Balanza(1, 1, -1) { TipoBalanza = Balanza.TIPO_BALANZA.PC } });
                return r.Value;
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_tienda SET Dir_IP = NULL, Dir_IP_Publica = NULL, Port = NULL, BaseDatos = NULL, UserDB = NULL, PasswDB = NULL, TipoBase = NULL WHERE IdTienda = 1");
            }
        }

        [Fact]
        // Continuous collection keeps reading the PC-type scale: a ticket made on it after the first
        // pass still reaches the shop, until the collection is cancelled. The traditional scale
        // beside it counts as correct from its connection test and, with no sniffer, is never asked.
        public void RecogidaVentasContinua_BalanzaPC_HastaCancelar()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "4", 3003, Ventas(entorno.Carpeta));
            string recibidos = Path.Combine(carpeta, "recibidos.txt");
            long antes = File.Exists(recibidos) ? new FileInfo(recibidos).Length : 0;
            ConBalanzaPC(cadenaPC =>
            {
                TicketPC(cadenaPC, 2, 202);
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultRecogidaVentas? r = null;
                c.RecogidaVentasFinalizada += (s, e) => r = (Comunicador.ResultRecogidaVentas)s;
                List<Balanza> balanzas = BalanzaPC();
                balanzas.AddRange(Balanza3());
                Thread hilo = new Thread(() => c.RecogidaVentasContinua(balanzas));
                hilo.Start();
                Assert.NotNull(Esperar("SELECT IdTicket FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 4 AND NumTicket = 202"));
                TicketPC(cadenaPC, 3, 203);
                Assert.NotNull(Esperar("SELECT IdTicket FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 4 AND NumTicket = 203"));
                Assert.True(hilo.IsAlive);
                c.CancelarOperacion(Comunicador.Operacion.RECOGIDA_VENTAS);
                Assert.True(hilo.Join(TimeSpan.FromSeconds(30)));
                Assert.Equal(2, r.Value.ListaBalanzasCorrectos.Count);
                Assert.Equal(antes, File.Exists(recibidos) ? new FileInfo(recibidos).Length : 0);
            });
        }

        [Fact]
        // A second call while the continuous collection runs is turned away and leaves the running
        // collection as it was, so that a cancel still stops it.
        public void RecogidaVentasContinua_UnaSegundaLlamadaNoLaDejaSinCancelar()
        {
            ConBalanzaPC(cadenaPC =>
            {
                TicketPC(cadenaPC, 5, 205);
                Comunicador c = new Comunicador(1, false);
                Thread hilo = new Thread(() => c.RecogidaVentasContinua(BalanzaPC())) { IsBackground = true };
                hilo.Start();
                Assert.NotNull(Esperar("SELECT IdTicket FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 4 AND NumTicket = 205"));
                c.RecogidaVentasContinua(BalanzaPC());
                c.CancelarOperacion(Comunicador.Operacion.RECOGIDA_VENTAS);
                Assert.True(hilo.Join(TimeSpan.FromSeconds(30)));
            });
        }

        [Fact]
        // End of day of a shop's PC (PC type, no master scale: -1): the tickets of its database,
        // named in its dat_tienda row, go to the shop, and the close is stored for the shop with
        // -1 as the scale.
        public void FinDia_PCDeTienda_VentasYCierreDeLaTienda()
        {
            ConBalanzaPC(cadenaPC =>
            {
                TicketPC(cadenaPC, 6, 206);
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultFinDia? r = null;
                c.FinDiaFinalizado += (s, e) => r = (Comunicador.ResultFinDia)s;
                c.FinDia(new List<Balanza> { new Balanza(1, 1, -1) { TipoBalanza = Balanza.TIPO_BALANZA.PC } }, false);
                Assert.Single(r.Value.ListaBalanzasCorrectos);
                Assert.NotNull(entorno.Valor("SELECT IdTicket FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 4 AND NumTicket = 206"));
                Assert.NotNull(entorno.Valor("SELECT IdFinDeDia FROM dat_fin_de_dia WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanzaMaestra = -1"));
            }, true);
        }

        [Fact]
        // A ticket file whose line is too short for its record type goes to the error folder, and
        // the ticket waiting beside it is still saved.
        public void GuardadoVentas_FicheroConLineaCorta_NoDetieneLosDemas()
        {
            string sello = DateTime.Now.ToString("yyyyMMddHHmmss");
            string malo = sello + "_000000000104_1_1_3_.txt";
            EnEspera(malo, "03");
            EnEspera(sello + "_000000000105_1_1_3_.txt", "03" + Hv(105));
            ConGuardado(() =>
            {
                Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 3 AND NumTicket = 105")));
                Assert.True(File.Exists(DatosComunes.Path_Tickets_Err + malo));
            });
        }

        [Fact]
        // A unit sale (operation 6) is saved as a sale: its amount stays positive.
        public void GuardadoVentas_VentaPorUnidades_NoEsDevolucion()
        {
            EnEspera(DateTime.Now.ToString("yyyyMMddHHmmss") + "_000000000106_1_1_3_.txt", "03" + Hv(106, "6"));
            ConGuardado(() => Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT x.Importe FROM dat_ticket_cabecera c JOIN dat_ticket_linea x ON c.IdEmpresa = x.IdEmpresa AND c.IdTienda = x.IdTienda " +
                "AND c.IdBalanzaMaestra = x.IdBalanzaMaestra AND c.IdTicket = x.IdTicket WHERE c.IdBalanzaMaestra = 3 AND c.NumTicket = 106"))));
        }

        /// <summary>A ticket file waiting in Sales_Files\Tickets, as the collections leave it.</summary>
        static void EnEspera(string nombre, string linea)
        {
            Directory.CreateDirectory(DatosComunes.Path_Tickets);
            File.WriteAllText(DatosComunes.Path_Tickets + nombre, linea + "\r\n");
        }

        /// <summary>Runs the check while the sales saver of balanza 3 works through the waiting files.</summary>
        static void ConGuardado(Action prueba)
        {
            GuardadoVentas g = new GuardadoVentas(new LogApp("Logs"), new List<Balanza> { FuncionesComunes.ObtenerDatosBalanza(Balanza3()[0], ConfiguracionApp.CONEXION_UPICKER, new LogApp("Logs")) });
            g.Start();
            try
            {
                prueba();
            }
            finally
            {
                g.Stop(false);
            }
        }

        static List<Balanza> BalanzaPC()
        {
            return new List<Balanza> { new Balanza(1, 1, 4) { NombreBalanzaMaestra = "Balanza PC", TipoBalanza = Balanza.TIPO_BALANZA.PC } };
        }

        static void TicketPC(string cadenaPC, int id, int num)
        {
            Entorno.Ejecutar(cadenaPC, "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, TipoVenta, EstadoTicket, ImporteTotal, Fecha, Modificado, Operacion) " +
                "VALUES (1, 1, 4, 0, @p0, @p1, 0, 0, 9.40, NOW(), 1, 'A'); " +
                "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, IdArticulo, Importe, Modificado, Operacion) VALUES (1, 1, 4, 0, @p0, 1, 0, 4711, 9.40, 1, 'A'); " +
                "INSERT INTO dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdFormaPago, NumTicket, TipoVenta, ImporteFormaPago, Modificado, Operacion) VALUES (1, 1, 4, 0, @p0, 1, @p1, 0, 9.40, 1, 'A')", id, num);
        }

        /// <summary>
        /// A PC-type scale (balanza 4): its database is a schema of its own with the sales tables,
        /// named in its dat_balanza row (or, for the shop's PC, in the shop's dat_tienda row); both go at the end.
        /// </summary>
        void ConBalanzaPC(Action<string> prueba, bool tienda = false)
        {
            string esquema = Entorno.Esquema + "_pc";
            string cadenaPC = Entorno.Servidor + ";database=" + esquema;
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Entorno.Servidor);
            Entorno.Ejecutar(Entorno.Servidor, "CREATE DATABASE " + esquema);
            try
            {
                foreach (string t in new[] { "dat_ticket_cabecera", "dat_ticket_linea", "dat_ticket_forma_pago", "dat_operacion_contra_cajon",
                    "dat_albaran_cabecera", "dat_albaran_linea", "dat_factura_cabecera", "dat_factura_linea", "dat_elem_asociado", "dat_ticket_max_num_ticket", "sys_com_ordenes" })
                    Entorno.Ejecutar(cadenaPC, "CREATE TABLE " + t + " LIKE " + Entorno.Esquema + "." + t);
                Entorno.Ejecutar(entorno.Cadena, tienda ? "UPDATE dat_tienda SET Dir_IP = @p0, Dir_IP_Publica = @p0, Port = @p1, BaseDatos = @p2, UserDB = @p3, PasswDB = @p4, TipoBase = @p5 WHERE IdTienda = 1"
                    : "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP, Dir_IP_Publica, Port, BaseDatos, UserDB, PasswDB, TipoBase, ActivedScale, BalanzaTradicional, IdConfiguracion, Operacion) " +
                    "VALUES (1, 1, 4, 'Balanza PC', @p0, @p0, @p1, @p2, @p3, @p4, @p5, 1, 0, 1, 'A')", b.Server, (int)b.Port, esquema, b.UserID, b.Password, AccesoDatosGenerico.PROVIDER_MYSQL);
                prueba(cadenaPC);
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanza WHERE IdBalanza = 4; UPDATE dat_tienda SET Dir_IP = NULL, Dir_IP_Publica = NULL, Port = NULL, BaseDatos = NULL, UserDB = NULL, PasswDB = NULL, TipoBase = NULL WHERE IdTienda = 1");
                Entorno.Ejecutar(Entorno.Servidor, "DROP DATABASE IF EXISTS " + esquema);
            }
        }
    }
}
