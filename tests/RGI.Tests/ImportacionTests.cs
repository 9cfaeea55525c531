using System.IO;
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

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(b.Entrada, "ART.TXT"))), b.Log());
        Assert.Equal("MANZANA GOLDEN", b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=101"));
        Assert.Equal(2.40m, System.Convert.ToDecimal(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=102")));
        Assert.Equal(2L, System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo IN (101,102) AND IdBalanza=1")));
        Assert.Single(Directory.GetFiles(Path.Combine(b.Programa, "Processed files"), "*_ART.TXT"));
        // a section that does not exist yet is created for its article
        Assert.Equal("Section 7", b.Escalar("SELECT NombreSeccion FROM dat_seccion WHERE IdSeccion=7 AND IdEmpresa=1"));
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
        Assert.Equal("CEBOLLA", b.Escalar("SELECT TRIM(Descripcion) FROM dat_articulo WHERE IdArticulo=201"));
        Assert.Equal(1.25m, System.Convert.ToDecimal(b.Escalar("SELECT PrecioConIVA FROM dat_articulo WHERE IdArticulo=201")));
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
        File.WriteAllText(Path.Combine(ftp.Carpeta, "in", "ARTFTP.TXT"), "301;NARANJA;150;1\r\n");
        Disenio(ftp.Ruta("ARTFTP.TXT", "in"), ";", Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER));
        b.Configurar("SEND_DATA", "0");

        b.Arrancar();

        Assert.True(b.Esperar(() => "NARANJA".Equals(b.Escalar("SELECT Descripcion FROM dat_articulo WHERE IdArticulo=301"))), b.Log());
        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(ftp.Carpeta, "in", "ARTFTP.TXT")), 10));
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

public class ImportacionImagenesTests : Importacion, IClassFixture<BaseRgi>
{
    public ImportacionImagenesTests(BaseRgi b) : base(b) { }

    [Fact]
    public void Una_imagen_con_el_codigo_del_articulo_queda_como_logo_y_pasa_a_procesados()
    {
        string carpeta = Path.Combine(b.Programa, "img");
        Directory.CreateDirectory(carpeta);
        using (var bmp = new System.Drawing.Bitmap(64, 32)) bmp.Save(Path.Combine(carpeta, "401.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig { importName = "Imagenes", typeFile = FileConfig.TypeDataFile.IMAGES, typeImage = FileConfig.TypeImageImport.ARTICLE, PATH_FILE = carpeta });
        diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
        // image designs want their destination for the scales inside PicturesDibal
        b.Configurar("SEND_DATA", "0", "BMP_DESTINATION_PATH", b.Programa + "\\img\\..\\PicturesDibal");

        b.Arrancar();

        Assert.True(b.Esperar(() => !File.Exists(Path.Combine(carpeta, "401.bmp"))), b.Log());
        Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_logos_articulo")) == 1, 10), b.Log());
    }
}
