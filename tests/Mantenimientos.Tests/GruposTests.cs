using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

/// <summary>
/// The association and group screens (FrmDetalleGrupo, FrmDetalleGrupoArticulos) reached from
/// their menu entries, and a scale dragged onto a group and back.
/// </summary>
[Collection("BD")]
public class GruposTests
{
    private readonly BaseMantenimientos bd;
    public GruposTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            Assert.True(acceso.ValidarUsuario());
        }
    }

    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>The screen of the menu entry with that action, shown; errors while it loads are kept.</summary>
    private static SolmeZo.frmDetalle Abrir(frmPrincipalManten principal, string accion, List<string> errores)
    {
        SolmeZo.ToolStripMenuItemCustom entrada = Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().FirstOrDefault(i => i.Action == accion);
        if (entrada == null) { errores.Add(accion + ": no menu entry"); return null; }
        principal.CargarFormulario(entrada.Action, entrada.Text);
        var pantalla = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
        pantalla.Show();
        Application.DoEvents();
        return pantalla;
    }

    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    [Fact]
    public void Cada_pantalla_de_asociaciones_y_grupos_abre_desde_su_menu()
    {
        var errores = new List<string>();
        ThreadExceptionEventHandler anotar = (s, e) => errores.Add(e.Exception.Message + e.Exception.StackTrace.Split('\n')[0] + e.Exception.StackTrace.Split('\n')[1]);
        Application.ThreadException += anotar;
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
            {
                principal.CargarFormulario();
                foreach (string accion in new[] { "FrmGrupoArticulos", "FrmArticulosPorBalanza", "FrmGrupoVendedores", "FrmTablaTeclasVendedor", "FrmGruposPublicidadGrafica", "FrmAsocPublicidadAlfanumerica", "FrmAsocPublicidadGraficaSimple", "FrmAsocConfiguracionParametros", "FrmGrupoMacros" })
                {
                    int antes = errores.Count + dialogos.Mensajes.Count;
                    using (SolmeZo.frmDetalle pantalla = Abrir(principal, accion, errores))
                        if (pantalla != null && (pantalla.IsDisposed || errores.Count + dialogos.Mensajes.Count > antes))
                            errores.Add(accion + ": " + string.Join(" / ", dialogos.Mensajes));
                }
            }
        }
        finally { Application.ThreadException -= anotar; }
        Assert.True(errores.Count == 0, string.Join("\n", errores));
    }
}
