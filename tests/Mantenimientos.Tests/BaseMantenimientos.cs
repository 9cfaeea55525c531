using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarbeLor;
using UpgradeDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A schema of its own from 013's script (version 101), brought up to date by the upgrade the
/// program's start runs, with the script's user (admindfs), company 1 and menu; the program's
/// settings (Globales.Config) pointed at it.
/// </summary>
public class BaseMantenimientos : IDisposable
{
    public readonly string Bd = Servidor.NombreNuevo("mant");

    public BaseMantenimientos()
    {
        Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
        // the install step (025) records the first-install date that the licence trial counts from
        ManagementLicenses.ModuleAccess.PrimeraInstalacion("0");
        var r = Usuario.ArrancarPrograma(Bd);
        if (r.Valor != Upgrade.RESULT.CORRECT) throw new Exception("upgrade: " + r.Valor + " " + r.ErrorVentana);
        var cadena = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(Bd));
        cadena.Provider = AccesoDatosGenerico.PROVIDER_MYSQL;
        Globales.Config.CadenaConexion = cadena;
        AccesoDatosGenerico.Connection = null;
        AccesoDatosGenerico.MostrarReloj = false;
        System.IO.Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        // una balanza de la tienda 1 para las colas de envío
        Escalar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) SELECT 1, 1, 9, 'Prueba', 0, 'A' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM dat_balanza WHERE IdEmpresa = 1)");
    }

    public object Escalar(string sql) => Servidor.Escalar(Bd, sql);

    /// <summary>The script's administrator logs in through the program's login window.</summary>
    public void Entrar()
    {
        using (Mantenimientos.FrmAcceso acceso = new Mantenimientos.FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            if (!acceso.ValidarUsuario()) throw new Exception("login refused");
        }
    }

    public void Dispose() => Servidor.Borrar(Bd);
}

[CollectionDefinition("BD")]
public class ColeccionBD : ICollectionFixture<BaseMantenimientos> { }

/// <summary>
/// Answers the modal windows that open while an action runs: a message box is closed (its text
/// kept), and a window for which an answer was given gets it.
/// </summary>
public sealed class Dialogos : IDisposable
{
    private readonly Timer reloj = new Timer { Interval = 150 };
    public readonly List<string> Mensajes = new List<string>();
    private readonly Dictionary<Type, Action<Form>> respuestas = new Dictionary<Type, Action<Form>>();
    public readonly List<Form> Vistos = new List<Form>();
    /// <summary>The answer given to message boxes (Yes for the questions of the scale jobs).</summary>
    public DialogResult Respuesta = DialogResult.OK;

    public Dialogos()
    {
        reloj.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || Vistos.Contains(f))
                    continue;
                if (f is GarbeLor.CustomMessageBox || f is UpgradeDB.CustomMessageBox)
                {
                    Vistos.Add(f);
                    Mensajes.Add(string.Join("\n", Controles(f).OfType<Label>().Select(l => l.Text)));
                    f.DialogResult = Respuesta;
                }
                else if (respuestas.ContainsKey(f.GetType()))
                {
                    Vistos.Add(f);
                    respuestas[f.GetType()](f);
                }
            }
        };
        reloj.Start();
    }

    public void Responder<T>(Action<T> respuesta) where T : Form => respuestas[typeof(T)] = f => respuesta((T)f);

    private static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Controles(h)));

    public void Dispose() { reloj.Stop(); reloj.Dispose(); }
}

static class Privado
{
    public static object Campo(object o, string nombre)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingFieldException(nombre);
    }

    public static void Poner(object o, string nombre, object valor)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) { f.SetValue(o, valor); return; }
        }
        throw new MissingFieldException(nombre);
    }

    public static void Llamar(object o, string metodo, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (m != null) { m.Invoke(o, args); return; }
        }
        throw new MissingMethodException(metodo);
    }
}
