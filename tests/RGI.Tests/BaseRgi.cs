using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using UpgradeDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A schema of its own from 013's script (version 101), brought to 174 by the upgrade a program's
/// start runs; RGI.exe laid out in a folder of its own (rgi\) with its config pointed at that
/// schema, and started as a program (mono RGI.exe) by the tests that need it.
/// </summary>
public class BaseRgi : IDisposable
{
    public readonly string Bd = Servidor.NombreNuevo("rgi");
    public readonly string Programa;
    public readonly string Entrada;
    private Process rgi;

    public BaseRgi()
    {
        Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
        var r = Usuario.ArrancarPrograma(Bd);
        if (r.Valor != Upgrade.RESULT.CORRECT && r.ErrorVentana != null)
        {
            // 002's upgrade thread writes its window from outside the UI thread, which Mono now and
            // then reports as an error (a null reference, a modified collection): the start is run
            // again on a fresh schema, as DORROREL's tests do
            Servidor.Borrar(Bd);
            Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
            r = Usuario.ArrancarPrograma(Bd);
        }
        if (r.Valor != Upgrade.RESULT.CORRECT) throw new Exception("upgrade: " + r.Valor + " " + r.ErrorVentana);
        GeneralIntegration.AccesoDatosGenerico.ConnectionString = Servidor.Cadena(Bd);
        // the scale of the script serves section 1 (as 004's scale screen sets it)
        Escalar("INSERT INTO dat_balanzas_secciones (IdEmpresa, IdBalanza, IdSeccion, IdTienda, SeccionPrincipal, Modificado, Operacion) VALUES (1, 1, 1, 1, 1, 0, 'A')");
        // and its configuration as 004 stores it: every setting with a value, group 00
        Escalar("INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion) VALUES (1, 1); UPDATE dat_balanza SET IdConfiguracion = 1, TipoDisplay = 1 WHERE IdBalanza = 1");
        Escalar("UPDATE dat_configuracion SET Grupo = '00', " + Escalar("SET SESSION group_concat_max_len = 65536; SELECT GROUP_CONCAT(CONCAT('`', column_name, '` = COALESCE(`', column_name, '`, ''0'')')) " +
                "FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'dat_configuracion' AND column_name <> 'Grupo' " +
                "AND data_type IN ('int', 'tinyint', 'smallint', 'bigint', 'decimal', 'double', 'float', 'varchar', 'char', 'text')"));
        Programa = Path.Combine(Application.StartupPath, Bd);
        Directory.CreateDirectory(Programa);
        foreach (string f in Directory.GetFiles(Application.StartupPath).Where(f => !Path.GetFileName(f).StartsWith("xunit") && !Path.GetFileName(f).StartsWith("RGI.Tests") && !f.EndsWith("Data.xml")))
            File.Copy(f, Path.Combine(Programa, Path.GetFileName(f)));
        // the scale communications (021) take their database from their own settings file
        string coms = Path.Combine(Programa, "ComunicacionesBalPCInterface.exe.config");
        File.WriteAllText(coms, File.ReadAllText(coms).Replace("\"sys_datos_dfs\"", "\"" + Bd + "\""));
        Entrada = Path.Combine(Programa, "entrada");
        Directory.CreateDirectory(Entrada);
    }

    public object Escalar(string sql) => Servidor.Escalar(Bd, sql);

    /// <summary>Sets appSettings of RGI.exe.config and points cnnString at the test schema.</summary>
    public void Configurar(params string[] claveValor)
    {
        string ruta = Path.Combine(Programa, "RGI.exe.config");
        var xml = new XmlDocument();
        xml.Load(ruta);
        var cadena = (XmlElement)xml.SelectSingleNode("//connectionStrings/add[@name='cnnString']");
        cadena.SetAttribute("connectionString", Servidor.Cadena(Bd));
        var ajustes = (XmlElement)xml.SelectSingleNode("//appSettings");
        for (int i = 0; i < claveValor.Length; i += 2)
        {
            var e = (XmlElement)ajustes.SelectSingleNode("add[@key='" + claveValor[i] + "']");
            if (e == null) { e = xml.CreateElement("add"); e.SetAttribute("key", claveValor[i]); ajustes.AppendChild(e); }
            e.SetAttribute("value", claveValor[i + 1]);
        }
        // Mono's Configuration.Save drops the <dllmap> lines when RGI rewrites its config: put
        // back those of the built RGI.exe.config (stubs/native) before each start
        if (xml.SelectSingleNode("//dllmap") == null)
        {
            var origen = new XmlDocument();
            origen.Load(Path.Combine(Application.StartupPath, "RGI.exe.config"));
            foreach (XmlNode n in origen.SelectNodes("/configuration/dllmap"))
                xml.DocumentElement.AppendChild(xml.ImportNode(n, true));
        }
        xml.Save(ruta);
    }

    /// <summary>Starts RGI.exe as the program (its Main, its window and its timers).</summary>
    public void Arrancar(bool iomap = true)
    {
        Parar();
        var psi = new ProcessStartInfo("mono", "RGI.exe") { WorkingDirectory = Programa, UseShellExecute = false };
        if (iomap) psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        rgi = Process.Start(psi);
    }

    public void Parar()
    {
        if (rgi != null && !rgi.HasExited) { rgi.Kill(); rgi.WaitForExit(5000); }
        rgi = null;
    }

    /// <summary>Waits up to the given seconds for the condition (RGI works on its timers).</summary>
    public bool Esperar(Func<bool> condicion, int segundos = 60)
    {
        for (int i = 0; i < segundos * 4; i++)
        {
            try { if (condicion()) return true; } catch { }
            if (rgi != null && rgi.HasExited) throw new Exception("RGI.exe ended with code " + rgi.ExitCode + ": " + Log());
            Thread.Sleep(250);
        }
        return false;
    }

    /// <summary>RGI's log of today (Logs\yyyyMMdd.log), for the failure messages.</summary>
    public string Log()
    {
        string d = Path.Combine(Programa, "Logs");
        return Directory.Exists(d) ? string.Join("\n", Directory.GetFiles(d).Select(File.ReadAllText)) : "(no log)";
    }

    public void Dispose()
    {
        Parar();
        if (Environment.GetEnvironmentVariable("RGI_TESTS_KEEP") != null) return;
        Servidor.Borrar(Bd);
        Process.Start("rm", "-rf " + Programa).WaitForExit();
    }
}
