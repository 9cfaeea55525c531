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

public class FinDiaTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public FinDiaTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Un_fichero_findia_ord_hace_el_fin_de_dia_de_su_balanza_y_se_consume()
    {
        using (var balanza = new Balanza(b, "127.0.0.12"))
        {
            // the export settings 011 writes (ExportData.xml): no export jobs, end of day on request
            new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) }.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");
            File.WriteAllText(Path.Combine(b.Programa, "findia.ord"), "1-1-1-1\r\n");

            b.Arrancar();

            Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Programa, "findia.ord"))), b.Log());
            Assert.True(b.Esperar(() => balanza.Recibidos().Any(r => r.Contains("KB") || r.Contains("KH"))), b.Log());
        }
    }
}

public class AltaBalanzasTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public AltaBalanzasTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Una_lista_ScaleData_ini_junto_al_fichero_da_de_alta_la_balanza_con_su_ip()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Importacion.Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                                 Importacion.Campo("IdSeccion", 2, 4, FileConfig.TipoDato.INTEGER) } });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "ScaleData.ini"),
            "[DATACONFIG]\r\nipPcAddress=127.0.0.1\r\n[Scale1]\r\nshop=1\r\nname=MOSTRADOR 2\r\nmasterAddress=02\r\nipAddress=127.0.0.13\r\n" +
            "rxPort=3000\r\ntxPort=3001\r\nmodel=LSERIES\r\nconfiguration=1\r\ntypeDisplay=GRAPHIC\r\nsectionsList=1\r\n");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "401;UVA;1\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_balanza WHERE Dir_IP='127.0.0.13'")) == 1), b.Log());
        Assert.Equal("MOSTRADOR 2", b.Escalar("SELECT Nombre FROM dat_balanza WHERE Dir_IP='127.0.0.13'"));
    }
}
