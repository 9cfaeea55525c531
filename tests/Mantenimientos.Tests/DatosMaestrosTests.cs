/*
 * Checks the master-data editors along the path a user takes. Alta loads the main window, clicks
 * the menu entry with a given action and presses New on the list it opens. It then fills the
 * editor from name and value pairs, accepts it and returns the messages shown. Most tests count
 * rows in the editor's table and, for tables sent to the scales, in its _t_b queue, which should
 * get one 'A' row per scale of company 1. Other tests open the price-change preview or the barcode
 * list directly. Several seed rows of a second company to check that codes and queues are kept per
 * company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

/// <summary>
/// The master-data editors, each reached from its menu entry: the list that the entry's click
/// opens in the main window, its New button, the editor filled in and accepted.
/// </summary>
[Collection("BD")]
public class DatosMaestrosTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit builds a new instance for every test, so this login runs before each one; Alta builds
    /// the main window from Globales.UsuarioActual.
    /// </summary>
    public DatosMaestrosTests(BaseMantenimientos bd_)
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
    /// Flattens the menu tree depth-first, each item before its drop-down items, so Alta finds an
    /// entry at any nesting depth.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>
    /// Clicks the menu entry with that action and presses New on the list it opens; the editor
    /// that opens gets the values (box or combo name = text or list index) and is accepted, and
    /// is cancelled if it stays open. Returns the messages shown.
    /// </summary>
    internal static List<string> Alta<T>(string accion, params string[] controlValor) where T : SolmeZo.frmHijoDetalle
    {
        // the editor is answered from one timer; the messages it shows while it is answered, from the other
        using (Dialogos mensajes = new Dialogos())
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            // The menu is loaded before it is searched; First throws when no entry has the action,
            // and Single below throws unless exactly one MDI child list carries the entry's text
            // as its Tag.
            principal.CargarFormulario();
            SolmeZo.ToolStripMenuItemCustom entrada = Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().First(i => i.Action == accion);
            principal.Show();
            entrada.PerformClick();
            // DoEvents lets the click open the list before the MDI children are read.
            Application.DoEvents();
            using (SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single(f => Equals(f.Tag, entrada.Text)))
            {
                dialogos.Responder<T>(editor =>
                {
                    // Values come in name/value pairs, so an odd count makes the last
                    // controlValor[i + 1] throw; for example ("txtNombre", "Dolar", "txeCambio",
                    // "1.5") sets two controls.
                    for (int i = 0; i < controlValor.Length; i += 2)
                    {
                        // Controls.Find searches nested containers; First throws if the name is
                        // not found.
                        Control control = editor.Controls.Find(controlValor[i], true).First();
                        // The value is applied by control kind: a combo takes it as a list index
                        // ("0" is the first item, and int.Parse throws on other text). A
                        // DevExpress editor takes a decimal parsed with the invariant culture, so
                        // "1.5" means one and a half on any machine. Any other control, including
                        // a DevExpress editor whose value is not a number, takes it as Text.
                        if (control is ComboBox combo)
                            combo.SelectedIndex = int.Parse(controlValor[i + 1]);
                        else if (control is DevExpress.XtraEditors.BaseEdit editorNumero && decimal.TryParse(controlValor[i + 1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal numero))
                            editorNumero.EditValue = numero;
                        else
                            control.Text = controlValor[i + 1];
                        // A Windows Forms binding writes to its source on validation by default,
                        // which setting a value in code does not trigger, so each binding is
                        // written now.
                        foreach (Binding vinculo in control.DataBindings)
                            vinculo.WriteValue();
                    }
                    // A still-visible editor did not close on Accept; setting DialogResult closes
                    // it so the New call can return.
                    Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty);
                    if (editor.Visible)
                        editor.DialogResult = DialogResult.Cancel;
                });
                // New is pressed last, once the answer for T is registered.
                Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            }
            // The messages come back grouped by collector, not in the order they were shown.
            return mensajes.Mensajes.Concat(dialogos.Mensajes).ToList();
        }
    }

    /// <summary>
    /// Dumps a whole table as one string, with rows separated by ';' and columns by ','; an empty
    /// table gives an empty string. It only feeds failure messages.
    /// </summary>
    private string Volcar(string t) { var d = GarbeLor.AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM " + t).Tables[0]; return string.Join(";", d.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray))); }
    /// <summary>
    /// Reads the scalar result as an int; a null result reads as 0.
    /// </summary>
    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    [Fact]
    public void Cada_editor_de_datos_maestros_da_de_alta_desde_su_menu_y_los_que_van_a_todas_las_balanzas_quedan_en_su_cola()
    {
        // Counted once before any editor runs: each queued table is expected to get this many 'A'
        // rows.
        int balanzas = Filas("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1");
        var fallos = new List<string>();
        // Records a failure instead of asserting, so every editor is tried and the final assertion
        // lists them all. The table must hold exactly one row of company 1 by the logged-in user
        // that matches condicion. Unless cola is false, its _t_b table must also hold one 'A' row
        // per scale.
        void Caso(string tabla, List<string> mensajes, string condicion, bool cola = true)
        {
            if (Filas("SELECT COUNT(*) FROM " + tabla + " WHERE IdEmpresa = 1 AND Usuario = 'admindfs' AND " + condicion) != 1)
                fallos.Add(tabla + ": " + string.Join(" / ", mensajes) + " DUMP " + Volcar(tabla));
            else if (cola && Filas("SELECT COUNT(*) FROM " + tabla + "_t_b WHERE Operacion = 'A'") != balanzas)
                fallos.Add(tabla + "_t_b");
        }
        Caso("dat_iva", Alta<frmIVA>("frmIVA", "txtPorcentajeIVA", "21"), "PorcentajeIVA = 21");
        // "1.5" reaches the exchange-rate editor through the invariant decimal parse in Alta, and
        // "0" picks the first item of the active combo; the condition compares Cambio as a number.
        Caso("dat_divisas", Alta<frmDivisas>("frmDivisas", "txtNombre", "Dolar", "txtSimbolo", "$", "txeCambio", "1.5", "cboDivisaActiva", "0"), "Nombre = 'Dolar' AND Cambio = 1.5");
        Caso("dat_taras", Alta<FrmTaras>("FrmTaras", "txeTara", "0.25"), "Tara = 0.25");
        // Passing false skips the queue check for these tables, whose count is then not compared
        // with the scales.
        Caso("dat_puntos_fidelidad", Alta<FrmPuntosFidelidad>("FrmPuntosFidelidad", "txtPuntosFidelidad", "50", "txtTextoPuntosFidelidad", "Puntos"), "PuntosFidelidad = 50 AND TextoPuntosFidelidad = 'Puntos'", false);
        Caso("dat_numero_ticket", Alta<FrmNumTicket>("FrmNumTicket", "txtDescipcion", "Caja", "txtNumTicket", "100", "txtNumFinDia", "5"), "NombreNumTicket = 'Caja' AND NumeroTicket = 100", false);
        Caso("dat_clase", Alta<frmClase>("frmClase", "txtNombreClase", "Carne"), "NombreClase = 'Carne'", false);
        Caso("dat_txtextendido", Alta<FrmtxtExtendido>("FrmtxtExtendido", "txtNombre", "Receta", "txtTextoExtendido", "Texto largo"), "NombreTexto = 'Receta' AND TextoExtendido = 'Texto largo'", false);
        Caso("dat_receta", Alta<FrmRecetas>("FrmRecetas", "txtTextoTitulo", "Tarta"), "TextoTitulo = 'Tarta'");
        Caso("dat_estado", Alta<frmEstado>("frmEstado", "txtNombreEstado", "Fresco"), "NombreEstado = 'Fresco'", false);
        Caso("dat_grupo_cabeceras", Alta<FrmGrupoCabeceras>("FrmGrupoCabeceras", "txtDescripcion", "Cabecera"), "Descripcion = 'Cabecera'", false);
        Caso("dat_forma_pago", Alta<frmFormaPago>("frmFormaPago", "txtDescripcion", "Tarjeta", "cboModoPago", "0"), "Descripcion = 'Tarjeta'");
        Assert.Empty(fallos);
    }

    [Fact]
    public void La_primera_seccion_toma_el_codigo_1_y_la_siguiente_el_primero_libre()
    {
        // With the table empty, the first section is expected to get code 1.
        bd.Escalar("DELETE FROM dat_seccion");
        Alta<frmSeccion>("frmSeccion", "txtNombreSeccion", "Carniceria", "cboPermitirVenta", "1");
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_seccion WHERE IdEmpresa = 1 AND IdSeccion = 1 AND NombreSeccion = 'Carniceria' AND PermitirVenta = 1"));
        // Renumbering moves the only row to 2 and leaves code 1 free; the next section must take
        // 1, the lowest unused code, and not the one after the highest.
        bd.Escalar("UPDATE dat_seccion SET IdSeccion = 2");
        Alta<frmSeccion>("frmSeccion", "txtNombreSeccion", "Pescaderia", "cboPermitirVenta", "0");
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_seccion WHERE IdSeccion = 1 AND NombreSeccion = 'Pescaderia' AND PermitirVenta = 0"));
    }

    [Fact]
    public void Receta_nueva_va_a_la_cola_de_las_balanzas_de_su_empresa_y_no_a_las_de_otra()
    {
        // A scale of company 2 is added and the queue is emptied; the queue count must then equal
        // the scale count of company 1, so the company 2 scale got no row.
        bd.Escalar("DELETE FROM dat_receta_t_b; INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) VALUES (2, 9, 9, 'Otra empresa', 0, 'A')");
        try
        {
            Alta<FrmRecetas>("FrmRecetas", "txtTextoTitulo", "Flan");
            Assert.Equal(Filas("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1"), Filas("SELECT COUNT(*) FROM dat_receta_t_b"));
        }
        finally { bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 2; DELETE FROM dat_receta WHERE TextoTitulo = 'Flan'; DELETE FROM dat_receta_t_b"); }
    }

    [Fact]
    public void Clave_de_balanza_de_4_cifras_confirmada_se_guarda_y_otra_longitud_o_sin_confirmar_se_rechaza()
    {
        bd.Escalar("DELETE FROM dat_pwd_balanza");
        // A three-digit key and a mismatched confirmation must each show a message and save
        // nothing; only four matching digits save with no message.
        Assert.NotEmpty(Alta<FrmClavesBalanza>("FrmClavesBalanza", "cboTipo", "0", "txtClaveActual", "0000", "txtClaveNueva", "123", "txtConfirmarClaveNueva", "123"));
        Assert.NotEmpty(Alta<FrmClavesBalanza>("FrmClavesBalanza", "cboTipo", "0", "txtClaveActual", "0000", "txtClaveNueva", "1234", "txtConfirmarClaveNueva", "1243"));
        Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_pwd_balanza"));
        Assert.Empty(Alta<FrmClavesBalanza>("FrmClavesBalanza", "cboTipo", "0", "txtClaveActual", "0000", "txtClaveNueva", "1234", "txtConfirmarClaveNueva", "1234"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_pwd_balanza WHERE IdEmpresa = 1 AND PwdActual = '0000' AND PwdNuevo = '1234'"));
    }

    [Fact]
    public void Clave_de_balanza_nueva_toma_un_codigo_libre_de_su_empresa_aunque_otra_use_los_cinco()
    {
        // Company 2 holds codes 1 to 5; the new key of company 1 must still get IdPwd 1, so free
        // codes are looked up within the company.
        bd.Escalar("DELETE FROM dat_pwd_balanza; INSERT INTO dat_pwd_balanza (IdPwd, IdEmpresa, PwdActual, PwdNuevo) VALUES (1, 2, '0000', '1111'), (2, 2, '0000', '2222'), (3, 2, '0000', '3333'), (4, 2, '0000', '4444'), (5, 2, '0000', '5555')");
        Assert.Empty(Alta<FrmClavesBalanza>("FrmClavesBalanza", "cboTipo", "0", "txtClaveActual", "0000", "txtClaveNueva", "1234", "txtConfirmarClaveNueva", "1234"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_pwd_balanza WHERE IdEmpresa = 1 AND IdPwd = 1 AND PwdNuevo = '1234'"));
        bd.Escalar("DELETE FROM dat_pwd_balanza");
    }

    [Fact]
    public void IVA_nuevo_toma_un_codigo_libre_de_su_empresa_aunque_otra_use_los_cinco()
    {
        // Company 2 holds codes 1 to 5, and any earlier 7% row is removed; the new 7% rate must be
        // saved for company 1 with no message.
        bd.Escalar("DELETE FROM dat_iva WHERE IdEmpresa = 2 OR PorcentajeIVA = 7; INSERT INTO dat_iva (IdIVA, IdEmpresa, PorcentajeIVA) VALUES (1, 2, 4), (2, 2, 10), (3, 2, 21), (4, 2, 0), (5, 2, 5)");
        try
        {
            Assert.Empty(Alta<frmIVA>("frmIVA", "txtPorcentajeIVA", "7"));
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_iva WHERE IdEmpresa = 1 AND PorcentajeIVA = 7"));
        }
        finally { bd.Escalar("DELETE FROM dat_iva WHERE IdEmpresa = 2 OR PorcentajeIVA = 7"); }
    }

    /// <summary>
    /// The percentage price change as the quick article entry's button opens it (its preview,
    /// every row marked, accepted). Opened from the quick entry itself, the entry's grid reload
    /// afterwards fails under the grid stand-in (a row painted before its data).
    /// </summary>
    [Fact]
    public void Cambio_de_precios_en_porcentaje_sube_los_articulos_marcados_con_su_redondeo()
    {
        bd.Escalar("DELETE FROM dat_articulo; DELETE FROM dat_articulo_t_b");
        // Worked numbers: 2.00 × 1.10 gives 2.20 exactly, while 1.55 × 1.10 gives 1.705, which
        // must round up to 1.71; both rows must also be marked modified with operation 'M'.
        bd.Escalar("INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdTipo, PrecioConIVA, Modificado, Operacion) VALUES (1, 31, 'Pan', 1, 2.00, 0, 'A'), (1, 32, 'Leche', 1, 1.55, 0, 'A')");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrevCambioPrecios previa = new frmPrevCambioPrecios(10m, frmPrevCambioPrecios.DESTINO.ARTICULOS, 2, "#,##0.00", "#,##0.000"))
        {
            // DoEvents lets the shown preview finish loading before Accept is pressed.
            previa.Show();
            Application.DoEvents();
            Privado.Llamar(previa, "btnAceptar_Click", previa, EventArgs.Empty);
            Assert.Empty(dialogos.Mensajes);
        }
        // 1.55 + 10% = 1.705, rounded to 2 decimals away from zero
        Assert.Equal(2, Filas("SELECT COUNT(*) FROM dat_articulo WHERE Modificado = 1 AND Operacion = 'M' AND ((IdArticulo = 31 AND PrecioConIVA = 2.20) OR (IdArticulo = 32 AND PrecioConIVA = 1.71))"));
    }

    [Fact]
    public void Cambio_de_precios_en_porcentaje_de_tarifas_sube_cada_oferta_desde_la_suya()
    {
        // Each tariff rises from its own offer price: 1.00 becomes 1.10 and 2.00 becomes 2.20,
        // whereas 10% over 3.00 or 4.00 would give 3.30 and 4.40.
        bd.Escalar("DELETE FROM dat_tarifa WHERE IdTarifa IN (41, 42); INSERT INTO dat_tarifa (IdEmpresa, IdTarifa, IdArticulo, NombreTarifa, PrecioConIVA, PrecioOferta, Modificado, Operacion) VALUES (1, 41, 31, 'Uno', 3.00, 1.00, 0, 'A'), (1, 42, 31, 'Dos', 4.00, 2.00, 0, 'A')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrevCambioPrecios previa = new frmPrevCambioPrecios(10m, frmPrevCambioPrecios.DESTINO.TARIFAS, 2, "#,##0.00", "#,##0.000"))
            {
                previa.Show();
                Application.DoEvents();
                Privado.Llamar(previa, "btnAceptar_Click", previa, EventArgs.Empty);
                Assert.Empty(dialogos.Mensajes);
            }
            // Both offer prices must match, so a count of 2 means neither tariff was left
            // unchanged or raised from another price.
            Assert.Equal(2, Filas("SELECT COUNT(*) FROM dat_tarifa WHERE (IdTarifa = 41 AND PrecioOferta = 1.10) OR (IdTarifa = 42 AND PrecioOferta = 2.20)"));
        }
        finally { bd.Escalar("DELETE FROM dat_tarifa WHERE IdTarifa IN (41, 42)"); }
    }

    [Fact]
    public void Codigo_de_barras_EAN13_y_EAN128_se_dan_de_alta_con_su_plantilla()
    {
        // Only codes above 20 are removed. Combo index 0 is expected to store format 1 and index 1
        // format 2.
        bd.Escalar("DELETE FROM dat_cod_barras WHERE IdCodBarras > 20");
        List<string> ean13 = Alta<frmCodBarras>("frmCodBarras", "cboFormatoBarras", "0", "txtNombreBarras", "Peso", "txtPlantilla", "20CCCCCIIIIIV");
        List<string> ean128 = Alta<frmCodBarras>("frmCodBarras", "cboFormatoBarras", "1", "txtNombreBarras", "Lote", "txtPlantilla", "01PPPPPPPPPPPPPP");
        // On failure, the message shows Alta's messages and the whole table dump.
        Assert.True(Filas("SELECT COUNT(*) FROM dat_cod_barras WHERE IdEmpresa = 1 AND IdFormatosBarras = 1 AND NombreCodBarras = 'Peso' AND Plantilla = '20CCCCCIIIIIV'") == 1, string.Join(" / ", ean13) + " " + Volcar("dat_cod_barras"));
        Assert.True(Filas("SELECT COUNT(*) FROM dat_cod_barras WHERE IdEmpresa = 1 AND IdFormatosBarras = 2 AND NombreCodBarras = 'Lote'") == 1, string.Join(" / ", ean128) + " " + Volcar("dat_cod_barras"));
    }

    [Fact]
    public void Lista_de_codigos_de_barras_no_muestra_los_de_otra_empresa_ni_los_que_no_se_envian()
    {
        // Code 30 is inserted twice, once for company 2 with AEnviar 1 and once for company 1 with
        // AEnviar 0; neither row may reach the list.
        bd.Escalar("DELETE FROM dat_cod_barras WHERE IdCodBarras = 30; INSERT INTO dat_cod_barras (IdEmpresa, IdCodBarras, IdFormatosBarras, NombreCodBarras, AEnviar) VALUES (2, 30, 1, 'Otra', 1), (1, 30, 1, 'Oculto', 0)");
        try
        {
            using (frmPrincipalManten principal = Programa.Principal())
            {
                // The list is loaded by name instead of through the menu, then read back from the
                // main window's private formulario field.
                principal.CargarFormulario("frmCodBarras", "frmCodBarras");
                using (SolmeZo.frmDetalle lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario"))
                {
                    lista.Show();
                    Application.DoEvents();
                    // The grid's source is either a DataTable or a DataSet whose first table holds
                    // the rows; the filter must find no row with code 30.
                    object origen = ((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource;
                    Assert.Empty((origen as System.Data.DataTable ?? ((System.Data.DataSet)origen).Tables[0]).Select("IdCodBarras = 30"));
                }
            }
        }
        finally { bd.Escalar("DELETE FROM dat_cod_barras WHERE IdCodBarras = 30"); }
    }

    [Fact]
    public void Plantilla_EAN128_completada_desde_su_tabla_pasa_a_los_textos_de_sus_articulos()
    {
        // Code 31 is an EAN-128 entry with a template, and article 33 points to it through
        // IdEAN128 with TextosEAN128 set and Texto10 holding 'Viejo'.
        bd.Escalar("DELETE FROM dat_cod_barras WHERE IdCodBarras = 31; DELETE FROM dat_articulo WHERE IdArticulo = 33;" +
            "INSERT INTO dat_cod_barras (IdEmpresa, IdCodBarras, IdFormatosBarras, NombreCodBarras, Plantilla, AEnviar) VALUES (1, 31, 2, 'Lote', '01PPPPPPPPPPPPPP', 1);" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdEAN128, TextosEAN128, Texto10, Modificado, Operacion) VALUES (1, 33, 'Queso', 31, 1, 'Viejo', 0, 'A')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                principal.CargarFormulario("frmCodBarras", "frmCodBarras");
                using (SolmeZo.frmDetalle lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario"))
                {
                    lista.Show();
                    Application.DoEvents();
                    var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
                    System.Data.DataTable t = ((System.Data.DataSet)((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource).Tables[0];
                    // The table index of code 31's row is turned into a grid row handle and
                    // focused, so that Modify edits code 31.
                    grv.FocusedRowHandle = grv.GetRowHandle(t.Rows.IndexOf(t.Select("IdCodBarras = 31")[0]));
                    // a character of the table double-clicked goes to the end of the template
                    dialogos.Con<frmCodBarras>((editor, interno) =>
                    {
                        // The cell at column 0, row 0 of the editor's table is double-clicked,
                        // then Accept is pressed through Programa.Pulsar.
                        Privado.Llamar(editor, "grdDatos_CellDoubleClick", editor, new DataGridViewCellEventArgs(0, 0));
                        Programa.Pulsar(editor, "btnAceptar");
                    });
                    // Modify opens the editor that the Con handler above answers.
                    Programa.Pulsar(lista, "btnModificar");
                    Assert.Empty(dialogos.Mensajes);
                }
            }
            // Texto10 must now begin with '1' and a run of P followed by at least one more
            // character, so 'Viejo' was overwritten from the edited template.
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo = 33 AND Texto10 LIKE '1PPPPPPPPPPPPPP_%'"));
        }
        finally { bd.Escalar("DELETE FROM dat_cod_barras WHERE IdCodBarras = 31; DELETE FROM dat_articulo WHERE IdArticulo = 33"); }
    }

    [Fact]
    public void Datos_adicionales_de_una_lista_se_dan_de_alta_seguidos_y_una_clave_repetida_se_rechaza()
    {
        bd.Escalar("DELETE FROM dat_datadicional");
        // Entries are taken in this order, and the third repeats key 6.
        var claves = new Queue<string[]>(new[] { new[] { "5", "Rojo" }, new[] { "6", "Verde" }, new[] { "6", "Azul" } });
        using (Dialogos mensajes = new Dialogos())
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            principal.CargarFormulario();
            principal.Show();
            Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().First(i => i.Action == "frmDatosAdicionales").PerformClick();
            Application.DoEvents();
            // Single without a Tag filter requires this list to be the only MDI child.
            using (SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single())
            {
                // the editor reopens after each entry until it is cancelled
                dialogos.Responder<frmDatosAdicionales>(editor =>
                {
                    // Each opening takes the next entry: 5/Rojo and 6/Verde are saved and the
                    // editor reopens, while 6/Azul is rejected with a message and the editor stays
                    // visible. An opening after the queue is empty only closes the editor.
                    if (claves.Count > 0)
                    {
                        string[] clave = claves.Dequeue();
                        editor.cboLista.Text = "1";
                        editor.Controls.Find("txtClave", true).First().Text = clave[0];
                        editor.Controls.Find("txtValor", true).First().Text = clave[1];
                        Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty);
                    }
                    if (editor.Visible)
                    {
                        Privado.Poner(editor, "cerrar", true);
                        editor.DialogResult = DialogResult.Cancel;
                    }
                });
                Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            }
            // Every entry was used, and exactly one message came up, from the rejected repeated
            // key.
            Assert.Empty(claves);
            Assert.Single(mensajes.Mensajes.Concat(dialogos.Mensajes));
        }
        // Exactly two rows of list 1 remain, 5/Rojo and 6/Verde, so Azul neither saved a row nor
        // replaced Verde.
        Assert.Equal(2, Filas("SELECT COUNT(*) FROM dat_datadicional WHERE IdEmpresa = 1 AND IdDatAdicional = 1 AND ((ClaveDatAdicional = '5' AND ValorDatAdicional = 'Rojo') OR (ClaveDatAdicional = '6' AND ValorDatAdicional = 'Verde'))"));
    }
}
