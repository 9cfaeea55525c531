/*
 * Runs the customer settings window on a fresh ClientConfig with no LineData.xml present. It
 * points the window's three file paths at one new temp folder, picks a price width of 6 and a
 * description length of 20, and accepts. The written file is loaded back with GeneralConfig, and
 * each layout is found by the name its path ends with.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// The customer variant (user BRARITOCHINA): its settings window writes client_config.xml and a
/// LineData.xml with its three fixed layouts (DELETE.TXT, PLU.CSV, MASTER.TXT), read back by 019.
/// </summary>
[Collection("Dorrorel")]
public class ClienteTests
{
    [Fact]
    public void AjustesDelClienteEscribenSusTresDisenos()
    {
        string carpeta = Path.Combine(Path.GetTempPath(), "cliente_" + Guid.NewGuid().ToString("N").Substring(0, 6));
        Directory.CreateDirectory(carpeta);
        string lineData = Application.StartupPath + GeneralConfig.fileLineData;
        // File.Delete does nothing when the file is missing, and removing it means the later load
        // reads only what this window wrote.
        File.Delete(lineData);
        Globales.clientConfig = new ClientConfig();
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmConfigurationBraritoCH();
            f.Show();
            Pantalla.Procesar();
            foreach (var t in new[] { "txtFicheroMaster", "txtFicheroDelete", "txtFicheroCombined" })
                Pantalla.Campo<TextBox>(f, t).Text = carpeta;
            Pantalla.Campo<ComboBox>(f, "cboNDigitosPrecio").Text = "6";
            Pantalla.Campo<ComboBox>(f, "cboLongitudDescripcion").Text = "20";
            f.btnAceptar_Click(f, EventArgs.Empty);
        });
        var g = GeneralConfig.Cargar(lineData);
        Assert.Equal(3, g.lstFileConfig.Count);
        var borrar = g.lstFileConfig.Single(x => x.PATH_FILE.EndsWith("DELETE.TXT"));
        var combinado = g.lstFileConfig.Single(x => x.PATH_FILE.EndsWith("PLU.CSV"));
        var maestro = g.lstFileConfig.Single(x => x.PATH_FILE.EndsWith("MASTER.TXT"));
        Assert.Equal(FileConfig.OPERATION_FLAG.COMBINE, combinado.operation);
        Assert.Equal(FileConfig.OPERATION_FLAG.INSERT, maestro.operation);
        Assert.Equal("INTEGER", borrar.listFields.First(x => x.name == "IdArticulo").type);
        // The price field's length is the 6 chosen in cboNDigitosPrecio.
        Assert.Equal(6, maestro.listFields.First(x => x.name == "PrecioConIVA").lenght);
        // Path.Combine with an empty second part returns the folder unchanged, so the expected
        // path is the folder plus a backslash and MASTER.TXT.
        Assert.Equal(Path.Combine(carpeta, "") + "\\MASTER.TXT", Globales.clientConfig.MasterFilePath);
    }
}
