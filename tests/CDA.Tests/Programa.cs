// The colour designer as its start joins it (Program.Main after the upgrade and the licence): the main window, its load
// steps run against the test schema. The caption step (TraducirPantalla) is left out: it reads the running program's
// file version, here the test runner's, which is not in the four-part form the program has.
using System;
using System.Reflection;
using System.Windows.Forms;
using ColorAdvertisingDesigner;
using Xunit;

[CollectionDefinition("CDA")]
public class ColeccionCda : ICollectionFixture<Entorno> { }

static class Programa
{
    public static readonly System.Collections.Generic.List<string> Mensajes = new System.Collections.Generic.List<string>();
    /// <summary>The answer given to the message boxes (OK unless a test says otherwise).</summary>
    public static DialogResult Respuesta = DialogResult.OK;
    static System.Windows.Forms.Timer vigilante;

    /// <summary>Accepts every message box the program shows and keeps its text.</summary>
    public static void VigilarMensajes()
    {
        if (vigilante != null) return;
        vigilante = new System.Windows.Forms.Timer { Interval = 100 };
        vigilante.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null)
                {
                    f.Tag = "visto";
                    Mensajes.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                    f.DialogResult = Respuesta;
                    return;
                }
        };
        vigilante.Start();
    }

    public static FrmPrincipal Abrir()
    {
        VigilarMensajes();
        var f = new FrmPrincipal();
        f.FormularioVisualizado = true;
        Llamar(f, "CargarIdiomas");
        Llamar(f, "CargarTipoDisplay");
        Llamar(f, "ObtenerDatosEmpresa");
        var col = Campo<DevExpress.XtraTreeList.TreeList>(f, "treeBalanzas").Columns.Add();
        col.FieldName = "Nombre";
        col.Visible = true;
        Llamar(f, "CargarDatosDisplay", true, true, false);
        return f;
    }

    public static T Campo<T>(object o, string nombre)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo c = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
            if (c != null) return (T)c.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, nombre);
    }

    public static object Llamar(object o, string metodo, params object[] args) =>
        o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static).Invoke(o, args);

    public static bool Esperar(Func<bool> condicion, int segundos = 30)
    {
        DateTime fin = DateTime.Now.AddSeconds(segundos);
        while (!condicion() && DateTime.Now < fin) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        return condicion();
    }
}

/// <summary>Answers the next dialog of type T that opens (a modal window runs its own message loop): the action runs on it once.</summary>
sealed class Dialogo<T> : IDisposable where T : Form
{
    readonly System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 100 };
    bool contestado;
    public Dialogo(Action<T> accion, Func<T, bool> cual = null)
    {
        reloj.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T d && d.Visible && !contestado && (cual == null || cual(d))) { contestado = true; reloj.Stop(); accion(d); return; }
        };
        reloj.Start();
    }
    public void Dispose() => reloj.Dispose();
}

static class Dialogos
{
    /// <summary>Picks the file in the next open/save file dialog, as the user types its name and accepts.</summary>
    public static Dialogo<Form> Fichero(string ruta) => new Dialogo<Form>(f =>
    {
        var dialogo = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        Programa.Campo<ComboBox>(dialogo, "fileNameComboBox").Text = ruta;
        Programa.Campo<Button>(dialogo, "openSaveButton").PerformClick();
    }, f => f.GetType().Name == "DialogForm");
}
