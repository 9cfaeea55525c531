/*
 * Drives RGI.exe end to end as a separate process. Each fact lays out its inputs in the fixture's
 * folder and schema: an import design in LineData.xml, export settings in ExportData.xml,
 * appSettings through Configurar, rows inserted with Escalar, and order files or queued orders. It
 * then calls Arrancar and polls for the outcome in the database, in files RGI writes under
 * Programa, in its log, or in what a Balanza object reports through Recibidos. Every class takes
 * BaseRgi as its class fixture, so facts of one class share one schema, one program folder and one
 * running RGI, which the next Arrancar kills. Polls go through BaseRgi.Esperar, which checks four
 * times a second, treats an exception in the condition as not yet true, and throws with the log as
 * soon as RGI exits.
 */
using System.IO;
using System.Linq;
using GeneralIntegration;
using Xunit;

/// <summary>RGI's jobs towards the scales, against the stand-in scale.</summary>
public class ColaOrdenesTests : IClassFixture<BaseRgi>
{
    /// <summary>
    /// Shared by both facts below: the schema and folder keep whatever the first fact leaves, and
    /// the RGI it started keeps running until the next Arrancar or the fixture's Dispose.
    /// </summary>
    private readonly BaseRgi b;
    public ColaOrdenesTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Una_orden_de_envio_en_sys_ordenes_rgi_se_recoge_se_borra_y_se_envia_a_la_balanza()
    {
        using (var balanza = new Balanza(b, "127.0.14.11"))
        {
            var diseno = new GeneralConfig();
            // PATH_FILE is joined with a backslash; Arrancar's default MONO_IOMAP=all lets Mono
            // map such Windows-style separators onto the Linux folder.
            diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
                listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER) } });
            // The fixture's copy loop skipped every file ending in Data.xml, so no built
            // LineData.xml is copied in beside this one.
            diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
            // Configurar also points cnnString at the fixture's schema. The order below goes
            // through AccesoDatosGenerico, which the fixture's constructor pointed at that same
            // schema, so the order lands where RGI is configured to look.
            b.Configurar("SEND_DATA", "1");
            // the order as 004's menu leaves it for RGI
            RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES,
                new System.Collections.Generic.List<ComunicacionesBalPC.ComunicacionesL.Balanza> { new ComunicacionesBalPC.ComunicacionesL.Balanza(1, 1, 1) }, AccesoDatosGenerico.CreateConnection(null));

            // Started only after the order is queued, so the pending order is already in place
            // when RGI begins.
            b.Arrancar();

            // An empty sys_ordenes_rgi shows the order was picked up and deleted; a failing query
            // counts as not yet, and the log becomes the failure message.
            Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM sys_ordenes_rgi")) == 0), b.Log());
            // A second, separate wait: removal from the queue and delivery to the scale are
            // checked in that order, each with up to 60 seconds.
            Assert.True(b.Esperar(() => balanza.Recibidos().Length > 0), b.Log());
        }
    }

    [Fact]
    public void Tras_un_envio_el_resultado_del_dia_se_escribe_en_su_carpeta_aunque_no_exista()
    {
        using (var balanza = new Balanza(b, "127.0.14.16"))
        {
            var diseno = new GeneralConfig();
            diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
                listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER) } });
            diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
            // RESULT_PATH relies on the same backslash mapping as PATH_FILE. The resultados folder
            // is not created here, so only RGI can create it.
            b.Configurar("SEND_DATA", "1", "RESULT_PATH", b.Programa + "\\resultados");
            RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES,
                new System.Collections.Generic.List<ComunicacionesBalPC.ComunicacionesL.Balanza> { new ComunicacionesBalPC.ComunicacionesL.Balanza(1, 1, 1) }, AccesoDatosGenerico.CreateConnection(null));

            // Kills the RGI the other fact may have left running before starting a fresh one.
            b.Arrancar();

            string carpeta = Path.Combine(b.Programa, "resultados");
            // Up to 120 seconds, which is 480 polls of 250 ms. The Exists check short-circuits an
            // absent folder to false, and exactly one Result_*.txt is required.
            Assert.True(b.Esperar(() => Directory.Exists(carpeta) && Directory.GetFiles(carpeta, "Result_*.txt").Length == 1, 120), b.Log());
        }
    }
}

public class ReintentoBalanzaTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public ReintentoBalanzaTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Una_balanza_sin_conexion_se_reintenta_y_recibe_el_envio_cuando_vuelve()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER) } });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "1");
        b.Escalar("UPDATE dat_empresa SET Dir_IP='127.0.14.1' WHERE IdEmpresa=1; UPDATE dat_balanza SET Dir_IP='127.0.14.14' WHERE IdBalanza=1");
        RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES,
            new System.Collections.Generic.List<ComunicacionesBalPC.ComunicacionesL.Balanza> { new ComunicacionesBalPC.ComunicacionesL.Balanza(1, 1, 1) }, AccesoDatosGenerico.CreateConnection(null));

        b.Arrancar();

        // no scale listens yet: the send ends without connection and the ping thread starts
        Assert.True(b.Esperar(() => b.Log().Contains("Se inicia el hilo Ping Import")), b.Log());
        // Created only once the log shows the ping thread started, so the recovery awaited next
        // comes from that thread's retries rather than from the first send.
        using (var balanza = new Balanza(b, "127.0.14.14"))
        {
            // 90 seconds instead of the default 60 for the reconnection; delivery is then checked
            // on its own.
            Assert.True(b.Esperar(() => b.Log().Contains("Recuperada conexión"), 90), b.Log());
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
        using (var balanza = new Balanza(b, "127.0.14.12"))
        {
            // the export settings 011 writes (ExportData.xml): no export jobs, end of day on request
            new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) }.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            // SEND_DATA is off, so the messages the scale reports are expected to come from the
            // day-end request, which BRING_SALES and END_OF_DAY switch on.
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");
            // Written in the program folder itself, not in Entrada, and before the start.
            File.WriteAllText(Path.Combine(b.Programa, "findia.ord"), "1-1-1-1\r\n");

            b.Arrancar();

            // The file's disappearance shows RGI consumed it; the scale's traffic is then polled
            // for a KB or KH message.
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
        // Three fields, the third being the section; the ART.TXT line below follows that layout:
        // article 401, description UVA, section 1.
        diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Importacion.Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                                 Importacion.Campo("IdSeccion", 2, 4, FileConfig.TipoDato.INTEGER) } });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        // The scale list goes into Entrada beside ART.TXT, the import file the design points at.
        File.WriteAllText(Path.Combine(b.Entrada, "ScaleData.ini"),
            "[DATACONFIG]\r\nipPcAddress=127.0.14.1\r\n[Scale1]\r\nshop=1\r\nname=MOSTRADOR 2\r\nmasterAddress=02\r\nipAddress=127.0.14.13\r\n" +
            "rxPort=3000\r\ntxPort=3001\r\nmodel=LSERIES\r\nconfiguration=1\r\ntypeDisplay=GRAPHIC\r\nsectionsList=1\r\n");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "401;UVA;1\r\n");

        b.Arrancar();

        // The new scale is found by its address. The count must be exactly one, so a duplicated
        // registration also fails.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_balanza WHERE Dir_IP='127.0.14.13'")) == 1), b.Log());
        // Escalar returns object; Assert.Equal compares it with the string, so the column must
        // come back as exactly that text.
        Assert.Equal("MOSTRADOR 2", b.Escalar("SELECT Nombre FROM dat_balanza WHERE Dir_IP='127.0.14.13'"));
    }
}

public class VentasTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public VentasTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Las_ventas_recogidas_en_el_fin_de_dia_se_exportan_a_un_fichero_BL0_de_su_carpeta()
    {
        // one HV ticket of the scale: ticket 101, article 4711 weighed, 2.000 kg at 2.35, total 4.70
        string hv = "HV" + "000101" + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
            + "004711" + "0" + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000"
            + new string('0', 39) + "0" + System.DateTime.Now.ToString("yyMMddHHmm");
        // The third argument is the ticket line, terminated with CRLF, that the scale object is
        // handed for RGI to collect.
        using (var balanza = new Balanza(b, "127.0.14.15", hv + "\r\n"))
        {
            // Every field list gets the same empty array rather than being left unset; only name,
            // type and folder carry values.
            var vacio = new FileConfigExport.Field[0];
            var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
            exportacion.lstFileConfigExport.Add(new FileConfigExport { exportName = "BL0", exportationFileType = FileConfigExport.TypeExportation.DIBALCOM_BL0,
                PATH_FILE = b.Programa + "\\export", listFieldsHeader = vacio, listFieldsLine = vacio, listFieldsPaymentMode = vacio, listFieldsFileName = vacio,
                listFieldsFileExtension = vacio, listFieldsFileNameAccumulate = vacio, listFieldsFileExtensionAccumulate = vacio, listFieldsAccumulateTotal = vacio,
                listFieldsAccumulateArticle = vacio, listFieldsTraceability = vacio });
            exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");
            // As in FinDiaTests, sales collection and end of day are on, and findia.ord requests
            // the day-end.
            File.WriteAllText(Path.Combine(b.Programa, "findia.ord"), "1-1-1-1\r\n");

            b.Arrancar();

            string carpeta = Path.Combine(b.Programa, "export");
            // Up to 120 seconds for exactly one BL0*.TOT. A leftover file in export would break
            // the count, which is why the next fact clears that folder.
            Assert.True(b.Esperar(() => Directory.Exists(carpeta) && Directory.GetFiles(carpeta, "BL0*.TOT").Length == 1, 120), b.Log());
            Assert.Contains("4711", File.ReadAllText(Directory.GetFiles(carpeta, "BL0*.TOT")[0]));
        }
    }

    /// <summary>
    /// Existing export and balanza folders are removed, so the rerun below starts without the BL0
    /// file and scale folder of an earlier run on this fixture.
    /// </summary>
    [Fact]
    public void Un_fecha_asc_vacio_no_impide_exportar_las_ventas_a_BL0()
    {
        // the ticket of the case above, again unsold at the scale (its folder) and with no file yet
        foreach (string d in new[] { "export", "balanza" })
            if (Directory.Exists(Path.Combine(b.Programa, d))) Directory.Delete(Path.Combine(b.Programa, d), true);
        Directory.CreateDirectory(Path.Combine(b.Programa, "ExportFecha"));
        File.WriteAllText(Path.Combine(b.Programa, "ExportFecha", "fecha.asc"), "");
        // Reruns the other fact's body, including its Arrancar, which kills any RGI left running.
        // The finally removes fecha.asc even on failure so it does not stay in the shared folder.
        try { Las_ventas_recogidas_en_el_fin_de_dia_se_exportan_a_un_fichero_BL0_de_su_carpeta(); }
        finally { File.Delete(Path.Combine(b.Programa, "ExportFecha", "fecha.asc")); }
    }
}

/// <summary>The journal (JOUR.DAT) of the PRIDATIA customer (20): a refund ticket keeps its minus.</summary>
public class VentasDiarioTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public VentasDiarioTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Una_devolucion_se_escribe_en_el_diario_con_su_importe_negativo()
    {
        // A ticket header with a negative total and Exportado 0. No scale is involved: the export
        // works only from rows already in the schema.
        b.Escalar("INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, TipoVenta, Tipo, IdVendedor, ImporteTotal, Fecha, NumLineas, Exportado) " +
                  "VALUES (1, 1, 1, 1, 501, 42, 0, 'T', 1, -3.45, NOW(), 1, 0)");
        // Its one line: a weight of -1.5 at 2.30 gives the amount -3.45, matching the header's
        // total.
        b.Escalar("INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, Comportamiento, Peso, Precio, Importe, IdSeccion) " +
                  "VALUES (1, 1, 1, 1, 501, 1, 0, 0, 4712, 'PERA', 1, -1.5, 2.30, -3.45, 1)");
        var vacio = new FileConfigExport.Field[0];
        var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
        // A CUSTOM export: the file name field is NOREPLACE with the text JOUR in lenght, and the
        // header writes NumTicket as an INTEGER of width 6.
        exportacion.lstFileConfigExport.Add(new FileConfigExport { exportName = "JOUR", exportationFileType = FileConfigExport.TypeExportation.CUSTOM, PATH_FILE = b.Programa + "\\diario",
            listFieldsFileName = new[] { new FileConfigExport.Field { name = "Nombre", type = "NOREPLACE", lenght = "JOUR" } }, listFieldsHeader = new[] { new FileConfigExport.Field { name = "NumTicket", type = "INTEGER", lenght = 6 } },
            listFieldsLine = vacio, listFieldsPaymentMode = vacio, listFieldsFileExtension = vacio, listFieldsTraceability = vacio, listFieldsFileNameAccumulate = vacio,
            listFieldsFileExtensionAccumulate = vacio, listFieldsAccumulateTotal = vacio, listFieldsAccumulateArticle = vacio });
        exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
        b.Configurar("SEND_DATA", "0", "BRING_SALES", "0", "CURRENT_CUSTOMER", "20");

        b.Arrancar();

        string diario = Path.Combine(b.Programa, "diario", "JOUR.DAT");
        // ReadAllText throws while JOUR.DAT is missing, which Esperar treats as not yet. The count
        // that follows splits on #-0000345#: two occurrences give three pieces, and subtracting
        // one leaves 2.
        Assert.True(b.Esperar(() => File.ReadAllText(diario).Contains("4712")), b.Log());
        // the refund line and the ticket's line, each with its amount of -3.45
        Assert.Equal(2, File.ReadAllText(diario).Split(new[] { "#-0000345#" }, System.StringSplitOptions.None).Length - 1);
    }
}

/// <summary>The per-article day-end export of the ALRERIA customer (27).</summary>
public class FinesDiaArticuloTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public FinesDiaArticuloTests(BaseRgi b) { this.b = b; }

    /// <summary>
    /// lenght is an object: these facts pass a width for INTEGER and DECIMAL_3 fields and the
    /// literal text, such as FD or TXT, for NOREPLACE fields.
    /// </summary>
    static FileConfigExport.Field Campo(string nombre, string tipo, object longitud) => new FileConfigExport.Field { name = nombre, type = tipo, lenght = longitud };

    [Fact]
    public void Dos_fines_de_dia_con_el_mismo_articulo_exportan_cada_uno_su_peso()
    {
        b.Escalar("INSERT INTO dat_fin_de_dia (IdEmpresa, IdTienda, IdBalanzaMaestra, IdFinDeDia, NumFinDeDia, Fecha, ImporteTotal) VALUES (1, 1, 1, 1, 1, NOW(), 4.70), (1, 1, 1, 2, 2, NOW(), 2.35)");
        // The same article 4711 in both day-ends, 2 kg for 4.70 and 1 kg for 2.35, so each must
        // export its own weight rather than the sum of 3.
        b.Escalar("INSERT INTO dat_fin_de_dia_articulo (IdEmpresa, IdTienda, IdBalanzaMaestra, IdFinDeDia, NumFinDeDia, IdArticulo, Peso, Importe, NumeroOperaciones) VALUES (1, 1, 1, 1, 1, 4711, 2, 4.70, 1), (1, 1, 1, 2, 2, 4711, 1, 2.35, 1)");
        var vacio = new FileConfigExport.Field[0];
        var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
        // File FD.TXT; for each day-end, a total line of NumFinDeDia at width 4, then an article
        // line of IdArticulo at width 6 and Peso as DECIMAL_3 at width 6.
        exportacion.lstFileConfigExport.Add(new FileConfigExport { exportName = "Acumulados", exportationFileType = FileConfigExport.TypeExportation.CUSTOM, PATH_FILE = b.Programa + "\\acumulados",
            listFieldsFileNameAccumulate = new[] { Campo("Nombre", "NOREPLACE", "FD") }, listFieldsFileExtensionAccumulate = new[] { Campo("Extension", "NOREPLACE", "TXT") },
            listFieldsAccumulateTotal = new[] { Campo("NumFinDeDia", "INTEGER", 4) }, listFieldsAccumulateArticle = new[] { Campo("IdArticulo", "INTEGER", 6), Campo("Peso", "DECIMAL_3", 6) },
            listFieldsFileName = vacio, listFieldsFileExtension = vacio, listFieldsHeader = vacio, listFieldsLine = vacio, listFieldsPaymentMode = vacio, listFieldsTraceability = vacio });
        exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
        b.Configurar("SEND_DATA", "0", "BRING_SALES", "0", "CURRENT_CUSTOMER", "27");

        b.Arrancar();

        // The file is read only after both rows are flagged. Traced through the layout, day-end 1
        // gives 0001, then 004711 with 2 kg as 002000; day-end 2 gives 0002, then 004711001000.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_fin_de_dia WHERE Exportado = 1")) == 2), b.Log());
        // each day-end with its own weight of the article, 2 kg and 1 kg
        Assert.Equal(new[] { "0001", "004711002000", "0002", "004711001000" }, File.ReadAllLines(Path.Combine(b.Programa, "acumulados", "FD.TXT")));
    }
}

public class TrazabilidadTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public TrazabilidadTests(BaseRgi b) { this.b = b; }

    static FileConfigExport.Field Campo(string nombre, string tipo, object longitud) => new FileConfigExport.Field { name = nombre, type = tipo, lenght = longitud };

    [Fact]
    public void Un_lote_de_trazabilidad_sin_exportar_se_escribe_en_su_fichero_y_queda_exportado()
    {
        b.Escalar("INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, IdClase, NombreElemAsociado, Peso, EstadoAnimal, DireccionLogica, Exportado, Operacion, Usuario) " +
                  "VALUES (1, 77, 1, 'TERNERA', 120.5, 0, '01', 0, 'A', 'admindfs')");
        var vacio = new FileConfigExport.Field[0];
        var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
        // Writes IdElemAsociado as an INTEGER of width 6 into a file named TRZ with extension TXT
        // under traza.
        exportacion.lstFileConfigExport.Add(new FileConfigExport { exportName = "Trazabilidad", exportationFileType = FileConfigExport.TypeExportation.TRACEABILITY,
            PATH_FILE = b.Programa + "\\traza", listFieldsFileName = new[] { Campo("Nombre", "NOREPLACE", "TRZ") }, listFieldsFileExtension = new[] { Campo("Extension", "NOREPLACE", "TXT") },
            listFieldsTraceability = new[] { Campo("IdElemAsociado", "INTEGER", 6) }, listFieldsHeader = vacio, listFieldsLine = vacio, listFieldsPaymentMode = vacio,
            listFieldsFileNameAccumulate = vacio, listFieldsFileExtensionAccumulate = vacio, listFieldsAccumulateTotal = vacio, listFieldsAccumulateArticle = vacio });
        exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
        b.Configurar("SEND_DATA", "0", "BRING_SALES", "0");

        b.Arrancar();

        // Exportado is compared as text, so the check holds whatever numeric type the column comes
        // back as.
        Assert.True(b.Esperar(() => "1".Equals(System.Convert.ToString(b.Escalar("SELECT Exportado FROM dat_elem_asociado WHERE IdElemAsociado=77")))), b.Log());
        // Not inside Esperar, so the file must already exist once the flag is set. The id 77 at
        // width 6 is 000077.
        Assert.Contains("000077", File.ReadAllText(Directory.GetFiles(Path.Combine(b.Programa, "traza"), "TRZ*")[0]));
    }
}

public class EstadoAnimalBVTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public EstadoAnimalBVTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Un_animal_modificado_se_exporta_a_un_fichero_BV_de_su_carpeta()
    {
        b.Escalar("INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, IdClase, NombreElemAsociado, EstadoAnimal, DireccionLogica, Exportado, Modificado, Operacion, Usuario) " +
                  "VALUES (1, 78, 1, 'CORDERO', 0, '03', 0, 1, 'A', 'admindfs')");
        var vacio = new FileConfigExport.Field[0];
        var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
        // Every field list is empty; only the type and the folder bv are given.
        exportacion.lstFileConfigExport.Add(new FileConfigExport { exportName = "BV", exportationFileType = FileConfigExport.TypeExportation.ANIMALSTATUS_BV,
            PATH_FILE = b.Programa + "\\bv", listFieldsFileName = vacio, listFieldsFileExtension = vacio, listFieldsTraceability = vacio, listFieldsHeader = vacio, listFieldsLine = vacio,
            listFieldsPaymentMode = vacio, listFieldsFileNameAccumulate = vacio, listFieldsFileExtensionAccumulate = vacio, listFieldsAccumulateTotal = vacio, listFieldsAccumulateArticle = vacio });
        exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
        b.Configurar("SEND_DATA", "0", "BRING_SALES", "0");

        b.Arrancar();

        string carpeta = Path.Combine(b.Programa, "bv");
        // Exactly one file named BVB03*.inf must appear within the default 60 seconds; 03 is the
        // same text as the row's DireccionLogica.
        Assert.True(b.Esperar(() => Directory.Exists(carpeta) && Directory.GetFiles(carpeta, "BVB03*.inf").Length == 1), b.Log());
    }
}

public class ImportacionEnvioTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public ImportacionEnvioTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Un_articulo_importado_con_SEND_DATA_llega_a_la_balanza_de_su_seccion()
    {
        using (var balanza = new Balanza(b, "127.0.14.16"))
        {
            var diseno = new GeneralConfig();
            // INSERT with four fields. The line written below gives article 601, its description,
            // 199 for PrecioConIVA and section 1, which the fixture linked to scale 1.
            diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
                PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
                listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Importacion.Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                                     Importacion.Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Importacion.Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER) } });
            diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
            // SEND_DATA is on, unlike the import in BandejaComienzoDiaTests, so the article should
            // reach the scale as part of the import itself.
            b.Configurar("SEND_DATA", "1");
            File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "601;MELON PIEL DE SAPO;199;1\r\n");

            b.Arrancar();

            // 90 seconds. On failure the message lists up to the first 20 messages the scale
            // object received, followed by RGI's log.
            Assert.True(b.Esperar(() => balanza.Recibidos().Any(r => r.Contains("MELON PIEL DE SAPO")), 90), string.Join("\n", balanza.Recibidos().Take(20)) + "\n" + b.Log());
        }
    }
}
