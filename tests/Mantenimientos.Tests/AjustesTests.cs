using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

[Collection("BD")]
public class AjustesTests
{
    private readonly BaseMantenimientos bd;

    public AjustesTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
    }

    [Fact]
    public void Licencias_desde_el_menu_muestran_la_prueba_y_el_servidor_rechaza_la_activacion()
    {
        string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        string registro = Path.Combine(Programa.Carpeta(), "servidor_licencias.log");
        Environment.SetEnvironmentVariable("DFS_LICENCIAS", "127.0.123.20");
        Process servidor = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(raiz, "stubs", "licence-server", "servidor_licencias.py") + "\" --ip 127.0.123.20 --registro \"" + registro + "\"") { UseShellExecute = false });
        try
        {
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.123.20", 20248)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            string[] estados = null;
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                dialogos.Con<FrmLicencias>((licencias, interno) =>
                {
                    estados = ((DataTable)((DevExpress.XtraGrid.GridControl)Privado.Campo(licencias, "grdEstados")).DataSource).Rows.Cast<DataRow>().Select(f => f["Modulo"] + ":" + f["Estado"]).ToArray();
                    ((Control)Privado.Campo(licencias, "txtLicencias")).Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    Programa.Pulsar(licencias, "btnActivarLicencia");
                });
                Programa.Menu(principal, "FrmLicencias");
                // the stand-in server refuses: the code is reported as not valid
                Assert.Equal(new[] { "codigoNoValido" }, dialogos.Mensajes.Select(m => m.Split('\n').Last().Trim()));
            }
            Assert.Equal(new[] { "multitienda:PRUEBA", "listados:PRUEBA", "DLD:PRUEBA" }, estados);
            Assert.True(File.Exists(registro) && File.ReadAllText(registro).Length > 0);
        }
        finally
        {
            servidor.Kill();
            Environment.SetEnvironmentVariable("DFS_LICENCIAS", null);
        }
    }
}
