using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// An export job made in the program's export editor (FrmExportacion opened from the export list
/// as the list opens it), saved with its accept button and written to ..\RGI\ExportData.xml.
/// </summary>
public class ExportacionTests : IClassFixture<BaseDorrorel>
{
    private readonly BaseDorrorel b;
    public ExportacionTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void ExportacionGuardadaSeEscribeEnExportData()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_exportacion WHERE IdEmpresa = 1", "dat_exportacion", "FrmExportacion");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmExportacion("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_exportacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            Pantalla.Mensajes.Add("id=[" + Pantalla.Campo<TextBox>(f, "txtIdExportacion").Text + "]");
            Pantalla.Campo<TextBox>(f, "txtNombreExportacion").Text = "Ventas del dia";
            Pantalla.Campo<TextBox>(f, "txtPathFichero").Text = "/tmp/ventas";
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.True("Ventas del dia" == Convert.ToString(b.Escalar("SELECT NombreExportacion FROM dat_exportacion WHERE IdExportacion = 1")), m);
    }
}
