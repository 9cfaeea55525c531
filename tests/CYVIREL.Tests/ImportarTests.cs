/*
 * Tests the import screen against a fresh MySQL database. The database is built from the
 * version-101 script, upgraded, and seeded with known sections, a configuration, seller groups and
 * a second scale. Each test opens FrmImportar, connects, and picks destinations in the grids by
 * row. It then points a text box at a generated record file and runs a click handler through
 * Usuario.EnPantalla. Results are read back with Servidor.Escalar, and reported problems are read
 * from Usuario.Mensajes. All tests share one database, so each one uses its own article, seller
 * and ticket ids.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVIREL;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using Xunit;

/// <summary>
/// A schema of the suite (the version-101 script upgraded at a program's start) with two sections,
/// a configuration of the model 1 (the first in the list), two seller groups and a second scale in shop 1; the scale
/// communications' settings file in the program's folder (the runner's) points at it.
/// </summary>
public class BaseImportacion : IDisposable
{
    /// <summary>
    /// The name is new on every run, and it also prefixes the backup files that Dispose deletes.
    /// </summary>
    public readonly string Bd = Servidor.NombreNuevo("cyv");
    readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
    /// <summary>
    /// The untouched text is read once here and written back in Dispose, so the settings file ends
    /// the run as it began.
    /// </summary>
    readonly string original = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComunicacionesBalPCInterface.exe.config"));

    public BaseImportacion()
    {
        Usuario.IniciarPrograma();
        Servidor.Cargar(Bd);
        var cadena = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Servidor.Cadena(Bd));
        // Each Replace changes the text only if its exact literal is in the file. A literal that
        // is not matched leaves that setting as shipped. The values come from the connection
        // string of the test database.
        File.WriteAllText(rutaConfig, original.Replace("\"sys_datos_dfs\"", "\"" + Bd + "\"")
            .Replace("Server\" value=\"127.0.0.1\"", "Server\" value=\"" + cadena.Server + "\"")
            .Replace("Password\" value=\"root\"", "Password\" value=\"" + cadena.Password + "\"")
            .Replace("User\" value=\"root\"", "User\" value=\"" + cadena.UserID + "\""));
        Usuario.EnPantalla(() =>
        {
            bool marca = false;
            // The upgrade must report CORRECT, or the fixture fails before any test runs. The ref
            // flag it sets is not checked.
            Assert.Equal(UpgradeDB.Upgrade.RESULT.CORRECT, UpgradeDB.Upgrade.UpgradeDatabase(Servidor.Cadena(Bd), null, ref marca));
        });
        // The tests depend on these rows. Configuration 3 is the Mostrador destination, section 7
        // is Carnes, group 2 is Tarde and group 1 is Mañana. Scale 2 in shop 1 is Balanza 2.
        Servidor.Escalar(Bd, "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion, Modificado, Operacion) VALUES (1, 5, 'Frutas', 0, 'A'), (1, 7, 'Carnes', 0, 'A');" +
                             "INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion, NombreConfiguracion, IdModeloBalanza, Suma, FinDia, Modificado, Operacion) VALUES (1, 3, 'Mostrador', 1, 0, 0, 0, 'A');" +
                             "INSERT INTO dat_grupo_vendedores (IdEmpresa, IdGrupo, NombreGrupo, Modificado, Operacion) VALUES (1, 1, 'Mañana', 0, 'A'), (1, 2, 'Tarde', 0, 'A');" +
                             "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) VALUES (1, 1, 2, 'Balanza 2', 0, 'A')");
    }

    /// <summary>
    /// Restores the settings file first, then drops the database. It also removes any BackupBD
    /// files named after it, which the program may have written while upgrading.
    /// </summary>
    public void Dispose()
    {
        File.WriteAllText(rutaConfig, original);
        Servidor.Borrar(Bd);
        string copias = Path.Combine(Application.StartupPath, "BackupBD");
        if (Directory.Exists(copias))
            foreach (var f in Directory.GetFiles(copias, Bd + "_*.sql")) File.Delete(f);
    }
}

/// <summary>
/// IClassFixture gives every test in the class the same database. This is why tests write disjoint
/// ids and clean up the rows that another test could also match.
/// </summary>
public class ImportarTests : IClassFixture<BaseImportacion>
{
    private readonly BaseImportacion b;
    public ImportarTests(BaseImportacion b_) { b = b_; }

    /// <summary>The screen as 004's menu opens it, connected to the given database.</summary>
    private FrmImportar Conectar(string bd)
    {
        // The screen receives the server, the port and the database name. The name is also typed
        // into the combo before connecting, as a user would.
        var frm = new FrmImportar(new CultureInfo("es-ES"), "127.0.0.1", "3306", bd);
        frm.Show();
        Usuario.Campo<ComboBox>(frm, "cboBasesDeDatos").Text = bd;
        Usuario.Pulsar(frm, "btnConectar_Click");
        return frm;
    }

    private static void ElegirDestino(GridView vista, int fila, string destino)
    {
        // Focuses the row before writing its Destino cell by field name, as a user clicking into
        // the row would.
        vista.FocusedRowHandle = fila;
        vista.SetRowCellValue(fila, "Destino", destino);
    }

    [Fact]
    public void Conectar_lista_las_bases_del_servidor_y_carga_los_destinos_de_la_elegida()
    {
        Usuario.EnPantalla(() =>
        {
            var frm = new FrmImportar(new CultureInfo("es-ES"), "127.0.0.1", "3306", b.Bd);
            frm.Show();
            var bases = Usuario.Campo<ComboBox>(frm, "cboBasesDeDatos");
            // Before any connect, the combo already lists the server's databases and shows the one
            // passed to the constructor.
            Assert.Contains(b.Bd, bases.Items.Cast<object>().Select(Convert.ToString));
            Assert.Equal(b.Bd, bases.Text);

            Usuario.Pulsar(frm, "btnConectar_Click");

            // Connecting enables the tabs and fills the destinations grid. Row 0 holds the seeded
            // configuration and row 2 holds a section.
            Assert.True(Usuario.Campo<TabControl>(frm, "tcImportar").Enabled);
            Assert.Equal("Tienda 1", Usuario.Campo<ComboBox>(frm, "cboTienda").Text);
            Assert.Equal("Mostrador", Usuario.Campo<DataTable>(frm, "dtGridDatos").Rows[0]["Destino"]);
            Assert.Equal("Frutas", Usuario.Campo<DataTable>(frm, "dtGridDatos").Rows[2]["Destino"]);
            frm.Close();
        });
        // No message box may appear during a clean connect.
        Assert.Empty(Usuario.Mensajes);
    }

    [Fact]
    public void Los_datos_maestros_de_un_fichero_entran_en_la_configuracion_seccion_y_grupo_elegidos_y_un_registro_malo_se_informa()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("maestros") + ".txt");
        // Holds eight records. The last one has a non-numeric article id, "00X125", and is
        // expected to be reported rather than stored.
        Registros.Escribir(fichero,
            Registros.Con_direccion("ZS00" + "08" + "Pescados".PadRight(20) + "000"),
            Registros.Con_direccion("L200" + "A" + "000123" + "005" + "Chuleta".PadRight(24) + "Cordero".PadRight(24) + "000000000" + "0" + "000000" + "0003" + "0000" + "00001250" + "00001100" + "00000000"),
            Registros.Con_direccion("H200" + "A" + "000124" + "006" + "Solomillo".PadRight(30) + "Ternera".PadRight(30) + "00000999" + "00000000" + "00000000"),
            Registros.Con_direccion("L400" + "000123" + "0" + "Texto uno".PadRight(48) + "000000" + "0" + new string(' ', 48)),
            Registros.Con_direccion("X500" + "00011" + "Ana".PadRight(26) + "01" + "00012" + "Luis".PadRight(26) + "02"),
            Registros.Con_direccion("NR00" + "000123" + "001" + "008" + "100" + (char)15 + "kcal"),
            Registros.Con_direccion("Z000" + new string('0', 28) + "1" + "0" + "1" + new string('0', 93)),
            Registros.Con_direccion("L200" + "A" + "00X125" + "007" + "Malo".PadRight(24)));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                var vista = Usuario.Campo<GridView>(frm, "grvDatos");
                // Row 0 sets the configuration, row 2 the section and row 4 the seller group. The
                // assertions below show that these choices override the values written inside the
                // records.
                ElegirDestino(vista, 0, "Mostrador");
                ElegirDestino(vista, 2, "Carnes");
                ElegirDestino(vista, 4, "Tarde");
                Usuario.Campo<TextBox>(frm, "txtFichero").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarDatos_Click");
                frm.Close();
            });

            // The report names the bad record by its position and code: record 8, code L2.
            Assert.Contains(Usuario.Mensajes, m => m.Contains("8 L2"));
            Assert.Equal("Pescados", Servidor.Escalar(b.Bd, "SELECT NombreSeccion FROM dat_seccion WHERE IdSeccion=8"));
            // The L2 record asks for section 005, yet the article lands in section 7, the chosen
            // Carnes. Prices carry two implied decimals: 00001250 becomes 12.50. Character 15 in
            // the NR record splits 100 from kcal into two columns.
            Assert.Equal("Chuleta|Cordero|7|12.50|11.00|Texto uno|100|kcal", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', Descripcion, Descripcion1, IdSeccion, ROUND(PrecioConIVA, 2), ROUND(PrecioOferta, 2), Texto1, TextoNutricional1_1, TextoNutricional1_2) FROM dat_articulo WHERE IdArticulo=123"));
            Assert.Equal("Solomillo|7|9.99", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', Descripcion, IdSeccion, ROUND(PrecioConIVA, 2)) FROM dat_articulo WHERE IdArticulo=124"));
            Assert.Equal(0L, Convert.ToInt64(Servidor.Escalar(b.Bd, "SELECT COUNT(*) FROM dat_articulo WHERE Descripcion='Malo'")));
            // Both sellers take group 2, the chosen Tarde, even though their records carry 01 and
            // 02.
            Assert.Equal("Ana|2,Luis|2", Servidor.Escalar(b.Bd, "SELECT GROUP_CONCAT(CONCAT_WS('|', Nombre, IdGrupo) ORDER BY IdVendedor) FROM dat_vendedor"));
            // The Z0 record sets model, Suma, FinDia and Resta on the chosen configuration 3.
            Assert.Equal("1|1|1|0", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', IdModeloBalanza, Suma, FinDia, Resta) FROM dat_configuracion WHERE IdConfiguracion=3"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Los_vendedores_entran_en_el_grupo_que_muestra_la_rejilla_sin_elegirlo()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("vendedores") + ".txt");
        Registros.Escribir(fichero, Registros.Con_direccion("X500" + "00021" + "Eva".PadRight(26) + "01" + "00022" + "Pablo".PadRight(26) + "02"));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                // Row 4 starts on Mañana (group 1) when nothing is picked, and the import uses
                // that shown value.
                Assert.Equal("Mañana", Usuario.Campo<DataTable>(frm, "dtGridDatos").Rows[4]["Destino"]);
                Usuario.Campo<TextBox>(frm, "txtFichero").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarDatos_Click");
                frm.Close();
            });

            Assert.Equal("Eva|1,Pablo|1", Servidor.Escalar(b.Bd, "SELECT GROUP_CONCAT(CONCAT_WS('|', Nombre, IdGrupo) ORDER BY IdVendedor) FROM dat_vendedor WHERE IdVendedor IN (21, 22)"));
        }
        finally
        {
            File.Delete(fichero);
            // Removes its own sellers even on failure, because the shared database is also checked
            // by the first master-data test.
            Servidor.Escalar(b.Bd, "DELETE FROM dat_vendedor WHERE IdVendedor IN (21, 22)");
        }
    }

    /// <summary>One 128-byte record without the scale address, ended by CR LF: 130 bytes, as long as one record with the address.</summary>
    [Fact]
    public void Un_fichero_de_un_solo_registro_sin_direccion_entra_con_el_formato_de_128()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("uno") + ".txt");
        // Not wrapped by Con_direccion. The record is padded with '0' to 128 characters, and
        // Registros.Escribir ends it with CR LF, giving 130 bytes in all. The 00000275 price must
        // still come out as 2.75.
        Registros.Escribir(fichero, ("L200" + "A" + "000141" + "005" + "Pera".PadRight(24) + "".PadRight(24) + "000000000" + "0" + "000000" + "0005" + "0000" + "00000275").PadRight(128, '0'));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                Usuario.Campo<TextBox>(frm, "txtFichero").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarDatos_Click");
                frm.Close();
            });

            Assert.Equal("Pera|2.75", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', Descripcion, ROUND(PrecioConIVA, 2)) FROM dat_articulo WHERE IdArticulo=141"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Las_ventas_de_un_fichero_entran_como_tickets_de_la_tienda_y_balanza_elegidas()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("ventas") + ".txt");
        string linea1 = "000123" + "001000" + "0" + "000001250" + "0001250" + "0" + "0000" + "00" + "00";
        string linea2 = "000124" + "000500" + "0" + "000000500" + "0001000" + "0" + "0000" + "00" + "00";
        // The assertions read this header as ticket 45, total 000001750 as 17.50 and seller 00011
        // as 11. Its two lines are read as 001000 → 1.000 kg with 0001250 → 12.50. The closing
        // 2612180930 becomes 2026-12-18 09:30.
        Registros.Escribir(fichero, "00LY00B000045" + "00000" + "1000" + "0" + "000001750" + "00011" + "00000" + "00" + linea1 + linea2 + "2612180930");
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                // Choosing Balanza 2 stores the tickets under scale 2 of shop 1, which keeps them
                // apart from the tickets of the LA/H test on scale 1.
                ElegirDestino(Usuario.Campo<GridView>(frm, "grvVentas"), 0, "Balanza 2");
                Usuario.Campo<TextBox>(frm, "txtFicheroVentas").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarVentas_Click");
                frm.Close();
            });

            Assert.Equal("45|17.50|2|11|Tienda 1|Balanza 2|2026-12-18 09:30:00", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', NumTicket, ROUND(ImporteTotal, 2), NumLineas, IdVendedor, NombreTienda, NombreBalanzaMaestra, Fecha) FROM dat_ticket_cabecera WHERE IdTienda=1 AND IdBalanzaMaestra=2"));
            Assert.Equal("123|1.000|12.50,124|0.500|5.00", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', IdArticulo, ROUND(Peso, 3), ROUND(Importe, 2)) ORDER BY IdLineaTicket) FROM dat_ticket_linea WHERE IdTienda=1 AND IdBalanzaMaestra=2"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Conectar_a_un_nombre_nuevo_crea_la_base_y_la_actualiza()
    {
        string nueva = Servidor.NombreNuevo("cyvnueva");
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(nueva);
                Assert.True(Usuario.Campo<TabControl>(frm, "tcImportar").Enabled);
                frm.Close();
            });
            // Connecting to an unknown name creates the database and upgrades it to version 174.
            Assert.Equal("174", Convert.ToString(Servidor.Escalar(nueva, "SELECT MAX(Version) FROM sys_version")));
        }
        finally { Servidor.Borrar(nueva); }
    }

    /// <summary>
    /// The other master-data codes: configuration records (ZH, ZI, ZA) into the chosen
    /// configuration, section lists (ST, SA), article records (L3 and H3 with their dates, L5
    /// segments, AS, CW, PK), texts in slots (H4, H5) and long texts in parts (X4, TE); a record
    /// that can not be read is reported.
    /// </summary>
    [Fact]
    public void Los_demas_registros_maestros_entran_en_sus_tablas()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("maestros2") + ".txt");
        // The arrays pair numbers with texts that are laid into a 128-character body. Data records
        // are padded with '0', and text records with spaces so blank text stays blank.
        Func<string, object[], string> cuerpo = (clave, campos) => Registros.Con_direccion(Registros.Campos(128, '0', clave, campos));
        Func<string, object[], string> texto = (clave, campos) => Registros.Con_direccion(Registros.Campos(128, ' ', clave, campos));
        // Seventeen records. The last CW record has the id "00X132", so it is expected to be
        // reported as "17 CW" and not stored.
        Registros.Escribir(fichero,
            cuerpo("ZH", new object[] { 14, "001500", 21, "1", 30, "1", 31, "1", 60, "TICKET      ", 100, "07", 102, "1" }),
            cuerpo("ZI", new object[] { 4, "002", 7, "1", 25, "   ", 43, "15", 66, "3" }),
            cuerpo("ZA", new object[] { 14, "0150", 18, "0200", 22, "Sello".PadRight(20), 42, "000042", 48, "000100", 54, "0090" }),
            texto("ST", new object[] { 2, "00", 4, "05123010", 12, "07" }),
            texto("SA", new object[] { 2, "000", 5, "00051", 10, "00070" }),
            cuerpo("L3", new object[] { 4, "000130", 11, "000010", 17, "050127", 29, "00250", 34, "05", 36, "03", 38, "02", 42, "0005", 46, "01", 55, "04" }),
            cuerpo("H3", new object[] { 4, "000131", 12, "001200", 43, "0005", 58, "012", 61, "1", 62, "8412345678905" }),
            cuerpo("L5", new object[] { 4, "000130", 10, "00000150001000", 24, "00000120002000", 52, "1" }),
            cuerpo("AS", new object[] { 4, "000131", 10, "2000000000015" }),
            cuerpo("CW", new object[] { 4, "000130", 24, "00100", 29, "00200" }),
            cuerpo("PK", new object[] { 4, "000140", 10, "0201", 24, "000130", 30, "00000300", 38, "00002" }),
            texto("H4", new object[] { 2, "00", 4, "0001301", 11, "01", 13, "00" + "Linea uno".PadRight(24) + "02" + "Linea tres".PadRight(24) }),
            texto("H5", new object[] { 2, "00", 4, "0001311", 11, "01", 13, "01" + "Texto largo".PadRight(48) }),
            texto("X4", new object[] { 2, "00", 4, "00013001", 12, "Hola".PadRight(116) }),
            texto("X4", new object[] { 2, "00", 4, "00013002", 12, "mundo" + (char)27 }),
            texto("TE", new object[] { 2, "00", 4, "00000701", 12, "Alergenos: leche" + (char)27 }),
            cuerpo("CW", new object[] { 4, "00X132" }));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                var vista = Usuario.Campo<GridView>(frm, "grvDatos");
                ElegirDestino(vista, 0, "Mostrador");
                ElegirDestino(vista, 2, "Carnes");
                Usuario.Campo<TextBox>(frm, "txtFichero").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarDatos_Click");
                frm.Close();
            });

            Assert.Contains(Usuario.Mensajes, m => m.Contains("17 CW"));
            // Config 3 collects the ZH, ZI and ZA values, with implied decimals: 001500 → 15.00,
            // 0150 → 1.50 and 0200 → 2.00.
            Assert.Equal("15.00|1|1|1|1|TICKET|7|1|2|1|15|3|1.50|2.00|Sello|42|100|90", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', ROUND(LimiteMayoristas, 2), FinDia, Resta, Suma, AperturaCajonCero, EAN13Ticket, ClaseDefecto, ModoPublicidad, DestacarTexto, IFNULL(SeccionActiva, 1), UmbralAviso, CifrasReferencia, " +
                "ROUND(PrecioSello, 2), ROUND(PrecioReferencia, 2), NombreSello, CodigoSello, PuntosBonoRegalo, DiasSinActividad) FROM dat_configuracion WHERE IdConfiguracion=3"));
            // Sections 5 and 7 are expected to take their prefix, direct key and sale flag from
            // the ST and SA records.
            Assert.Equal("5|123|10|1,7|||0", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', IdSeccion, IFNULL(Prefijo, ''), IFNULL(TeclaDirecta, ''), PermitirVenta) ORDER BY IdSeccion) FROM dat_seccion WHERE IdSeccion IN (5, 7)"));
            // Article 130 lands in the chosen section 7. The L3 date 050127 comes out as
            // 2027-01-05 and the tare 00250 as 0.250. H4 slots 00 and 02 fill Texto1 and Texto3.
            Assert.Equal("7|1|10|0|2027-01-05|0.250|5|3|2|1|4|1|1|0.100|0.200|Linea uno|Linea tres", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', IdSeccion, FechaCaducidadActivada, DiasCaducidad, FechaExtraActivada, DATE(FechaExtra), ROUND(TaraFija, 3), ROUND(TaraPorcentual), FormatoEtiquetaSerieL, IdCodBarras, IdIVA, IdLogo, ModificaPV, " +
                "TipoOferta, ROUND(CHKW_MargenInferior, 3), ROUND(CHKW_MargenSuperior, 3), Texto1, Texto3) FROM dat_articulo WHERE IdArticulo=130"));
            // The two X4 parts of article 130 are joined in order, and character 27 ends the text.
            // "Hola" padded to 116 characters gives Hola plus 112 spaces before "mundo".
            Assert.Equal("Hola" + new string(' ', 112) + "mundo", Servidor.Escalar(b.Bd, "SELECT TextoLibre FROM dat_articulo WHERE IdArticulo=130"));
            Assert.Equal("7|2|2|12|0|2000000000015|Texto largo", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', IdSeccion, FechaCaducidadActivada, HorasCaducidad, IdReceta, ModificaPV, EANScanner, Texto2) FROM dat_articulo WHERE IdArticulo=131"));
            Assert.Equal("1|1|1.50|1.000,2|1|1.20|2.000", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', IdSegmento, IdTipo, ROUND(Precio, 2), ROUND(Cantidad, 3)) ORDER BY IdSegmento) FROM dat_articulo_segmentos WHERE IdArticulo=130"));
            Assert.Equal("140|130|3.00|2", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', IdPack, IdArticulo, ROUND(PrecioConIVA, 2), Unidades) FROM dat_articulo_pack"));
            Assert.Equal("Alergenos: leche", Servidor.Escalar(b.Bd, "SELECT TextoExtendido FROM dat_txtextendido WHERE IdTextoExtendido=7"));
            // The unreadable CW record must not create article 132.
            Assert.Equal(0L, Convert.ToInt64(Servidor.Escalar(b.Bd, "SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo=132")));
        }
        finally { File.Delete(fichero); }
    }

    /// <summary>The sales records of the H series and LA, each with its own layout, as tickets of the chosen scale (the first one, so that the LY test keeps its own).</summary>
    [Fact]
    public void Las_ventas_LA_HV_HA_y_HT_entran_como_tickets_con_sus_lineas()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("ventas2") + ".txt");
        // Builds 130-character sales records that start with "00" and the code, padded with '0'
        // and without Con_direccion.
        Func<string, object[], string> registro = (clave, campos) => Registros.Campos(130, '0', "00" + clave, campos);
        Registros.Escribir(fichero,
            registro("LA", new object[] { 6, "B00046", 22, "000000300", 31, "00012", 36, "000123010000000000300", 120, "2612181000" }),
            registro("HV", new object[] { 4, "000047B", 13, "F", 16, "000000450", 30, "000013", 41, "000124", 49, "000000450", 64, "0005000000900", 120, "2612181001" }),
            registro("HA", new object[] { 4, "000048B", 13, "F", 16, "000000125", 30, "000015", 49, "000123", 57, "000000125", 72, "0001000001250", 120, "2612181002" }),
            registro("HT", new object[] { 4, "000000000049B", 23, "000000200", 37, "000014", 43, "000124", 51, "000000200", 66, "0002500000800", 120, "2612181003" }));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                ElegirDestino(Usuario.Campo<GridView>(frm, "grvVentas"), 0, "Balanza 1");
                Usuario.Campo<TextBox>(frm, "txtFicheroVentas").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarVentas_Click");
                frm.Close();
            });

            // Each record becomes one ticket with one line. Totals use two implied decimals, for
            // example 000000450 → 4.50.
            Assert.Equal("46|3.00|1|12,47|4.50|1|13,48|1.25|1|15,49|2.00|1|14", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', NumTicket, ROUND(ImporteTotal, 2), NumLineas, IdVendedor) ORDER BY NumTicket) FROM dat_ticket_cabecera WHERE IdTienda=1 AND IdBalanzaMaestra=1"));
            // The HV, HA and HT lines also carry a unit price, while the LA line has none: 123 at
            // 0.100 kg is 1.25 at 12.50.
            Assert.Equal("123|1.000|3.00,124|0.500|4.50|9.00,123|0.100|1.25|12.50,124|0.250|2.00|8.00", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', l.IdArticulo, ROUND(l.Peso, 3), ROUND(l.Importe, 2), ROUND(l.Precio, 2)) ORDER BY c.NumTicket) FROM dat_ticket_linea l JOIN dat_ticket_cabecera c " +
                "ON c.IdEmpresa=l.IdEmpresa AND c.IdTienda=l.IdTienda AND c.IdBalanzaMaestra=l.IdBalanzaMaestra AND c.IdTicket=l.IdTicket WHERE c.IdTienda=1 AND c.IdBalanzaMaestra=1"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Un_fichero_del_RMS_sin_direcciones_entra_en_las_secciones_que_nombran_sus_registros()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("rms") + ".txt");
        // Two records without addresses: a ZS record for section 05 Frutas and an article that
        // gives section 000.
        Registros.Escribir(fichero,
            "ZS00" + "05" + "Frutas".PadRight(20) + "000" + new string(' ', 99),
            ("L200" + "A" + "000301" + "000" + "Manzana".PadRight(24) + "".PadRight(24) + "000000000" + "0" + "000000" + "0005" + "0000" + "00000199").PadRight(128, '0'));
        // The global connection's database is switched to the test database for this test, and put
        // back in finally.
        var cadena = Globales.Config.CadenaConexion.Database;
        try
        {
            Globales.Config.CadenaConexion.Database = b.Bd;
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                Usuario.Pulsar(frm, "button1_Click");
                frm.Close();
            }, dialogo =>
            {
                // Only the RMS import dialog is handled here, and any other dialog is left alone.
                // For it, the file is typed and the import pressed before returning true.
                if (!(dialogo is frmImportarRMS)) return false;
                Usuario.Campo<TextBox>(dialogo, "txtFichero").Text = fichero;
                Usuario.Pulsar(dialogo, "btnImportar_Click");
                return true;
            });

            Assert.Contains(Usuario.Mensajes, m => m.Contains(AccesoMensajes.ObtenerTraduccion("FicheroImportado")));
            // The article lands in section 5, named by the ZS record, even though its own field
            // reads 000.
            Assert.Equal("Manzana|5|1.99", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', Descripcion, IdSeccion, ROUND(PrecioConIVA, 2)) FROM dat_articulo WHERE IdArticulo=301"));
        }
        finally
        {
            Globales.Config.CadenaConexion.Database = cadena;
            File.Delete(fichero);
        }
    }
}
