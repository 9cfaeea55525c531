/*
 * Drives the maintenance program's report windows end to end against a shared test database. Each
 * test seeds ticket rows, registers answerers on a Dialogos for the windows it expects, and then
 * clicks a main-window menu entry, whose modal window those answerers handle. Answers run while
 * the modal window is open, so values are captured into locals and asserted after the using blocks
 * close. Failures inside an answer are not thrown but collected in Mensajes, which is why most
 * tests check that list. File dialogs, print previews and other nested windows are answered by the
 * inner Dialogos that Con hands to each answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Mantenimientos.Listados;
using Xunit;

/// <summary>Shared steps of the 004 job tests: login, the main window's menu, the file dialogs.</summary>
static class Programa
{
    /// <summary>
    /// Logs in through the access form's own validation, so later windows run under that user; the
    /// assertion stops the test at once if the login is refused.
    /// </summary>
    public static void Entrar()
    {
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            Assert.True(acceso.ValidarUsuario());
        }
    }

    /// <summary>
    /// Flattens a menu tree depth-first: each item comes before all the items of its own drop-down,
    /// at any depth, so Menu can find entries nested under submenus.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>Clicks the main window's menu entry whose action is accion.</summary>
    public static void Menu(frmPrincipalManten principal, string accion) =>
        Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().First(i => i.Action == accion).PerformClick();

    /// <summary>
    /// Builds the main window through the program's own factory without showing it; the menu clicks
    /// work on it unshown.
    /// </summary>
    public static frmPrincipalManten Principal()
    {
        frmPrincipalManten principal = Program.CrearVentanaPrincipal();
        // Privado.Poner writes the private field cerrarAlSalir by reflection, so every test that
        // disposes this window does so with the flag set to false.
        Privado.Poner(principal, "cerrarAlSalir", false);
        return principal;
    }

    /// <summary>
    /// Searches all nested child controls by name; First throws when none matches, so the test
    /// fails at the lookup rather than later.
    /// </summary>
    public static Control Buscar(Control c, string nombre) => c.Controls.Find(nombre, true).First();

    /// <summary>
    /// Invokes the form's private handler named after the button plus _Click, as a click would,
    /// with the form itself as sender.
    /// </summary>
    public static void Pulsar(object form, string boton) => Privado.Llamar(form, boton + "_Click", form, EventArgs.Empty);

    /// <summary>The next open or save file dialog (Mono's own) gets the file name typed in and accepted.</summary>
    public static void ElegirFichero(this Dialogos dialogos, string fichero)
    {
        // Mono's file dialogs show a private nested form type of CommonDialog, and the answers are
        // keyed by that type.
        Type tipo = typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic);
        // The responder table is a private field of Dialogos; writing by indexer replaces any
        // earlier answer for the dialog type, so only the last file name registered before a
        // dialog opens is used.
        var respuestas = (Dictionary<Type, Action<Form>>)Privado.Campo(dialogos, "respuestas");
        // Instances of the dialog form already seen are forgotten, so a dialog form reused for the
        // next export is answered again.
        dialogos.Vistos.RemoveAll(f => f.GetType() == tipo);
        respuestas[tipo] = f =>
        {
            // The dialog form's owner field holds the dialog object whose private combo box and
            // open/save button are driven, as if the name were typed and the button pressed.
            object dialogo = Privado.Campo(f, "owner");
            ((ComboBox)Privado.Campo(dialogo, "fileNameComboBox")).Text = fichero;
            ((Button)Privado.Campo(dialogo, "openSaveButton")).PerformClick();
        };
    }

    /// <summary>
    /// When a T opens, accion gets it and a second answerer for the windows it opens in turn (a
    /// window answered from the first answerer's tick waits for that tick, so it needs its own); then it is
    /// ended as a dialog (cancelled, unless it gave its own result).
    /// </summary>
    public static void Con<T>(this Dialogos dialogos, Action<T, Dialogos> accion) where T : Form =>
        dialogos.Responder<T>(f =>
        {
            // A fresh Dialogos for each opened window; it is disposed when the answer ends, so
            // answerers registered on it apply only to windows opened from this one.
            using (Dialogos interno = new Dialogos())
            {
                // The action runs while f is open, so any window it opens stays pending until
                // interno answers it.
                try { accion(f, interno); }
                // a failure is kept as a message (thrown out of the tick it would stop the timer)
                catch (Exception ex) { dialogos.Mensajes.Add((ex.InnerException ?? ex).ToString()); }
                finally { dialogos.Mensajes.AddRange(interno.Mensajes); if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel; }
            }
        });

    /// <summary>
    /// Creates a new empty folder under the system temp path, named by a GUID in its 32-digit form,
    /// for a test's exported files; nothing here deletes it.
    /// </summary>
    public static string Carpeta()
    {
        string carpeta = Path.Combine(Path.GetTempPath(), "mant_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        return carpeta;
    }
}

/// <summary>
/// The xUnit collection BD shares one BaseMantenimientos fixture across these tests and keeps them
/// from running in parallel, since they all rewrite the same tables.
/// </summary>
[Collection("BD")]
public class ListadosTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own export folder.
    /// </summary>
    private readonly string carpeta = Programa.Carpeta();

    public ListadosTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        // The constructor runs before every test, so each test starts logged in and with the same
        // seeded tickets, deleted and reinserted here.
        Programa.Entrar();
        // two tickets of this year at scale 9 of shop 1: apples and pears by seller 1, paid in cash and by card
        bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea; DELETE FROM dat_ticket_forma_pago; DELETE FROM dat_articulo WHERE IdEmpresa = 1; DELETE FROM dat_seccion WHERE IdEmpresa = 1;" +
            "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion) VALUES (1, 1, 'Fruta');" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdSeccion, Operacion) VALUES (1, 1, 'Manzana', 1, 'A'), (1, 2, 'Pera', 1, 'A');" +
            "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, Fecha, TipoVenta, IdVendedor, NombreVendedor, NombreTienda, NombreBalanzaMaestra, ImporteTotal, NumLineas, EstadoTicket) VALUES " +
            "(1, 1, 9, 9, 1, 1, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 7.5, 2, 'C'), (1, 1, 9, 9, 2, 2, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 3, 1, 'C');" +
            "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, IdSeccion, NombreSeccion, Peso, Precio, Importe, ImporteConDtoTotal) VALUES " +
            "(1, 1, 9, 9, 1, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 2, 3, 3), (1, 1, 9, 9, 1, 2, 0, 0, 2, 'Pera', 1, 'Fruta', 1.5, 3, 4.5, 4.5), (1, 1, 9, 9, 2, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 2, 3, 3);" +
            "INSERT INTO dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, TipoVenta, IdFormaPago, ImporteFormaPago) VALUES " +
            "(1, 1, 9, 9, 1, 1, 0, 1, 7.5), (1, 1, 9, 9, 2, 2, 0, 2, 3)");
    }

    /// <summary>
    /// Reads the private grid's DataSource; the cast requires the report to bind a DataTable, and
    /// gives null if nothing was bound.
    /// </summary>
    private static DataTable Datos(FrmDetalleListado listado) =>
        (DataTable)((DevExpress.XtraGrid.GridControl)Privado.Campo(listado, "grdDatos")).DataSource;

    [Fact]
    public void Ventas_por_articulo_desde_el_menu_suman_por_articulo_y_se_exportan_a_pdf_xls_rtf_y_txt()
    {
        // Filled inside the answer and read after the window and the dialogs are disposed.
        DataTable datos = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // Registered before the menu click, because the click opens the report modally and
            // returns only after the answer has run and ended the window.
            dialogos.Con<FrmVentasPorArticulo>((listado, interno) =>
            {
                // With the seed data, loading groups three ticket lines by article.
                Programa.Pulsar(listado, "btnCargar");
                datos = Datos(listado);
                foreach (string formato in new[] { "Pdf", "Xls", "Rtf", "Txt" })
                {
                    // Each export registers its own file name on the inner answerer before its
                    // button opens the save dialog, giving ventas.pdf, ventas.xls, ventas.rtf and
                    // ventas.txt.
                    interno.ElegirFichero(Path.Combine(carpeta, "ventas." + formato.ToLower()));
                    Programa.Pulsar(listado, "btn" + formato);
                }
            });
            Programa.Menu(principal, "FrmVentasPorArticulo");
            // each export only asks whether to open the file
            Assert.Equal(4, dialogos.Mensajes.Count(m => m.EndsWith("AbrirArchivo")));
            // Exactly 4 messages, all ending in AbrirArchivo, means no answer failed and no other
            // message was shown.
            Assert.Equal(4, dialogos.Mensajes.Count);
        }
        // Worked from the seed: Manzana has a 3.00 line in each ticket, so 2 operations and 6;
        // Pera has one 4.5 line. Importe is printed in invariant culture with up to two decimals,
        // so 6.00 reads 6.
        Assert.Equal(new[] { "1-Manzana:2:6", "2-Pera:1:4.5" }, datos.Rows.Cast<DataRow>().Select(f => f["Descripcion"] + ":" + f["Operaciones"] + ":" + Convert.ToDecimal(f["Importe"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
        // Each export must have written a non-empty file.
        foreach (string ext in new[] { "pdf", "xls", "rtf", "txt" })
            Assert.True(new FileInfo(Path.Combine(carpeta, "ventas." + ext)).Length > 0, ext);
        // The text export holds the article descriptions as readable text.
        Assert.Contains("Manzana", File.ReadAllText(Path.Combine(carpeta, "ventas.txt")));
    }

    [Fact]
    public void Listados_por_vendedor_detalle_de_tickets_formas_de_pago_articulos_por_balanza_y_stock_cargan_sus_datos()
    {
        // Adds the seller, links every scale of company 1 to section 1 so that the per-scale list
        // finds the Fruta articles, and gives article 1 a stock row of 4.5 with one warehouse
        // movement.
        bd.Escalar("DELETE FROM dat_vendedor WHERE IdEmpresa = 1; INSERT INTO dat_vendedor (IdEmpresa, IdVendedor, Nombre) VALUES (1, 1, 'Ana');" +
            "DELETE FROM dat_balanzas_secciones; INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) SELECT IdEmpresa, IdTienda, IdBalanza, 1 FROM dat_balanza WHERE IdEmpresa = 1;" +
            "DELETE FROM dat_almacen_articulos; DELETE FROM dat_movimientos_almacen; INSERT INTO dat_almacen_articulos (IdEmpresa, IdTienda, IdArticulo, StockActual, FechaUltimaCompra) VALUES (1, 1, 1, 4.5, NOW());" +
            "INSERT INTO dat_movimientos_almacen (CodEmpresa, CodTienda, IdArticulo, Descripcion) VALUES (1, 1, 1, 'Manzana')");
        // One loaded table per report, keyed by its form type.
        var filas = new Dictionary<Type, DataTable>();
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // The shared answer: load, then keep the grid's table.
            Action<FrmDetalleListado, Dialogos> cargar = (listado, interno) => { Programa.Pulsar(listado, "btnCargar"); filas[listado.GetType()] = Datos(listado); };
            dialogos.Con<FrmVentasPorVendedor>(cargar);
            string[] columnas = null;
            // Besides loading, records the field names of the grid's main view, or null when that
            // view is not a GridView.
            dialogos.Con<FrmListadoDetalleTicketsNew>((listado, interno) => { cargar(listado, interno); columnas = ((DevExpress.XtraGrid.GridControl)Privado.Campo(listado, "grdDatos")).MainView is DevExpress.XtraGrid.Views.Grid.GridView v ? v.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName).ToArray() : null; });
            dialogos.Con<FrmListadoFormasPagoNew>(cargar);
            dialogos.Con<FrmListadoArticulosPorBalanzaNew>(cargar);
            dialogos.Con<FrmListadoStock>(cargar);
            // The answerers are registered for the New form types, so these menu actions must open
            // those types for their tables to be recorded.
            foreach (string accion in new[] { "FrmVentasPorVendedor", "FrmListadoDetalleTickets", "FrmListadoFormasPago", "FrmListadoArticulosPorBalanza" })
                Programa.Menu(principal, accion);
            // stock has its menu row hidden (Visible = 0): the action key opens it
            principal.CargarFormulario("FrmListadoStock", "");
            // An empty list shows that every answer, each load included, ran without an exception.
            Assert.Empty(dialogos.Mensajes);
            // the ticket lines are the tickets' detail level, not a column of them
            Assert.DoesNotContain("Ventas", columnas);
        }
        // Single fails if the seller's sales come out in more than one row.
        DataRow vendedor = filas[typeof(FrmVentasPorVendedor)].Rows.Cast<DataRow>().Single();
        // Three ticket lines: two in ticket 1 and one in ticket 2.
        Assert.Equal(3L, Convert.ToInt64(vendedor["Operaciones"]));
        // 3 + 4.5 + 3 = 10.5.
        Assert.Equal(10.5m, Convert.ToDecimal(vendedor["Importe"]));
        // One row per ticket header, not one per line.
        Assert.Equal(2, filas[typeof(FrmListadoDetalleTicketsNew)].Rows.Count);
        // The first column holds each payment amount in ticket order: 7.5 for ticket 1 and 3 for
        // ticket 2.
        Assert.Equal(new[] { 7.5m, 3m }, filas[typeof(FrmListadoFormasPagoNew)].Rows.Cast<DataRow>().Select(f => Convert.ToDecimal(f[0])));
        // Both articles reach the per-scale list through the section link made above.
        Assert.Equal(new[] { "Manzana", "Pera" }, filas[typeof(FrmListadoArticulosPorBalanzaNew)].Rows.Cast<DataRow>().Select(f => f["Descripcion"]));
        // Only article 1 has a stock row.
        Assert.Equal(4.5m, Convert.ToDecimal(filas[typeof(FrmListadoStock)].Rows.Cast<DataRow>().Single()["StockActual"]));
    }

    [Fact]
    public void Graficas_por_vendedor_y_por_articulo_se_dibujan_con_guiones_y_dos_puntos_en_los_nombres()
    {
        // The seller's name gets a hyphen and every ticket line's section name a colon.
        bd.Escalar("DELETE FROM dat_vendedor WHERE IdEmpresa = 1; INSERT INTO dat_vendedor (IdEmpresa, IdVendedor, Nombre) VALUES (1, 1, 'Ana-Maria');" +
            "UPDATE dat_ticket_linea SET NombreSeccion = 'Fruta: temporada'");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // Loads the report, then draws its chart into a 600 by 400 bitmap, which lays out the
            // series under those names; an exception while drawing becomes a message.
            Action<FrmDetalleListado, Dialogos> dibujar = (listado, interno) =>
            {
                Programa.Pulsar(listado, "btnCargar");
                var grafica = (DevExpress.XtraCharts.ChartControl)Privado.Campo(listado, "chartControl1");
                using (var imagen = new System.Drawing.Bitmap(600, 400))
                {
                    // The chart is sized to the bitmap so the whole chart is drawn into it.
                    grafica.Size = imagen.Size;
                    grafica.DrawToBitmap(imagen, new System.Drawing.Rectangle(0, 0, 600, 400));
                }
            };
            dialogos.Con<FrmVentasPorVendedor>(dibujar);
            dialogos.Con<FrmVentasPorArticulo>(dibujar);
            Programa.Menu(principal, "FrmVentasPorVendedor");
            Programa.Menu(principal, "FrmVentasPorArticulo");
            Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Listado_personalizado_carga_las_lineas_de_los_tickets_se_previsualiza_y_se_exporta()
    {
        DataSet datos = null;
        int paginas = 0;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // the report is a licensed module: in its trial the trial notice comes first
            dialogos.Responder<LicenseChecker.FrmEvaluacion>(aviso => aviso.DialogResult = DialogResult.OK);
            // One modal session loads, previews, exports to PDF and starts a new design.
            dialogos.Con<FrmListadoPersonalizado>((listado, interno) =>
            {
                // Loads the ticket lines into the report's private DataSet.
                Programa.Pulsar(listado, "btnCargarListado");
                datos = (DataSet)Privado.Campo(listado, "dsTicketsDetalle");
                // The preview opens from inside this answer, so interno answers it; its page count
                // is taken before it is closed with OK.
                interno.Responder<DevExpress.XtraPrinting.Preview.PrintPreviewFormEx>(vista => { paginas = vista.PageCount; vista.DialogResult = DialogResult.OK; });
                Programa.Pulsar(listado, "btnPrevisualizarInforme");
                // Registered before btnPdf so that the save dialog gets personalizado.pdf.
                interno.ElegirFichero(Path.Combine(carpeta, "personalizado.pdf"));
                Programa.Pulsar(listado, "btnPdf");
                // a new design: its path is kept in the program's settings
                Programa.Pulsar(listado, "btnNuevo");
            });
            Programa.Menu(principal, "FrmListadoPersonalizado");
            // The global configuration's last-design path holds the translated text for Nuevo
            // after btnNuevo.
            Assert.Equal(GarbeLor.AccesoMensajes.ObtenerTraduccion("Nuevo"), GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
            // A message can span lines, and its last line is the message key; the PDF export's
            // offer to open the file must be the only message.
            Assert.Equal(new[] { "AbrirArchivo" }, dialogos.Mensajes.Select(m => m.Split('\n').Last()));
        }
        // Three rows, one for each seeded ticket line.
        Assert.Equal(3, datos.Tables[0].Rows.Count);
        Assert.True(paginas > 0);
        Assert.True(new FileInfo(Path.Combine(carpeta, "personalizado.pdf")).Length > 0);
    }

    [Fact]
    public void Listado_personalizado_no_repite_lineas_por_un_articulo_de_otra_empresa_con_el_mismo_codigo()
    {
        // Company 2 gets an article with code 1, the same code as Manzana.
        bd.Escalar("DELETE FROM dat_articulo WHERE IdEmpresa = 2; INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, Operacion) VALUES (2, 1, 'Manzana', 'A')");
        DataSet datos = null;
        // The finally removes the extra article even if the test fails, because the table is
        // shared with other tests.
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                dialogos.Responder<LicenseChecker.FrmEvaluacion>(aviso => aviso.DialogResult = DialogResult.OK);
                dialogos.Con<FrmListadoPersonalizado>((listado, interno) => { Programa.Pulsar(listado, "btnCargarListado"); datos = (DataSet)Privado.Campo(listado, "dsTicketsDetalle"); });
                Programa.Menu(principal, "FrmListadoPersonalizado");
                Assert.Empty(dialogos.Mensajes);
            }
        }
        finally { bd.Escalar("DELETE FROM dat_articulo WHERE IdEmpresa = 2"); }
        // Still three lines: if articles were matched by code alone, each Manzana line would also
        // match company 2's article and the count would be 5.
        Assert.Equal(3, datos.Tables[0].Rows.Count);
    }

    [Fact]
    public void Listado_personalizado_toma_la_hora_desde_tecleada_y_la_muestra_al_volver_a_abrirlo()
    {
        // yesterday's tickets at 08:00 and 09:00
        bd.Escalar("UPDATE dat_ticket_cabecera SET Fecha = CURDATE() - INTERVAL 1 DAY + INTERVAL (7 + IdTicket) HOUR");
        DataSet datos = null;
        string mostrada = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Responder<LicenseChecker.FrmEvaluacion>(aviso => aviso.DialogResult = DialogResult.OK);
            dialogos.Con<FrmListadoPersonalizado>((listado, interno) =>
            {
                ((Mantenimientos.Controls.CustomDate)Programa.Buscar(listado, "dtpFechaDesde")).Value = DateTime.Today.AddDays(-1);
                // Home, then the keys as the message loop hands them on
                Control caja = Programa.Buscar(listado, "txtHoraDesde").Controls[0];
                // The box needs focus for the keys to act as typed.
                caja.Focus();
                // Each pair is a message id and a key or character code: two messages for Home,
                // then one for each character of 08:05.
                foreach (var (msg, tecla) in new[] { (0x100, (int)Keys.Home), (0x101, (int)Keys.Home) }.Concat("08:05".Select(c => (0x102, (int)c))))
                {
                    // Each message is built for the box's handle; reading Handle creates the
                    // handle if it does not exist yet.
                    Message m = Message.Create(caja.Handle, msg, (IntPtr)tecla, IntPtr.Zero);
                    // As the message loop does, PreProcessMessage is tried first, and the message
                    // goes to the protected WndProc only when it was not handled there.
                    if (!caja.PreProcessMessage(ref m)) Privado.Llamar(caja, "WndProc", m);
                }
                Programa.Pulsar(listado, "btnCargarListado");
                datos = (DataSet)Privado.Campo(listado, "dsTicketsDetalle");
            });
            Programa.Menu(principal, "FrmListadoPersonalizado");
            // The first report window is forgotten so that the second answer below handles it when
            // it opens again.
            dialogos.Vistos.RemoveAll(f => f is FrmListadoPersonalizado);
            // The second opening only reads what the hour box shows.
            dialogos.Con<FrmListadoPersonalizado>((listado, interno) => mostrada = Programa.Buscar(listado, "txtHoraDesde").Text);
            Programa.Menu(principal, "FrmListadoPersonalizado");
            Assert.Empty(dialogos.Mensajes);
        }
        // The hour typed in the first opening is shown again in the second.
        Assert.Equal("08:05", mostrada);
        // Worked: ticket 1 is at 08:00 (7 + 1) and ticket 2 at 09:00; from yesterday at 08:05 only
        // ticket 2 loads, with its single line.
        Assert.Equal(1, datos.Tables[0].Rows.Count);
    }

    [Fact]
    public void Filtro_de_un_listado_se_guarda_en_su_fichero_aunque_despues_se_cargue_el_de_otro()
    {
        // Two unique file names, so runs never share a filter file.
        string primero = Guid.NewGuid().ToString("N") + "_filter.xml", segundo = Guid.NewGuid().ToString("N") + "_filter.xml";
        // The first filter object is kept; loading the second one afterwards must not change where
        // the first saves.
        FiltroListado filtro = FiltroListado.Cargar(primero);
        FiltroListado.Cargar(segundo);
        filtro.Filtro5 = true;
        filtro.Guardar();
        // The first file holds the flag.
        Assert.True(FiltroListado.Cargar(primero).Filtro5);
        // The second file was not written with it.
        Assert.False(FiltroListado.Cargar(segundo).Filtro5);
    }
}
