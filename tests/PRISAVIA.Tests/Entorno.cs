// Test setup shared by the two advertising designers (PRISAVIA and CDA): a schema of its own, built as the
// suite builds one (013's script at version 101) and brought up to date by the programs' own start
// (UpgradeDB, its questions answered Yes); the communications settings (007 reads
// ComunicacionesBalPCInterface.exe.config from the program folder, here the runner's) pointed at it;
// a working folder; and stand-in scales (stubs/scale) on 127.0.18.x.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using UpgradeDB;

public class Entorno : IDisposable
{
    public static readonly string Servidor = Environment.GetEnvironmentVariable("DFS_CNN") ?? "server=127.0.0.1;user id=root;password=root";
    public readonly string Esquema = "prisavia_" + Guid.NewGuid().ToString("N").Substring(0, 8);
    public readonly string Cadena;
    public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "prisavia_" + Guid.NewGuid().ToString("N"));
    readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
    readonly List<Process> balanzas = new List<Process>();
    readonly string configOriginal;
    public Upgrade.RESULT ResultadoArranque;

    public Entorno()
    {
        Directory.CreateDirectory(Carpeta);
        // Mono's registry (licences, file types) kept in the test's own folder
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Carpeta, "registro"));
        Cadena = new MySqlConnectionStringBuilder(Servidor) { Database = Esquema }.ToString();
        Ejecutar("", "CREATE DATABASE `" + Esquema + "` CHARACTER SET utf8");
        CargarGuion(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_DATOS_DFS.SQL"));
        Directory.SetCurrentDirectory(Carpeta);
        ResultadoArranque = ArrancarActualizacion();
        BD.AccesoDatosGenerico.ConnectionString = Cadena;

        // the build's copy is the runner's own: kept, and put back at the end
        string config = configOriginal = File.ReadAllText(rutaConfig);
        var b = new MySqlConnectionStringBuilder(Servidor);
        config = config.Replace("\"sys_datos_dfs\"", "\"" + Esquema + "\"").Replace("value=\"127.0.0.1\"", "value=\"" + b.Server + "\"");
        File.WriteAllText(rutaConfig, config);
        // this PC for the scales, and 1 retry
        Ejecutar(Esquema, "UPDATE dat_empresa SET Dir_IP='127.0.0.1', Dir_IP_Publica='127.0.0.1', NumReintentosComunicaciones=1");
        // the scale fonts (Fonts\\F_*.fnt) that the designer reads, written here for the tests
        Directory.CreateDirectory(Path.Combine(Carpeta, "Fonts"));
        foreach (var t in new[] { new[] { 7, 11 }, new[] { 9, 14 }, new[] { 12, 17 } })
            EscribirFuente(Path.Combine(Carpeta, "Fonts", "F_" + t[0] + "x" + t[1] + ".fnt"), t[0], t[1]);
    }

    /// <summary>A dot-matrix font in the .fnt layout the fonts are read in: five "name = value" rows, then each character.</summary>
    static void EscribirFuente(string ruta, int ancho, int alto)
    {
        using (var sw = new StreamWriter(ruta))
        {
            sw.NewLine = "\r\n";
            sw.WriteLine("Alto = " + alto);
            sw.WriteLine("Ancho = " + ancho);
            sw.WriteLine("Primero = 32");
            sw.WriteLine("EspaciadoX = 1");
            sw.WriteLine("EspaciadoY = 1");
            for (int c = 0x20; c < 0x7f; c++)
            {
                sw.WriteLine(";\"" + (char)c + "\" 0x" + c.ToString("X2"));
                for (int fila = 0; fila < alto; fila++)
                    sw.WriteLine(c == 0x20 ? new string(' ', ancho) : (fila % 4 == 0 ? new string('x', ancho - 1) + " " : "x" + new string(' ', ancho - 3) + "x "));
            }
        }
    }

    public void Ejecutar(string bd, string sql)
    {
        using (var c = new MySqlConnection(new MySqlConnectionStringBuilder(Servidor) { Database = bd }.ToString()))
        {
            c.Open();
            new MySqlCommand(sql, c).ExecuteNonQuery();
        }
    }

    public object Valor(string sql)
    {
        using (var c = new MySqlConnection(Cadena))
        {
            c.Open();
            return new MySqlCommand(sql, c).ExecuteScalar();
        }
    }

    /// <summary>Loads a script with the mysql client, as 013 does.</summary>
    void CargarGuion(string guion)
    {
        var b = new MySqlConnectionStringBuilder(Cadena);
        var p = new Process { StartInfo = new ProcessStartInfo("mysql", "--protocol=tcp -h " + b.Server + " -P " + b.Port + " -u " + b.UserID + " " + Esquema)
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true } };
        p.StartInfo.EnvironmentVariables["MYSQL_PWD"] = b.Password;
        p.Start();
        p.StandardInput.Write(File.ReadAllText(guion));
        p.StandardInput.Close();
        string error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new Exception(error);
    }

    /// <summary>The upgrade the programs run at their start, on a UI thread, its questions answered Yes.</summary>
    Upgrade.RESULT ArrancarActualizacion()
    {
        File.WriteAllText("my.ini", "[mysql]\nmax_allowed_packet=8589934592\n[mysqld]\nmax_allowed_packet=8589934592\n");
        Upgrade.RESULT r = Upgrade.RESULT.INCORRECT;
        Exception fallo = null;
        var hilo = new Thread(() =>
        {
            try
            {
                using (var t = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    t.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is CustomMessageBox).ToList())
                            ((Button)f.GetType().GetField("btnAceptar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
                    };
                    t.Start();
                    bool marca = false;
                    r = Upgrade.UpgradeDatabase(Cadena, Mensajes(), ref marca);
                }
            }
            catch (Exception e) { fallo = e; }
        });
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.Start();
        if (!hilo.Join(TimeSpan.FromMinutes(5))) throw new TimeoutException("UpgradeDatabase");
        if (fallo != null) throw fallo;
        return r;
    }

    /// <summary>The program's own texts, as its start hands them to the upgrade (CDA's where the runner holds CDA).</summary>
    static System.Resources.ResourceManager Mensajes()
    {
        string cda = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CDA.exe");
        return File.Exists(cda) ? new System.Resources.ResourceManager("ColorAdvertisingDesigner.Traducciones.MensajesCDA", Assembly.LoadFrom(cda))
            : SyvaDex.Traducciones.MensajesPRISAVIA.ResourceManager;
    }

    /// <summary>Starts a stand-in scale at ip:3000 that answers this PC at 127.0.0.1:puertoPC; returns its record folder.</summary>
    public string ArrancarBalanza(string ip, int puertoPC)
    {
        string carpeta = Path.Combine(Carpeta, "balanza_" + ip);
        string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "scale", "bin", "EscalaSimulada.exe"));
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --ip " + ip + " --rx 3000 --pc 127.0.0.1 --tx " + puertoPC + " --carpeta \"" + carpeta + "\"")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        Process p = Process.Start(psi);
        balanzas.Add(p);
        p.StandardOutput.ReadLine();
        // the scale writes a line for each record it gets: read on, so that it never waits on a full pipe
        new Thread(() => p.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        return Path.Combine(carpeta, ip + "_3000");
    }

    public void Dispose()
    {
        foreach (Process p in balanzas) { try { p.Kill(); } catch { } }
        try { File.WriteAllText(rutaConfig, configOriginal); } catch { }
        try { Ejecutar("", "DROP DATABASE IF EXISTS `" + Esquema + "`"); } catch { }
    }
}
