/*
 * Tests full initialisation of one simulated scale through Comunicador.Inicializar, with the
 * result taken from the InicializacionFinalizada event. The checks cover the order of the records
 * the scale received, segment prices for an article on offer, a retry after the state handler
 * throws, and the turning away of nested calls. recibidos.txt is not cleared between tests, so the
 * order checks use the last matching lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    [Collection("Comunicaciones")]
    public class InicializacionTests
    {
        readonly Entorno entorno;
        public InicializacionTests(Entorno e) { entorno = e; }

        [Fact]
        public void Inicializar_EnviaTablasYEsperaEl30()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultInicializacion? r = null;
            c.InicializacionFinalizada += (s, e) => r = (Comunicador.ResultInicializacion)s;
            List<Balanza> l = new List<Balanza> { new Balanza(1, 1, 1) { NombreBalanzaMaestra = "Balanza 1", DireccionLogica = "01", DirIPBalanza = Entorno.Red + "2", TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } };
            c.Inicializar(l, new List<string>(), false);
            Assert.NotNull(r);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Thread.Sleep(500);
            string[] recibidos = File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt"));
            // INI, the init request that the scale answers with its 30, the tables, FIN
            int kh = Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "KH");
            // FindLastIndex picks the markers of this run over those of earlier runs in the same
            // file. The test then requires INI, then KH, then FIN in that order.
            int ini = Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "INI6000");
            int fin = Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "FIN6000");
            Assert.True(ini >= 0 && ini < kh && kh < fin);
            // Skip(kh).Take(fin - kh) covers lines kh to fin - 1, so a ZH record must fall between
            // the KH and the FIN.
            Assert.Contains(recibidos.Skip(kh).Take(fin - kh), x => x.Substring(2, 2) == "ZH");
        }

        [Fact]
        // An article on offer by segments: the full initialisation sends its segment prices (L5).
        public void Inicializar_EnviaLosPreciosPorSegmento()
        {
            string carpeta = entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo WHERE IdArticulo = 4712; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdTipo, TipoOferta, Operacion) VALUES (1, 4712, 'Pera conferencia', 1.95, 1, 1, 'A'); " +
                "DELETE FROM dat_articulo_segmentos; INSERT INTO dat_articulo_segmentos (IdEmpresa, IdArticulo, IdSegmento, Cantidad, IdTipo, Precio, Operacion) VALUES (1, 4712, 1, 1, 1, 1.50, 'A')");
            entorno.Rellenar("dat_articulo");
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultInicializacion? r = null;
            c.InicializacionFinalizada += (s, e) => r = (Comunicador.ResultInicializacion)s;
            c.Inicializar(new List<Balanza> { new Balanza(1, 1, 1) { NombreBalanzaMaestra = "Balanza 1", DireccionLogica = "01", DirIPBalanza = Entorno.Red + "2", TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, new List<string>(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Thread.Sleep(500);
            string[] recibidos = File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt"));
            int ini = Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "INI6000");
            // Only lines after the last INI are searched. The article id 4712 appears as 004712 at
            // characters 6 to 11 of the L5 line.
            Assert.Contains(recibidos.Skip(ini), x => x.Substring(2, 2) == "L5" && x.Substring(6, 6) == "004712");
        }

        [Fact]
        // A state handler that fails before the scale's first attempt has begun sends the scale to
        // a retry, which initialises it.
        public void Inicializar_FalloDelAvisoDeEstadoAntesDelPrimerIntento_SeReintenta()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultInicializacion? r = null;
            c.InicializacionFinalizada += (s, e) => r = (Comunicador.ResultInicializacion)s;
            bool fallado = false;
            c.EstadoCambiado += (op, empresa, tienda, balanza, estado) =>
            {
                // The flag makes the handler throw only on its first state-0 call; later calls
                // return normally, so the retry can go through.
                if (estado == 0 && !fallado)
                {
                    fallado = true;
                    throw new InvalidOperationException("ventana cerrada");
                }
            };
            c.Inicializar(new List<Balanza> { new Balanza(1, 1, 1) { NombreBalanzaMaestra = "Balanza 1", DireccionLogica = "01", DirIPBalanza = Entorno.Red + "2", TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, new List<string>(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
        }

        [Fact]
        // Calls made while an initialisation runs are turned away: none of them starts a run of its own.
        public void Inicializar_LlamadasDuranteLaInicializacionNoArrancanOtra()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            int finalizadas = 0;
            c.InicializacionFinalizada += (s, e) => finalizadas++;
            // Nested Inicializar calls with empty lists are made on each state-0 notice. A count
            // of exactly 1 shows that none of them finished a run of its own.
            c.EstadoCambiado += (op, empresa, tienda, balanza, estado) =>
            {
                if (estado == 0)
                {
                    c.Inicializar(new List<Balanza>(), new List<string>(), false);
                    c.Inicializar(new List<Balanza>(), new List<string>(), false);
                }
            };
            c.Inicializar(new List<Balanza> { new Balanza(1, 1, 1) { NombreBalanzaMaestra = "Balanza 1", DireccionLogica = "01", DirIPBalanza = Entorno.Red + "2", TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, new List<string>(), false);
            Assert.Equal(1, finalizadas);
        }
    }
}
