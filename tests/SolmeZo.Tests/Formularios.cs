using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor.OtherControls;
using SolmeZo;

/// <summary>
/// A list of the base form as a maintenance screen uses it: its row editor is EditorIVA, and the
/// send hook keeps what it was given.
/// </summary>
public class ListaPrueba : frmDetalle
{
    public ListaPrueba(string sql, string tabla, string ventana) : base(sql, tabla, ventana) { }

    public GridView Vista { get { return grvDatos; } }
    public GridControl Rejilla { get { return grdDatos; } }
    public ScalesTreeList Arbol { get { return scalesTreeList; } }
    public DbDataAdapter Adaptador { get { return da; } }

    /// <summary>Sets the fields of the editor before it is accepted (null: cancel it).</summary>
    public Action<EditorIVA> Rellenar;
    public List<Balanza> BalanzasEnviadas;
    public DataRow[] FilasEnviadas;

    public override void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, GridView grvDatos)
    {
        EditorIVA editor = new EditorIVA(operacion, dsDatos, da, tabla, grvDatos);
        editor.Shown += delegate
        {
            if (Rellenar != null)
                Rellenar(editor);
            editor.Aceptar();
        };
        using (editor)
            editor.ShowDialog();
    }

    protected override void EnviarIVA(List<Balanza> lstBalanzas, DataRow[] drFilas)
    {
        BalanzasEnviadas = lstBalanzas;
        FilasEnviadas = drFilas;
    }

    /// <summary>Runs the click handler of one of the form's buttons.</summary>
    public void Pulsar(string boton)
    {
        typeof(frmDetalle).GetMethod(boton + "_Click", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(this, new object[] { this, EventArgs.Empty });
    }
}

/// <summary>
/// A row editor for dat_iva as the maintenance screens build theirs: two boxes bound to the row,
/// and each save queued for the scales in dat_iva_t_b by the Otras* hooks.
/// </summary>
public class EditorIVA : frmHijoDetalle
{
    public TextBox txtIdIVA = new TextBox();
    public TextBox txtPorcentajeIVA = new TextBox();
    /// <summary>Makes the queueing step fail, to see the row's save undone with it.</summary>
    public bool FallarCola;

    public EditorIVA(string operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grv)
        : base(operacion, ds, da, tabla, grv)
    {
        Controls.Add(txtIdIVA);
        Controls.Add(txtPorcentajeIVA);
    }

    public override void VincularDatos()
    {
        base.VincularDatos();
        txtIdIVA.DataBindings.Add("Text", bmb, "IdIVA");
        dsPantalla.Tables[tablaPantalla].Columns["PorcentajeIVA"].DefaultValue = "0";
        txtPorcentajeIVA.DataBindings.Add("Text", bmb, "PorcentajeIVA");
    }

    private void Encolar(string operacion)
    {
        if (FallarCola)
            throw new InvalidOperationException("cola");
        GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection,
            "INSERT INTO dat_iva_t_b SELECT " + Convert.ToInt32(txtIdIVA.Text) + ", IdEmpresa, IdTienda, IdBalanza, 1, '" + operacion + "' FROM dat_balanza WHERE IdEmpresa = 1");
    }

    public override void OtrasInserciones() { Encolar("A"); }
    public override void OtrasActualizaciones() { Encolar("M"); }
    public override void OtrosBorrados() { Encolar("B"); }

    /// <summary>Types a value into a box and leaves it, so the binding writes it into the row.</summary>
    public void Escribir(TextBox caja, string valor)
    {
        caja.Text = valor;
        caja.DataBindings["Text"].WriteValue();
    }

    public void Aceptar()
    {
        btnAceptar_Click(btnAceptar, EventArgs.Empty);
        if (Visible)
            DialogResult = DialogResult.Cancel;
    }
}

/// <summary>
/// Answers the modal dialogs a button opens: the save dialog gets a file name and is accepted;
/// a message box gets its "No" (or its only) button.
/// </summary>
public sealed class Dialogos : IDisposable
{
    private readonly Timer reloj = new Timer { Interval = 200 };
    public readonly List<string> Mensajes = new List<string>();

    public Dialogos(string ficheroGuardar)
    {
        reloj.Tick += delegate
        {
            foreach (System.Windows.Forms.Form f in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
            {
                if (!f.Modal || !f.Visible)
                    continue;
                ComboBox nombre = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                Button guardar = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                if (nombre != null && guardar != null)
                {
                    nombre.Text = ficheroGuardar;
                    guardar.PerformClick();
                }
                else if (f is DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)
                {
                    Mensajes.Add("vista previa " + ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)f).PageCount);
                    f.DialogResult = DialogResult.Cancel;
                }
                else if (f is GarbeLor.CustomMessageBox)
                {
                    Mensajes.Add(string.Join("|", Todos(f).OfType<Label>().Select(l => l.Text)));
                    Button no = Todos(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No);
                    f.DialogResult = no != null ? DialogResult.No : DialogResult.OK;
                }
            }
        };
        reloj.Start();
    }

    private static IEnumerable<Control> Todos(Control c)
    {
        foreach (Control h in c.Controls)
        {
            yield return h;
            foreach (Control n in Todos(h))
                yield return n;
        }
    }

    public void Dispose()
    {
        reloj.Stop();
        reloj.Dispose();
    }
}
