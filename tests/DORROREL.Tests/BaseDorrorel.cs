using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using UpgradeDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A schema of its own from 013's script (version 101), brought up to date by the upgrade the
/// program's start runs, and the settings FrmAcceso sets after a login of user GENERAL: the
/// connection, the company and the user. The designs are written to ..\RGI beside the tests.
/// </summary>
public class BaseDorrorel : IDisposable
{
    public readonly string Bd = Servidor.NombreNuevo("dorrorel");
    public static readonly string CarpetaRgi = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "RGI");
    public static string LineData => Path.Combine(CarpetaRgi, "LineData.xml");
    public static string ExportData => Path.Combine(CarpetaRgi, "ExportData.xml");

    public BaseDorrorel()
    {
        Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
        var r = Usuario.ArrancarPrograma(Bd);
        if (r.Valor != Upgrade.RESULT.CORRECT && r.ErrorVentana != null && r.ErrorVentana.Contains("Collection was modified"))
        {
            // 002's upgrade thread writes its window's text from outside the UI thread, which Mono
            // sometimes reports this way: the start is run again on a fresh schema.
            Servidor.Borrar(Bd);
            Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
            r = Usuario.ArrancarPrograma(Bd);
        }
        if (r.Valor != Upgrade.RESULT.CORRECT) throw new Exception("upgrade: " + r.Valor + " " + r.ErrorVentana);
        GeneralIntegration.AccesoDatosGenerico.ConnectionString = Servidor.Cadena(Bd);
        DORROREL.Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(Bd));
        DORROREL.Globales.IdEmpresa = 1;
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        DORROREL.Globales.UsuarioActual = u;
        if (Directory.Exists(CarpetaRgi)) Directory.Delete(CarpetaRgi, true);
        Directory.CreateDirectory(CarpetaRgi);
    }

    public object Escalar(string sql) => Servidor.Escalar(Bd, sql);

    public DataTable Tabla(string sql)
    {
        using (var c = new MySqlConnection(Servidor.Cadena(Bd)))
        {
            var t = new DataTable();
            new MySqlDataAdapter(sql, c).Fill(t);
            return t;
        }
    }

    public void Dispose() => Servidor.Borrar(Bd);
}

/// <summary>One schema for the whole run: the program keeps its connection in static members.</summary>
[CollectionDefinition("Dorrorel")]
public class ColeccionDorrorel : ICollectionFixture<BaseDorrorel> { }

/// <summary>
/// Runs the program's windows on a UI thread of their own, answering the message boxes like a
/// user (OK/Yes, or the answer given) and recording their texts.
/// </summary>
public static class Pantalla
{
    public static readonly List<string> Mensajes = new List<string>();
    public static bool Responder = true;

    public static void Ejecutar(Action accion)
    {
        Exception fallo = null;
        var hilo = new Thread(() =>
        {
            using (var t = new System.Windows.Forms.Timer { Interval = 150 })
            {
                t.Tick += (s, e) => Contestar();
                t.Start();
                try { accion(); }
                catch (Exception ex) { fallo = ex; }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            }
        });
        hilo.SetApartmentState(ApartmentState.STA);
        hilo.Start();
        if (!hilo.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("the window did not return");
        if (fallo != null) throw new Exception(fallo.Message + " [mensajes: " + string.Join(" // ", Mensajes) + "]", fallo);
    }

    private static void Contestar()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f is GarbeLor.CustomMessageBox)
            {
                Mensajes.Add(string.Join(" | ", Todos(f).OfType<Label>().Select(l => l.Text)));
                Campo<Button>(f, Responder ? "btnAceptar" : "btnCancelar").PerformClick();
            }
        }
    }

    public static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

    public static T Campo<T>(object o, string nombre)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, nombre);
    }

    public static object Llamar(object o, string metodo, params object[] argumentos)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            var m = t.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            if (m != null) return m.Invoke(o, argumentos);
        }
        throw new MissingMethodException(o.GetType().Name, metodo);
    }

    /// <summary>Lets the window handle its pending events (load, bindings, timers).</summary>
    public static void Procesar(int veces = 5)
    {
        for (int i = 0; i < veces; i++) { Application.DoEvents(); Thread.Sleep(20); }
    }
}
