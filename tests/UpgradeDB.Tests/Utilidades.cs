/*
 * Test helpers that create, load, query and drop throwaway MariaDB schemas, and run
 * Upgrade.UpgradeDatabase with no one at the keyboard. Servidor builds every connection from
 * DFS_CNN, or a local default, with the chosen schema set on it. Usuario runs the upgrade on its
 * own STA thread, where a 200 ms WinForms timer clicks through the upgrade's message boxes and
 * closes its progress window. What it saw is gathered into a Resultado.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using UpgradeDB;

/// <summary>Connection to this machine's MariaDB (setting DFS_CNN) and the test's own schemas.</summary>
static class Servidor
{
    public static string Cadena(string baseDatos)
    {
        var b = new MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable("DFS_CNN") ?? "server=127.0.0.1;user id=root;password=root");
        b.Database = baseDatos;
        return b.ToString();
    }

    /// <summary>
    /// For prefix "up" this gives "up_" plus the first 8 of the GUID's 32 hex digits, such as
    /// up_1a2b3c4d.
    /// </summary>
    public static string NombreNuevo(string prefijo) => prefijo + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);

    public static object Escalar(string baseDatos, string sql)
    {
        using (var c = new MySqlConnection(Cadena(baseDatos)))
        {
            c.Open();
            return new MySqlCommand(sql, c).ExecuteScalar();
        }
    }

    /// <summary>
    /// Server-level statements go through Escalar with an empty schema name, and any scalar result
    /// is discarded.
    /// </summary>
    public static void Ejecutar(string sql) => Escalar("", sql);

    public static void Borrar(params string[] bases)
    {
        foreach (var b in bases)
            Ejecutar("DROP DATABASE IF EXISTS `" + b + "`");
    }

    /// <summary>Loads a script into a new schema with the mysql client, as 013 does.</summary>
    public static void Cargar(string baseDatos, string guion)
    {
        Ejecutar("CREATE DATABASE `" + baseDatos + "` CHARACTER SET utf8");
        var b = new MySqlConnectionStringBuilder(Cadena(baseDatos));
        var p = new Process();
        // The password stays off the command line; it reaches mysql through MYSQL_PWD.
        p.StartInfo = new ProcessStartInfo("mysql", "--protocol=tcp -h " + b.Server + " -P " + b.Port + " -u " + b.UserID + " " + baseDatos)
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
        p.StartInfo.EnvironmentVariables["MYSQL_PWD"] = b.Password;
        p.Start();
        p.StandardInput.Write(File.ReadAllText(guion));
        // Closing stdin marks the end of the script so mysql can finish and exit.
        p.StandardInput.Close();
        // Stderr is read to the end before WaitForExit, so a full error pipe cannot block the
        // child.
        string error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        // On failure the new schema is left in place for the caller to drop.
        if (p.ExitCode != 0) throw new Exception(error);
    }
}

/// <summary>
/// Runs UpgradeDatabase as a program's start does, on a UI thread, answering its dialogs like a
/// user: Yes/OK to every message box, and closing the progress window once it shows an error.
/// </summary>
static class Usuario
{
    public class Resultado
    {
        public Upgrade.RESULT Valor;
        public bool Marca;
        public List<string> Mensajes = new List<string>();
        public string ErrorVentana;
    }

    public static Resultado ArrancarPrograma(string baseDatos)
    {
        var r = new Resultado();
        Exception fallo = null;
        var hilo = new Thread(() =>
        {
            try
            {
                using (var t = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    t.Tick += (s, e) => Contestar(r);
                    t.Start();
                    bool marca = false;
                    r.Valor = Upgrade.UpgradeDatabase(Servidor.Cadena(baseDatos), null, ref marca);
                    r.Marca = marca;
                }
            }
            catch (Exception e) { fallo = e; }
        });
        // WinForms forms and timers need an STA thread.
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.Start();
        // An exception caught on the worker thread is rethrown here, on the caller's thread.
        if (!hilo.Join(TimeSpan.FromMinutes(5))) throw new TimeoutException("UpgradeDatabase did not return");
        if (fallo != null) throw fallo;
        return r;
    }

    private static void Contestar(Resultado r)
    {
        // The list is a snapshot, because clicking or closing forms changes OpenForms while
        // looping.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f is CustomMessageBox)
            {
                r.Mensajes.Add(string.Join("\n", f.Controls.OfType<Label>().Select(l => l.Text)));
                Campo<Button>(f, "btnAceptar").PerformClick();
            }
            else if (f is FrmUpgrade)
            {
                var barra = Campo<DevExpress.XtraEditors.MarqueeProgressBarControl>(f, "marqueeProgressBarControl1");
                // A stopped marquee is taken as the error state, and its text is kept as
                // ErrorVentana.
                if (barra.Properties.Stopped)
                {
                    r.ErrorVentana = barra.Text;
                    f.Close();
                }
            }
        }
    }

    /// <summary>
    /// Reads a private instance field by reflection; a wrong name makes GetField return null and
    /// the call throw.
    /// </summary>
    private static T Campo<T>(object o, string nombre) =>
        (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
}
