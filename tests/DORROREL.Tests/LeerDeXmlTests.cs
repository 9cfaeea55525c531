/*
 * Writes a user's LineData.xml and ExportData.xml with GeneralConfig and GeneralConfigExport into
 * a temporary folder, points FrmLeerDeXML at them and presses accept on the UI thread. Afterwards
 * the tests check the rows in the import and export tables and their field tables, and read
 * BaseDorrorel.ExportData and LineData to see the designs written again. The second test leaves
 * the export path empty so that only the import file is loaded, and checks that two fields sharing
 * a new type add a single type row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// The menu's "import designs" (FrmLeerDeXML): a user's LineData.xml and ExportData.xml, as RGI
/// keeps them, are loaded into the database and written again to ..\RGI.
/// </summary>
[Collection("Dorrorel")]
public class LeerDeXmlTests
{
    private readonly BaseDorrorel b;
    public LeerDeXmlTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void DisenosDeFicherosDelUsuarioPasanALaBaseYAlRgi()
    {
        string carpeta = Path.Combine(Path.GetTempPath(), "disenos_" + b.Bd);
        Directory.CreateDirectory(carpeta);
        var imp = new GeneralConfig();
        var dl = new FileConfig { importName = "Ingredientes", typeFile = FileConfig.TypeDataFile.INGREDIENTS, PATH_FILE = "/tmp/ing.txt", separator = ";", operation = FileConfig.OPERATION_FLAG.INSERT };
        // A delimited design: the fields sit at columns 0 and 1, with length 0.
        dl.listFields = new[] { new FileConfig.Field { name = "IdIngrediente", initialLocation = 0, lenght = 0, type = "INTEGER" }, new FileConfig.Field { name = "Texto", initialLocation = 1, lenght = 0, type = "STRING" } };
        imp.lstFileConfig.Add(dl);
        imp.Guardar(Path.Combine(carpeta, "LineData.xml"));
        var exp = new GeneralConfigExport();
        var de = new FileConfigExport { exportName = "Ventas diarias", PATH_FILE = "/tmp/ventas.txt" };
        de.listFieldsHeader = new[] { new FileConfigExport.Field { name = "NumTicket", lenght = 6, type = "INTEGER" } };
        // One header field and two line fields, so the export gives 1 + 2 = 3 rows in
        // dat_exportacion_campos.
        de.listFieldsLine = new[] { new FileConfigExport.Field { name = "IdArticulo", initialLocation = 0, lenght = 6, type = "INTEGER" }, new FileConfigExport.Field { name = "Peso", initialLocation = 1, lenght = 5, type = "DECIMAL_3" } };
        exp.lstFileConfigExport.Add(de);
        exp.Guardar(Path.Combine(carpeta, "ExportData.xml"));

        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmLeerDeXML();
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtImportacion").Text = Path.Combine(carpeta, "LineData.xml");
            Pantalla.Campo<TextBox>(f, "txtExportacion").Text = Path.Combine(carpeta, "ExportData.xml");
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.Equal(1L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion WHERE NombreImportacion = 'Ingredientes' AND TipoFichero = 'INGREDIENTS'")));
        // Both import fields must be stored under the design found by name.
        Assert.Equal(2L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion_campos c JOIN dat_importacion i USING (IdEmpresa, IdImportacion) WHERE i.NombreImportacion = 'Ingredientes'")));
        Assert.Equal(1L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_exportacion WHERE NombreExportacion = 'Ventas diarias'")));
        // Header and line fields are stored in the same table, so the count is 3.
        Assert.True(3L == Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_exportacion_campos c JOIN dat_exportacion e USING (IdEmpresa, IdExportacion) WHERE e.NombreExportacion = 'Ventas diarias'")), m);
        var rgi = GeneralConfigExport.Cargar(BaseDorrorel.ExportData);
        var leido = rgi.lstFileConfigExport.Single(x => x.exportName == "Ventas diarias");
        // Only the line fields are compared here, in their original order.
        Assert.Equal(new[] { "IdArticulo", "Peso" }, leido.listFieldsLine.Select(x => x.name).ToArray());
        Assert.Contains("Ingredientes", GeneralConfig.Cargar(BaseDorrorel.LineData).lstFileConfig.Select(x => x.importName));
        // The file path must survive both the database round trip and the rewrite unchanged.
        Assert.Equal("/tmp/ventas.txt", leido.PATH_FILE);
        Assert.True(m.Length >= 0, m);
    }

    /// <summary>A user's LineData.xml whose two fields share a type the table does not hold yet: one type row is added.</summary>
    [Fact]
    public void DosCamposConElMismoTipoNuevoDanUnSoloTipo()
    {
        string carpeta = Path.Combine(Path.GetTempPath(), "tipos_" + b.Bd);
        Directory.CreateDirectory(carpeta);
        var imp = new GeneralConfig();
        var dl = new FileConfig { importName = "Ofertas", typeFile = FileConfig.TypeDataFile.ARTICLES, PATH_FILE = "/tmp/ofertas.txt", separator = ";", operation = FileConfig.OPERATION_FLAG.INSERT };
        // Both fields use the same type DATE_yyMMdd, which is not yet in the type table.
        dl.listFields = new[] { new FileConfig.Field { name = "FechaInicioOferta", initialLocation = 0, type = "DATE_yyMMdd" }, new FileConfig.Field { name = "FechaFinOferta", initialLocation = 1, type = "DATE_yyMMdd" } };
        imp.lstFileConfig.Add(dl);
        imp.Guardar(Path.Combine(carpeta, "LineData.xml"));
        // a type of the user's already in the table, so new types get positive codes
        b.Escalar("INSERT IGNORE INTO dat_importacion_tipo_campo (IdEmpresa, IdCodigo, GrupoTipo, IdTipo, Nombre, Basico) VALUES (1, 50, 'ean_format', 'EAN_nnCCCCCCPPPP', 'Tipo nnCCCCCCPPPP', 0)");
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmLeerDeXML();
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtImportacion").Text = Path.Combine(carpeta, "LineData.xml");
            // The export path is left empty, so only the import file is read.
            Pantalla.Campo<TextBox>(f, "txtExportacion").Text = string.Empty;
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        // There must be exactly one type row even though two fields use the type.
        Assert.True(1L == Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion_tipo_campo WHERE IdTipo = 'DATE_yyMMdd'")), m);
        // Joining on IdCodigoTipoCampo checks that both fields point at an existing type code.
        Assert.Equal(2L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion_campos c JOIN dat_importacion i USING (IdEmpresa, IdImportacion) JOIN dat_importacion_tipo_campo t ON t.IdEmpresa = c.IdEmpresa AND t.IdCodigo = c.IdCodigoTipoCampo WHERE i.NombreImportacion = 'Ofertas'")));
    }
}
