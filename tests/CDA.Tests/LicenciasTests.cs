/*
 * Checks that activating a licence from the licence form ends in an error from the licence server.
 * The test starts a Python stub server, points the program at it through DFS_LICENCIAS and waits
 * until the stub accepts connections. It then types a key and presses activate, and expects an
 * error message box and a non-empty log written by the stub.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ColorAdvertisingDesigner;
using Xunit;

[Collection("CDA")]
public class LicenciasTests
{
    readonly Entorno entorno;
    public LicenciasTests(Entorno e) { entorno = e; }

    [Fact]
    public void La_activacion_desde_la_pantalla_de_licencias_la_rechaza_el_servidor()
    {
        // Goes three folders up from the build output to reach the test project folder, where the
        // stubs folder lives.
        string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        // Cleared again in finally, so later tests in the collection do not reach this stub.
        Environment.SetEnvironmentVariable("DFS_LICENCIAS", "127.0.18.20");
        string registro = Path.Combine(entorno.Carpeta, "servidor_licencias.log");
        var servidor = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(raiz, "stubs", "licence-server", "servidor_licencias.py") + "\" --ip 127.0.18.20 --registro \"" + registro + "\"") { UseShellExecute = false });
        try
        {
            // Polls up to 100 times, 100 ms apart (about ten seconds). If the port never opens,
            // the loop just ends and the test goes on.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.18.20", 20248)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Programa.VigilarMensajes();
            // Counts the messages seen so far, so the wait below only looks for new boxes.
            int mensajes = Programa.Mensajes.Count;
            using (var f = new FrmLicencias())
            {
                f.Show();
                Programa.Campo<DevExpress.XtraEditors.TextEdit>(f, "txtLicencias").Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                Programa.Campo<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboIp").Text = "127.0.0.1";
                Programa.Llamar(f, "btnActivarLicencia_Click", null, null);
                // Esperar pumps window messages while it waits, so the timer that answers message
                // boxes can run.
                Assert.True(Programa.Esperar(() => Programa.Mensajes.Count > mensajes, 30));
            }
            Assert.Contains("Error", Programa.Mensajes.Last());
            Assert.True(File.Exists(registro) && File.ReadAllText(registro).Length > 0);
        }
        finally
        {
            // Runs even when an assertion fails, so the stub process does not outlive the test.
            servidor.Kill();
            Environment.SetEnvironmentVariable("DFS_LICENCIAS", null);
        }
    }
}
