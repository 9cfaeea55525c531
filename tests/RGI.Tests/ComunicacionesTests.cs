using System.IO;
using System.Linq;
using GeneralIntegration;
using Xunit;

/// <summary>RGI's jobs towards the scales, against the stand-in scale.</summary>
public class ColaOrdenesTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public ColaOrdenesTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Una_orden_de_envio_en_sys_ordenes_rgi_se_recoge_se_borra_y_se_envia_a_la_balanza()
    {
        using (var balanza = new Balanza(b, "127.0.0.11"))
        {
            var diseno = new GeneralConfig();
            diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
                listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER) } });
            diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
            b.Configurar("SEND_DATA", "1");
            // the order as 004's menu leaves it for RGI
            RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES,
                new System.Collections.Generic.List<ComunicacionesBalPC.ComunicacionesL.Balanza> { new ComunicacionesBalPC.ComunicacionesL.Balanza(1, 1, 1) }, AccesoDatosGenerico.Connection);

            b.Arrancar();

            Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM sys_ordenes_rgi")) == 0), b.Log());
            Assert.True(b.Esperar(() => balanza.Recibidos().Length > 0), b.Log());
        }
    }
}
