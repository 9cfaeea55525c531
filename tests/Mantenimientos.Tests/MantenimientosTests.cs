/*
 * Covers start-up, login and some editors that are called directly instead of through the main
 * window's list. ArranqueTests runs the database check, logs in with FrmAcceso.ValidarUsuario and
 * builds the main window, then compares the actions in its menu with the rows in sys_seg_menu.
 * EditoresTests logs in from its constructor and then drives editors by calling their private
 * click handlers through Privado. Forms that open are answered by Rellenar through
 * Dialogos.Responder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

[Collection("BD")]
public class ArranqueTests
{
    private readonly BaseMantenimientos bd;
    public ArranqueTests(BaseMantenimientos bd_) { bd = bd_; }

    /// <summary>
    /// Flattens the menu depth-first, putting each item before its drop-down items; File &gt;
    /// (Open, Recent &gt; (A)) yields File, Open, Recent, A.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    [Fact]
    public void Arranque_actualiza_la_base_el_usuario_entra_y_la_ventana_principal_lleva_el_menu_de_sys_seg_menu()
    {
        // The check runs while a Dialogos is active and must report success.
        using (new Dialogos())
            Assert.True(Program.ComprobarBaseDatos());
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            // A successful login is expected to set the current user and company 1, as the next
            // two assertions check.
            Assert.True(acceso.ValidarUsuario());
        }
        Assert.Equal("admindfs", Globales.UsuarioActual.NombreUsuario);
        Assert.Equal(1, Globales.IdEmpresa);

        using (frmPrincipalManten principal = Program.CrearVentanaPrincipal())
        {
            // Only ToolStripMenuItemCustom entries carry an action, so separators and plain items
            // are skipped.
            List<string> acciones = Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().Select(i => i.Action).ToList();
            // the entries are those of the user's profile and menu: no more, and the article and e-mail screens among them
            int visibles = Convert.ToInt32(bd.Escalar("SELECT COUNT(DISTINCT IdNombre) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'AdminDFS' AND IdMenu = 'Mantenimiento' AND IdEmpresa = 1 AND Visible = 1"));
            // The count can be lower than the number of visible menu names, but not higher, and at
            // least one entry must exist.
            Assert.InRange(acciones.Count, 1, visibles);
            Privado.Poner(principal, "cerrarAlSalir", false);
            Assert.Contains("frmArticulo", acciones);
            Assert.Contains("FrmAvisosEmail", acciones);
        }
    }

    [Fact]
    public void Acceso_rechaza_la_clave_equivocada_y_pide_el_usuario()
    {
        using (Dialogos dialogos = new Dialogos())
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "otra";
            // A wrong password is refused with a single message and the password box is emptied.
            Assert.False(acceso.ValidarUsuario());
            Assert.Single(dialogos.Mensajes);
            Assert.Equal(string.Empty, acceso.txtClave.Text);

            // With a blank user name the login is refused, and Mensajes must still hold a single
            // entry.
            acceso.txtUsuario.Text = " ";
            acceso.txtClave.Text = "admin";
            Assert.False(acceso.ValidarUsuario());
            Assert.Single(dialogos.Mensajes);
        }
    }
}

[Collection("BD")]
public partial class EditoresTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// Every test starts logged in as admindfs, because xUnit creates the class again for each
    /// test.
    /// </summary>
    public EditoresTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            Assert.True(acceso.ValidarUsuario());
        }
    }

    /// <summary>
    /// Searches all nested controls; if no control has the name, First throws
    /// InvalidOperationException.
    /// </summary>
    private static Control Buscar(Control c, string nombre) => c.Controls.Find(nombre, true).First();

    /// <summary>Fills the editor's boxes (column=value) and accepts it; an editor that stays open is cancelled.</summary>
    internal static Action<T> Rellenar<T>(params string[] columnaValor) where T : SolmeZo.frmHijoDetalle => editor =>
    {
        for (int i = 0; i < columnaValor.Length; i += 2)
        {
            Control caja = Buscar(editor, "txt" + columnaValor[i]);
            caja.Text = columnaValor[i + 1];
            // WriteValue pushes the text to the bound data source at once, instead of waiting for
            // the box to be validated.
            caja.DataBindings["Text"]?.WriteValue();
        }
        // accepted after the tick that found it, so that the message boxes it opens are answered
        editor.BeginInvoke((Action)delegate
        {
            Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty);
            // Setting DialogResult on a form shown modally closes it, so an editor that refused
            // the save does not block the test.
            if (editor.Visible)
                editor.DialogResult = DialogResult.Cancel;
        });
    };

    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    [Fact]
    public void Articulo_se_da_de_alta_desde_su_lista_con_precio_y_codigo_y_queda_en_la_cola_y_sin_descripcion_se_rechaza()
    {
        // Removing article 1 and the queue lets the new article get IdArticulo 1 and makes the
        // queue count exact.
        bd.Escalar("DELETE FROM dat_articulo WHERE IdArticulo = 1; DELETE FROM dat_articulo_t_b");
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = new frmDetalleManten("Select * from dat_articulo WHERE IdEmpresa = 1", "dat_articulo", "frmArticulo"))
        {
            lista.Show();
            Application.DoEvents();

            dialogos.Responder(Rellenar<frmArticulo>("Descripcion", "Manzana", "PrecioConIVA", "2.5", "EANScanner", "8412345678905"));
            Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = 1 AND Descripcion = 'Manzana' AND PrecioConIVA = 2.5 AND EANScanner = '8412345678905'"));
            // Saving must queue one 'A' row for the new article for each scale of company 1.
            Assert.Equal(Filas("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1"), Filas("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 1 AND Operacion = 'A'"));

            // Vistos is cleared so that the new responder answers the next frmArticulo editor.
            dialogos.Vistos.Clear();
            int articulos = Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdEmpresa = 1");
            dialogos.Responder(Rellenar<frmArticulo>("Descripcion", ""));
            Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            // the refusal names the empty field in its text
            Assert.Contains(dialogos.Mensajes, m => m.Contains("El campo " + AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion") + " es obligatorio"));
            // An unchanged article count shows that the refused editor saved nothing.
            Assert.Equal(articulos, Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdEmpresa = 1"));
        }
    }

    [Fact]
    public void Macro_que_entra_en_un_grupo_queda_en_la_cola_de_las_balanzas_de_ese_grupo()
    {
        // Clearing every scale's group and then putting exactly one scale of company 1 in group 3
        // (LIMIT 1) makes the expected queue count 1.
        bd.Escalar("DELETE FROM dat_macro_t_b; UPDATE dat_balanza SET IdGrupoMacros = NULL");
        bd.Escalar("UPDATE dat_balanza SET IdGrupoMacros = 3 WHERE IdEmpresa = 1 LIMIT 1");
        FrmMacro.MarcarMacroEnGrupoModificada(5, 3, 'A');
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_macro_t_b WHERE IdMacro = 5 AND Operacion = 'A'"));
        // Group 4 has no scales, so marking macro 5 in it adds no row and the total stays 1.
        FrmMacro.MarcarMacroEnGrupoModificada(5, 4, 'A');
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_macro_t_b WHERE IdMacro = 5"));
    }

    [Fact]
    public void Avisos_por_correo_exigen_servidor_y_remitente_y_se_guardan_en_la_fila_de_la_empresa()
    {
        bd.Escalar("DELETE FROM dat_avisos_email");
        using (Dialogos dialogos = new Dialogos())
        using (FrmAvisosEmail avisos = new FrmAvisosEmail())
        {
            avisos.controles["Email"].Text = "dfs@tienda.local";
            // With only an e-mail given, saving is refused with one message.
            Assert.False(avisos.Guardar());
            Assert.Single(dialogos.Mensajes);
            avisos.controles["SMTP"].Text = "127.0.0.1";
            ((CheckBox)avisos.controles["FinDia"]).Checked = true;
            Assert.True(avisos.Guardar());
        }
        // FinDia is stored as 1, and RecogidaVentas, which the test never ticks, is stored as 0.
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_avisos_email WHERE IdEmpresa = 1 AND SMTP = '127.0.0.1' AND Email = 'dfs@tienda.local' AND FinDia = 1 AND RecogidaVentas = 0"));
    }

    [Fact]
    public void Clave_de_otro_usuario_solo_se_acepta_si_coincide()
    {
        // The password check is case-sensitive ("Admin" fails), and an unknown user fails even
        // with the right password.
        using (Mantenimientos.FrmPassword clave = new Mantenimientos.FrmPassword("admindfs"))
        {
            Assert.True(clave.PasswordCorrecta("admin"));
            Assert.False(clave.PasswordCorrecta("Admin"));
        }
        using (Mantenimientos.FrmPassword clave = new Mantenimientos.FrmPassword("nadie"))
            Assert.False(clave.PasswordCorrecta("admin"));
    }
}
