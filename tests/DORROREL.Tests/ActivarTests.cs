/*
 * Seeds two import or two export jobs and opens the list window that shows them. It flips one
 * job's Activo cell in the grid and accepts, then checks both the table and the XML file that RGI
 * loads through GeneralConfig or GeneralConfigExport. Activating an inactive import leaves both
 * names in LineData.xml. Deactivating an export drops its name from ExportData.xml while the other
 * name stays.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// The menu's "activate imports" (FrmGeneracionLineData) and "activate exports"
/// (FrmGeneracionExportData): the Activo check of a job is saved and the RGI file is written
/// again with only the active jobs.
/// </summary>
[Collection("Dorrorel")]
public class ActivarTests
{
    private readonly BaseDorrorel b;
    public ActivarTests(BaseDorrorel b) { this.b = b; }

    /// <summary>
    /// Finds the one grid row whose id column equals id (Single throws if none or several match),
    /// focuses it, writes its Activo cell and clicks accept so the window saves. activo is 1 to
    /// switch a job on and 0 to switch it off.
    /// </summary>
    private static void Marcar(Form f, int id, string campoId, int activo)
    {
        var grv = Pantalla.Campo<GridView>(f, "grvDatos");
        int fila = Enumerable.Range(0, grv.RowCount).Single(i => Convert.ToInt32(grv.GetDataRow(i)[campoId]) == id);
        grv.FocusedRowHandle = fila;
        grv.SetRowCellValue(fila, "Activo", activo);
        Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
        Pantalla.Procesar();
    }

    [Fact]
    public void ActivarImportacionesGuardaYReescribeLineData()
    {
        b.Escalar("INSERT INTO dat_importacion (IdEmpresa, IdImportacion, Activo, NombreImportacion, FicheroImportacion, TipoFichero, TipoOperacion, SeparadorCampos, IdFtp, DirectorioFtp) VALUES (1, 101, 1, 'Uno', '/tmp/a.txt', 'ARTICLES', 'COMBINE', ';', 0, ''), (1, 102, 0, 'Dos', '/tmp/b.txt', 'ARTICLES', 'COMBINE', ';', 0, '')");
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmGeneracionLineData();
            f.Show();
            Pantalla.Procesar();
            Marcar(f, 102, "IdImportacion", 1);
        });
        // Import 101 was already active and 102 was switched on, so the two Activo values add up
        // to 2.
        Assert.Equal(2L, Convert.ToInt64(b.Escalar("SELECT SUM(Activo) FROM dat_importacion WHERE IdImportacion IN (101, 102)")));
        var nombres = GeneralConfig.Cargar(BaseDorrorel.LineData).lstFileConfig.Select(x => x.importName).ToList();
        Assert.Contains("Dos", nombres);
        Assert.Contains("Uno", nombres);
    }

    [Fact]
    public void DesactivarExportacionLaQuitaDeExportData()
    {
        b.Escalar("INSERT INTO dat_exportacion (IdEmpresa, IdExportacion, Activo, NombreExportacion, FicheroExportacion, IdFtp, DirectorioFtp, NumeroConsecutivo, FicheroRx, FicheroTicket, FormatoRegistro, TipoLineas, ConcaternarLineaATotal, TipoFicheroExportacion) VALUES (1, 101, 1, 'Ventas', '/tmp/v.txt', 0, '', 0, 0, 0, '', 0, 0, 0), (1, 102, 1, 'Totales', '/tmp/t.txt', 0, '', 0, 0, 0, '', 0, 0, 0)");
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmGeneracionExportData();
            f.Show();
            Pantalla.Procesar();
            Marcar(f, 101, "IdExportacion", 0);
        });
        Assert.Equal(0, Convert.ToInt32(b.Escalar("SELECT Activo FROM dat_exportacion WHERE IdExportacion = 101")));
        var nombres = GeneralConfigExport.Cargar(BaseDorrorel.ExportData).lstFileConfigExport.Select(x => x.exportName).ToList();
        // Only 101 was switched off and 102 stays active, so only "Totales" remains in the file.
        Assert.Contains("Totales", nombres);
        Assert.DoesNotContain("Ventas", nombres);
    }
}
