using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using Xunit;

public class ExploraTests : IClassFixture<BaseDorrorel>
{
    private readonly BaseDorrorel b;
    public ExploraTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void AbreImportacion()
    {
        string error = null;
        Pantalla.Ejecutar(() =>
        {
            Pantalla.Mensajes.Add("SP=" + Application.StartupPath);
            var lista = new FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = 1", "dat_importacion", "FrmImport");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            Pantalla.Mensajes.Add("LISTA OK");
            var ds = Pantalla.Campo<DataSet>(lista, "ds");
            var con = Pantalla.Campo<IDbConnection>(lista, "conexion");
            var f = new FrmImport("Alta", ds, lista.da, "dat_importacion", 0, con);
            f.Show();
            Pantalla.Procesar();
            error = string.Join("\n", Pantalla.Mensajes);
        });
        Assert.True(string.IsNullOrEmpty(error), error);
    }
}
