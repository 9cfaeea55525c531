/*
 * RGI import tests. Each class gets its own BaseRgi fixture and follows the same pattern: write
 * LineData.xml from a GeneralConfig, set keys with Configurar, drop the input into b.Entrada,
 * start RGI, wait until the input file is gone, then query the database with Escalar. Importacion
 * holds the fixture and two helpers. Disenio writes a single-design ARTICLES/INSERT file, and
 * Campo builds a field. Tests that need another data type or extra properties build the design
 * inline. Two tests differ. One drives DORROREL's import editor to produce LineData.xml.
 * NumeroIntegracionTests needs no fixture and checks the daily counter on its own.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeneralIntegration;
using Xunit;

/// <summary>RGI's import job, on a design written as 011 writes LineData.xml; each case on a schema of its own.</summary>
public abstract class Importacion
{
    protected readonly BaseRgi b;
    protected Importacion(BaseRgi b) { this.b = b; }

    protected void Disenio(string ruta, string separador, params FileConfig.Field[] campos)
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = ruta, separator = separador, listFields = campos
        });
        // Overwrites any LineData.xml already in the program folder.
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
    }

    internal static FileConfig.Field Campo(string nombre, int posicion, int longitud, FileConfig.TipoDato tipo) =>
        new FileConfig.Field { name = nombre, initialLocation = posicion, lenght = longitud, type = tipo.ToString() };
}

public class ImportacionSeparadaTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionSeparadaTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Un_fichero_de_articulos_separado_por_puntos_y_coma_queda_en_dat_articulo_para_las_balanzas_crea_sus_secciones_y_pasa_a_procesados()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                                 Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "101;MANZANA GOLDEN;195;1\r\n102;PERA CONFERENCIA;240;1\r\n103;KIWI;300;7\r\n");

        b.Arrancar();

        // The input file disappearing is the sign that the import finished and moved it.
        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        Assert.Equal("MANZANA GOLDEN", b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=101"));
        Assert.Equal(2.40m, System.Convert.ToDecimal(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=102")));
        // Both articles of section 1 are assigned to scale 1 in dat_articulo_t_b.
        Assert.Equal(2L, System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo IN (101,102) AND IdBalanza=1")));
        // The processed copy keeps its name behind a prefix, so only the "*_ART.TXT" pattern
        // matches it.
        Assert.Single(Directory.GetFiles(Path.Combine(b.Programa, "Processed files"), "*_ART.TXT"));
        // a section that does not exist yet is created for its article
        Assert.Equal("Section 7", b.Escalar("SELECT NombreSeccion FROM dat_seccion WHERE IdSeccion=7 AND IdEmpresa=1"));
        // the report counts the rows inserted
        string informe = Path.Combine(b.Programa, "Reports");
        // The report is polled separately, because it may be written after the input file has
        // moved. Three input lines give "3 registros insertados".
        Assert.True(b.Esperar(() => Directory.GetFiles(informe).Select(File.ReadAllText).Any(t => t.Contains("| 3 registros insertados"))), b.Log());
    }
}

public class ImportacionNombreUnidoTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionNombreUnidoTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Un_articulo_con_su_nombre_de_dos_lineas_con_acentos_se_importa()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";", codePage = "65001",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion_Descripcion1", 1, 40, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        // 18 characters, three of them two bytes long in the system encoding (UTF-8 under Mono):
        // 21 bytes, more than half the name's limit
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "501;PAT\u00C9 IB\u00C9RICO A\u00D1EJO\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        // Only the prefix is checked: the row must exist and its description must start with PAT.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo=501 AND Descripcion LIKE 'PAT%'")) == 1, 10), b.Log());
    }
}

public class ImportacionSinLogActivadoTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionSinLogActivadoTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Sin_Log_Activado_en_CommonClasses_config_RGI_arranca_e_importa()
    {
        string comun = Path.Combine(b.Programa, "CommonClasses.config");
        // Rewrites CommonClasses.config without any line that holds the quoted key "Log_Activado",
        // before RGI starts.
        File.WriteAllLines(comun, File.ReadAllLines(comun).Where(l => !l.Contains("\"Log_Activado\"")));
        Disenio(b.Entrada + "\\ART.TXT", ";", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "701;CIRUELA\r\n");

        b.Arrancar();

        // Polls on the row itself. Equals is false while Escalar returns null for a missing row.
        Assert.True(b.Esperar(() => "CIRUELA".Equals(b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=701"))), b.Log());
    }
}

public class ImportacionGruposTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionGruposTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Con_resultados_de_tipo_2_cada_grupo_de_articulos_guarda_la_misma_ruta_del_fichero()
    {
        // the price goes to groups 1 and 2
        var precio = Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2);
        // A field can be assigned to several article groups through a comma-separated list.
        precio.groupArticle = "1,2";
        Disenio(b.Entrada + "\\ART.TXT", ";", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING), precio);
        b.Configurar("SEND_DATA", "0", "RESULT_FILE_TYPE", "2", "RESULT_PATH", b.Programa + "\\res");
        Directory.CreateDirectory(Path.Combine(b.Programa, "res"));
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "101;MANZANA;195\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        // Each of groups 1 and 2 must record a path ending in ART.TXT. On failure the message
        // lists every stored path.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_grupo_articulos WHERE IdGrupo IN (1,2) AND PathCompletoFicheroIntegracion LIKE '%ART.TXT'")) == 2, 10),
            System.Convert.ToString(b.Escalar("SELECT GROUP_CONCAT(PathCompletoFicheroIntegracion SEPARATOR ' | ') FROM dat_grupo_articulos")));
        // One distinct value means both groups store exactly the same path.
        Assert.Equal(1L, System.Convert.ToInt64(b.Escalar("SELECT COUNT(DISTINCT PathCompletoFicheroIntegracion) FROM dat_grupo_articulos WHERE IdGrupo IN (1,2)")));
    }
}

public class ImportacionAnchoFijoTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionAnchoFijoTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Un_fichero_de_ancho_fijo_importa_sus_lineas_buenas_y_el_resultado_marca_la_mala()
    {
        Disenio(b.Entrada + "\\PLU.DAT", "", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 6, 20, FileConfig.TipoDato.STRING),
                Campo("PrecioConIVA", 26, 6, FileConfig.TipoDato.DECIMAL_2), Campo("IdSeccion", 32, 2, FileConfig.TipoDato.INTEGER));
        b.Configurar("SEND_DATA", "0", "RESULT_FILE_TYPE_BD", "1", "RESULT_PATH_BD", b.Programa + "\\res");
        Directory.CreateDirectory(Path.Combine(b.Programa, "res"));
        File.WriteAllText(Path.Combine(b.Entrada, "PLU.DAT"),
            "000201CEBOLLA             00012501\r\n" +
            "000202PUERRO              0X9,5001\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => File.Exists(Path.Combine(b.Programa, "res", "PLU.RES"))), b.Log());
        // TRIM because the fixed-width padding is stored with the description.
        Assert.Equal("CEBOLLA", b.Escalar("SELECT TRIM(Descripcion) FROM dat_articulo WHERE IdArticulo=201"));
        Assert.Equal(1.25m, System.Convert.ToDecimal(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=201")));
        // The whole trimmed result file must be exactly "1".
        Assert.Equal("1", File.ReadAllText(Path.Combine(b.Programa, "res", "PLU.RES")).Trim());
    }
}

public class ImportacionFtpTests : Importacion, IClassFixture<BaseRgi>, IClassFixture<ServidorFtp>
{
    private readonly ServidorFtp ftp;
    public ImportacionFtpTests(BaseRgi b, ServidorFtp ftp) : base(b) { this.ftp = ftp; }

    [Fact]
    public void Un_fichero_de_articulos_de_un_sitio_ftp_se_descarga_se_importa_y_se_borra_del_servidor()
    {
        Directory.CreateDirectory(Path.Combine(ftp.Carpeta, "in"));
        // The input is placed straight into the server's "in" folder; RGI has to fetch it over
        // FTP.
        File.WriteAllText(Path.Combine(ftp.Carpeta, "in", "ARTFTP.TXT"), "301;NARANJA;150;1\r\n");
        Disenio(ftp.Ruta("ARTFTP.TXT", "in"), ";", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER));
        b.Configurar("SEND_DATA", "0");

        b.Arrancar();

        Assert.True(b.Esperar(() => "NARANJA".Equals(b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=301"))), b.Log());
        // After the import the file must also be gone from the server, within 10.
        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(ftp.Carpeta, "in", "ARTFTP.TXT")), 10));
        // Exactly one dat_ftp row exists for this host and fixture port.
        Assert.Equal(1L, System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_ftp WHERE ServidorFtp='127.0.0.1' AND PuertoFtp=" + ftp.Puerto)));
    }
}

public class ImportacionVendedoresTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionVendedoresTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Un_fichero_de_vendedores_queda_en_dat_vendedor_y_pasa_a_procesados()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Vendedores", typeFile = FileConfig.TypeDataFile.VENDORS, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\VEN.TXT", separator = ";",
            listFields = new[] { Campo("IdVendedor", 0, 4, FileConfig.TipoDato.INTEGER), Campo("Nombre", 1, 20, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "VEN.TXT"), "7;LUCIA\r\n8;PEDRO\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "VEN.TXT"))), b.Log());
        // The row is polled rather than read once after the file leaves the folder.
        Assert.True(b.Esperar(() => "LUCIA".Equals(b.Escalar("SELECT Nombre FROM dat_vendedor WHERE IdVendedor=7")), 10), b.Log());
        Assert.Equal("PEDRO", b.Escalar("SELECT Nombre FROM dat_vendedor WHERE IdVendedor=8"));
    }
}

public class ImportacionOfertasTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionOfertasTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Un_fichero_de_ofertas_temporales_queda_en_dat_ofertas_temporales_y_pasa_a_procesados()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Ofertas", typeFile = FileConfig.TypeDataFile.TEMPORARYOFFERS, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\OFE.TXT", separator = ";",
            listFields = new[] { Campo("IdOfertaTemporal", 0, 4, FileConfig.TipoDato.INTEGER), Campo("NombreOfertaTemporal", 1, 20, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "OFE.TXT"), "5;VERANO\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "OFE.TXT"))), b.Log());
        Assert.True(b.Esperar(() => "VERANO".Equals(b.Escalar("SELECT NombreOfertaTemporal FROM dat_ofertas_temporales WHERE IdOfertaTemporal=5")), 10), b.Log());
    }
}

public class ImportacionClasesTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionClasesTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Una_clase_borrada_deja_en_blanco_las_preguntas_de_sus_lotes()
    {
        // Class 7 exists, and one lot detail of class 7 carries the question CALIBRE.
        b.Escalar("INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, Operacion) VALUES (1, 7, 'FRUTA', 'A');" +
                  "INSERT INTO dat_detalle_elem_asociado (IdElemAsociado, IdClase, IdParametro, Parametro, IdEmpresa, Modificado, Operacion) VALUES (1, 7, 1, 'CALIBRE', 1, 0, 'A')");
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Clases", typeFile = FileConfig.TypeDataFile.TRACEABILITY_CLASSES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\CLA.TXT", separator = ";",
            listFields = new[] { Campo("IdClase", 0, 4, FileConfig.TipoDato.INTEGER), Campo("NombreClase", 1, 20, FileConfig.TipoDato.STRING), Campo("Operacion", 2, 1, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        // The third field, Operacion, is "B" for class 7.
        File.WriteAllText(Path.Combine(b.Entrada, "CLA.TXT"), "7;FRUTA;B\r\n");

        b.Arrancar();

        // The class row disappears.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_clase WHERE IdClase=7")) == 0), b.Log());
        // The detail row survives with Parametro set to an empty string, not NULL.
        Assert.Equal("", b.Escalar("SELECT Parametro FROM dat_detalle_elem_asociado WHERE IdClase=7"));
    }
}

public class ImportacionImagenesTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionImagenesTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Una_imagen_con_el_codigo_del_articulo_queda_como_logo_y_pasa_a_procesados()
    {
        string carpeta = Path.Combine(b.Programa, "img");
        Directory.CreateDirectory(carpeta);
        // The image is named after article 401. A 64x32 blank bitmap is enough.
        using (var bmp = new System.Drawing.Bitmap(64, 32)) bmp.Save(Path.Combine(carpeta, "401.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
        var diseno = new GeneralConfig();
        // An image design has no fields or separator. Its PATH_FILE is the folder to scan.
        diseno.lstFileConfig.Add(new FileConfig { importName = "Imagenes", typeFile = FileConfig.TypeDataFile.IMAGES, typeImage = FileConfig.TypeImageImport.ARTICLE, PATH_FILE = carpeta });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        // image designs want their destination for the scales inside PicturesDibal
        b.Configurar("SEND_DATA", "0", "BMP_DESTINATION_PATH", b.Programa + "\\img\\..\\PicturesDibal");

        b.Arrancar();

        // The image leaving its folder marks it as processed. Exactly one logo row must result.
        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(carpeta, "401.bmp"))), b.Log());
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_logos_articulo")) == 1, 10), b.Log());
    }
}

public class ImportacionImagenLogoTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionImagenLogoTests(BaseRgi b) : base(b) { }

    [Fact]
    public void El_logo_de_una_imagen_importada_guarda_el_png_sin_bytes_de_mas()
    {
        string carpeta = Path.Combine(b.Programa, "img");
        Directory.CreateDirectory(carpeta);
        using (var bmp = new System.Drawing.Bitmap(64, 32)) bmp.Save(Path.Combine(carpeta, "402.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig { importName = "Imagenes", typeFile = FileConfig.TypeDataFile.IMAGES, typeImage = FileConfig.TypeImageImport.ARTICLE, PATH_FILE = carpeta });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0", "BMP_DESTINATION_PATH", b.Programa + "\\img\\..\\PicturesDibal");

        b.Arrancar();

        // Only after the logo row exists is its stored blob checked.
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_logos_articulo")) == 1), b.Log());
        // the stored PNG ends with its IEND chunk, as the file saved by the import does
        Assert.Equal("49454E44AE426082", b.Escalar("SELECT HEX(RIGHT(Bmp, 8)) FROM dat_logos_articulo"));
    }
}

/// <summary>The chain: an import designed and saved in DORROREL's import editor (opened as its import list opens it) runs in RGI.</summary>
public class ImportacionDisenadaEnDorrorelTests : IClassFixture<BaseRgi>
{
    private readonly BaseRgi b;
    public ImportacionDisenadaEnDorrorelTests(BaseRgi b) { this.b = b; }

    [Fact]
    public void Un_diseno_guardado_en_dorrorel_importa_su_fichero_y_lo_pasa_a_su_carpeta_de_procesados_con_el_nombre_por_defecto()
    {
        // DORROREL's settings after a login of user GENERAL; RGI installed beside it (..\RGI, where it writes LineData.xml)
        DORROREL.Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(b.Bd));
        DORROREL.Globales.IdEmpresa = 1;
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        DORROREL.Globales.UsuarioActual = u;
        string rgi = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "RGI");
        Directory.CreateDirectory(rgi);
        string fichero = Path.Combine(b.Entrada, "ART.TXT");
        File.WriteAllText(fichero, "101;MANZANA GOLDEN\r\n");
        Pantalla.Ejecutar(() =>
        {
            // The list form runs over dat_importacion for company 1 and uses a command builder, as
            // the editor's list opens it.
            var lista = new DORROREL.FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = 1", "dat_importacion", "FrmImport") { commandBuilder = true };
            lista.Show();
            Pantalla.Procesar();
            // The editor opens in "Alta" mode on the list's own ds, adapter and conexion.
            var f = new DORROREL.FrmImport("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_importacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtNombreImportacion").Text = "Articulos";
            Pantalla.Campo<ComboBox>(f, "cboTipoFichero").SelectedValue = "ARTICLES";
            Pantalla.Campo<TextBox>(f, "txtSeparator").Text = ";";
            Pantalla.Campo<TextBox>(f, "txtFichero").Text = fichero;
            // what the open-file button does once the file is chosen in its dialog
            Pantalla.Llamar(f, "InicializaDatosTipoFichero", "ARTICLES");
            Pantalla.Llamar(f, "CargaFicheroVariableYGeneraListaCampos", ";", true, false, false, true, 0);
            // each field of the card named by picking it in the name cell's list
            var nombres = Pantalla.Campo<DataTable>(f, "dtNombreCampo");
            var tabla = Pantalla.Campo<DataGridView>(Pantalla.Campo<DevExpress.XtraGrid.GridControl>(f, "grdDatos"), "Tabla");
            string[] campos = { "IdArticulo", "Descripcion" };
            for (int i = 0; i < campos.Length; i++)
            {
                Pantalla.Procesar();
                // Row i of the grid is the i-th column of the loaded file: IdArticulo, then
                // Descripcion.
                tabla.CurrentCell = tabla[tabla.Columns["gcName"].Index, i];
                tabla.BeginEdit(false);
                ((ComboBox)tabla.EditingControl).SelectedItem = nombres.Select("Campo = '" + campos[i] + "'")[0]["CampoTraducido"];
                tabla.EndEdit();
            }
            // Accept saves the design, which writes LineData.xml into the RGI folder beside the
            // tests.
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        File.Copy(Path.Combine(rgi, "LineData.xml"), Path.Combine(b.Programa, "LineData.xml"), true);
        b.Configurar("SEND_DATA", "0");

        b.Arrancar();

        // On timeout the message adds any message boxes the editor raised.
        Assert.True(b.Esperar(() => !File.Exists(fichero)), b.Log() + string.Join("\n", Pantalla.Mensajes));
        Assert.Equal("MANZANA GOLDEN", b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=101"));
        // DORROREL's default processed folder is RGI's own, the default name RGI's time stamp
        string procesados = Path.Combine(rgi, "Processed files");
        // Single requires exactly one processed file, named as a 12-digit stamp plus _ART.TXT.
        Assert.Matches(@"^\d{12}_ART\.TXT$", Path.GetFileName(Directory.GetFiles(procesados).Single()));
        // The folder lies outside the fixture. It is removed so that a later run finds a single
        // file again.
        Directory.Delete(procesados, true);
    }
}

public class ImportacionPackTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionPackTests(BaseRgi b) : base(b) { }

    [Fact]
    public void El_precio_de_un_pack_es_la_suma_de_sus_articulos_aunque_pase_de_diez_mil()
    {
        // prices with two decimals in the shop: 3 x 4999.99 is 1499997 for the scale, seven digits
        b.Escalar("UPDATE dat_tienda SET DecimalesPrecio = 2");
        Disenio(b.Entrada + "\\ART.TXT", ";", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER),
                Campo("PluPack", 4, 6, FileConfig.TipoDato.INTEGER), Campo("UnidadesEnPack", 5, 4, FileConfig.TipoDato.INTEGER));
        b.Configurar("SEND_DATA", "0");
        // Pack 900 has price 100 and empty PluPack and units. MANGO (901) costs 499999, read as
        // 4999.99, and counts 3 units in pack 900.
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "900;PACK FRUTA;100;1;;\r\n901;MANGO;499999;1;900;3\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        // 3 × 4999.99 = 14999.97 must replace the pack's own 1.00.
        Assert.True(b.Esperar(() => 14999.97m == System.Convert.ToDecimal(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=900")), 10),
            System.Convert.ToString(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=900")));
    }
}

public class ImportacionProcesadosEnEntradaTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionProcesadosEnEntradaTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Con_procesados_dentro_de_la_entrada_en_minusculas_la_limpieza_no_borra_los_ficheros_pendientes()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "/ART.TXT", processedFolder = b.Entrada + "\\procesados", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        // customer 11 also cleans the folders beside its processed folder
        b.Configurar("SEND_DATA", "0", "CURRENT_CUSTOMER", "11");
        string pendiente = Path.Combine(b.Entrada, "OTRO.TXT");
        File.WriteAllText(pendiente, "1;PENDIENTE\r\n");
        // The pending file is backdated 60 days, and the test requires it to survive the cleanup
        // in spite of that age.
        File.SetLastWriteTime(pendiente, System.DateTime.Now.AddDays(-60));
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "801;UVA\r\n");

        // without MONO_IOMAP, under which Mono's Path turns the processed folder's backslashes
        // into slashes (Windows keeps them, and the cleanup cuts at the last one); the input
        // file's path is therefore given in slashes
        b.Arrancar(false);

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        // Assert.False on a 3-second wait: the pending file must still exist when the wait times
        // out.
        Assert.False(b.Esperar(() => !File.Exists(pendiente), 3));
    }
}

public class ImportacionTrazabilidadYArticulosTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionTrazabilidadYArticulosTests(BaseRgi b) : base(b) { }

    /// <summary>A lot file and then an article file in the same pass: each import takes the named lock (the log says so twice).</summary>
    [Fact]
    public void Tras_un_fichero_de_lotes_el_de_articulos_tambien_toma_el_semaforo()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Lotes", typeFile = FileConfig.TypeDataFile.TRACEABILITY, operation = FileConfig.OPERATION_FLAG.INSERT, PATH_FILE = b.Entrada + "\\LOT.TXT", separator = ";",
            listFields = new[] { Campo("IdElemAsociado", 0, 6, FileConfig.TipoDato.INTEGER), Campo("NombreElemAsociado", 1, 20, FileConfig.TipoDato.STRING), Campo("IdClase", 2, 4, FileConfig.TipoDato.INTEGER) }
        });
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING), Campo("IdSeccion", 2, 4, FileConfig.TipoDato.INTEGER) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "LOT.TXT"), "55;LOTE 55;0\r\n");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "301;NARANJA;1\r\n");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT")) && !File.Exists(Path.Combine(b.Entrada, "LOT.TXT"))), b.Log());
        // The escaped ")" matches the literal log prefix. Two matches mean two lock entries, one
        // for each import.
        Assert.True(b.Esperar(() => System.Text.RegularExpressions.Regex.Matches(b.Log(), "RGI-I\\) Bloqueo el sem").Count == 2, 10), b.Log());
    }
}

public class NumeroIntegracionTests
{
    /// <summary>The day's integration number saved late yesterday starts again at 1 today, less than 24 hours later.</summary>
    [Fact]
    public void El_numero_del_dia_guardado_ayer_a_ultima_hora_vuelve_a_1()
    {
        // The saved date is 23:59:59 of yesterday, one second before today began.
        new RGI.DatosIntegracion { Numero = 5, Fecha = System.DateTime.Today.AddSeconds(-1) }.Grabar();
        int numero = RGI.DatosIntegracion.Cargar().Numero;
        // The file saved by Grabar is deleted before the assertion, so it is removed even when the
        // assertion fails.
        File.Delete(Path.Combine(Application.StartupPath, "LastIntegration.txt"));
        Assert.Equal(1, numero);
    }
}

public class ImportacionProcesadosOcupadosTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionProcesadosOcupadosTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Si_el_fichero_no_pasa_a_procesados_tras_guardar_sus_articulos_se_informa_ese_error()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig
        {
            importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
            PATH_FILE = b.Entrada + "\\ART.TXT", processedFolder = b.Entrada + "\\procesados", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING) }
        });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        // a file where the processed folder goes: the move after the commit fails
        File.WriteAllText(Path.Combine(b.Entrada, "procesados"), "");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "901;LIMON\r\n");

        b.Arrancar();

        // The move error is reported from ProcesarArchivo.
        Assert.True(b.Esperar(() => b.Log().Contains("Funcion: ProcesarArchivo, Error:")), b.Log());
        // The article saved before the failed move stays in the table.
        Assert.Equal("LIMON", b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=901"));
    }
}

public class ImportacionUsuariosSinLineasTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionUsuariosSinLineasTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Tras_un_fichero_de_usuarios_sin_lineas_validas_el_de_articulos_se_importa()
    {
        var diseno = new GeneralConfig();
        // The USERS design has only one integer field, and its input "X" is not an integer, so the
        // file has no valid line.
        diseno.lstFileConfig.Add(new FileConfig { importName = "Usuarios", typeFile = FileConfig.TypeDataFile.USERS, operation = FileConfig.OPERATION_FLAG.INSERT, PATH_FILE = b.Entrada + "\\USU.TXT", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER) } });
        diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT, PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
            listFields = new[] { Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING) } });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        b.Configurar("SEND_DATA", "0");
        File.WriteAllText(Path.Combine(b.Entrada, "USU.TXT"), "X\r\n");
        File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "905;MELON\r\n");

        b.Arrancar();

        // The article file listed after it must still be imported.
        Assert.True(b.Esperar(() => "MELON".Equals(b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=905"))), b.Log());
    }
}

public class ImportacionRegistrosChinoTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionRegistrosChinoTests(BaseRgi b) : base(b) { }

    [Fact]
    public void En_un_pc_chino_los_signos_de_la_tabla_de_la_balanza_se_leen_en_su_forma_de_ancho_completo()
    {
        var diseno = new GeneralConfig();
        // An RVC design has no fields or separator. The cs1000 key below makes it be read as scale
        // records.
        diseno.lstFileConfig.Add(new FileConfig { importName = "Registros", typeFile = FileConfig.TypeDataFile.RVC, operation = FileConfig.OPERATION_FLAG.INSERT, PATH_FILE = b.Entrada + "\\REG.TXT" });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        // the CS1100 integrator reads an RVC file as the scale's records
        b.Configurar("SEND_DATA", "0", "cs1000", "1");
        // the scale's character table: LC 300 and 302 are the parentheses, 301 an ideograph
        b.Escalar("INSERT INTO sys_UnicodeToLC (LC, Unicode) VALUES ('300', '0028'), ('301', '4E2D'), ('302', '0029')");
        b.Escalar("INSERT INTO dat_articulo (IdArticulo, IdEmpresa, Descripcion, Operacion) VALUES (906, 1, 'PAN', 'A')");
        // the scale's L2 record of that article, named PAN, LC 301, LC 300, 1KG, LC 302
        var l = Enumerable.Repeat((byte)' ', 130).ToArray();
        System.Text.Encoding.ASCII.GetBytes("01L2  A000906").CopyTo(l, 0);
        new byte[] { 0x50, 0x41, 0x4E, 0x82, 0xAD, 0x82, 0xAC, 0x31, 0x4B, 0x47, 0x82, 0xAE }.CopyTo(l, 16);
        // The price text starts at offset 88.
        System.Text.Encoding.ASCII.GetBytes("00000195").CopyTo(l, 88);
        File.WriteAllBytes(Path.Combine(b.Entrada, "REG.TXT"), l.Concat(new byte[] { 13, 10 }).ToArray());

        // a Chinese PC (code page 936)
        string lc = System.Environment.GetEnvironmentVariable("LC_ALL");
        System.Environment.SetEnvironmentVariable("LC_ALL", "zh_CN.UTF-8");
        try { b.Arrancar(); } finally { System.Environment.SetEnvironmentVariable("LC_ALL", lc); }

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "REG.TXT"))), b.Log());
        // The stored name uses the full-width forms of the parentheses.
        Assert.Equal("PAN中（1KG）", b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=906"));
    }
}
