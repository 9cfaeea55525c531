using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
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
            entorno.Rellenar("dat_articulo");
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_articulo_t_b; INSERT INTO dat_articulo_t_b (IdBalanza, IdEmpresa, IdTienda, IdArticulo, Modificado, Operacion) VALUES (1, 1, 1, 4711, 1, 'M')");
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultComienzoDia? r = null;
            c.ComienzoDiaFinalizado += (s, e) => r = (Comunicador.ResultComienzoDia)s;
            c.ComienzoDia(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } }, false, true, false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Thread.Sleep(500);
            string[] recibidos = File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt"));
            int ini = System.Array.FindLastIndex(recibidos, x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "INI5000");
            Assert.True(ini >= 0);
            Assert.Contains(recibidos.Skip(ini), x => x.Contains("004711"));
            Assert.Contains(recibidos.Skip(ini), x => x.Substring(2, 2) == "P0" && x.Substring(6, 7) == "FIN5000");
            Assert.Equal(0L, System.Convert.ToInt64(entorno.Valor("SELECT COUNT(*) FROM dat_articulo_t_b")));
        }

        [Fact]
        public void ComienzoDia_ConRGISinClienteEnSuConfiguracion()
        {
            // Run from out/DFS beside an RGI whose settings have no CURRENT_CUSTOMER.
            entorno.ArrancarBalanza(Entorno.Red + "2", 3001);
            string rgi = Path.Combine(entorno.Carpeta, "RGI");
            Directory.CreateDirectory(rgi);
            Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "DFS"));
            File.WriteAllText(Path.Combine(rgi, "RGI.exe"), "");
            File.WriteAllText(Path.Combine(rgi, "RGI.exe.config"), "<?xml version=\"1.0\"?><configuration><appSettings></appSettings></configuration>");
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
                Directory.SetCurrentDirectory(entorno.Carpeta);
            }
        }
    }
}
