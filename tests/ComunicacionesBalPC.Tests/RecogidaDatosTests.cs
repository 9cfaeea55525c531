/*
 * These tests drive Comunicador against a scale that the shared Entorno fixture starts, then check
 * what reached the database through entorno.Valor. A scale's data comes from its row through
 * FuncionesComunes.ObtenerDatosBalanza. Results come back through the GetDataFinalized event,
 * whose sender is the result struct. The assertions read r.Value as soon as the call returns, so
 * they depend on the event being raised before RecogerDatos returns; otherwise r is still null and
 * .Value throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using FuncionesCom;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    /// <summary>
    /// xUnit runs the classes of the "Comunicaciones" collection one at a time, so their scales,
    /// ports and database rows do not overlap.
    /// </summary>
    [Collection("Comunicaciones")]
    public class RecogidaDatosTests
    {
        readonly Entorno entorno;
        public RecogidaDatosTests(Entorno e) { entorno = e; }

        // The scale as the programs hand it over: its row of dat_balanza.
        static Balanza Balanza1()
        {
            return FuncionesComunes.ObtenerDatosBalanza(new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H }, ConfiguracionApp.CONEXION_UPICKER, new LogApp("Logs"));
        }

        [Fact]
        public void RecogerDatos_LotesDeLaBalanzaALaBase()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            Balanza b = Balanza1();
            Comunicador.ResultRecogidaDatos? r = null;
            c.GetDataFinalized += (s, e) => r = (Comunicador.ResultRecogidaDatos)s;
            c.RecogerDatos(new List<Balanza> { b }, Comunicador.Campo.Lotes, Comunicador.TipoPeticion.TODOS, 0);
            // Exactly one scale, the one passed in, must end in the correct list.
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Assert.Equal(321, Convert.ToInt32(entorno.Valor("SELECT IdLote FROM dat_balanzas_lotes WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1")));
        }

        [Fact]
        public void RecogerDatos_BalanzasDeOtroTipoNoBloqueanLaRecogida()
        {
            // Scales of a type that is not collected are finished at once; more of them than there
            // are threads must still end the run.
            List<Balanza> balanzas = new List<Balanza>();
            // The loop uses <=, so it adds NUMBER_THREADS + 1 scales, one more than there are
            // threads. With 4 threads, for example, there are 5 scales.
            for (int i = 0; i <= ConfiguracionApp.NUMBER_THREADS; i++)
                balanzas.Add(new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L });
            Comunicador c = new Comunicador(1, false);
            // The thread is a background thread, so a collection that hangs cannot keep the test
            // process alive once Join gives up.
            Thread hilo = new Thread(() => c.RecogerDatos(balanzas, Comunicador.Campo.Lotes, Comunicador.TipoPeticion.TODOS, 0)) { IsBackground = true };
            hilo.Start();
            // Join returns false if the thread is still running after 30 s, which fails the test
            // instead of blocking it.
            Assert.True(hilo.Join(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void GetLabelDesign_DevuelveLosDiseniosDeLaBalanza()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            Comunicador c = new Comunicador(1, false);
            string disenios = c.GetLabelDesign(Balanza1(), true, 0, Entorno.Red + "1");
            Assert.Contains("01" + "4R000001DISENIO PRUEBA", disenios);
        }
    }
}
