/*
 * Opens the group and association screens through their menu entries and checks that each one
 * loads. It also checks that deletions and accepted edits change only the intended rows, and that
 * dragging a scale between two grids associates it and then dissociates it. The constructor logs
 * in through FrmAcceso, and tests build the main window from the logged-in user's starting menu.
 * Abrir clicks a menu entry and finds the MDI child it opened. Arrastre builds drag arguments for
 * calling a screen's private drag handlers directly. Filas turns a COUNT query run on the shared
 * fixture into an int.
 */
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
    /// <summary>
    /// Database fixture shared by the "BD" collection.
    /// </summary>
    private readonly BaseMantenimientos bd;
    public GruposTests(BaseMantenimientos bd_)
    {
        // Keeps the fixture, then logs in through the access form.
        bd = bd_;
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            // If validation fails, constructing the class fails, and so does every test in it.
            Assert.True(acceso.ValidarUsuario());
        }
    }

    /// <summary>
    /// Walks the menu depth first, putting each item before its drop-down items. Items that are not
    /// menu items are included too; callers filter them out with OfType.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>The screen that the menu entry with that action opens in the main window; errors while it loads are kept.</summary>
    internal static SolmeZo.frmDetalle Abrir(frmPrincipalManten principal, string accion, List<string> errores)
    {
        // Only the first entry with that action is clicked.
        SolmeZo.ToolStripMenuItemCustom entrada = Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().FirstOrDefault(i => i.Action == accion);
        if (entrada == null) { errores.Add(accion + ": no menu entry"); return null; }
        if (!principal.Visible) principal.Show();
        // Runs the entry's click as if the user had chosen it.
        entrada.PerformClick();
        Application.DoEvents();
        // The screen is matched by its Tag equalling the entry's text. SingleOrDefault returns
        // null if none matches and throws if two match.
        SolmeZo.frmDetalle pantalla = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().SingleOrDefault(f => Equals(f.Tag, entrada.Text));
        if (pantalla == null) errores.Add(accion + ": no window");
        return pantalla;
    }

    /// <summary>
    /// Convert.ToInt32 accepts whichever integer type the driver returns for COUNT.
    /// </summary>
    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    /// <summary>
    /// Opens each listed screen in turn and fails with every problem collected along the way.
    /// </summary>
    [Fact]
    public void Cada_pantalla_de_asociaciones_y_grupos_abre_desde_su_menu()
    {
        var errores = new List<string>();
        // Records the message and the first two stack lines of any exception raised on the UI
        // thread.
        ThreadExceptionEventHandler anotar = (s, e) => errores.Add(e.Exception.Message + e.Exception.StackTrace.Split('\n')[0] + e.Exception.StackTrace.Split('\n')[1]);
        // Application.ThreadException is static, so the handler is removed in the finally block.
        Application.ThreadException += anotar;
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
            {
                principal.CargarFormulario();
                foreach (string accion in new[] { "FrmGrupoArticulos", "FrmArticulosPorBalanza", "FrmGrupoVendedores", "FrmTablaTeclasVendedor", "FrmGruposPublicidadGrafica", "FrmPublicidadGrafica", "FrmAsocPublicidadAlfanumerica", "FrmAsocPublicidadGraficaSimple", "FrmAsocConfiguracionParametros", "FrmGrupoMacros" })
                {
                    // Baseline count, so each screen is judged only by the errors and messages it
                    // added.
                    int antes = errores.Count + dialogos.Mensajes.Count;
                    // using disposes each screen before the next opens; a null screen is allowed.
                    using (SolmeZo.frmDetalle pantalla = Abrir(principal, accion, errores))
                        if (pantalla != null && (pantalla.IsDisposed || errores.Count + dialogos.Mensajes.Count > antes))
                            errores.Add(accion + ": " + string.Join(" / ", dialogos.Mensajes));
                }
            }
        }
        finally { Application.ThreadException -= anotar; }
        // One assertion reports all failures together, one per line.
        Assert.True(errores.Count == 0, string.Join("\n", errores));
    }

    /// <summary>
    /// Deleting group 6 must remove its scales in company 1 and leave company 2's row alone.
    /// </summary>
    [Fact]
    public void Grupo_de_vendedores_borrado_quita_sus_balanzas_y_deja_las_del_mismo_grupo_de_otra_empresa()
    {
        // Group 6 is seeded once for company 1 (store 1, scale 1) and once for company 2 (store 9,
        // scale 9).
        bd.Escalar("DELETE FROM dat_balanzas_grupos_vendedores WHERE IdGrupo = 6; INSERT INTO dat_balanzas_grupos_vendedores (IdEmpresa, IdTienda, IdBalanza, IdGrupo) VALUES (1, 1, 1, 6), (2, 9, 9, 6)");
        using (FrmGrupoVendedores editor = new FrmGrupoVendedores())
        {
            ((TextBox)Privado.Campo(editor, "txtIdGrupo")).Text = "6";
            // OtrosBorrados works on the group number typed in txtIdGrupo.
            editor.OtrosBorrados();
        }
        Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa = 1 AND IdGrupo = 6"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa = 2 AND IdGrupo = 6"));
        // Removes the remaining group 6 row once the asserts have passed.
        bd.Escalar("DELETE FROM dat_balanzas_grupos_vendedores WHERE IdGrupo = 6");
    }

    /// <summary>
    /// Cancelling searches must keep the screens as they were, and accepting must queue only the
    /// changed design.
    /// </summary>
    [Fact]
    public void Grupo_de_publicidad_grafica_con_busquedas_canceladas_guarda_sus_pantallas_y_encola_solo_lo_cambiado()
    {
        // group 7 shows design 1 on screen 1; another company's group 7 has its own screen 3
        bd.Escalar("DELETE FROM dat_publicidad_grafica_t_b; DELETE FROM dat_grupo_pantallas; DELETE FROM dat_grupo_publicidad_grafica; DELETE FROM dat_publicidad_grafica");
        bd.Escalar("INSERT INTO dat_publicidad_grafica (IdEmpresa, IdNumeroPantalla, NombrePublicidad, Operacion) VALUES (1, 1, 'Pesca', 'A'), (1, 2, 'Rio', 'A'); INSERT INTO dat_grupo_publicidad_grafica (IdEmpresa, IdGrupo, NombreGrupo, Operacion) VALUES (1, 7, 'Mar', 'A')");
        // Company 2's group 7 row must not be touched by company 1's edit.
        bd.Escalar("INSERT INTO dat_grupo_pantallas (IdEmpresa, IdGrupo, IdPantalla, IdPublicidad) VALUES (1, 7, 1, 1), (2, 7, 3, 9)");
        // Scale 1 of store 1 gets the group. The finally block puts TipoDisplay and IdPublicidad
        // back.
        bd.Escalar("UPDATE dat_balanza SET BalanzaTradicional = 1, TipoDisplay = 2, IdPublicidad = 7 WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        var errores = new List<string>();
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
            {
                principal.CargarFormulario();
                using (SolmeZo.frmDetalle grupos = Abrir(principal, "FrmGruposPublicidadGrafica", errores))
                {
                    // the search of the filled screen 1 and of the empty screen 2 opened and cancelled, design 2 put on screen 3, accepted
                    dialogos.Responder<FrmBuscarManten>(f => f.DialogResult = DialogResult.Cancel);
                    // BeginInvoke queues these steps on the editor's message loop, so they run
                    // once the editor is showing. Exceptions are collected instead of thrown. The
                    // editor is closed if still visible, so the btnModificar_Click call that
                    // opened it can return.
                    dialogos.Responder<Mantenimientos.Publicidad.FrmGruposPublicidadGrafica>(editor => editor.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            // Both buttons are sent to the btnPublicidad1_Click handler, each
                            // passed as the sender.
                            foreach (string boton in new[] { "btnPublicidad1", "btnPublicidad2" })
                                Privado.Llamar(editor, "btnPublicidad1_Click", Privado.Campo(editor, boton), EventArgs.Empty);
                            ((ComboBox)Privado.Campo(editor, "cboPublicidad3")).SelectedValue = 2;
                            // Accepts the editor once design 2 is set on screen 3.
                            Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty);
                        }
                        catch (Exception e) { errores.Add(e.ToString()); }
                        if (editor.Visible) editor.Close();
                    }));
                    // Opens the group editor, which runs the queued steps above.
                    Privado.Llamar(grupos, "btnModificar_Click", grupos, EventArgs.Empty);
                }
                Assert.Empty(dialogos.Mensajes);
            }
            Assert.Empty(errores);
            // Screen 1 still shows design 1 after its search was cancelled.
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_grupo_pantallas WHERE IdEmpresa = 1 AND IdGrupo = 7 AND IdPantalla = 1 AND IdPublicidad = 1"));
            // GROUP_CONCAT joins rows with commas, so "2A" means exactly one queued row: design 2
            // with operation A. A second row would read like "1A,2A".
            Assert.Equal("2A", Convert.ToString(bd.Escalar("SELECT GROUP_CONCAT(CONCAT(IdPublicidad, Operacion)) FROM dat_publicidad_grafica_t_b")));
        }
        finally
        {
            // Runs even when an assertion fails, resetting scale 1 and clearing the seeded tables.
            bd.Escalar("UPDATE dat_balanza SET TipoDisplay = 1, IdPublicidad = NULL WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1; DELETE FROM dat_grupo_pantallas; DELETE FROM dat_grupo_publicidad_grafica; DELETE FROM dat_publicidad_grafica");
        }
    }

    /// <summary>Drag event over the first row of a grid, with the rows dragged from a view.</summary>
    internal static DragEventArgs Arrastre(DevExpress.XtraGrid.GridControl grid, string vista, DataRow[] filas)
    {
        // DataObject.SetData(object) stores the Datos under its own type, holding the source
        // view's name and the dragged rows.
        var datos = new DataObject();
        datos.SetData(new Datos(vista, filas));
        var tabla = (DataGridView)Privado.Campo(grid, "Tabla");
        // Targets the first visible column of row 0. First throws if no column is visible.
        Rectangle celda = tabla.GetCellDisplayRectangle(tabla.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, 0, false);
        // Drag events carry screen coordinates, so the cell centre is converted from table
        // coordinates.
        Point punto = tabla.PointToScreen(new Point(celda.X + celda.Width / 2, celda.Y + celda.Height / 2));
        // Key state 0 means no key or button is held. All effects are allowed and proposed.
        return new DragEventArgs(datos, 0, punto.X, punto.Y, DragDropEffects.All, DragDropEffects.All);
    }

    /// <summary>
    /// Deleting a group that a scale uses must show FrmGrupoArticulos and, once accepted, a delete
    /// confirmation.
    /// </summary>
    [Fact]
    public void Grupo_de_articulos_puesto_a_una_balanza_tras_abrir_su_pantalla_ofrece_otro_al_borrarlo()
    {
        // Groups 77 and 78 are seeded, and no scale starts in any group.
        bd.Escalar("DELETE FROM dat_grupo_articulos WHERE IdGrupo IN (77, 78); UPDATE dat_balanza SET IdGrupoArticulos = NULL;" +
            "INSERT INTO dat_grupo_articulos (IdEmpresa, IdGrupo, NombreGrupo, Modificado, Operacion) VALUES (1, 77, 'Carnes', 0, 'A'), (1, 78, 'Pescados', 0, 'A')");
        var errores = new List<string>();
        bool confirmacion = false;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            principal.CargarFormulario();
            using (SolmeZo.frmDetalle pantalla = Abrir(principal, "FrmArticulosPorBalanza", errores))
            {
                // the scale joins the group after the screen has read its stores and scales
                bd.Escalar("UPDATE dat_balanza SET IdGrupoArticulos = 77 WHERE IdEmpresa = 1");
                // The delete opens FrmGrupoArticulos. Pressing Aceptar there must bring up
                // FrmConfirmacionBorrado, which sets the flag.
                dialogos.Con<FrmGrupoArticulos>((grupo, interno) =>
                {
                    interno.Con<FrmConfirmacionBorrado>((borrado, interno2) => confirmacion = true);
                    Programa.Pulsar(grupo, "btnAceptar");
                });
                var vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Privado.Campo(pantalla, "grvDatos");
                // Focuses the row of group 77. First throws if the row is missing.
                vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).First(i => Convert.ToInt32(vista.GetRowCellValue(i, "IdGrupo")) == 77);
                // Deletes the focused group, which opens the dialog handled above.
                Privado.Llamar(pantalla, "btnBorrar_Click", pantalla, EventArgs.Empty);
                Assert.Empty(dialogos.Mensajes);
            }
        }
        // Takes every scale back out of its group.
        bd.Escalar("UPDATE dat_balanza SET IdGrupoArticulos = NULL");
        Assert.Empty(errores);
        // The confirmation form was reached.
        Assert.True(confirmacion);
    }

    /// <summary>
    /// Dragging scale 1 onto a section must associate it and queue the section and its articles as
    /// added. Dragging it back must dissociate it and queue them as removed.
    /// </summary>
    [Fact]
    public void Balanza_arrastrada_a_una_seccion_queda_asociada_con_sus_articulos_en_cola_y_devuelta_se_desasocia()
    {
        // Clears sections, associations, both queues and article 77, so every count below starts
        // from zero.
        bd.Escalar("DELETE FROM dat_seccion; DELETE FROM dat_balanzas_secciones; DELETE FROM dat_seccion_t_b; DELETE FROM dat_articulo_t_b; DELETE FROM dat_articulo WHERE IdArticulo = 77");
        bd.Escalar("INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion, Modificado, Operacion) VALUES (1, 5, 'Fruteria', 0, 'A')");
        // Article 77 belongs to section 5, so associating the scale queues that article.
        bd.Escalar("INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdSeccion, Modificado, Operacion) VALUES (1, 77, 'Pera', 5, 0, 'A')");
        var errores = new List<string>();
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            principal.CargarFormulario();
            using (SolmeZo.frmDetalle pantalla = Abrir(principal, "FrmGrupoArticulos", errores))
            {
                var grdDatos = (DevExpress.XtraGrid.GridControl)Privado.Campo(pantalla, "grdDatos");
                var grdBalanzas = (DevExpress.XtraGrid.GridControl)Privado.Campo(pantalla, "grdBalanzas");
                // The scale grid's source may be a DataSet or a single DataTable; both are
                // handled.
                DataTable balanzas = grdBalanzas.DataSource is DataSet ds ? ds.Tables[0] : (DataTable)grdBalanzas.DataSource;
                // The scale row with Id 1; Assert.Single below requires exactly one.
                DataRow[] balanza = balanzas.Select("IdBalanza = 1");
                Assert.Single(balanza);

                // Drops on row 0 of the sections grid. That row is section 5, the only section
                // seeded.
                DragEventArgs soltar = Arrastre(grdDatos, "grvBalanzas", balanza);
                // DragOver runs before DragDrop with the same arguments, so an effect set by
                // DragOver is seen by DragDrop.
                Privado.Llamar(pantalla, "grdDatos_DragOver", grdDatos, soltar);
                Privado.Llamar(pantalla, "grdDatos_DragDrop", grdDatos, soltar);
                // The association is saved in dat_balanzas_secciones.
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_balanzas_secciones WHERE IdEmpresa = 1 AND IdSeccion = 5 AND IdBalanza = 1"));
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_seccion_t_b WHERE IdSeccion = 5 AND IdBalanza = 1 AND Operacion = 'A'"));
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 77 AND IdBalanza = 1 AND Operacion = 'A'"));
                // the group's detail rows under it show the scale
                var detalle = grdDatos.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single(g => g.MainView.Name == "grvAsociacion");
                // The association grid holds one row: the dragged scale.
                Assert.Equal(1, ((DataGridView)Privado.Campo(detalle, "Tabla")).RowCount);

                // The association row that is dragged back to the scale grid.
                DataRow[] enlace = ((DataSet)grdDatos.DataSource).Tables["Asociacion"].Select("IdSeccion = 5 AND IdBalanza = 1");
                Assert.Single(enlace);
                DragEventArgs devolver = Arrastre(grdBalanzas, "grvAsociacion", enlace);
                Privado.Llamar(pantalla, "grdBalanzas_DragOver", grdBalanzas, devolver);
                Privado.Llamar(pantalla, "grdBalanzas_DragDrop", grdBalanzas, devolver);
                // The whole association table is empty again.
                Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_balanzas_secciones"));
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_seccion_t_b WHERE IdSeccion = 5 AND IdBalanza = 1 AND Operacion = 'B'"));
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 77 AND IdBalanza = 1 AND Operacion = 'B'"));
            }
        }
        // No screen failed to open.
        Assert.Empty(errores);
    }
}
