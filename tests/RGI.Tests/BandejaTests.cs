using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.CSharp;
using GeneralIntegration;
using Xunit;

/// <summary>
/// RGI's FrmMain as its Main builds it (its globals from its own settings, then Application.Run(new FrmMain())), in a
/// process of its own started from the test's RGI folder, so that the program's folder (Application.StartupPath) and
/// settings are that folder's (run in the test runner, FrmMain would log the runner's file version, which has three
/// parts, not RGI's four). The tray icon can't be clicked under Xvfb: a line with a handler's name on the process's
/// input calls that menu item's handler on the form's thread once the form has loaded.
/// </summary>
public abstract class BandejaBase
{
    protected readonly BaseRgi b;
    protected BandejaBase(BaseRgi b) { this.b = b; }

    const string Anfitrion = @"
using System; using System.Configuration; using System.Reflection; using System.Threading; using System.Windows.Forms;
[assembly: AssemblyFileVersion(""1.0.0.0"")]
static class Anfitrion
{
    [STAThread]
    static void Main()
    {
        GeneralIntegration.AccesoDatosGenerico.ConnectionString = ConfigurationManager.ConnectionStrings[""cnnString""].ConnectionString;
        int cs1000;
        int.TryParse(Convert.ToString(ConfigurationManager.AppSettings[""cs1000""]), out cs1000);
        CommonClasses.Globales.CS_1000 = Convert.ToBoolean(cs1000);
        System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
        FuncionesRelativas.Relative.PATH_APLICACION = Application.StartupPath;
        var f = new RGI.FrmMain();
        FieldInfo cargado = typeof(RGI.FrmMain).GetField(""cargadoFormulario"", BindingFlags.NonPublic | BindingFlags.Instance);
        new Thread(() =>
        {
            string linea;
            while ((linea = Console.ReadLine()) != null)
            {
                while (!f.IsHandleCreated || !(bool)cargado.GetValue(f)) Thread.Sleep(100);
                MethodInfo m = typeof(RGI.FrmMain).GetMethod(linea, BindingFlags.NonPublic | BindingFlags.Instance);
                f.BeginInvoke(new Action(() => m.Invoke(f, new object[] { f, EventArgs.Empty })));
            }
        }) { IsBackground = true }.Start();
        Application.Run(f);
    }
}";

    Process proceso;

    /// <summary>Starts RGI's FrmMain in its folder and calls the tray handler once it has loaded.</summary>
    protected void Pulsar(string manejador)
    {
        string exe = Path.Combine(b.Programa, "RGIBandeja.exe");
        var opciones = new CompilerParameters(new[] { "System.dll", "System.Configuration.dll", "System.Windows.Forms.dll",
            Path.Combine(b.Programa, "RGI.exe"), Path.Combine(b.Programa, "GeneralIntegration.dll") }, exe) { GenerateExecutable = true };
        CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromSource(opciones, Anfitrion);
        Assert.False(r.Errors.HasErrors, string.Join("\n", r.Errors.Cast<CompilerError>().Select(e => e.ToString())));
        File.Copy(Path.Combine(b.Programa, "RGI.exe.config"), exe + ".config", true);
        var psi = new ProcessStartInfo("mono", "RGIBandeja.exe") { WorkingDirectory = b.Programa, UseShellExecute = false, RedirectStandardInput = true };
        proceso = Process.Start(psi);
        proceso.StandardInput.WriteLine(manejador);
        proceso.StandardInput.Flush();
    }

    protected bool Esperar(Func<bool> condicion, int segundos = 90)
    {
        for (int i = 0; i < segundos * 4; i++)
        {
            try { if (condicion()) return true; } catch { }
            if (proceso.HasExited) throw new Exception("RGI ended with code " + proceso.ExitCode + ": " + b.Log());
            Thread.Sleep(250);
        }
        return false;
    }

    protected void Parar()
    {
        if (proceso != null && !proceso.HasExited) { proceso.Kill(); proceso.WaitForExit(5000); }
    }
}

public class BandejaFinDiaTests : BandejaBase, IClassFixture<BaseRgi>, IDisposable
{
    public BandejaFinDiaTests(BaseRgi b) : base(b) { }
    public void Dispose() => Parar();

    [Fact]
    public void El_fin_de_dia_de_la_bandeja_lo_pide_a_las_balanzas_activas_y_lo_hace()
    {
        using (var balanza = new Balanza(b, "127.0.134.21"))
        {
            new GeneralConfigExport { endDay = 0, endDayTime = new DateTime(2000, 1, 1, 23, 59, 0) }.Guardar(Path.Combine(b.Programa, "ExportData.xml"));
            b.Configurar("SEND_DATA", "0", "BRING_SALES", "1", "END_OF_DAY", "1");

            Pulsar("endOfDay_Click");

            Assert.True(Esperar(() => balanza.Recibidos().Any(r => r.Contains("KB") || r.Contains("KH"))), b.Log());
            Assert.True(Esperar(() => !File.Exists(Path.Combine(b.Programa, "findia.ord"))), b.Log());
        }
    }
}

public class BandejaComienzoDiaTests : BandejaBase, IClassFixture<BaseRgi>, IDisposable
{
    public BandejaComienzoDiaTests(BaseRgi b) : base(b) { }
    public void Dispose() => Parar();

    [Fact]
    public void El_envio_de_modificaciones_de_la_bandeja_lleva_a_la_balanza_el_articulo_pendiente()
    {
        using (var balanza = new Balanza(b, "127.0.134.22"))
        {
            var diseno = new GeneralConfig();
            diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", typeFile = FileConfig.TypeDataFile.ARTICLES, operation = FileConfig.OPERATION_FLAG.INSERT,
                PATH_FILE = b.Entrada + "\\ART.TXT", separator = ";",
                listFields = new[] { Importacion.Campo("IdArticulo", 0, 6, FileConfig.TipoDato.INTEGER), Importacion.Campo("Descripcion", 1, 30, FileConfig.TipoDato.STRING),
                                     Importacion.Campo("PrecioConIVA", 2, 8, FileConfig.TipoDato.DECIMAL_2), Importacion.Campo("IdSeccion", 3, 4, FileConfig.TipoDato.INTEGER) } });
            diseno.Guardar(Path.Combine(b.Programa, "LineData.xml"));
            // the article imported without sending: it waits for the scale of its section
            b.Configurar("SEND_DATA", "0");
            File.WriteAllText(Path.Combine(b.Entrada, "ART.TXT"), "602;SANDIA RAYADA;99;1\r\n");
            b.Arrancar();
            Assert.True(b.Esperar(() => System.Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo=602 AND Modificado=1")) == 1), b.Log());
            b.Parar();
            b.Configurar("SEND_DATA", "1");

            Pulsar("beginOfDayToolStripMenuItem_Click");

            Assert.True(Esperar(() => balanza.Recibidos().Any(r => r.Contains("SANDIA RAYADA"))), b.Log());
        }
    }
}
