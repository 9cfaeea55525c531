/*
 * Works the FTP site screens against the schema: the list window on dat_ftp opens FrmSitioFtp in
 * add, delete or modify mode. Adding a site that points at a local server started for the test is
 * followed by FrmBuscarFtp listing that server's files. Deleting removes only company 1's site
 * with code 7. Modifying through the list's modal editor must leave the edited site as the grid's
 * current row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// FTP sites: one added with the site editor (FrmSitioFtp from the site list), then browsed with
/// the FTP file browser (FrmBuscarFtp) against a real FTP server on this machine.
/// </summary>
[Collection("Dorrorel")]
public class FtpTests
{
    private readonly BaseDorrorel b;
    public FtpTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void SitioAnadidoSeExaminaEnElServidor()
    {
        // The server is disposed at the end of the using block, after the assertions have read the
        // browser's list.
        using (var ftp = new ServidorFtp())
        {
            // One file is placed in the server's folder so the browser's list has a known name to
            // find.
            File.WriteAllText(Path.Combine(ftp.Carpeta, "articulos.txt"), "000123Manzana\r\n");
            Pantalla.Mensajes.Clear();
            ListView ficheros = null;
            Pantalla.Ejecutar(() =>
            {
                var lista = new FrmListaDetalle("Select * from dat_ftp WHERE IdEmpresa = 1 AND IdFtp > 0", "dat_ftp", "FrmSitioFtp");
                lista.commandBuilder = true;
                lista.Show();
                Pantalla.Procesar();
                var f = new FrmSitioFtp("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_ftp", 0);
                f.Show();
                Pantalla.Procesar();
                Pantalla.Campo<TextBox>(f, "txtNombre").Text = "Servidor local";
                Pantalla.Campo<TextBox>(f, "txtServidor").Text = "127.0.0.1";
                // The port comes from the server object, so the site reaches whatever port the
                // server listens on.
                Pantalla.Campo<DevExpress.XtraEditors.SpinEdit>(f, "sePuerto").Value = ftp.Puerto;
                Pantalla.Campo<TextBox>(f, "txtUsuario").Text = ServidorFtp.Usuario;
                Pantalla.Campo<TextBox>(f, "txtContrasenia").Text = ServidorFtp.Clave;
                Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
                Pantalla.Procesar();
                // The first argument, 1, is the same IdFtp that the assertions below read back for
                // the site just saved.
                var buscar = new FrmBuscarFtp(1, string.Empty, string.Empty, true, FileConfig.TypeDataFile.ARTICLES);
                buscar.Show();
                Pantalla.Procesar();
                ficheros = Pantalla.Campo<ListView>(buscar, "lvwFicheros");
            });
            string m = string.Join("\n", Pantalla.Mensajes);
            Assert.True("127.0.0.1" == Convert.ToString(b.Escalar("SELECT ServidorFtp FROM dat_ftp WHERE IdFtp = 1")), m);
            Assert.Equal(ftp.Puerto, Convert.ToInt32(b.Escalar("SELECT PuertoFtp FROM dat_ftp WHERE IdFtp = 1")));
            Assert.Contains("articulos.txt", ficheros.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }

    /// <summary>
    /// A site deleted with the site editor as the list's delete button opens it: its folder rows
    /// stay while another company's site has the same code (codes are numbered per company).
    /// </summary>
    [Fact]
    public void SitioBorradoDejaLasCarpetasDeOtraEmpresaConElMismoCodigo()
    {
        // Code 7 exists for both company 1 and company 2, and the folder row names only IdFtp, so
        // it matches both sites by code.
        b.Escalar("INSERT INTO dat_ftp (IdFtp, IdEmpresa, NombreFtp, ServidorFtp, UsuarioFtp, Password) VALUES (7, 1, 'Tienda', 'ftp.uno', 'u', 'p'), (7, 2, 'Otra', 'ftp.dos', 'u', 'p')");
        b.Escalar("INSERT INTO dat_ftp_carpeta (IdCarpetaLocal, IdFtp, DirectorioFtp) VALUES (70, 7, 'ventas')");
        bool borrado = false;
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_ftp WHERE IdEmpresa = 1 AND IdFtp > 0", "dat_ftp", "FrmSitioFtp");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var ds = Pantalla.Campo<DataSet>(lista, "ds");
            // The editor takes the row's index in the list's table; Select's [0] throws if no row
            // has code 7.
            int fila = ds.Tables[0].Rows.IndexOf(ds.Tables[0].Select("IdFtp = 7")[0]);
            var f = new FrmSitioFtp("Baja", ds, lista.da, "dat_ftp", fila);
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
            borrado = f.AceptarCorrecto;
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.True(borrado, m);
        Assert.True(0L == Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_ftp WHERE IdEmpresa = 1 AND IdFtp = 7")), m);
        // The folder row survives because company 2 still has a site with code 7.
        Assert.True(1L == Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_ftp_carpeta WHERE IdFtp = 7")), m);
    }

    /// <summary>
    /// The second of two sites modified from the list's modify button (the editor is modal): after
    /// the list reloads, the modified site is still the list's current row.
    /// </summary>
    [Fact]
    public void SitioModificadoSigueSiendoLaFilaActual()
    {
        b.Escalar("INSERT INTO dat_ftp (IdFtp, IdEmpresa, NombreFtp, ServidorFtp, UsuarioFtp, Password) VALUES (11, 1, 'Primero', 'ftp.uno', 'u', 'p'), (12, 1, 'Segundo', 'ftp.dos', 'u', 'p')");
        string actual = null;
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_ftp WHERE IdEmpresa = 1 AND IdFtp IN (11, 12)", "dat_ftp", "FrmSitioFtp");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var grid = Pantalla.Campo<DataGridView>(lista, "grdDatos");
            // Making the IdFtp 12 cell current selects the second site, which is the row the
            // modify handler then opens.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["IdFtp"].Value) == "12").Cells["IdFtp"];
            // The editor is modal, so the handler call below does not return until it closes. A
            // timer polling every 200 ms fills and accepts the editor from inside that modal loop,
            // and stops at the first visible editor it finds.
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmSitioFtp>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                Pantalla.Campo<TextBox>(f, "txtNombre").Text = "Segundo cambiado";
                Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            };
            t.Start();
            // Calls the list's modify handler by name, as a click on its button would.
            Pantalla.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            t.Dispose();
            Pantalla.Procesar();
            // Read after the list has reloaded; "12" means the current row followed the edited
            // site.
            actual = Convert.ToString(grid.CurrentRow.Cells["IdFtp"].Value);
        });
        Assert.True("Segundo cambiado" == Convert.ToString(b.Escalar("SELECT NombreFtp FROM dat_ftp WHERE IdEmpresa = 1 AND IdFtp = 12")), string.Join("\n", Pantalla.Mensajes));
        Assert.Equal("12", actual);
    }
}
