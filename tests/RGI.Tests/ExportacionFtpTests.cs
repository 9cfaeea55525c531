using System.IO;
using System.Linq;
using GeneralIntegration;
using Xunit;

/// <summary>
/// Exports by FTP: the sales collected at end of day (a ticket layout and BL0), and BV and
/// traceability without sales, each to its folder of the local FTP server (the ftp:// path 011 writes into ExportData.xml).
/// </summary>
public class ExportacionFtpTests : IClassFixture<BaseRgi>, IClassFixture<ServidorFtp>
{
    private readonly BaseRgi b;
    private readonly ServidorFtp ftp;
    public ExportacionFtpTests(BaseRgi b, ServidorFtp ftp) { this.b = b; this.ftp = ftp; }

    internal static FileConfigExport.Field Campo(string nombre, string tipo, object longitud) => new FileConfigExport.Field { name = nombre, type = tipo, lenght = longitud };

    /// <summary>
    /// Instance shortcut that passes this class's own server fixture to the static builder.
    /// </summary>
    FileConfigExport Exportacion(string nombre, FileConfigExport.TypeExportation tipo, string carpeta) => Exportacion(ftp, nombre, tipo, carpeta);

    /// <summary>An export to a folder of the FTP server, its path as 011 writes it (no File=).</summary>
    internal static FileConfigExport Exportacion(ServidorFtp ftp, string nombre, FileConfigExport.TypeExportation tipo, string carpeta)
    {
        // Every list a test leaves unfilled gets this empty array instead of null; tests replace
        // only the lists they use.
        var vacio = new FileConfigExport.Field[0];
        // Creating the folder on the server's disk up front lets Subidos list it while it is still
        // empty; Directory.GetFiles throws DirectoryNotFoundException on a folder that doesn't
        // exist.
        Directory.CreateDirectory(Path.Combine(ftp.Carpeta, carpeta));
        return new FileConfigExport { exportName = nombre, exportationFileType = tipo,
            PATH_FILE = "ftp://Server=127.0.0.1; Port=" + ftp.Puerto + "; UserId=" + ServidorFtp.Usuario + "; Password=" + ServidorFtp.Clave + "; Directory=" + carpeta,
            listFieldsFileName = new[] { Campo("Nombre", "NOREPLACE", nombre) }, listFieldsFileExtension = new[] { Campo("Extension", "NOREPLACE", "TXT") },
            listFieldsHeader = vacio, listFieldsLine = vacio, listFieldsPaymentMode = vacio, listFieldsTraceability = vacio, listFieldsFileNameAccumulate = vacio,
            listFieldsFileExtensionAccumulate = vacio, listFieldsAccumulateTotal = vacio, listFieldsAccumulateArticle = vacio };
    }

    /// <summary>
    /// Reads the server fixture's folder on disk directly; the polls and assertions use it to see
    /// what was uploaded.
    /// </summary>
    string[] Subidos(string carpeta) => Directory.GetFiles(Path.Combine(ftp.Carpeta, carpeta));

    [Fact]
    public void Las_ventas_del_fin_de_dia_se_suben_al_servidor_ftp_en_su_diseno_y_en_BL0()
    {
        // one HV ticket of the scale: ticket 101, article 4711 weighed, 2.000 kg at 2.35, total 4.70
        string hv = "HV" + "000101" + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
            + "004711" + "0" + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000"
            + new string('0', 39) + "0" + System.DateTime.Now.ToString("yyMMddHHmm");
        using (var balanza = new Balanza(b, "127.0.14.21", hv + "\r\n"))
        {
            var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
            var tickets = Exportacion("VTA", FileConfigExport.TypeExportation.CUSTOM, "ventas");
            tickets.listFieldsHeader = new[] { Campo("NumTicket", "INTEGER", 6) };
            tickets.listFieldsLine = new[] { Campo("IdArticulo", "INTEGER", 6) };
            exportacion.lstFileConfigExport.Add(tickets);
            // The BL0 design keeps the helper's defaults. Only its content is checked, for the
            // bare "4711".
            exportacion.lstFileConfigExport.Add(Exportacion("BL0", FileConfigExport.TypeExportation.DIBALCOM_BL0, "bl0"));
            exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            // Configurar takes alternating key/value pairs. Here sending is off and sales
            // collection and end of day are on.
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");
            // Both sales fixtures write this same findia.ord content into the program folder
            // before start.
            File.WriteAllText(Path.Combine(b.Programa, "findia.ord"), "1-1-1-1\r\n");

            b.Arrancar();

            // Waits up to 120 for at least one file in each folder. On timeout the message shows
            // both counts and RGI's log.
            Assert.True(b.Esperar(() => Subidos("ventas").Length > 0 && Subidos("bl0").Length > 0, 120), "ventas:" + Subidos("ventas").Length + " bl0:" + Subidos("bl0").Length + "\n" + b.Log());
            // [0] reads whichever file is listed first; each folder is expected to hold one
            // design's output.
            Assert.Contains("004711", File.ReadAllText(Subidos("ventas")[0]));
            Assert.Contains("4711", File.ReadAllText(Subidos("bl0")[0]));
        }
    }
}

/// <summary>
/// Several tickets of one end of day to one FTP design whose name holds nothing of the ticket
/// (VENTAS.TXT): with "Todas a uno" (FicheroTicket 0) they all end in that one file of the server;
/// with "Fichero por ticket" (1) each goes to its own file, and the "Ticket" lines choice
/// (TipoLineas 1) writes them.
/// </summary>
public class ExportacionFtpTodasAUnoTests : IClassFixture<BaseRgi>, IClassFixture<ServidorFtp>
{
    private readonly BaseRgi b;
    private readonly ServidorFtp ftp;
    public ExportacionFtpTodasAUnoTests(BaseRgi b, ServidorFtp ftp) { this.b = b; this.ftp = ftp; }

    /// <summary>An HV ticket of the scale (as in the test above): one line of article 4711, all at this minute.</summary>
    static string Hv(int ticket) => "HV" + ticket.ToString("000000") + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
        + "004711" + "0" + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000"
        + new string('0', 39) + "0" + System.DateTime.Now.ToString("yyMMddHHmm") + "\r\n";

    /// <summary>Tickets 101-103 through the scale's end of day and RGI's export; the names of the server's files.</summary>
    internal static string[] Exportar(BaseRgi b, ServidorFtp ftp, string ip, int ficheroTicket, int tipoLineas)
    {
        // Three tickets in one buffer, each ending in CRLF from Hv, so the scale returns all of
        // them in the same end of day.
        using (var balanza = new Balanza(b, ip, Hv(101) + Hv(102) + Hv(103)))
        {
            var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
            var tickets = ExportacionFtpTests.Exportacion(ftp, "VENTAS", FileConfigExport.TypeExportation.CUSTOM, "ventas");
            tickets.listFieldsHeader = new[] { ExportacionFtpTests.Campo("NumTicket", "INTEGER", 6) };
            tickets.listFieldsLine = new[] { ExportacionFtpTests.Campo("IdArticulo", "INTEGER", 6) };
            // The two settings under test: 0,0 puts every ticket in one file, and 1,1 gives one
            // file per ticket with Ticket lines.
            tickets.fileTicket = ficheroTicket;
            tickets.typeLines = tipoLineas;
            exportacion.lstFileConfigExport.Add(tickets);
            exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");
            File.WriteAllText(Path.Combine(b.Programa, "findia.ord"), "1-1-1-1\r\n");

            b.Arrancar();

            string carpeta = Path.Combine(ftp.Carpeta, "ventas");
            // Joins the text of every file in the folder, so the wait below passes whether the
            // three tickets share one file or have one file each.
            string Todo() => string.Join("", Directory.GetFiles(carpeta).Select(File.ReadAllText));
            // Each ticket number shows up as its 6-digit NumTicket header, e.g. 101 as "000101".
            Assert.True(b.Esperar(() => new[] { "000101", "000102", "000103" }.All(Todo().Contains), 120), "subidos: " + string.Join(", ", Directory.GetFiles(carpeta).Select(Path.GetFileName)) + "\n" + Todo() + "\n" + b.Log());
            // RGI is stopped before the folder is listed, so the returned names are the final set.
            b.Parar();
            // Sorted, so callers can compare against an ordered array of expected names.
            return Directory.GetFiles(carpeta).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }
    }

    [Fact]
    public void Los_tickets_de_un_fin_de_dia_acaban_en_el_unico_fichero_del_servidor()
    {
        // With FicheroTicket 0 the folder must hold exactly one file, VENTAS.TXT.
        Assert.Equal(new[] { "VENTAS.TXT" }, Exportar(b, ftp, "127.0.43.2", 0, 0));
        // Counts "004711" by splitting on it: three ticket lines give four pieces, and 4 - 1 = 3.
        Assert.Equal(3, File.ReadAllText(Path.Combine(ftp.Carpeta, "ventas", "VENTAS.TXT")).Split(new[] { "004711" }, System.StringSplitOptions.None).Length - 1);
    }
}

public class ExportacionFtpFicheroPorTicketTests : IClassFixture<BaseRgi>, IClassFixture<ServidorFtp>
{
    private readonly BaseRgi b;
    private readonly ServidorFtp ftp;
    public ExportacionFtpFicheroPorTicketTests(BaseRgi b, ServidorFtp ftp) { this.b = b; this.ftp = ftp; }

    [Fact]
    public void Las_lineas_Ticket_se_suben_cada_ticket_en_su_fichero()
    {
        // With 1,1 each ticket number is appended to the design name: ticket 101 gives
        // VENTAS_101.TXT.
        Assert.Equal(new[] { "VENTAS_101.TXT", "VENTAS_102.TXT", "VENTAS_103.TXT" }, ExportacionFtpTodasAUnoTests.Exportar(b, ftp, "127.0.43.3", 1, 1));
        Assert.Contains("000102", File.ReadAllText(Path.Combine(ftp.Carpeta, "ventas", "VENTAS_102.TXT")));
    }
}

public class ExportacionFtpAnimalesTests : IClassFixture<BaseRgi>, IClassFixture<ServidorFtp>
{
    private readonly BaseRgi b;
    private readonly ServidorFtp ftp;
    public ExportacionFtpAnimalesTests(BaseRgi b, ServidorFtp ftp) { this.b = b; this.ftp = ftp; }

    [Fact]
    public void Un_lote_de_trazabilidad_y_un_animal_modificado_se_suben_al_servidor_ftp_sin_ventas()
    {
        // Inserts two animals: 79 with Exportado 0 and Modificado 0, and 80 with Exportado 1 and
        // Modificado 1.
        b.Escalar("INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, IdClase, NombreElemAsociado, Peso, EstadoAnimal, DireccionLogica, Exportado, Modificado, Operacion, Usuario) " +
                  "VALUES (1, 79, 1, 'TERNERA', 120.5, 0, '05', 0, 0, 'A', 'admindfs'), (1, 80, 1, 'CORDERO', 20, 0, '03', 1, 1, 'A', 'admindfs')");
        var exportacion = new GeneralConfigExport { endDay = 0, endDayTime = new System.DateTime(2000, 1, 1, 23, 59, 0) };
        var traza = ExportacionFtpTests.Exportacion(ftp, "TRZ", FileConfigExport.TypeExportation.TRACEABILITY, "traza");
        traza.listFieldsTraceability = new[] { ExportacionFtpTests.Campo("IdElemAsociado", "INTEGER", 6) };
        exportacion.lstFileConfigExport.Add(traza);
        exportacion.lstFileConfigExport.Add(ExportacionFtpTests.Exportacion(ftp, "BV", FileConfigExport.TypeExportation.ANIMALSTATUS_BV, "bv"));
        exportacion.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
        // No scale, no findia.ord and no END_OF_DAY: these uploads happen with sales collection
        // off.
        b.Configurar("SEND_DATA", "0", "BRING_SALES", "0");

        b.Arrancar();

        // Local copy of the polling helper, since this class has no Subidos of its own.
        string[] Subidos(string c) => Directory.GetFiles(Path.Combine(ftp.Carpeta, c));
        Assert.True(b.Esperar(() => Subidos("traza").Length > 0 && Subidos("bv").Length > 0, 90), "traza:" + Subidos("traza").Length + " bv:" + Subidos("bv").Length + "\n" + b.Log());
        Assert.Contains("000079", File.ReadAllText(Subidos("traza")[0]));
        Assert.StartsWith("BVB03", Path.GetFileName(Subidos("bv")[0]));
    }
}
