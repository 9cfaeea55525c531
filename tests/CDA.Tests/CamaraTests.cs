/*
 * Tests the camera window with DFS_CAMARAS pointing at a folder. With one image in the folder,
 * choosing the first entry in the selection dialog and saving writes a photo the size of that
 * image. A folder that doesn't exist makes the window return Abort. Each test clears the variable
 * in finally, so later tests in the CDA collection don't see it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ColorAdvertisingDesigner;
using Xunit;

/// <summary>
/// Tests in the same xUnit collection run one after another and share one Entorno fixture.
/// </summary>
[Collection("CDA")]
public class CamaraTests
{
    readonly Entorno entorno;
    public CamaraTests(Entorno e) { entorno = e; }

    [Fact]
    public void La_foto_de_la_camara_elegida_se_guarda_como_fondo()
    {
        string camaras = Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "camaras")).FullName;
        using (var b = new Bitmap(64, 48)) { using (var g = Graphics.FromImage(b)) g.Clear(Color.Green); b.Save(Path.Combine(camaras, "Webcam 1.png"), System.Drawing.Imaging.ImageFormat.Png); }
        Environment.SetEnvironmentVariable("DFS_CAMARAS", camaras);
        string foto = Path.Combine(entorno.Carpeta, "foto.jpg");
        try
        {
            using (var camara = new FrmCamera())
            using (new Dialogo<FrmSelectCamera>(s => { Programa.Campo<DevExpress.XtraEditors.RadioGroup>(s, "rgCameras").SelectedIndex = 0; Programa.Llamar(s, "rgCameras_DoubleClick", null, null); }))
            using (new Dialogo<FrmCamera>(c => c.Guardar(foto)))
                Assert.Equal(DialogResult.OK, camara.ShowDialog());
            // A 64x48 photo shows the saved picture kept the size of Webcam 1.png.
            using (var img = new Bitmap(foto))
                Assert.Equal(new Size(64, 48), img.Size);
        }
        finally { Environment.SetEnvironmentVariable("DFS_CAMARAS", null); }
    }

    [Fact]
    public void Sin_camara_conectada_la_ventana_se_cierra_con_Abort()
    {
        // This folder is never created, so the window finds no camera.
        Environment.SetEnvironmentVariable("DFS_CAMARAS", Path.Combine(entorno.Carpeta, "sin_camaras"));
        try
        {
            using (var camara = new FrmCamera())
                Assert.Equal(DialogResult.Abort, camara.ShowDialog());
        }
        finally { Environment.SetEnvironmentVariable("DFS_CAMARAS", null); }
    }
}
