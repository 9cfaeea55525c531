/*
 * Drives the maintenance screens through their real forms against a shared test database. Each
 * test seeds tables with BaseDatosPrueba, opens a list window with ListaTests.Abrir and presses
 * its buttons by name. It then checks the grid, the scale queue tables, files on disk or saved
 * settings. DatosIVA is a common seed that the other classes reuse: three company-1 VAT rows, one
 * company-2 row, one store and two scales. Dialogos wraps the steps that may show messages, and
 * the tests inspect its Mensajes list afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using GarbeLor;
using SolmeZo;
using Xunit;

/// <summary>
/// Every class here is in the BD collection, so xUnit runs them one after another rather than in
/// parallel. That matters because they all delete and refill the same tables.
/// </summary>
[Collection("BD")]
public class ListaTests
{
    /// <summary>
    /// The query limits the list to company 1, so the seeded company-2 row with IdIVA 1 must never
    /// appear. The three-row count below depends on this.
    /// </summary>
    private const string SQL_IVA = "Select * from dat_iva WHERE IdEmpresa = 1";

    /// <summary>
    /// Other test classes call this method too, so changing these rows changes their expected row
    /// counts and queue strings.
    /// </summary>
    internal static void DatosIVA()
    {
        // Emptying dat_iva_t_b also clears queue rows left by earlier tests. The queue checks
        // compare the whole table as one string.
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_iva; DELETE FROM dat_iva_t_b; DELETE FROM dat_tienda; DELETE FROM dat_balanza");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_iva (IdIVA, IdEmpresa, PorcentajeIVA) VALUES (1, 1, 21), (2, 1, 10), (3, 1, 4), (1, 2, 99)");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 2, 'EUR')");
        // Both scales are in company 1, store 1. The send test expects the first scale back with
        // logical address 5 written as "05", and with the IP given here.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, Dir_Ip, BalanzaTradicional) VALUES (1, 1, 1, 'Charcuteria', 5, '127.0.0.5', 20), (1, 1, 2, 'Fruta', 6, '127.0.0.6', 1)");
    }

    /// <summary>
    /// Builds the list window for the query, table and window name and sets CommandBuilder before
    /// showing it. It then pumps the message loop once so the caller reads the grid after the
    /// queued load messages are handled.
    /// </summary>
    internal static ListaPrueba Abrir(string sql, string tabla, string ventana)
    {
        ListaPrueba lista = new ListaPrueba(sql, tabla, ventana);
        lista.CommandBuilder = true;
        lista.Show();
        Application.DoEvents();
        return lista;
    }

    [Fact]
    public void Lista_muestra_las_filas_de_la_empresa_filtra_ordena_y_recupera_su_disenio()
    {
        DatosIVA();
        // The frmIVA layout file sits in the config folder. Deleting it makes the first open start
        // from the default layout, and the finally block removes it again for later tests.
        string diseno = Globales.RUTA_DIRECTORIO_CONFIG + @"\frmIVA.xml";
        File.Delete(diseno);
        try
        {
            using (ListaPrueba lista = Abrir(SQL_IVA, "dat_iva", "frmIVA"))
            {
                // Three rows are expected, because the company-2 row is excluded by the query.
                Assert.Equal(3, lista.Vista.RowCount);
                // Sorting descending puts 21 first. The cell value comes back as a double, so it
                // is compared with 21.0.
                lista.Vista.Columns["PorcentajeIVA"].SortOrder = ColumnSortOrder.Descending;
                Assert.Equal(21.0, lista.Vista.GetRowCellValue(0, "PorcentajeIVA"));
                // The filter keeps 10 and 4. With the descending sort, 10 (IdIVA 2) comes first
                // and is expected to be the focused row.
                lista.Vista.ActiveFilterString = "[PorcentajeIVA] < 20";
                Assert.Equal(2, lista.Vista.RowCount);
                Assert.Equal(2, Convert.ToInt32(lista.Vista.GetFocusedDataRow()["IdIVA"]));
                // Hiding IdIVA and then closing the window is what is expected to write the layout
                // file, which is checked right after the using block.
                lista.Vista.Columns["IdIVA"].Visible = false;
                lista.Close();
            }
            Assert.True(File.Exists(diseno));
            // The second open is expected to restore the hidden column, the filter and the sort
            // from that file: two rows, with 10 first.
            using (ListaPrueba lista = Abrir(SQL_IVA, "dat_iva", "frmIVA"))
            {
                Assert.False(lista.Vista.Columns["IdIVA"].Visible);
                Assert.Equal(2, lista.Vista.RowCount);
                Assert.Equal(10.0, lista.Vista.GetRowCellValue(0, "PorcentajeIVA"));
                lista.Close();
            }
        }
        finally
        {
            File.Delete(diseno);
        }
    }

    [Fact]
    public void Las_divisas_por_defecto_no_se_pueden_borrar_desde_la_lista()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_divisas");
        // Currency 0 is the one expected to be protected from deletion. Currency 8 is an ordinary
        // row.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_divisas (IdEmpresa, IdDivisa, DivisaActiva, Simbolo, Nombre, Cambio) VALUES (1, 0, 1, 'E', 'Euro', 1), (1, 8, 0, 'L', 'Libra', 1.08)");
        using (ListaPrueba lista = Abrir("Select * from dat_divisas WHERE IdEmpresa = 1", "dat_divisas", "frmDivisas"))
        {
            // Single fails the test if the form has no delete button or more than one.
            Control borrar = lista.Controls.Find("btnBorrar", true).Single();
            // The row handle is found by its IdDivisa instead of being assumed, since the test
            // sets no sort order.
            lista.Vista.FocusedRowHandle = Enumerable.Range(0, lista.Vista.RowCount).First(h => Convert.ToInt32(lista.Vista.GetRowCellValue(h, "IdDivisa")) == 8);
            Assert.True(borrar.Enabled);
            lista.Vista.FocusedRowHandle = Enumerable.Range(0, lista.Vista.RowCount).First(h => Convert.ToInt32(lista.Vista.GetRowCellValue(h, "IdDivisa")) == 0);
            // Moving focus onto currency 0 alone must disable the delete button.
            Assert.False(borrar.Enabled);
            lista.Close();
        }
    }
}

[Collection("BD")]
public class EditorTests
{
    /// <summary>
    /// Runs a scalar query and converts the result to int. It is used for the COUNT(*) checks.
    /// </summary>
    private static int Filas(string sql)
    {
        return Convert.ToInt32(BaseDatosPrueba.Escalar(sql));
    }

    [Fact]
    public void Alta_modificacion_copia_y_baja_por_el_editor_quedan_en_la_cola_de_las_balanzas()
    {
        ListaTests.DatosIVA();
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        using (Dialogos dialogos = new Dialogos(null))
        {
            // Rellenar is set before each button press with what to type into the editor that the
            // button opens. Here it adds IdIVA 7 at 5 percent, and no message may appear.
            lista.Rellenar = e => { e.Escribir(e.txtIdIVA, "7"); e.Escribir(e.txtPorcentajeIVA, "5"); };
            lista.Pulsar("btnNuevo");
            Assert.Empty(dialogos.Mensajes);
            Assert.Equal(5.0, Convert.ToDouble(BaseDatosPrueba.Escalar("SELECT PorcentajeIVA FROM dat_iva WHERE IdEmpresa = 1 AND IdIVA = 7")));

            // Modify acts on the focused row, so focus moves to IdIVA 2 before the button is
            // pressed.
            lista.Vista.FocusedRowHandle = Enumerable.Range(0, lista.Vista.RowCount).First(h => Convert.ToInt32(lista.Vista.GetRowCellValue(h, "IdIVA")) == 2);
            lista.Rellenar = e => e.Escribir(e.txtPorcentajeIVA, "12");
            lista.Pulsar("btnModificar");
            Assert.Equal(12.0, Convert.ToDouble(BaseDatosPrueba.Escalar("SELECT PorcentajeIVA FROM dat_iva WHERE IdEmpresa = 1 AND IdIVA = 2")));

            // Copy starts from the focused row (IdIVA 3, 4 percent) and changes only the id, to 8.
            // The copied row must therefore still carry 4.
            lista.Vista.FocusedRowHandle = Enumerable.Range(0, lista.Vista.RowCount).First(h => Convert.ToInt32(lista.Vista.GetRowCellValue(h, "IdIVA")) == 3);
            lista.Rellenar = e => e.Escribir(e.txtIdIVA, "8");
            lista.Pulsar("btnCopiar");
            Assert.Equal(4.0, Convert.ToDouble(BaseDatosPrueba.Escalar("SELECT PorcentajeIVA FROM dat_iva WHERE IdEmpresa = 1 AND IdIVA = 8")));

            lista.Vista.FocusedRowHandle = Enumerable.Range(0, lista.Vista.RowCount).First(h => Convert.ToInt32(lista.Vista.GetRowCellValue(h, "IdIVA")) == 1);
            // Delete takes no editor input, so Rellenar is cleared.
            lista.Rellenar = null;
            lista.Pulsar("btnBorrar");
            Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_iva WHERE IdEmpresa = 1 AND IdIVA = 1"));

            // The list started with 3 rows, gained 7 and 8, and lost 1: 3 + 2 - 1 = 4.
            Assert.Equal(4, lista.Vista.RowCount);
            // Each operation must leave one queue row per seeded scale, so two rows each. The add
            // of 7 and the copy to 8 both give A, the change to 2 gives M and the delete of 1
            // gives B.
            Assert.Equal("7A7A2M2M8A8A1B1B", string.Concat(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,
                "SELECT IdIVA, Operacion FROM dat_iva_t_b").Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + "" + r[1])));
            lista.Close();
        }
    }

    [Fact]
    public void Si_falla_la_cola_el_alta_se_deshace_entera()
    {
        ListaTests.DatosIVA();
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        using (new Dialogos(null))
        {
            // FallarCola makes the queue step of this add fail. The test then expects neither the
            // VAT row nor any queue row, so the insert and its queueing are undone together.
            lista.Rellenar = e => { e.Escribir(e.txtIdIVA, "9"); e.Escribir(e.txtPorcentajeIVA, "7"); e.FallarCola = true; };
            lista.Pulsar("btnNuevo");
            Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_iva WHERE IdIVA = 9"));
            Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_iva_t_b"));
            lista.Close();
        }
    }

    [Fact]
    public void Con_el_tope_de_filas_de_la_tabla_no_se_abre_el_editor()
    {
        ListaTests.DatosIVA();
        // These two rows bring company 1 to five VAT rows. At that count the new button is
        // expected to refuse.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_iva (IdIVA, IdEmpresa, PorcentajeIVA) VALUES (4, 1, 5), (5, 1, 7)");
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        using (Dialogos dialogos = new Dialogos(null))
        {
            bool abierto = false;
            // The callback only records whether an editor was opened, and it must never run.
            lista.Rellenar = e => abierto = true;
            lista.Pulsar("btnNuevo");
            Assert.False(abierto);
            // Exactly one message is expected, the refusal, and the row count stays at five.
            Assert.Single(dialogos.Mensajes);
            Assert.Equal(5, Filas("SELECT COUNT(*) FROM dat_iva WHERE IdEmpresa = 1"));
            lista.Close();
        }
    }

    [Fact]
    public void Pasado_el_99_la_oferta_temporal_toma_el_primer_numero_libre()
    {
        ListaTests.DatosIVA();
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_ofertas_temporales; DELETE FROM dat_ofertas_temporales_t_b");
        // The sequence table yields 1 to 99. Skipping 42 leaves every number below 100 used except
        // 42.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_ofertas_temporales (IdOfertaTemporal, IdEmpresa, NombreOfertaTemporal) SELECT seq, 1, 'x' FROM seq_1_to_99 WHERE seq <> 42");
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_ofertas_temporales WHERE IdEmpresa = 1", "dat_ofertas_temporales", "FrmOfertasTemporales"))
        {
            // No Rellenar is set. The new temporary offer is expected to be created directly,
            // named "Oferta" plus its number.
            lista.Pulsar("btnNuevo");
            // The expected id is 42, the first gap, not 100, the next number after the highest.
            Assert.Equal("Oferta 42", BaseDatosPrueba.Escalar("SELECT NombreOfertaTemporal FROM dat_ofertas_temporales WHERE IdOfertaTemporal = 42"));
            lista.Close();
        }
    }

    [Fact]
    public void Oferta_temporal_nueva_toma_el_primer_numero_y_se_encola_salvo_en_serie_L()
    {
        ListaTests.DatosIVA();
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_ofertas_temporales; DELETE FROM dat_ofertas_temporales_t_b");
        // With the table empty, the first number is 1. Only scale 1 is expected in the queue
        // ("1A"); scale 2, which differs in BalanzaTradicional, gets no entry.
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_ofertas_temporales WHERE IdEmpresa = 1", "dat_ofertas_temporales", "FrmOfertasTemporales"))
        {
            lista.Pulsar("btnNuevo");
            Assert.Equal("Oferta 1", BaseDatosPrueba.Escalar("SELECT NombreOfertaTemporal FROM dat_ofertas_temporales WHERE IdOfertaTemporal = 1"));
            Assert.Equal("1A", string.Concat(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,
                "SELECT IdBalanza, Operacion FROM dat_ofertas_temporales_t_b").Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + "" + r[1])));
            lista.Close();
        }
    }

    [Fact]
    public void La_oferta_temporal_se_encola_solo_en_las_balanzas_de_su_empresa()
    {
        ListaTests.DatosIVA();
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_ofertas_temporales; DELETE FROM dat_ofertas_temporales_t_b");
        // Scale 3 is in store 1 like the company-1 scales but belongs to company 2, so matching by
        // store alone would include it.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, Dir_Ip, BalanzaTradicional) VALUES (2, 1, 3, 'Otra empresa', 7, '127.0.0.7', 20)");
        // ORDER BY IdBalanza keeps the concatenated string stable when more than one scale is
        // queued.
        Func<string> cola = () => string.Concat(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,
            "SELECT IdBalanza, Operacion FROM dat_ofertas_temporales_t_b ORDER BY IdBalanza").Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + "" + r[1]));
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_ofertas_temporales WHERE IdEmpresa = 1", "dat_ofertas_temporales", "FrmOfertasTemporales"))
        {
            lista.Pulsar("btnNuevo");
            Assert.Equal("1A", cola());
            // Editing the name in the grid is expected to save straight to the table, without an
            // editor.
            lista.Vista.SetRowCellValue(0, "NombreOfertaTemporal", "Verano");
            Assert.Equal("Verano", BaseDatosPrueba.Escalar("SELECT NombreOfertaTemporal FROM dat_ofertas_temporales WHERE IdOfertaTemporal = 1"));
            // After both the add and the edit, no queue entry may mention scale 3.
            Assert.DoesNotContain("3", cola());
            lista.Close();
        }
    }

}

[Collection("BD")]
public class ImpresionTests
{
    [Fact]
    public void Exporta_la_lista_a_pdf_xls_rtf_y_txt()
    {
        ListaTests.DatosIVA();
        // Exports go to a fixed temporary folder. Each file is deleted before its export so that a
        // file left from an earlier run cannot pass the check.
        string dir = Path.Combine(Path.GetTempPath(), "solmezo_export");
        Directory.CreateDirectory(dir);
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        {
            foreach (string formato in new[] { "Pdf", "Xls", "Rtf", "Txt" })
            {
                string fichero = Path.Combine(dir, "iva." + formato.ToLower());
                File.Delete(fichero);
                // Dialogos receives the target file. If the file does not appear, its messages go
                // into the failure text.
                using (Dialogos dialogos = new Dialogos(fichero))
                {
                    // The button names are "btn" plus the format name, for example btnPdf.
                    lista.Pulsar("btn" + formato);
                    Assert.True(File.Exists(fichero), fichero + ": " + string.Join(" / ", dialogos.Mensajes));
                }
            }
            lista.Close();
        }
        // Each format is checked by its content: the PDF signature, a VAT value in the text file
        // and the RTF header.
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "iva.pdf")));
        Assert.Contains("21", File.ReadAllText(Path.Combine(dir, "iva.txt")));
        Assert.StartsWith(@"{\rtf1", File.ReadAllText(Path.Combine(dir, "iva.rtf")));
        using (FileStream fs = File.OpenRead(Path.Combine(dir, "iva.xls")))
        {
            // NPOI's HSSF reads the legacy .xls format. LastRowNum is zero-based, so 4 rows means
            // the three data rows plus one more.
            NPOI.HSSF.UserModel.HSSFWorkbook libro = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
            Assert.Equal(4, libro.GetSheetAt(0).LastRowNum + 1);
        }
    }
}

[Collection("BD")]
public class VistaPreviaTests
{
    [Fact]
    public void Vista_previa_de_la_lista_guarda_margenes_y_textos_para_la_siguiente()
    {
        ListaTests.DatosIVA();
        // A page setup with a left margin of 33 and a top text is saved before the list opens.
        Listado previo = new Listado();
        previo.config.left = 33;
        previo.config.textosSuperiores[0] = "Tienda Centro";
        previo.Guardar();
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        using (Dialogos dialogos = new Dialogos(null))
        {
            lista.Pulsar("btnPrint");
            Assert.Equal(new[] { "vista previa 1" }, dialogos.Mensajes);
            lista.Close();
        }
        // The setup is read back after the preview closes. The saved margin and text must survive,
        // not be replaced by defaults.
        Listado.Config leido = Listado.Cargar(new Listado());
        Assert.Equal(33, leido.left);
        Assert.Equal("Tienda Centro", leido.textosSuperiores[0]);
        // Removes the setup file so later tests start without it.
        File.Delete(leido.ruta);
    }
}

[Collection("BD")]
public class EnvioTests
{
    [Fact]
    public void Envia_las_filas_elegidas_a_las_balanzas_marcadas_en_el_arbol()
    {
        ListaTests.DatosIVA();
        using (ListaPrueba lista = ListaTests.Abrir("Select * from dat_iva WHERE IdEmpresa = 1", "dat_iva", "frmIVA"))
        {
            // The tree holds one node per store with its scales under it: Centro, with the two
            // seeded scales.
            Assert.Equal("Centro", lista.Arbol.Nodes[0].Text);
            Assert.Equal(2, lista.Arbol.Nodes[0].Nodes.Count);
            // Only the first scale is checked, and grid rows 0 and 2 are selected. The result must
            // be two rows sent to a single scale.
            lista.Arbol.Nodes[0].Nodes[0].Checked = true;
            lista.Vista.ClearSelection();
            lista.Vista.SelectRow(0);
            lista.Vista.SelectRow(2);
            lista.Pulsar("btnEnviar");

            Assert.Equal(2, lista.FilasEnviadas.Length);
            ComunicacionesBalPC.ComunicacionesL.Balanza balanza = lista.BalanzasEnviadas.Single();
            Assert.Equal(1, balanza.IdBalanzaMaestra);
            // DireccionLogica 5 is expected back as the two-digit text "05".
            Assert.Equal("05", balanza.DireccionLogica);
            Assert.Equal("127.0.0.5", balanza.DirIPBalanza);
            Assert.Equal(ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H, balanza.TipoBalanza);
            lista.Close();
        }
    }
}

/// <summary>
/// The main window as the maintenance program derives it: the screen of an action is recorded
/// instead of built.
/// </summary>
public class PrincipalPrueba : frmPrincipal
{
    public PrincipalPrueba(string menu) : base(menu) { }
    /// <summary>
    /// These properties expose ctlmenu and cboNavegador so the test can inspect the built menu and
    /// the navigator.
    /// </summary>
    public MenuStrip Menu { get { return ctlmenu; } }
    public System.Windows.Forms.ComboBox Navegador { get { return cboNavegador; } }
    public string Accion;

    /// <summary>
    /// Records the action and sets formulario to an empty Form, clearing bexcepcion, instead of
    /// building the real screen. The test then checks Accion and the MDI children.
    /// </summary>
    public override void CargarFormulario(string accion, string tagFormulario)
    {
        Accion = accion;
        formulario = new System.Windows.Forms.Form();
        bexcepcion = false;
    }
}

[Collection("BD")]
public class PrincipalTests
{
    [Fact]
    public void Menu_del_perfil_en_arbol_ordenado_y_el_clic_abre_la_pantalla_en_el_navegador()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM sys_seg_menu");
        // The rows cover what the menu load must handle. Top-level items are ordered by Orden (50
        // before 150), and children under their IdPadre by Orden too (10 before 20). A child with
        // Visible 0, a row of another profile and a row of the DLD menu are all expected to be
        // left out.
        BaseDatosPrueba.Ejecutar("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Orden, Visible, Accion, IdEmpresa) VALUES " +
            "('AdminDFS', 'Mantenimiento', 'Asociaciones', NULL, 'mnuAsociaciones', 150, 1, NULL, 1), " +
            "('AdminDFS', 'Mantenimiento', 'Menu Articulos', NULL, 'mnuMArticulo', 50, 1, '', 1), " +
            "('AdminDFS', 'Mantenimiento', 'IVA', 'Menu Articulos', 'dat_iva_Titulo', 20, 1, 'frmIVA', 1), " +
            "('AdminDFS', 'Mantenimiento', 'Articulos', 'Menu Articulos', 'dat_articulo_Titulo', 10, 1, 'frmArticulo', 1), " +
            "('AdminDFS', 'Mantenimiento', 'Oculto', 'Menu Articulos', 'oculto', 5, 0, 'frmOculto', 1), " +
            "('VENDEDOR', 'Mantenimiento', 'Taras', NULL, 'dat_taras_Titulo', 1, 1, 'FrmTaras', 1), " +
            "('AdminDFS', 'DLD', 'Otro', NULL, 'otro', 1, 1, 'FrmOtro', 1)");
        // The constructor takes the menu name, so only the Mantenimiento rows apply.
        using (PrincipalPrueba principal = new PrincipalPrueba("Mantenimiento"))
        {
            principal.CargarFormulario();
            Assert.Equal(new[] { "Menu Articulos", "Asociaciones" }, principal.Menu.Items.Cast<ToolStripItem>().Select(i => i.Name));
            ToolStripMenuItemCustom articulos = (ToolStripMenuItemCustom)principal.Menu.Items[0];
            // The item text is the translation of IdClaveTraduccion, while Name is IdNombre.
            Assert.Equal(AccesoMensajes.ObtenerTraduccion("mnuMArticulo"), articulos.Text);
            Assert.Equal(new[] { "Articulos", "IVA" }, articulos.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));

            principal.Show();
            ToolStripMenuItemCustom iva = (ToolStripMenuItemCustom)articulos.DropDownItems[1];
            // Clicking IVA must pass frmIVA to CargarFormulario, add its text to the navigator as
            // the selected item and leave one MDI child.
            iva.PerformClick();
            Assert.Equal("frmIVA", principal.Accion);
            Assert.Equal(iva.Text, principal.Navegador.SelectedItem);
            Assert.Single(principal.MdiChildren);

            // Removing the entry by the item's text must leave the navigator empty.
            principal.BorrarElementoComboNavegador(iva.Text);
            Assert.Empty(principal.Navegador.Items);
            principal.Close();
        }
    }
}

[Collection("BD")]
public class FuncionesComunesTests
{
    [Fact]
    public void El_filtro_de_texto_con_barra_invertida_encuentra_la_fila()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_divisas");
        // In the SQL literal each doubled backslash stores one backslash, so the stored name is
        // exactly the string passed to ConstruirLike.
        BaseDatosPrueba.Ejecutar(@"INSERT INTO dat_divisas (IdEmpresa, IdDivisa, DivisaActiva, Simbolo, Nombre, Cambio) VALUES (1, 1, 1, 'E', 'C:\\Datos\\', 1)");
        // The condition ConstruirLike builds is expected to match that name, backslashes included.
        string condicion = new FuncionesComunes().ConstruirLike("Nombre", @"C:\Datos\", "Texto");
        using (new Dialogos(null))
            Assert.Equal(1, Convert.ToInt32(BaseDatosPrueba.Escalar("SELECT IdDivisa FROM dat_divisas WHERE " + condicion)));
    }

    [Fact]
    public void La_identidad_de_comunicaciones_sale_de_los_ids_de_su_fichero()
    {
        string fichero = Globales.Config.RutaConfigComunicaciones;
        Directory.CreateDirectory(Path.GetDirectoryName(fichero));
        File.WriteAllText(fichero, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
            "<add key=\"IdEmpresa\" value=\"1\" /><add key=\"IdTienda\" value=\"1\" /><add key=\"IdMaestra\" value=\"-1\" /><add key=\"IdEsclava\" value=\"-1\" />" +
            "</appSettings></configuration>");
        // The file holds -1 for both scale ids, while the global master id is 3, so the two
        // sources disagree. The test expects SHOP.
        Globales.IdBalanzaMaestra = 3;
        Globales.IdBalanzaEsclava = -1;
        Assert.Equal(FuncionesComunes.TipoIdentidad.SHOP, FuncionesComunes.ObtenerIdentidadComunicaciones());
    }

    [Fact]
    public void Borrar_las_ventas_entre_dos_dias_deja_las_demas_y_cierra_su_conexion()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea; DELETE FROM dat_ticket_forma_pago");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_ticket_cabecera VALUES (1, 1, 1, 1, 1, '2024-03-05 18:30:00'), (1, 1, 1, 1, 2, '2024-03-07 09:00:00'); " +
            "INSERT INTO dat_ticket_linea VALUES (1, 1, 1, 1, 1), (1, 1, 1, 1, 2); INSERT INTO dat_ticket_forma_pago VALUES (1, 1, 1, 1, 1), (1, 1, 1, 1, 2)");
        const string CONEXIONES = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE DB = DATABASE()";
        // Pools are cleared before counting the server connections and again after the delete.
        // That way idle pooled connections cannot hide one the delete left open, and the counts
        // must match.
        MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();
        object antes = BaseDatosPrueba.Escalar(CONEXIONES);
        // Ticket 1 falls in the evening of the end day and ticket 2 two days later. Ticket 1 must
        // leave all three tables, so the end day counts in full, while ticket 2 stays, giving "2 2
        // 2".
        Assert.True(FuncionesComunes.BorrarEntreDias("2024-03-04", "2024-03-05"));
        MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();
        Assert.Equal(antes, BaseDatosPrueba.Escalar(CONEXIONES));
        Assert.Equal("2 2 2", BaseDatosPrueba.Escalar("SELECT CONCAT((SELECT GROUP_CONCAT(IdTicket) FROM dat_ticket_cabecera), ' ', (SELECT GROUP_CONCAT(IdTicket) FROM dat_ticket_linea), ' ', (SELECT GROUP_CONCAT(IdTicket) FROM dat_ticket_forma_pago))"));
    }

    [Fact]
    public void Si_falla_el_borrado_de_ventas_anteriores_se_quita_el_reloj_de_espera()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea; DELETE FROM dat_ticket_forma_pago");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_ticket_cabecera VALUES (1, 1, 1, 1, 1, '2024-03-05 18:30:00'); INSERT INTO dat_ticket_linea VALUES (1, 1, 1, 1, 1)");
        // The server refuses the lines' delete.
        BaseDatosPrueba.Ejecutar("CREATE TRIGGER rechaza_borrado BEFORE DELETE ON dat_ticket_linea FOR EACH ROW SIGNAL SQLSTATE '45000'");
        try
        {
            // The trigger makes the delete of the lines fail, so the call must throw.
            Assert.ThrowsAny<Exception>(() => FuncionesComunes.BorrarAnterioresA("2024-03-06"));
            // Even on failure, the wait form must be gone.
            Assert.Null(frmEspera.FormularioEspera);
        }
        finally
        {
            // Hides the clock and drops the trigger in any case, so that neither is left for later
            // tests.
            frmEspera.OcultarReloj();
            BaseDatosPrueba.Ejecutar("DROP TRIGGER rechaza_borrado");
        }
    }
}
