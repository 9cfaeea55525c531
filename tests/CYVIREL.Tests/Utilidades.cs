using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Connection to this machine's MariaDB (the cnnString setting, or DFS_CNN) and the tests' own schemas.</summary>
static class Servidor
{
    public static string Cadena(string baseDatos)
    {
        var b = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable("DFS_CNN") ?? "server=127.0.0.1;user id=root;password=root");
        b.Database = baseDatos;
        return b.ToString();
    }

    public static string NombreNuevo(string prefijo) => prefijo + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);

    public static object Escalar(string baseDatos, string sql)
    {
        using (var c = new MySqlConnection(Cadena(baseDatos)))
        {
            c.Open();
            return new MySqlCommand(sql, c).ExecuteScalar();
        }
    }

    public static void Borrar(string baseDatos) => Escalar("", "DROP DATABASE IF EXISTS `" + baseDatos + "`");

    /// <summary>Loads the version-101 script into a new schema with the mysql client, as 013 does.</summary>
    public static void Cargar(string baseDatos)
    {
        Escalar("", "CREATE DATABASE `" + baseDatos + "` CHARACTER SET utf8");
        var b = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Cadena(baseDatos));
        var p = new Process();
        p.StartInfo = new ProcessStartInfo("mysql", "--protocol=tcp -h " + b.Server + " -P " + b.Port + " -u " + b.UserID + " " + baseDatos)
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
        p.StartInfo.EnvironmentVariables["MYSQL_PWD"] = b.Password;
        p.Start();
        p.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_DATOS_DFS.SQL")));
        p.StandardInput.Close();
        string error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new Exception(error);
    }
}

/// <summary>
/// Works the screens on a UI thread as a user does: every message box is answered with its first
/// button (its text is kept), the language dialog is accepted as it comes, and a dialog the test
/// names is worked by the test's own steps.
/// </summary>
static class Usuario
{
    public static List<string> Mensajes = new List<string>();
    static Func<Form, bool> dialogo;

    /// <summary>The connection setting of the suite, as 004's start leaves it (company 1).</summary>
    public static void IniciarPrograma()
    {
        string env = Environment.GetEnvironmentVariable("DFS_CNN");
        if (!string.IsNullOrEmpty(env))
        {
            var cadena = new GarbeLor.MySqlConnectionStringBuilder(env);
            cadena.Provider = AccesoDatosGenerico.PROVIDER_MYSQL;
            Globales.Config.CadenaConexion = cadena;
        }
        Globales.IdEmpresa = 1;
    }

    /// <summary>One UI thread for the whole run (a program has one), with the timer that answers the dialogs.</summary>
    static Form anfitrion;

    static void IniciarHiloUI()
    {
        if (anfitrion != null) return;
        var listo = new ManualResetEvent(false);
        var hilo = new Thread(() =>
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            anfitrion = new Form();
            var h = anfitrion.Handle;
            var t = new System.Windows.Forms.Timer { Interval = 150 };
            t.Tick += (s, e) => { try { Contestar(); } catch (Exception) { } };
            t.Start();
            listo.Set();
            Application.Run();
        });
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.IsBackground = true;
        hilo.Start();
        listo.WaitOne();
    }

    public static void EnPantalla(Action pasos, Func<Form, bool> dialogo_ = null)
    {
        IniciarHiloUI();
        Mensajes.Clear();
        dialogo = dialogo_;
        Exception fallo = null;
        var fin = new ManualResetEvent(false);
        anfitrion.BeginInvoke(new Action(() =>
        {
            try { pasos(); }
            catch (Exception e) { fallo = e; }
            finally { fin.Set(); }
        }));
        if (!fin.WaitOne(TimeSpan.FromMinutes(4))) throw new TimeoutException("the screen did not finish");
        if (fallo != null) throw new Exception(fallo.ToString());
    }

    static void Contestar()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || f.Tag as string == "visto") continue;
            if (f is GarbeLor.CustomMessageBox || f is UpgradeDB.CustomMessageBox)
            {
                f.Tag = "visto";
                Mensajes.Add(string.Join("\n", Etiquetas(f)));
                Campo<Button>(f, "btnAceptar").PerformClick();
            }
            else if (f is CYVIREL.FrmSeleccionIdioma)
            {
                f.Tag = "visto";
                Campo<Button>(f, "btnAceptar").PerformClick();
            }
            else if (dialogo != null && f.Modal)
            {
                f.Tag = "visto";
                // worked after this tick, so that the timer answers the dialog's own messages
                f.BeginInvoke(new Action(() => { if (dialogo(f)) f.Close(); }));
            }
        }
    }

    static IEnumerable<string> Etiquetas(Control c) =>
        c.Controls.Cast<Control>().SelectMany(h => h is Label ? new[] { h.Text } : Etiquetas(h));

    public static T Campo<T>(object o, string nombre) =>
        (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

    /// <summary>A click on one of the screen's buttons (its handler, as the button raises it).</summary>
    public static void Pulsar(object o, string manejador) =>
        o.GetType().GetMethod(manejador, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
}

/// <summary>Fixed-width scale records as the scales and ComunicacionesBalPC write them.</summary>
static class Registros
{
    /// <summary>A 130-byte record: scale address "00" and the 128-byte record, padded with blanks.</summary>
    public static string Con_direccion(string registro) => "00" + registro.PadRight(128);

    /// <summary>
    /// A record of the given length: its code at 0, the rest filled with the given character
    /// and the fields written at their positions (pairs of position and text).
    /// </summary>
    public static string Campos(int longitud, char relleno, string clave, params object[] campos)
    {
        var r = new string(relleno, longitud).ToCharArray();
        clave.CopyTo(0, r, 0, clave.Length);
        for (int i = 0; i < campos.Length; i += 2)
        {
            string valor = (string)campos[i + 1];
            valor.CopyTo(0, r, (int)campos[i], valor.Length);
        }
        return new string(r);
    }

    public static void Escribir(string fichero, params string[] registros) =>
        File.WriteAllText(fichero, string.Join("\r\n", registros) + "\r\n", System.Text.Encoding.GetEncoding(1252));
}
