using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    [CollectionDefinition("Comunicaciones")]
    public class ColeccionComunicaciones : ICollectionFixture<Entorno> { }

    [Collection("Comunicaciones")]
    public class EnvioTests
    {
        readonly Entorno entorno;
        public EnvioTests(Entorno e) { entorno = e; }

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
            File.WriteAllText(tx, "01L20A000123" + new string('0', 118) + "\r\n");
            Comunicador c = new Comunicador(3, false);
            Comunicador.ResultEnvioFicheros? r = null;
            c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
            c.EnvioFicherosTX(Balanzas(1), new List<string> { tx }, false, false);
            Assert.NotNull(r);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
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
            int correos = entorno.Smtp.Mensajes.Count;
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultEnvioFicheros? r = null;
            c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
            c.EnvioFicherosTX(Balanzas(2), new List<string> { tx }, false, false);
            Assert.Single(r.Value.ListaBalanzasSinConexion);
            Assert.Empty(r.Value.ListaBalanzasCorrectos);
            Assert.True(entorno.Smtp.Mensajes.Count > correos);
            Assert.Contains("Balanza 2", entorno.Smtp.Mensajes[entorno.Smtp.Mensajes.Count - 1]);
        }

        [Fact]
        public void AvisoSoloSiError_EnvioCorrectoNoMandaCorreo()
        {
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string tx = Path.Combine(entorno.Carpeta, "precios2.tx");
            File.WriteAllText(tx, "01L20A000125" + new string('0', 118) + "\r\n");
            Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_avisos_email SET OpcionesEnvio = 2");
            try
            {
                int correos = entorno.Smtp.Mensajes.Count;
                Comunicador c = new Comunicador(1, false);
                Comunicador.ResultEnvioFicheros? r = null;
                c.EnvioFicherosFinalizado += (s, e) => r = (Comunicador.ResultEnvioFicheros)s;
                c.EnvioFicherosTX(Balanzas(1), new List<string> { tx }, false, false);
                Assert.Single(r.Value.ListaBalanzasCorrectos);
                Assert.Equal(correos, entorno.Smtp.Mensajes.Count);
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "UPDATE dat_avisos_email SET OpcionesEnvio = 1");
            }
        }
    }
}
