/*
 * Drives the program's list, detail and layout screens the way a user would, and checks what ends
 * up on screen or in the database. Each test seeds tables through the shared BaseMantenimientos
 * fixture, opens the main window inside a Dialogos scope, and reaches a screen through a menu
 * action or CargarFormulario. Private controls are read through Privado. Each DevExpress
 * GridControl is measured through the DataGridView it holds among its controls or in its private
 * Tabla field, so rows, cells and clicks are all in that table's coordinates. Several tests copy
 * results into locals inside dialog handlers and assert on them only after the windows are
 * disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.Listados;
using Xunit;

/// <summary>004's screens on the grid stand-in: lists, detail levels and layout views as a user sees them.</summary>
[Collection("BD")]
public class GridStandInTests
{
    /// <summary>
    /// Database fixture shared by the "BD" collection, used both to seed rows and to read them
    /// back.
    /// </summary>
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit builds a new instance for each test, so Programa.Entrar runs before every test.
    /// </summary>
    public GridStandInTests(BaseMantenimientos bd_) { bd = bd_; Programa.Entrar(); }

    /// <summary>The windows the program holds (each one an X window under Mono).</summary>
    private static int Ventanas() => ((ICollection)typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd")
        .GetField("windows", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;

    /// <summary>
    /// Opening the article list must not create more than 1000 windows; the elapsed time is printed
    /// but never asserted.
    /// </summary>
    [Fact]
    public void La_lista_de_articulos_se_abre_sin_miles_de_ventanas()
    {
        using (new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // Taken before the form loads, so only windows created by loading and showing the list
            // are counted.
            int antes = Ventanas();
            DateTime inicio = DateTime.Now;
            principal.CargarFormulario("frmArticulo", "frmArticulo");
            // CargarFormulario leaves the loaded screen in the main window's private formulario
            // field.
            var lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
            lista.Show();
            // Lets the shown form create its child windows before they are counted again.
            Application.DoEvents();
            Console.WriteLine("ventanas " + antes + " -> " + Ventanas() + " en " + (DateTime.Now - inicio));
            Assert.InRange(Ventanas() - antes, 0, 1000);
            lista.Close();
        }
    }

    /// <summary>
    /// Checks that opening a ticket keeps every ticket row on screen, and that the nested grid
    /// holds that ticket's lines.
    /// </summary>
    [Fact]
    public void El_listado_de_detalle_de_tickets_muestra_sus_tickets_y_bajo_el_abierto_sus_lineas()
    {
        // two tickets of this year at scale 9 of shop 1, the first with two lines
        bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea;" +
            "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, Fecha, TipoVenta, IdVendedor, NombreVendedor, NombreTienda, NombreBalanzaMaestra, ImporteTotal, NumLineas, EstadoTicket) VALUES " +
            "(1, 1, 9, 9, 1, 1, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 7.5, 2, 'C'), (1, 1, 9, 9, 2, 2, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 3, 1, 'C');" +
            "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, IdSeccion, NombreSeccion, Peso, Precio, Importe, ImporteConDtoTotal) VALUES " +
            "(1, 1, 9, 9, 1, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 2, 3, 3), (1, 1, 9, 9, 1, 2, 0, 0, 2, 'Pera', 1, 'Fruta', 1.5, 3, 4.5, 4.5), (1, 1, 9, 9, 2, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 2, 3, 3)");
        // Holds one flag per table row. If the handler never runs, the list stays empty and the
        // final Equal fails.
        var tickets = new List<bool>();
        // Starts at -1, so a handler that never ran cannot satisfy Equal(2, lineas).
        int lineas = -1;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // The handler is registered before the menu action below opens the listing.
            dialogos.Con<FrmListadoDetalleTicketsNew>((listado, interno) =>
            {
                // Loads the tickets. DoEvents then lets the rows lay out before they are measured.
                Programa.Pulsar(listado, "btnCargar");
                Application.DoEvents();
                var grid = (DevExpress.XtraGrid.GridControl)Privado.Campo(listado, "grdDatos");
                // Single throws unless the grid holds exactly one table.
                DataGridView tabla = grid.Controls.OfType<DataGridView>().Single();
                // the first ticket opened with the right arrow key
                Privado.Llamar(listado, "grvDatos_KeyDown", Privado.Campo(listado, "grvDatos"), new KeyEventArgs(Keys.Right));
                Application.DoEvents();
                // Only the opened ticket's nested grid is visible. Single fails if none or several
                // are shown.
                var detalle = grid.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single(d => d.Visible);
                lineas = ((DevExpress.XtraGrid.Views.Base.ColumnView)detalle.MainView).RowCount;
                // each ticket's row is on screen in the grid, and the lines under the first cover none
                for (int i = 0; i < tabla.RowCount; i++)
                {
                    // With cutOverflow true, only the visible part of the row comes back, so a row
                    // partly scrolled out is shorter than the template and its flag is false.
                    Rectangle fila = tabla.GetRowDisplayRectangle(i, true);
                    // Adding tabla.Left and Top moves the row into grid coordinates, the same
                    // space as detalle.Bounds. Only a template-height band is tested, because an
                    // open row also holds the room for its lines. Example: row 0 at Y 0 with
                    // template height 22 and a detail starting at Y 22 do not intersect, so the
                    // flag is true.
                    tickets.Add(fila.Height >= tabla.RowTemplate.Height && fila.Bottom <= tabla.ClientSize.Height
                        && !detalle.Bounds.IntersectsWith(new Rectangle(tabla.Left + fila.X, tabla.Top + fila.Y, fila.Width, tabla.RowTemplate.Height)));
                }
            });
            // Opens the listing, which runs the handler registered above.
            Programa.Menu(principal, "FrmListadoDetalleTickets");
            // No message was recorded while the listing ran.
            Assert.Empty(dialogos.Mensajes);
        }
        // Both rows pass: each is fully visible and uncovered.
        Assert.Equal(new[] { true, true }, tickets);
        // The nested grid shows the first ticket's two lines.
        Assert.Equal(2, lineas);
    }
    /// <summary>
    /// Checks that after a reload, a header click on the second ticket opens its lines. The first
    /// row must keep no extra padding.
    /// </summary>
    [Fact]
    public void Cargado_otra_vez_el_listado_de_tickets_un_clic_en_la_cabecera_de_otro_abre_sus_lineas_y_las_demas_filas_guardan_su_texto()
    {
        bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea;" +
            "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, Fecha, TipoVenta, IdVendedor, NombreVendedor, NombreTienda, NombreBalanzaMaestra, ImporteTotal, NumLineas, EstadoTicket) VALUES " +
            "(1, 1, 9, 9, 1, 1, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 3, 1, 'C'), (1, 1, 9, 9, 2, 2, NOW(), 0, 1, 'Ana', 'Tienda', 'Prueba', 4.5, 1, 'C');" +
            "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, IdSeccion, NombreSeccion, Peso, Precio, Importe, ImporteConDtoTotal) VALUES " +
            "(1, 1, 9, 9, 1, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 2, 3, 3), (1, 1, 9, 9, 2, 1, 0, 0, 2, 'Pera', 1, 'Fruta', 1.5, 3, 4.5, 4.5)");
        // Padding of each row's first cell, copied out of the handler.
        Padding primera = Padding.Empty, segunda = Padding.Empty;
        object linea = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Con<FrmListadoDetalleTicketsNew>((listado, interno) =>
            {
                // the first ticket opened with the right arrow key, the listing loaded again
                Programa.Pulsar(listado, "btnCargar");
                Privado.Llamar(listado, "grvDatos_KeyDown", Privado.Campo(listado, "grvDatos"), new KeyEventArgs(Keys.Right));
                // This second load happens while the first ticket is open, so the click tests the
                // state carried across a reload.
                Programa.Pulsar(listado, "btnCargar");
                Application.DoEvents();
                // a click on the second ticket's row header, as the window system hands it (button down, then up)
                var grid = (DevExpress.XtraGrid.GridControl)Privado.Campo(listado, "grdDatos");
                DataGridView tabla = grid.Controls.OfType<DataGridView>().Single();
                // Row 1 starts at the table's left edge, so 5 pixels in lands in the row header,
                // when row headers are shown.
                Rectangle fila = tabla.GetRowDisplayRectangle(1, true);
                Clic(tabla, new Point(fila.X + 5, fila.Y + 5));
                // InheritedStyle merges the table, column and row styles, so padding set at any of
                // those levels is seen.
                primera = tabla.Rows[0].Cells[0].InheritedStyle.Padding;
                segunda = tabla.Rows[1].Cells[0].InheritedStyle.Padding;
                var detalle = (DevExpress.XtraGrid.Views.Base.ColumnView)grid.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single(d => d.Visible).MainView;
                linea = detalle.GetRowCellValue(0, "Descripcion");
            });
            Programa.Menu(principal, "FrmListadoDetalleTickets");
            Assert.Empty(dialogos.Mensajes);
        }
        // the first ticket's text is not pushed out of its row by the room made for the lines under the second
        Assert.Equal(Padding.Empty, primera);
        // The clicked row is padded to make room for the lines beneath it.
        Assert.NotEqual(Padding.Empty, segunda);
        // The first line shown is ticket 2's only line, not ticket 1's.
        Assert.Equal("Pera", linea);
    }

    /// <summary>
    /// Checks the keyboard selector: it lists one row per type, and the chosen keyboard fills the
    /// new keyboard's type combo and picture and lets its editor open.
    /// </summary>
    [Fact]
    public void El_selector_de_teclados_lista_los_tipos_y_el_elegido_da_al_teclado_su_tipo_imagen_y_editor()
    {
        int tipos = -1;
        object tipo = null, elegido = null;
        bool conImagen = false, editor = false;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario("FrmTecladosTradicionales", "FrmTecladosTradicionales");
            var lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
            lista.Show();
            Application.DoEvents();
            // Handler for the keyboard form that btnNuevo opens further down.
            dialogos.Con<Mantenimientos.TeclasDirectas.FrmTecladosTradicionales>((teclado, interno) =>
            {
                // the selector: its carousel's fourth keyboard in front, accepted
                interno.Con<Mantenimientos.TeclasDirectas.FrmSelectorTeclado>((selector, otro) =>
                {
                    // Layout view of the selector's carousel; its visible record decides which
                    // keyboard is in front.
                    var vista = (DevExpress.XtraGrid.Views.Layout.LayoutView)Privado.Campo(selector, "grvTeclados");
                    // One table row per type, compared with GeneradorTeclados.ArrTeclados.Length
                    // at the end.
                    tipos = ((Control)Privado.Campo(selector, "grdPlantillas")).Controls.OfType<DataGridView>().Single().RowCount;
                    // Brings record index 3, the fourth keyboard, to the front. elegido is read
                    // from the same index.
                    vista.VisibleRecordIndex = 3;
                    elegido = ((Mantenimientos.TeclasDirectas.Teclado)vista.GetRow(3)).Id;
                    Programa.Pulsar(selector, "btnAceptar");
                });
                // The selector handler is registered above, before this button opens the selector.
                Programa.Pulsar(teclado, "btnSelectorTeclado");
                // After accepting, this must equal the chosen keyboard's Id.
                tipo = ((ComboBox)Privado.Campo(teclado, "cboTipoTeclado")).SelectedValue;
                conImagen = ((PictureBox)Privado.Campo(teclado, "picImagen")).Image != null;
                // The editor is cancelled as soon as it appears. The flag only records that it
                // opened.
                interno.Con<Mantenimientos.TeclasDirectas.FrmEditorTeclado>((ed, otro) => { editor = true; ed.DialogResult = DialogResult.Cancel; });
                Programa.Pulsar(teclado, "btnEditar");
                // Cancelling closes the modal keyboard form, so the btnNuevo call below can
                // return.
                teclado.DialogResult = DialogResult.Cancel;
            });
            // Opens the new-keyboard form, which runs the handler registered above.
            Programa.Pulsar(lista, "btnNuevo");
            lista.Close();
            Assert.Empty(dialogos.Mensajes);
        }
        Assert.Equal(Mantenimientos.TeclasDirectas.GeneradorTeclados.ArrTeclados.Length, tipos);
        Assert.Equal(elegido, tipo);
        Assert.True(conImagen);
        Assert.True(editor);
    }

    /// <summary>A left click at a point of a grid's table, as the window system hands it, with the pointer there (the forms read Control.MousePosition).</summary>
    private static void Clic(DataGridView tabla, Point p)
    {
        // PointToScreen needs the table's handle. The pointer is moved before the messages are
        // sent.
        Cursor.Position = tabla.PointToScreen(p);
        // 0x0201 and 0x0202 are the Win32 WM_LBUTTONDOWN and WM_LBUTTONUP messages, sent in that
        // order.
        foreach (int mensaje in new[] { 0x0201, 0x0202 })
            Privado.Llamar(tabla, "WndProc", Message.Create(tabla.Handle, mensaje, (IntPtr)(mensaje == 0x0201 ? 1 : 0), (IntPtr)((p.Y << 16) | p.X)));
        // Processes whatever the click handlers posted before the caller checks the result.
        Application.DoEvents();
    }

    /// <summary>The centre of a cell (row -1: the header) of the table's column that shows the field.</summary>
    private static Point Centro(DataGridView tabla, string campo, int fila)
    {
        // Each column's Tag holds its GridColumn, which gives the field name. First throws if no
        // column shows the field. With cutOverflow false, the whole cell comes back even if it is
        // partly hidden.
        Rectangle r = tabla.GetCellDisplayRectangle(tabla.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == campo).Index, fila, false);
        // Example: a cell at (100, 0) sized 80 by 22 gives the point (140, 11).
        return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
    }

    /// <summary>
    /// Checks that clicks on the Activo column header set every client active, then every client
    /// inactive.
    /// </summary>
    [Fact]
    public void La_cabecera_Alta_Baja_de_la_lista_de_clientes_los_da_de_alta_a_todos_y_luego_de_baja()
    {
        // Seeded as 1, 0, 1, so the first click must set all rows rather than toggle each one.
        bd.Escalar("DELETE FROM dat_cliente; INSERT INTO dat_cliente (IdEmpresa, IdCliente, Activo, Nombre, Modificado, Operacion) VALUES (1, 1, 1, 'Ana', 0, 'A'), (1, 2, 0, 'Benito', 0, 'A'), (1, 3, 1, 'Carla', 0, 'A')");
        // Reads each client's flag from the database by Id, so the check covers what was saved.
        // CAST gives the text "1" or "0".
        Func<string> activos = () => string.Join(",", Enumerable.Range(1, 3).Select(i => bd.Escalar("SELECT CAST(Activo AS CHAR) FROM dat_cliente WHERE IdCliente = " + i)));
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "FrmCliente");
            Application.DoEvents();
            // The client list is the only frmDetalle among the MDI children.
            var grid = (Control)Privado.Campo(principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single(), "grdDatos");
            var tabla = (DataGridView)Privado.Campo(grid, "Tabla");
            // Row -1 aims at the header cell of the Activo column.
            Clic(tabla, Centro(tabla, "Activo", -1));
            Assert.Equal("1,1,1", activos());
            Clic(tabla, Centro(tabla, "Activo", -1));
            Assert.Equal("0,0,0", activos());
            Assert.Empty(dialogos.Mensajes);
        }
    }

    /// <summary>
    /// Same header check, run after a refresh has reloaded the list.
    /// </summary>
    [Fact]
    public void Refrescada_la_lista_de_clientes_la_cabecera_Alta_Baja_los_da_de_alta_a_todos_y_luego_de_baja()
    {
        bd.Escalar("DELETE FROM dat_cliente; INSERT INTO dat_cliente (IdEmpresa, IdCliente, Activo, Nombre, Modificado, Operacion) VALUES (1, 1, 1, 'Ana', 0, 'A'), (1, 2, 0, 'Benito', 0, 'A'), (1, 3, 1, 'Carla', 0, 'A')");
        Func<string> activos = () => string.Join(",", Enumerable.Range(1, 3).Select(i => bd.Escalar("SELECT CAST(Activo AS CHAR) FROM dat_cliente WHERE IdCliente = " + i)));
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "FrmCliente");
            var lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single();
            // Refreshes before the table is read, so the clicks hit the table as it stands after
            // the reload.
            Programa.Pulsar(lista, "btnRefrescar");
            Application.DoEvents();
            var tabla = (DataGridView)Privado.Campo(Privado.Campo(lista, "grdDatos"), "Tabla");
            Clic(tabla, Centro(tabla, "Activo", -1));
            Assert.Equal("1,1,1", activos());
            Clic(tabla, Centro(tabla, "Activo", -1));
            Assert.Equal("0,0,0", activos());
            Assert.Empty(dialogos.Mensajes);
        }
    }

    /// <summary>
    /// Checks that clicking one logo's Activo cell changes that logo alone, across logos from two
    /// tables.
    /// </summary>
    [Fact]
    public void En_la_lista_de_logos_la_marca_de_un_logo_cambia_solo_ese_logo()
    {
        // Two article logos and one advertising logo. The list shows rows from both tables.
        bd.Escalar("DELETE FROM dat_logos_articulo; DELETE FROM dat_logos_impresion; DELETE FROM dat_logos_inicio; DELETE FROM dat_logos_publicidad;" +
            "INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo) VALUES (1, 1, 1, 'Frutas', 1), (1, 2, 1, 'Carnes', 0);" +
            "INSERT INTO dat_logos_publicidad (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo) VALUES (1, 3, 4, 'Oferta', 1)");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "FrmLogos");
            Application.DoEvents();
            var grid = (DevExpress.XtraGrid.GridControl)Privado.Campo(principal.MdiChildren.OfType<Mantenimientos.Logos.FrmDetalleLogo>().Single(), "grdDatos");
            var vista = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            var tabla = (DataGridView)Privado.Campo(grid, "Tabla");
            // Finds the row of a logo by its name, since row order is not fixed. First throws if
            // the name is missing.
            Func<string, int> fila = nombre => Enumerable.Range(0, vista.RowCount).First(i => Equals(vista.GetRowCellValue(i, "NombreLogo"), nombre));
            // Clicks the centre of the Activo cell in the Frutas row.
            Clic(tabla, Centro(tabla, "Activo", fila("Frutas")));
            // Frutas goes from 1 to 0, while Carnes stays 0 and Oferta stays 1, so the joined
            // values read "0,0,1". They are read from the view, not from the database.
            Assert.Equal("0,0,1", string.Join(",", new[] { "Frutas", "Carnes", "Oferta" }.Select(n => vista.GetRowCellValue(fila(n), "Activo"))));
            Assert.Empty(dialogos.Mensajes);
        }
    }

    /// <summary>
    /// Checks that a logo with a picture shows all of it in its BmpL cell, and that a logo without
    /// one shows none of its colours.
    /// </summary>
    [Fact]
    public void En_la_lista_de_logos_la_celda_de_un_logo_con_dibujo_muestra_todo_su_dibujo_y_sin_el_ninguno()
    {
        // a red picture with blue top and bottom edges, higher than a row: they are seen only when the whole picture is fitted to the cell
        string bmp;
        // 60 by 30 pixels: blue rows 0 to 3 and 26 to 29 around 22 red rows.
        using (var dibujo = new Bitmap(60, 30))
        using (var g = Graphics.FromImage(dibujo))
        using (var m = new System.IO.MemoryStream())
        {
            g.Clear(Color.Blue);
            g.FillRectangle(Brushes.Red, 0, 4, 60, 22);
            dibujo.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            // The BMP bytes become a hexadecimal literal spliced straight into the INSERT.
            bmp = "0x" + BitConverter.ToString(m.ToArray()).Replace("-", "");
        }
        // Frutas gets the picture in both Bmp and BmpL; Carnes gets NULL in both.
        bd.Escalar("DELETE FROM dat_logos_articulo; DELETE FROM dat_logos_impresion; DELETE FROM dat_logos_inicio; DELETE FROM dat_logos_publicidad;" +
            "INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Activo, Bmp, BmpL) VALUES (1, 1, 1, 'Frutas', 1, " + bmp + ", " + bmp + "), (1, 2, 1, 'Carnes', 1, NULL, NULL)");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "FrmLogos");
            Application.DoEvents();
            var grid = (DevExpress.XtraGrid.GridControl)Privado.Campo(principal.MdiChildren.OfType<Mantenimientos.Logos.FrmDetalleLogo>().Single(), "grdDatos");
            var vista = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            var tabla = (DataGridView)Privado.Campo(grid, "Tabla");
            // Index of the table column that shows BmpL.
            int columna = tabla.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "BmpL").Index;
            // the colours painted in a logo's BmpL cell
            Func<string, List<Color>> colores = nombre =>
            {
                Rectangle r = tabla.GetCellDisplayRectangle(columna, Enumerable.Range(0, vista.RowCount).First(i => Equals(vista.GetRowCellValue(i, "NombreLogo"), nombre)), false);
                using (var pantalla = new Bitmap(tabla.Width, tabla.Height))
                {
                    // Paints the whole table at its own size, so cell rectangles map straight to
                    // bitmap pixels.
                    tabla.DrawToBitmap(pantalla, new Rectangle(Point.Empty, tabla.Size));
                    // Skips a one-pixel border on each side. A cell narrower or shorter than 2
                    // pixels makes the count negative, and Range throws.
                    return Enumerable.Range(r.Left + 1, r.Width - 2).SelectMany(x => Enumerable.Range(r.Top + 1, r.Height - 2).Select(y => pantalla.GetPixel(x, y))).ToList();
                }
            };
            // Loose thresholds, because scaling the picture blends colours at the edges.
            Func<Color, bool> rojo = c => c.R > 200 && c.G < 80 && c.B < 80, azul = c => c.B > 200 && c.R < 80 && c.G < 80;
            List<Color> frutas = colores("Frutas"), carnes = colores("Carnes");
            Assert.True(frutas.Any(rojo) && frutas.Any(azul), "Frutas: " + string.Join(" ", frutas.Distinct()));
            // Carnes shows neither red nor blue.
            Assert.False(carnes.Any(rojo) || carnes.Any(azul), "Carnes: " + string.Join(" ", carnes.Distinct()));
            Assert.Empty(dialogos.Mensajes);
        }
    }
}
