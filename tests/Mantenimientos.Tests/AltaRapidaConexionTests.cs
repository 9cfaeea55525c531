/*
 * UI tests of the quick article form and the connection switch, each opened by clicking its entry
 * in the main window's menu. Menu<T> builds the main window and registers a callback for form T
 * that runs the test's steps and closes it. It then clicks the menu item whose Action matches and
 * returns the messages gathered, including any exception from the steps, for use as failure text.
 * The article tests seed scales, sections, texts and articles with SQL, check the articles and the
 * per-scale queues dat_articulo_t_b and dat_txtextendido_t_b, and delete their rows in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

/// <summary>
/// Two dialogs of the menu: the quick article entry (frmArticuloAltaRapida), whose New button
/// stores a bare article queued for every scale and whose grid edits update it; and the
/// connection switch (FrmReAccesoBD), which points the program's settings at another schema.
/// </summary>
[Collection("BD")]
public class AltaRapidaConexionTests
{
    private readonly BaseMantenimientos bd;
    public AltaRapidaConexionTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        bd.Entrar();
    }

    /// <summary>
    /// Flattens the menu depth-first: each item, then every item of its drop-downs at any depth.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>Clicks the menu entry with that action; the dialog it opens gets the answer.</summary>
    private static List<string> Menu<T>(string accion, Action<T> respuesta, DialogResult respuestaMensajes = DialogResult.OK) where T : Form
    {
        // mensajes answers with respuestaMensajes, and the delete and switch tests pass Yes for
        // their confirmations. dialogos answers form T with the test's steps.
        using (Dialogos mensajes = new Dialogos { Respuesta = respuestaMensajes })
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            principal.CargarFormulario();
            dialogos.Responder<T>(f =>
            {
                // An exception in the steps is kept as a message instead of escaping, so the form
                // is still closed and the caller's asserts show it.
                try { respuesta(f); }
                catch (Exception e) { mensajes.Mensajes.Add(e.ToString()); }
                // The steps may already have closed the form.
                if (f.Visible)
                    f.Close();
            });
            principal.Show();
            // First throws if no menu entry has that Action.
            Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().First(i => i.Action == accion).PerformClick();
            Application.DoEvents();
            // Exceptions from the steps come first, followed by messages of the dialogos instance.
            return mensajes.Mensajes.Concat(dialogos.Mensajes).ToList();
        }
    }

    [Fact]
    public void Alta_rapida_guarda_el_articulo_lo_encola_para_las_balanzas_y_graba_lo_tecleado_en_cada_celda()
    {
        // The id the New button should give: company 1's highest plus one, or 1 when it has no
        // articles (IFNULL turns the missing maximum into 0).
        int id = Convert.ToInt32(bd.Escalar("SELECT IFNULL(MAX(IdArticulo), 0) + 1 FROM dat_articulo WHERE IdEmpresa = 1"));
        // a scale of another company, which the company's new article is not queued for
        bd.Escalar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) VALUES (2, 1, 5, 'Otra', 0, 'A')");
        try
        {
            List<string> mensajes = Menu<frmArticuloAltaRapida>("frmArticuloAltaRapida", f =>
            {
                // The New button's handler is called directly rather than through a click.
                Privado.Llamar(f, "btnAltaArticulo_Click", f, EventArgs.Empty);
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(f, "grvArticulos");
                // the new row's description and price, each typed into its cell after a click on it
                DataGridView tabla = ((Control)Privado.Campo(f, "grdDatos")).Controls.OfType<DataGridView>().First();
                foreach (string[] campo in new[] { new[] { "Descripcion", "Tomate pera" }, new[] { "PrecioConIVA", 3.2m.ToString() } })
                {
                    // Picks, in the focused row, the DataGridView column whose Tag is the
                    // GridColumn for that field; after New, the focused row is the new article.
                    DataGridViewCell celda = tabla.Rows[vista.FocusedRowHandle].Cells[tabla.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag)?.FieldName == campo[0]).Index];
                    tabla.CurrentCell = celda;
                    celda.Value = campo[1];
                }
            });
            string detalle = string.Join(" / ", mensajes);
            // Operacion M shows the cell edits were saved after the insert. The joined messages
            // are the failure text.
            Assert.True(Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = " + id + " AND Descripcion = 'Tomate pera' AND PrecioConIVA = 3.2 AND Operacion = 'M'")) == 1, detalle);
            // One queued row for each scale of company 1, so the company 2 scale added above must
            // get none.
            Assert.True(Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdEmpresa = 1 AND IdArticulo = " + id + " AND Modificado = 1")) == Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1")), detalle);
        }
        finally
        {
            bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 2");
        }
    }

    [Fact]
    public void Baja_rapida_de_dos_articulos_borra_sus_textos_extendidos_y_los_encola_solo_en_las_balanzas_de_su_seccion()
    {
        // scale 1 sells section 85, scale 3 only section 86; two articles of section 85, each with its extended text;
        // company 2 has a text of the same number and a scale that sells its own section 85
        bd.Escalar("DELETE FROM dat_balanzas_secciones WHERE IdSeccion IN (85, 86); DELETE FROM dat_articulo_t_b; DELETE FROM dat_txtextendido_t_b; DELETE FROM dat_txtextendido WHERE IdTextoExtendido IN (31, 32)");
        bd.Escalar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) VALUES (1, 1, 3, 'Carniceria', 0, 'A'), (2, 1, 5, 'Otra', 0, 'A')");
        bd.Escalar("INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) VALUES (1, 1, 1, 85), (1, 1, 3, 86), (2, 1, 5, 85)");
        bd.Escalar("INSERT INTO dat_txtextendido (IdEmpresa, IdTextoExtendido, NombreTexto, TextoExtendido) VALUES (1, 31, 'Origen', 'Huerta'), (1, 32, 'Origen', 'Vega'), (2, 31, 'Origen', 'Monte')");
        bd.Escalar("INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdTipo, IdSeccion, IdTextoExtendido, Modificado, Operacion) VALUES (1, 851, 'Pera', 1, 85, 31, 0, 'A'), (1, 852, 'Kiwi', 1, 85, 32, 0, 'A')");
        try
        {
            List<string> mensajes = Menu<frmArticuloAltaRapida>("frmArticuloAltaRapida", f =>
            {
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(f, "grvArticulos");
                vista.ClearSelection();
                // Selects the rows with IdArticulo above 850, which are the seeded 851 and 852.
                foreach (int fila in Enumerable.Range(0, vista.RowCount).Where(h => Convert.ToInt32(vista.GetRowCellValue(h, "IdArticulo")) > 850))
                    vista.SelectRow(fila);
                // The delete handler asks for confirmation, which the DialogResult.Yes argument
                // answers.
                Privado.Llamar(f, "btnBajaArticulo_Click", f, EventArgs.Empty);
            }, DialogResult.Yes);
            string detalle = string.Join(" / ", mensajes);
            Assert.True(Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo IN (851, 852)")) == 0, detalle);
            // Only company 2's text 31 remains: the texts of the deleted articles were removed for
            // company 1 only.
            Assert.Equal("2", Convert.ToString(bd.Escalar("SELECT GROUP_CONCAT(IdEmpresa) FROM dat_txtextendido WHERE IdTextoExtendido IN (31, 32)")));
            Assert.Equal(0, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_txtextendido_t_b WHERE IdEmpresa = 2")));
            // Scale 1 sells section 85, so it gets delete (B) entries for both texts and both
            // articles. Scale 3 sells only section 86 and gets none.
            Assert.Equal("31 32", Convert.ToString(bd.Escalar("SELECT GROUP_CONCAT(IdTextoExtendido ORDER BY IdTextoExtendido SEPARATOR ' ') FROM dat_txtextendido_t_b WHERE IdBalanza = 1 AND Operacion = 'B'")));
            Assert.Equal("851 852", Convert.ToString(bd.Escalar("SELECT GROUP_CONCAT(IdArticulo ORDER BY IdArticulo SEPARATOR ' ') FROM dat_articulo_t_b WHERE IdBalanza = 1 AND Operacion = 'B'")));
            Assert.Equal(0, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdBalanza = 3")));
        }
        finally
        {
            // AND binds tighter than OR, so this removes scale 3 of company 1, shop 1, and every
            // scale of company 2.
            bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 3 OR IdEmpresa = 2; DELETE FROM dat_balanzas_secciones WHERE IdSeccion IN (85, 86); DELETE FROM dat_articulo_t_b; DELETE FROM dat_txtextendido_t_b; DELETE FROM dat_articulo WHERE IdArticulo IN (851, 852); DELETE FROM dat_txtextendido WHERE IdTextoExtendido IN (31, 32)");
        }
    }

    [Fact]
    public void Seccion_cambiada_en_el_alta_rapida_deja_en_cola_el_articulo_del_mismo_codigo_de_otra_empresa()
    {
        // article 861 of company 1 in section 87; company 2's article 861 queued for its scale
        bd.Escalar("DELETE FROM dat_articulo_t_b; DELETE FROM dat_seccion WHERE IdSeccion IN (87, 88); DELETE FROM dat_articulo WHERE IdArticulo = 861");
        bd.Escalar("INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion, Modificado, Operacion) VALUES (1, 87, 'Frutas', 0, 'A'), (1, 88, 'Verduras', 0, 'A')");
        bd.Escalar("INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdTipo, IdSeccion, Modificado, Operacion) VALUES (1, 861, 'Uva', 1, 87, 0, 'A'), (2, 861, 'Otra', 1, 87, 0, 'A')");
        // Company 2's article 861 already queued for its scale 1. The section change of company
        // 1's article must leave this row in place.
        bd.Escalar("INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion) VALUES (861, 2, 1, 1, 1, 'A')");
        try
        {
            List<string> mensajes = Menu<frmArticuloAltaRapida>("frmArticuloAltaRapida", f =>
            {
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(f, "grvArticulos");
                DataGridView tabla = ((Control)Privado.Campo(f, "grdDatos")).Controls.OfType<DataGridView>().First();
                int fila = Enumerable.Range(0, vista.RowCount).First(h => Convert.ToInt32(vista.GetRowCellValue(h, "IdArticulo")) == 861);
                DataGridViewCell celda = tabla.Rows[fila].Cells[tabla.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag)?.FieldName == "IdSeccion").Index];
                tabla.CurrentCell = celda;
                // Setting the cell to 88 makes the form save the new section for company 1's
                // article 861.
                celda.Value = 88;
            });
            Assert.True(Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = 861 AND IdSeccion = 88")) == 1, string.Join(" / ", mensajes));
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdEmpresa = 2 AND IdArticulo = 861")));
        }
        finally
        {
            bd.Escalar("DELETE FROM dat_articulo_t_b; DELETE FROM dat_seccion WHERE IdSeccion IN (87, 88); DELETE FROM dat_articulo WHERE IdArticulo = 861");
        }
    }

    [Fact]
    public void Cambio_de_conexion_apunta_los_ajustes_del_programa_a_la_otra_base()
    {
        // A new schema loaded from SYS_DATOS_DFS.SQL. The current server and port are kept so
        // finally can write the settings back.
        string otra = Servidor.NombreNuevo("mant");
        Servidor.Cargar(otra, "SYS_DATOS_DFS.SQL");
        MySqlConnectionStringBuilder cadena = Globales.Config.CadenaConexion;
        string servidor = cadena.Server, puerto = cadena.Port.ToString();
        try
        {
            List<string> mensajes = Menu<FrmReAccesoBD>("FrmReAccesoBD", f =>
            {
                // Selects the new schema by name and runs the OK handler. The Yes given to Menu
                // answers its confirmation.
                f.Controls.Find("cboBasesDeDatos", true).First().Text = otra;
                Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty);
            }, DialogResult.Yes);
            // the settings are saved before the other programs' files are rewritten; those are
            // found from the program's DFS folder, which the test's folder is not, so that later
            // step stops with a message here
            Assert.True(Globales.Config.CadenaConexion.Database == otra, string.Join(" / ", mensajes));
        }
        finally
        {
            // Writes the test database back into the settings and resets
            // AccesoDatosGenerico.Connection before the other schema is dropped, so later tests
            // connect to the test database.
            FrmReAccesoBDInicial.GuardarConfiguracionBaseDatos(servidor, puerto, bd.Bd);
            AccesoDatosGenerico.Connection = null;
            Servidor.Borrar(otra);
        }
    }

    [Fact]
    public void Los_dos_tipos_de_listado_del_alta_rapida_guardan_y_cargan_cada_uno_su_configuracion()
    {
        var tarifas = new frmArticuloAltaRapida.Listado(frmArticuloAltaRapida.Listado.TipoListado.TARIFAS_POR_ARTICULO);
        var articulos = new frmArticuloAltaRapida.Listado(frmArticuloAltaRapida.Listado.TipoListado.ARTICULOS_POR_TARIFA);
        try
        {
            tarifas.config.left = 40;
            tarifas.Guardar();
            // articulos loads its own settings before changing and saving them.
            articulos.config = frmArticuloAltaRapida.Listado.Cargar(articulos);
            articulos.config.left = 60;
            articulos.Guardar();
            // Each type reads back its own value, 40 and 60, so the two list types keep separate
            // files.
            Assert.Equal(40, frmArticuloAltaRapida.Listado.Cargar(tarifas).left);
            Assert.Equal(60, frmArticuloAltaRapida.Listado.Cargar(articulos).left);
        }
        finally
        {
            // Each object's config gives the path of its file, and both files are deleted whatever
            // the outcome.
            System.IO.File.Delete(tarifas.config.ruta);
            System.IO.File.Delete(articulos.config.ruta);
        }
    }
}
