/*
 * These tests drive CommonClasses.Ftp directly against the ServidorFtp fixture and check the
 * result on the fixture's folder on disk. The first test runs the full cycle on one object: start
 * from a path string, upload, find by wildcard (which replaces FileFtp with the real name),
 * download, then delete. The second starts the site from a DataRow, uploads onto a name that is
 * already taken, then points the same object at a closed port to get the connection failure
 * message.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;
using Xunit;

/// <summary>CommonClasses.Ftp against a real FTP server: the transfers RGI and DORROREL make.</summary>
public class FtpTests : IClassFixture<ServidorFtp>
{
    private readonly ServidorFtp servidor;
    public FtpTests(ServidorFtp s) { servidor = s; }

    [Fact]
    public void Un_fichero_se_sube_se_encuentra_por_patron_se_descarga_y_se_borra()
    {
        Directory.CreateDirectory(Path.Combine(servidor.Carpeta, "in"));
        string local = Path.Combine(Path.GetTempPath(), "ART_rgi_test.TXT");
        File.WriteAllText(local, "1;MANZANA;1.25\r\n");

        Ftp ftp = new Ftp();
        // Ruta builds the site string for file ART_rgi_test.TXT in the server folder "in".
        ftp.IniciarSitioFtp(servidor.Ruta("ART_rgi_test.TXT", "in"));
        Assert.True(ftp.SubirFicheroFtp(local, false));
        Assert.True(File.Exists(Path.Combine(servidor.Carpeta, "in", "ART_rgi_test.TXT")));

        ftp.FileFtp = "ART*.TXT";
        Assert.True(ftp.ExisteFicheroFtp(ftp.FileFtp, Globales.Cliente.GENERAL));
        Assert.Equal("ART_rgi_test.TXT", ftp.FileFtp);

        // Returns the local path of the downloaded copy. Its content must match byte for byte,
        // CRLF included.
        string bajado = ftp.ObtenerFicheroFtp(true, true, FileConfig.TypeDataFile.ARTICLES);
        Assert.Equal("1;MANZANA;1.25\r\n", File.ReadAllText(bajado));

        // Deletes the file now named in FileFtp. Afterwards the same pattern finds nothing.
        ftp.EliminarFicheroFtp();
        Assert.False(File.Exists(Path.Combine(servidor.Carpeta, "in", "ART_rgi_test.TXT")));
        Assert.False(ftp.ExisteFicheroFtp("ART*.TXT", Globales.Cliente.GENERAL));
    }

    [Fact]
    public void Una_subida_que_encuentra_el_nombre_ocupado_lo_cambia_y_un_sitio_parado_da_fallo_de_conexion()
    {
        string local = Path.Combine(Path.GetTempPath(), "BL0_rgi_test.TXT");
        File.WriteAllText(local, "venta");
        // An older file with the same name already sits in the server root (DirectorioFtp is empty
        // below).
        File.WriteAllText(Path.Combine(servidor.Carpeta, "BL0_rgi_test.TXT"), "anterior");
        DataTable dt = new DataTable();
        // DataTable.Columns.Add(string) creates string columns, so every value in the row is text,
        // including port and folder id.
        foreach (string c in new[] { "IdFtp", "NombreFtp", "ServidorFtp", "PuertoFtp", "UsuarioFtp", "Password", "DirectorioFtp", "IdCarpetaLocal" }) dt.Columns.Add(c);
        dt.Rows.Add("3", "Central", "127.0.0.1", servidor.Puerto.ToString(), ServidorFtp.Usuario, ServidorFtp.Clave, "", "7");

        Ftp ftp = new Ftp();
        ftp.IniciarSitioFtp(dt.Rows[0], true);
        ftp.FileFtp = "BL0_rgi_test.TXT";
        // The text "7" from IdCarpetaLocal is read back as the integer 7.
        Assert.Equal(7, ftp.IdCarpetaLocal);
        Assert.True(ftp.SubirFicheroFtp(local, true));
        Assert.NotEqual("BL0_rgi_test.TXT", ftp.FileFtp);
        Assert.Equal("anterior", File.ReadAllText(Path.Combine(servidor.Carpeta, "BL0_rgi_test.TXT")));
        Assert.Equal("venta", File.ReadAllText(Path.Combine(servidor.Carpeta, ftp.FileFtp)));

        ftp.PortFtp = 1;   // nothing listens there
        // The failure surfaces as an exception whose message is exactly LogApl.connectFailure.
        var e = Assert.ThrowsAny<System.Exception>(() => ftp.ObtenerFicheroFtp(true, false, FileConfig.TypeDataFile.ARTICLES));
        Assert.Equal(LogApl.connectFailure, e.Message);
    }
}
