// The designer as its start joins it (Program.Main after the upgrade and the licence): the main window with data
// access pointed at the test schema and its load steps run. The caption step (TraducirPantalla) is left out: it reads
// the running program's file version, here the test runner's, which is not in the four-part form the program has.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyvaDex;
using Xunit;

[CollectionDefinition("PRISAVIA")]
public class ColeccionPrisavia : ICollectionFixture<Entorno> { }

static class Programa
{
    /// <summary>Texts of the message boxes the program showed (each is accepted as it opens).</summary>
    public static readonly System.Collections.Generic.List<string> Mensajes = new System.Collections.Generic.List<string>();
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
                    f.DialogResult = DialogResult.OK;
                    return;
                }
        };
        vigilante.Start();
    }

    public static FrmPubliGrafica Abrir()
    {
        VigilarMensajes();
        var f = new FrmPubliGrafica();
        f.FormularioVisualizado = true;
        Llamar(f, "CargarIdiomas");
        SaveRestoreSkinSettings.LookAndFeelSettings.Load(Path.Combine(Path.GetTempPath(), "no_existe.dat"));
        Llamar(f, "CargarControles");
        Llamar(f, "btnAniadirEscena_ItemClick", null, null);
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

    /// <summary>Clicks a ribbon button as the user does.</summary>
    public static void Pulsar(object f, string boton) => Campo<DevExpress.XtraBars.BarItem>(f, boton).PerformClick();

    /// <summary>Pumps messages until the condition holds (or the time runs out).</summary>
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
    public bool Contestado;
    public Dialogo(Action<T> accion, Func<T, bool> cual = null)
    {
        reloj.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T d && d.Visible && !Contestado && (cual == null || cual(d))) { Contestado = true; reloj.Stop(); accion(d); return; }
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

    /// <summary>Accepts the next message box.</summary>
    public static Dialogo<Form> Mensaje(Action<string> texto = null) => new Dialogo<Form>(f =>
    {
        texto?.Invoke(string.Join(" ", ControlesDe(f)));
        f.DialogResult = DialogResult.OK;
    }, f => f.GetType().Name == "MessageBoxForm");

    static System.Collections.Generic.IEnumerable<string> ControlesDe(Control c)
    {
        yield return c.Text;
        foreach (Control h in c.Controls) foreach (string t in ControlesDe(h)) yield return t;
    }
}

/// <summary>A row of the property grid: its button is clicked as the grid does (the editor of the row's type, with the grid's drop-down, which the action answers).</summary>
sealed class Fila : System.ComponentModel.ITypeDescriptorContext, System.Windows.Forms.Design.IWindowsFormsEditorService
{
    readonly Action<Control> desplegable;
    public Fila(object o, string propiedad, Action<Control> desplegable = null) { Instance = o; PropertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(o)[propiedad]; this.desplegable = desplegable; }
    public object Instance { get; }
    public System.ComponentModel.PropertyDescriptor PropertyDescriptor { get; }
    public System.ComponentModel.IContainer Container => null;
    public object GetService(Type t) => this;
    public bool OnComponentChanging() => true;
    public void OnComponentChanged() { }
    public void DropDownControl(Control c) => desplegable(c);
    public void CloseDropDown() { }
    public DialogResult ShowDialog(Form f) => f.ShowDialog();

    public void Pulsar()
    {
        var editor = (System.Drawing.Design.UITypeEditor)PropertyDescriptor.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
        PropertyDescriptor.SetValue(Instance, editor.EditValue(this, this, PropertyDescriptor.GetValue(Instance)));
    }

    /// <summary>Clicks the entry of a drop-down list.</summary>
    public static void Elegir(ListBox lista, string texto)
    {
        lista.SelectedIndex = lista.Items.IndexOf(texto);
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { EventArgs.Empty });
    }
}
