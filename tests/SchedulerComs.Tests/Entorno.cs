using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using SchedulerComs;
using UpgradeDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A schema of its own from 013's script (version 101), brought to 174 by the upgrade a program's
/// start runs, with this PC at 127.0.13.1 and its scale at 127.0.13.2 (the stand-in scale); the
/// scheduler's settings (Globales.Config, 021's ComunicacionesBalPCInterface.exe.config) pointed
/// at that schema; the files it watches (schedule.xml, update_N.txt, delete_N.txt) in a folder of
/// the test's own; Mono's registry in that folder too, with the MySQL folder an installer records
/// (its bin\ holding mysqldump, its my.ini). The scheduler runs in this process on a UI thread of its own.
/// </summary>
public class Entorno : IDisposable
{
    public const string IpPC = "127.0.13.1";
    public const string IpBalanza = "127.0.13.2";
    public readonly string Bd = Servidor.NombreNuevo("sched");
    // no '_' or '.' in the folder: 004 and the scheduler put the id after the '_' of the marker
    // names and read it back between the first '_' and '.'
    public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "sched" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Dialogos = new List<string>();
    private readonly HashSet<Form> vistos = new HashSet<Form>();
    private readonly string rutaComs = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
    private readonly string comsOriginal;
    private Process balanza;
    private Thread hiloPrograma;
    private volatile bool fin;
    private Exception fallo;

    public Entorno()
    {
        Directory.CreateDirectory(Carpeta);
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Carpeta, "registro"));
        Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
        var r = Usuario.ArrancarPrograma(Bd);
        if (r.Valor != Upgrade.RESULT.CORRECT) throw new Exception("upgrade: " + r.Valor + " " + r.ErrorVentana);
        // (after the upgrade above, which runs the client tools from the PATH when no MySQL is recorded)
        string mysql = Path.Combine(Carpeta, "MySQL");
        Directory.CreateDirectory(Path.Combine(mysql, "bin"));
        Process.Start("ln", "-s /usr/bin/mysqldump \"" + Path.Combine(mysql, "bin", "mysqldump.exe") + "\"").WaitForExit();
        // the server's settings as the setup leaves them (the upgrade at each start checks them)
        File.Copy(Path.Combine(Application.StartupPath, "my.ini"), Path.Combine(mysql, "my.ini"));
        using (var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0"))
            k.SetValue("Location", mysql + "\\");

        // (one statement per call: the client does not wait for the rest of a batch)
        Escalar("UPDATE dat_empresa SET Dir_IP = '" + IpPC + "' WHERE IdEmpresa = 1");
        Escalar("INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion, Grupo) VALUES (1, 1, '00')");
        Escalar("UPDATE dat_balanza SET Dir_IP = '" + IpBalanza + "', DireccionLogica = '01', PuertoRecepcion_Rx = 3000, PuertoEnvio_Tx = 3001, " +
                "BalanzaTradicional = 20, TipoDisplay = 1, IdConfiguracion = 1 WHERE IdBalanza = 1");
        Escalar("INSERT INTO dat_balanzas_secciones (IdEmpresa, IdBalanza, IdSeccion, IdTienda, SeccionPrincipal, Modificado, Operacion) VALUES (1, 1, 1, 1, 1, 0, 'A')");
        // the scale's configuration as 004 stores it: every setting with a value
        Escalar("UPDATE dat_configuracion SET " + Escalar("SET SESSION group_concat_max_len = 65536; SELECT GROUP_CONCAT(CONCAT('`', column_name, '` = COALESCE(`', column_name, '`, ''0'')')) " +
                "FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'dat_configuracion' AND column_name <> 'Grupo' " +
                "AND data_type IN ('int', 'tinyint', 'smallint', 'bigint', 'decimal', 'double', 'float', 'varchar', 'char', 'text')"));

        var cadena = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(Bd));
        cadena.Provider = AccesoDatosGenerico.PROVIDER_MYSQL;
        Globales.Config.CadenaConexion = cadena;
        AccesoDatosGenerico.Connection = null;
        AccesoDatosGenerico.MostrarReloj = false;
        comsOriginal = File.ReadAllText(rutaComs);
        File.WriteAllText(rutaComs, comsOriginal.Replace("\"sys_datos_dfs\"", "\"" + Bd + "\""));

        ServicioProgramaciones.RUTA_PROGS = Path.Combine(Carpeta, "schedule.xml");
        ServicioProgramaciones.RUTA_UPDATES = Path.Combine(Carpeta, "update_.txt");
        ServicioProgramaciones.RUTA_DELETES = Path.Combine(Carpeta, "delete_.txt");
        new Thread(CerrarDialogos) { IsBackground = true }.Start();
    }

    public object Escalar(string sql) => Servidor.Escalar(Bd, sql);

    /// <summary>
    /// A schedule as 004 stores it: its row (weekday flags all set) and one row per action on
    /// scale 1 of shop 1, in order.
    /// </summary>
    public void Programar(int id, int repeticion, DateTime fecha, params string[] acciones)
    {
        Escalar(string.Format("INSERT INTO dat_programacion (IdEmpresa, IdProgramacion, Activa, Fecha, NombreProgramacion, Repeticion, Lunes, Martes, Miercoles, Jueves, Viernes, Sabado, Domingo, Operacion) " +
            "VALUES (1, {0}, 1, '{1:yyyy-MM-dd HH:mm:ss}', 'Programacion {0}', {2}, 1, 1, 1, 1, 1, 1, 1, 'A')", id, fecha, repeticion));
        for (int i = 0; i < acciones.Length; i++)
        {
            string[] a = acciones[i].Split('|');
            using (var c = new MySql.Data.MySqlClient.MySqlConnection(Servidor.Cadena(Bd)))
            {
                c.Open();
                var cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO dat_programacion_balanzas (IdEmpresa, IdProgramacion, IdTienda, IdBalanza, IdAccion, Orden, Filtro, FicheroExportacion) " +
                    "VALUES (1, @id, 1, 1, @accion, @orden, @filtro, @fichero)", c);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@accion", int.Parse(a[0]));
                cmd.Parameters.AddWithValue("@orden", i + 1);
                cmd.Parameters.AddWithValue("@filtro", a.Length > 1 ? a[1] : null);
                cmd.Parameters.AddWithValue("@fichero", a.Length > 2 ? a[2] : null);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The first whole minute in which a schedule loaded now may fire: a schedule does not start
    /// within 61 s of being loaded, and the timer looks every 2.5 s.
    /// </summary>
    public static DateTime MinutoDeDisparo()
    {
        DateTime t = DateTime.Now.AddSeconds(70);
        DateTime minuto = new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
        return t.Second > 45 ? minuto.AddMinutes(1) : minuto;
    }

    /// <summary>The stand-in scale at 127.0.13.2:3000, sending to this PC at 127.0.13.1:3001; its folder.</summary>
    public string ArrancarBalanza()
    {
        string carpeta = Path.Combine(Carpeta, "balanza");
        if (balanza != null)
            return Path.Combine(carpeta, IpBalanza + "_3000");
        string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "scale", "bin", "EscalaSimulada.exe"));
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --ip " + IpBalanza + " --rx 3000 --pc " + IpPC + " --tx 3001 --carpeta \"" + carpeta + "\"")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        balanza = Process.Start(psi);
        balanza.StandardOutput.ReadLine();
        new Thread(() => { while (balanza.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        return Path.Combine(carpeta, IpBalanza + "_3000");
    }

    /// <summary>The records the stand-in scale has received so far.</summary>
    public string[] Recibidos(string carpeta)
    {
        string f = Path.Combine(carpeta, "recibidos.txt");
        return File.Exists(f) ? File.ReadAllLines(f) : new string[0];
    }

    /// <summary>Runs the scheduler's tray window as Main does once RGI is not in the way.</summary>
    public void Arrancar()
    {
        Parar();
        fallo = null;
        hiloPrograma = new Thread(() => { try { Application.Run(new FrmPrincipal()); } catch (Exception ex) { fallo = ex; } });
        hiloPrograma.SetApartmentState(ApartmentState.STA);
        hiloPrograma.IsBackground = true;
        hiloPrograma.Start();
        if (!Esperar(() => fallo != null || Servicio()?.Programaciones != null, 90) || fallo != null)
            throw new Exception("the scheduler did not start: " + fallo + " " + string.Join(" | ", Dialogos));
    }

    /// <summary>Runs the program's Main on a UI thread and waits for it to return.</summary>
    public bool EjecutarMain(int segundos)
    {
        var hilo = new Thread(() => typeof(FrmPrincipal).Assembly.EntryPoint.Invoke(null, null));
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.Start();
        return hilo.Join(TimeSpan.FromSeconds(segundos));
    }

    public FrmPrincipal Principal() => Application.OpenForms.OfType<FrmPrincipal>().FirstOrDefault();

    public ServicioProgramaciones Servicio()
    {
        FrmPrincipal f = Principal();
        return f == null ? null : (ServicioProgramaciones)typeof(FrmPrincipal).GetField("sp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
    }

    public List<Programacion> Programaciones() => new List<Programacion>(Servicio().Programaciones);

    /// <summary>Closes the scheduler through its tray menu's Cerrar.</summary>
    public void Parar()
    {
        FrmPrincipal f = Principal();
        if (f != null)
        {
            var cerrar = (ToolStripMenuItem)typeof(FrmPrincipal).GetField("cerrar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            f.BeginInvoke(new Action(cerrar.PerformClick));
        }
        // a closed program whose loop still waits is left: run alone, as the program runs, it ends; after
        // earlier runs in this process, Mono's quit may not reach it
        if (hiloPrograma != null && !hiloPrograma.Join(TimeSpan.FromSeconds(60)) && Principal() != null)
            throw new Exception("the scheduler did not close: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name)) + " " + string.Join(" | ", Dialogos));
        hiloPrograma = null;
    }

    /// <summary>Waits up to the given seconds for the condition.</summary>
    public bool Esperar(Func<bool> condicion, int segundos = 60)
    {
        for (int i = 0; i < segundos * 10; i++)
        {
            try { if (condicion()) return true; } catch { }
            Thread.Sleep(100);
        }
        return false;
    }

    /// <summary>
    /// Notes and closes every message box the program opens, so that none blocks it: each one at the
    /// look after the one that first sees it, as a worker thread's box closed while it opens ends the process.
    /// </summary>
    private void CerrarDialogos()
    {
        while (!fin)
        {
            Thread.Sleep(200);
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || vistos.Add(f))
                        continue;
                    string texto = string.Join(" ", Controles(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
                    lock (Dialogos) Dialogos.Add(f.GetType().Name + ": " + texto);
                    f.BeginInvoke(new Action(() => { f.DialogResult = DialogResult.OK; f.Close(); }));
                }
            }
            catch (Exception) { }
        }
    }

    private static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Controles(h)));

    public void Dispose()
    {
        try { Parar(); } catch { }
        fin = true;
        try { balanza?.StandardInput.WriteLine("salir"); if (balanza != null && !balanza.WaitForExit(3000)) balanza.Kill(); } catch { }
        File.WriteAllText(rutaComs, comsOriginal);
        if (Environment.GetEnvironmentVariable("SCHED_TESTS_KEEP") != null) return;
        Servidor.Borrar(Bd);
        Process.Start("rm", "-rf \"" + Carpeta + "\"").WaitForExit();
    }
}

[CollectionDefinition("Planificador")]
public class ColeccionPlanificador : ICollectionFixture<Entorno> { }
