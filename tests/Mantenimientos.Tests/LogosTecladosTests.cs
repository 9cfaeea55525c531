/*
 * Tests the keyboard and logo maintenance windows and the EAN-128 reading screen against the
 * shared test database. Windows are created directly and shown, and Application.DoEvents lets them
 * finish loading. Their private handlers are then invoked by reflection through Privado, with
 * made-up mouse events and senders. Modal windows that a handler opens are answered by Dialogos
 * answerers registered beforehand, and failures in them end up in Mensajes. Results are read back
 * from the database, from private fields or from the bitmaps the windows produce.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos.TeclasDirectas;
using Xunit;

/// <summary>
/// Keyboards and logos. The key editor (FrmEditorTeclado) as the traditional keyboards screen opens it on a
/// keyboard picture: flood fill, a text label placed, caught by its frame, dragged and released
/// with the mouse (005's Mover), and the picture it gives back on accept.
/// </summary>
[Collection("BD")]
public class LogosTecladosTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit creates a new instance for each test, so the fixture logs in before every test.
    /// </summary>
    public LogosTecladosTests(BaseMantenimientos bd_) { bd = bd_; bd.Entrar(); }

    /// <summary>
    /// Calls a private parameterless instance method by name and casts its result; a missing method
    /// gives a null MethodInfo and fails the test.
    /// </summary>
    private static T Metodo<T>(object o, string nombre) =>
        (T)o.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);

    /// <summary>
    /// Ticks a private option control by setting Checked through reflection, whatever its control
    /// type.
    /// </summary>
    private static void Marcar(object editor, string nombre) =>
        Privado.Campo(editor, nombre).GetType().GetProperty("Checked").SetValue(Privado.Campo(editor, nombre), true);

    /// <summary>
    /// A single left-button click at p, with no wheel movement.
    /// </summary>
    private static MouseEventArgs Raton(Point p) => new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);

    [Fact]
    public void Editor_de_teclado_rellena_y_el_texto_arrastrado_por_su_marco_se_guarda_donde_se_suelta()
    {
        // a keyboard picture: white, with a black line that closes its left half
        Bitmap teclado = new Bitmap(400, 200);
        // The black line at x = 200 divides the 400 by 200 picture into two white halves that the
        // fill cannot cross.
        using (Graphics g = Graphics.FromImage(teclado))
        {
            g.Clear(Color.White);
            g.DrawLine(Pens.Black, 200, 0, 200, 199);
        }
        using (FrmEditorTeclado editor = new FrmEditorTeclado(teclado, new Font("Tahoma", 10f)))
        {
            // Showing the editor and pumping messages lays it out, and the scale and offsets read
            // next depend on that layout.
            editor.Show();
            Application.DoEvents();
            // The picture is shown at proporcion percent of its size, offset by x0 and y0 inside
            // its box.
            float proporcion = Metodo<float>(editor, "ObtenerProporcion");
            int x0 = Metodo<int>(editor, "ObtenerOffsetX"), y0 = Metodo<int>(editor, "ObtenerOffsetY");
            // Maps a picture point to box coordinates; for example, with proporcion 50 and x0 10,
            // picture x 220 gives 10 + 110 = 120.
            Func<int, int, Point> enPantalla = (x, y) => new Point(x0 + (int)(x * proporcion / 100), y0 + (int)(y * proporcion / 100));
            PictureBox pic = (PictureBox)Privado.Campo(editor, "picTeclado");

            // flood fill of the left half with the bucket's colour
            Marcar(editor, "rbtCubo");
            ((DevExpress.XtraEditors.ColorEdit)Privado.Campo(editor, "colorEditCubo")).Color = Color.Red;
            // With the bucket selected, a click at picture point (50, 100) fills the white region
            // around it, which the line bounds at x = 200.
            Privado.Llamar(editor, "picTeclado_MouseDown", pic, Raton(enPantalla(50, 100)));
            Bitmap pintado = (Bitmap)pic.Image;
            // (10, 10) lies in the filled left half, and (300, 100) lies right of the line and
            // stays white.
            Assert.Equal(Color.Red.ToArgb(), pintado.GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), pintado.GetPixel(300, 100).ToArgb());

            // a text label placed on the right half, selected, caught by its frame and dragged 60 px right and 40 px down
            Marcar(editor, "rbtTexto");
            // The text tool places a label at the click point, in box coordinates.
            Point sitio = enPantalla(220, 20);
            Privado.Llamar(editor, "picTeclado_MouseDown", pic, Raton(sitio));
            // Single fails if the click added more or fewer than one label.
            CustomLabel etiqueta = pic.Controls.OfType<CustomLabel>().Single();
            Assert.Equal(sitio, etiqueta.Location);
            // A click inside the label, at (5, 5), selects it.
            Privado.Llamar(editor, "lbl_MouseDown", etiqueta, Raton(new Point(5, 5)));
            // Four pixels up and left of the label's corner lies its frame, drawn on the picture
            // box, so this press lands on the box and not on the label.
            Point marco = new Point(sitio.X - 4, sitio.Y - 4);
            Privado.Llamar(editor, "picTeclado_MouseDown", pic, Raton(marco));
            Privado.Llamar(editor, "picTeclado_OnMouseMove", pic, Raton(new Point(marco.X + 30, marco.Y + 20)));
            Privado.Llamar(editor, "picTeclado_OnMouseMove", pic, Raton(new Point(marco.X + 60, marco.Y + 40)));
            // The release ends the drag at the last point moved to.
            Privado.Llamar(editor, "picTeclado_OnMouseUp", pic, Raton(new Point(marco.X + 60, marco.Y + 40)));
            // After two moves the label has moved by 60 by 40 in total, the offset of the release
            // from the press.
            Assert.Equal(new Point(sitio.X + 60, sitio.Y + 40), etiqueta.Location);
            // released: a further move of the mouse no longer drags it
            Privado.Llamar(editor, "picTeclado_OnMouseMove", pic, Raton(new Point(marco.X + 90, marco.Y + 90)));
            // A move of 90 by 90 after the release leaves the label where it was.
            Assert.Equal(new Point(sitio.X + 60, sitio.Y + 40), etiqueta.Location);

            // accepted: the text is drawn where the label was left, not where it was put first
            Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty);
            // The accepted picture, at the keyboard's own size and scale.
            Bitmap resultado = editor.BmpResul;
            // True when any pixel inside r is not white.
            Func<Rectangle, bool> escrito = r => Enumerable.Range(r.Left, r.Width).Any(x => Enumerable.Range(r.Top, r.Height).Any(y => resultado.GetPixel(x, y).ToArgb() != Color.White.ToArgb()));
            // Box offsets turn back into picture pixels by dividing by proporcion / 100: with
            // proporcion 150, 60 px becomes 6000 / 150 = 40, 40 px becomes 26, and the 54 px
            // square searched becomes 36, starting at (260, 46).
            Rectangle nuevo = new Rectangle(220 + (int)(6000 / proporcion), 20 + (int)(4000 / proporcion), (int)(5400 / proporcion), (int)(5400 / proporcion));
            // Clipped to the right half past the line (x 201 to 399), the moved text must leave
            // some non-white pixel.
            Assert.True(escrito(Rectangle.Intersect(nuevo, new Rectangle(201, 0, 199, 200))));
            // The band from x 205 over the label's first spot, down to two pixels above its new
            // top, stays white, so nothing was drawn where the label was first placed. With
            // proporcion 150 the band is 50 wide and 44 high.
            Assert.False(escrito(new Rectangle(205, 0, (int)(6000 / proporcion) + 10, 20 + (int)(4000 / proporcion) - 2)));
            Assert.Equal(DialogResult.OK, editor.DialogResult);
        }
    }

    [Fact]
    public void Logo_importado_se_guarda_ajustado_a_cada_serie_y_se_envia_a_la_balanza_marcada()
    {
        // a 300x120 picture with a black bar, as a user has it on disk
        string carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mant_logo_" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(carpeta);
        string imagen = System.IO.Path.Combine(carpeta, "tienda.png");
        // A 300 by 120 PNG with a 260 by 40 black bar at (20, 20).
        using (Bitmap b = new Bitmap(300, 120))
        {
            using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 20, 20, 260, 40); }
            b.Save(imagen, System.Drawing.Imaging.ImageFormat.Png);
        }
        // the list shows the four logo tables: only this logo in them
        foreach (string tabla in new[] { "articulo", "impresion", "inicio", "publicidad" })
            bd.Escalar("DELETE FROM dat_logos_" + tabla);
        // The communications settings file beside the program.
        string rutaConfig = System.IO.Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        // Preparar's returned text is written back to that file in the finally.
        string config = ComunicacionesTests.Preparar(bd);
        try
        {
            // A simulated scale on a loopback address receives what the window sends.
            using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.121.2"))
            using (Dialogos dialogos = new Dialogos())
            using (Mantenimientos.Logos.FrmDetalleLogo logos = new Mantenimientos.Logos.FrmDetalleLogo())
            {
                logos.Show();
                Application.DoEvents();
                // new print logo: the picture picked in the file dialog, accepted
                dialogos.Responder<Mantenimientos.Logos.FrmLogo>(f =>
                {
                    // The next file dialog picks the PNG.
                    ComunicacionesTests.ElegirFichero(imagen);
                    Privado.Llamar(f, "btnCargar_Click", f, EventArgs.Empty);
                    Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty);
                    // A window still visible after Accept is cancelled, so the modal call returns
                    // and the test goes on.
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                // Opens the window for a new print logo modally.
                Privado.Llamar(logos, "btnAltaImpresion_Click", logos, EventArgs.Empty);
                Assert.Empty(dialogos.Mensajes);
                // The logo takes its name from the file name, without the extension.
                Assert.Equal("tienda", bd.Escalar("SELECT NombreLogo FROM dat_logos_impresion WHERE IdEmpresa = 1"));
                // each printer series keeps its own picture: black and white dots for L, a width in multiples of 4 for the colour displays
                Func<string, Bitmap> serie = c => new Bitmap(new System.IO.MemoryStream((byte[])bd.Escalar("SELECT " + c + " FROM dat_logos_impresion WHERE IdEmpresa = 1")));
                using (Bitmap l = serie("BmpL"))
                using (Bitmap star = serie("BmpStar"))
                {
                    int[] blancoYNegro = { Color.Black.ToArgb(), Color.White.ToArgb() };
                    // Every pixel of the L series picture is pure black or pure white.
                    Assert.All(Enumerable.Range(0, l.Width).SelectMany(x => Enumerable.Range(0, l.Height).Select(y => l.GetPixel(x, y).ToArgb())), p => Assert.Contains(p, blancoYNegro));
                    // The point (100, 40), inside the original bar, is black in the L picture.
                    Assert.Equal(Color.Black.ToArgb(), l.GetPixel(100, 40).ToArgb());
                    // The Star picture's width is a multiple of 4.
                    Assert.Equal(0, star.Width % 4);
                }

                // sent: its row selected in the list, the scale ticked in the tree
                var vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Privado.Campo(logos, "grvDatos");
                // Refreshing reloads the list, so the new logo becomes row 0.
                Privado.Llamar(logos, "btnRefrescar_Click", logos, EventArgs.Empty);
                vista.SelectRow(0);
                TreeView arbol = (TreeView)Privado.Campo(logos, "scalesTreeList");
                // Ticks the first scale under the first node of the tree.
                arbol.Nodes[0].Nodes[0].Checked = true;
                // Records already received are counted, so only those that arrive after the send
                // are checked.
                int antes = balanza.Recibidos().Length;
                // The sender is the send button itself.
                Privado.Llamar(logos, "btnEnviar_Click", Privado.Campo(logos, "btnEnviar"), EventArgs.Empty);
                // after the warning that pictures are sent, the scale gets the logo's records
                Assert.Single(dialogos.Mensajes);
                // At least one record received after the count starts with 01GL.
                Assert.Contains(balanza.Recibidos().Skip(antes), r => r.StartsWith("01GL"));
            }
        }
        finally
        {
            // Restores the settings file and deletes the folder with the PNG, even when the test
            // fails.
            System.IO.File.WriteAllText(rutaConfig, config);
            System.IO.Directory.Delete(carpeta, true);
        }
    }

    [Fact]
    public void Logo_de_seccion_con_orden_500_y_sin_orden_L_se_abre_para_editar()
    {
        // A blank 64 by 32 picture saved as BMP bytes for the 500 series column.
        byte[] bmp500;
        using (Bitmap b = new Bitmap(64, 32))
        using (var ms = new System.IO.MemoryStream()) { b.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp); bmp500 = ms.ToArray(); }
        foreach (string tabla in new[] { "articulo", "impresion", "inicio", "publicidad" })
            bd.Escalar("DELETE FROM dat_logos_" + tabla);
        // The row has Orden500 set to 101 and no L series order; its BMP goes in as a hexadecimal
        // literal, with the bytes joined without dashes.
        bd.Escalar("INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Orden500, Bmp500, AjusteBmp500, Modificado, Operacion) VALUES (1, 5, 1, 'Carne', 101, X'" + BitConverter.ToString(bmp500).Replace("-", "") + "', 63, 0, 'A')");
        object orden = null;
        using (Dialogos dialogos = new Dialogos())
        using (Mantenimientos.Logos.FrmDetalleLogo logos = new Mantenimientos.Logos.FrmDetalleLogo())
        {
            logos.Show();
            Application.DoEvents();
            // The edit window's answer reads the text of its 500 order box and then cancels.
            dialogos.Responder<Mantenimientos.Logos.FrmLogo>(f => { orden = ((Control)Privado.Campo(f, "cboOrden500")).Text; f.DialogResult = DialogResult.Cancel; });
            ((DevExpress.XtraGrid.Views.Base.ColumnView)Privado.Campo(logos, "grvDatos")).FocusedRowHandle = 0;
            // Edits the focused row, which is the only logo.
            Privado.Llamar(logos, "btnEditar_Click", logos, EventArgs.Empty);
            Assert.Empty(dialogos.Mensajes);
        }
        // The stored 101 is shown in the order box.
        Assert.Equal("101", orden);
    }

    [Fact]
    public void Logo_nuevo_guarda_cada_imagen_sin_bytes_de_mas()
    {
        // The same picture as in the import test, written to a unique temp file.
        string imagen = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mant_logo_" + Guid.NewGuid().ToString("N") + ".png");
        using (Bitmap b = new Bitmap(300, 120))
        {
            using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 20, 20, 260, 40); }
            b.Save(imagen, System.Drawing.Imaging.ImageFormat.Png);
        }
        bd.Escalar("DELETE FROM dat_logos_articulo");
        using (Dialogos dialogos = new Dialogos())
        using (Mantenimientos.Logos.FrmDetalleLogo logos = new Mantenimientos.Logos.FrmDetalleLogo())
        {
            logos.Show();
            Application.DoEvents();
            dialogos.Responder<Mantenimientos.Logos.FrmLogo>(f =>
            {
                ComunicacionesTests.ElegirFichero(imagen);
                Privado.Llamar(f, "btnCargar_Click", f, EventArgs.Empty);
                Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty);
                if (f.Visible) f.DialogResult = DialogResult.Cancel;
            });
            // A new section logo is stored in dat_logos_articulo.
            Privado.Llamar(logos, "btnAltaSeccion_Click", logos, EventArgs.Empty);
            Assert.Empty(dialogos.Mensajes);
        }
        System.IO.File.Delete(imagen);
        // a BMP gives its own length in its header (bytes 2 to 5)
        foreach (string columna in new[] { "Bmp500", "BmpL", "BmpStar" })
        {
            byte[] guardado = (byte[])bd.Escalar("SELECT " + columna + " FROM dat_logos_articulo WHERE IdEmpresa = 1");
            // The 32-bit size field at offset 2, read by BitConverter in the machine's byte order
            // (little-endian on usual hardware), must equal the stored byte count, so no extra
            // bytes follow the image.
            Assert.Equal(BitConverter.ToInt32(guardado, 2), guardado.Length);
        }
    }

    [Fact]
    public void Logo_de_impresion_borrado_sin_elegir_otro_deja_sin_logo_a_sus_recetas()
    {
        // Print logo 4 is referenced by recipe 79.
        bd.Escalar("DELETE FROM dat_logos_impresion; DELETE FROM dat_receta WHERE IdReceta = 79; " +
            "INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Modificado, Operacion) VALUES (1, 4, 2, 'Ticket', 0, 'A'); " +
            "INSERT INTO dat_receta (IdEmpresa, IdReceta, TextoTitulo, IdLogo, Modificado, Operacion) VALUES (1, 79, 'Tarta', 4, 0, 'A')");
        // Borrar gets the logo's row as it is read from the table.
        System.Data.DataRow logo = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM dat_logos_impresion WHERE IdLogo = 4").Tables[0].Rows[0];
        using (Dialogos dialogos = new Dialogos())
        {
            // accepted with the replacement list left as it opens
            dialogos.Con<Mantenimientos.FrmConfirmacionBorrado>((borrado, interno) => Programa.Pulsar(borrado, "btnAceptar"));
            // Deleting from the dat_logos tables checks dat_receta for references; the answer
            // above accepts the confirmation window, and Borrar reports success.
            Assert.True(Mantenimientos.FrmConfirmacionBorrado.Borrar("dat_logos", logo, new System.Collections.Generic.List<string> { "dat_receta" }));
            Assert.Empty(dialogos.Mensajes);
        }
        // The recipe's logo column is now NULL and no longer points at the deleted logo.
        Assert.Equal(DBNull.Value, bd.Escalar("SELECT IdLogo FROM dat_receta WHERE IdReceta = 79"));
        // The cleanup runs only when the assertions pass, since it is not in a finally.
        bd.Escalar("DELETE FROM dat_receta WHERE IdReceta = 79");
    }

    [Fact]
    public void Lectura_EAN128_de_un_lote_con_su_peso_lo_graba_una_vez_y_rechaza_repetirlo()
    {
        // a class read by AI 10 (lot) and 310n (net weight, n decimals), as the classes screen stores it
        bd.Escalar("DELETE FROM dat_detalle_elem_asociado; DELETE FROM dat_elem_asociado; DELETE FROM dat_param_clase WHERE IdClase = 7; DELETE FROM dat_clase WHERE IdClase = 7");
        // Class 7 reads the lot from AI 10 and the weight from AI 310n.
        bd.Escalar("INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, CodigoIALote, CodigoIAPeso, Modificado, Operacion) VALUES (1, 7, 'Ternera', '10', '310n', 0, 'A')");
        using (Dialogos dialogos = new Dialogos())
        using (Mantenimientos.Trazabilidad.frmLecturaEAN128 lectura = new Mantenimientos.Trazabilidad.frmLecturaEAN128())
        {
            lectura.Show();
            Application.DoEvents();
            ((ComboBox)Privado.Campo(lectura, "cboClase")).SelectedValue = 7;
            // The box the scanner types into.
            TextBox caja = (TextBox)Privado.Campo(lectura, "txtLectura");
            // the scanner types the code and its end of line
            caja.Text = "]C1" + "3102001250" + "10L0TE77" + "\r\n";
            // Pumping messages lets the screen handle the code that ends in a line break.
            Application.DoEvents();
            Assert.True(lectura.AlgunLoteGrabado);
            // Traced: 3102 is AI 310 with 2 decimals and 001250 is its value, so 12.50; AI 10 then
            // carries the lot L0TE77.
            Assert.Equal(12.50m, Convert.ToDecimal(bd.Escalar("SELECT Peso FROM dat_elem_asociado WHERE IdEmpresa = 1 AND IdClase = 7 AND NombreElemAsociado = 'L0TE77'")));
            // the same lot read again is refused and not stored twice
            caja.Text = "]C1" + "3102000500" + "10L0TE77" + "\r\n";
            // The same lot read a second time, now with a weight of 5.00.
            Application.DoEvents();
            // Still one row, so the repeated lot was not stored.
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_elem_asociado")));
            // No window answered through Dialogos recorded a failure.
            Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Lectura_EAN128_que_falla_al_grabar_no_deja_la_conexion_en_una_transaccion()
    {
        // a class read by AI 10 (lot) with the slaughter country, the first three characters of AI 7030
        bd.Escalar("DELETE FROM dat_detalle_elem_asociado; DELETE FROM dat_elem_asociado; DELETE FROM dat_param_clase WHERE IdClase = 8; DELETE FROM dat_clase WHERE IdClase = 8");
        // Class 8 takes the parameter Pais from characters 1 to 3 of AI 7030.
        bd.Escalar("INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, CodigoIALote, Modificado, Operacion) VALUES (1, 8, 'Cerdo', '10', 0, 'A'); " +
            "INSERT INTO dat_param_clase (IdEmpresa, IdClase, IdParametro, Parametro, CodigoIA, Orden, Modificado, Operacion) VALUES (1, 8, 1, 'Pais', '7030(1-3)', 1, 0, 'A')");
        using (Dialogos dialogos = new Dialogos())
        using (Mantenimientos.Trazabilidad.frmLecturaEAN128 lectura = new Mantenimientos.Trazabilidad.frmLecturaEAN128())
        {
            lectura.Show();
            Application.DoEvents();
            ((ComboBox)Privado.Campo(lectura, "cboClase")).SelectedValue = 8;
            TextBox caja = (TextBox)Privado.Campo(lectura, "txtLectura");
            // a 7030 value too short for its first three characters fails the save
            Assert.ThrowsAny<Exception>(() => caja.Text = "]C1" + "10L0TE1*" + "703072" + "\r\n");
            // Clears the box so that the next code is read starting from empty text.
            caja.Text = string.Empty;
            // Here AI 7030 carries 724ES10, long enough for characters 1 to 3, and the lot is
            // L0TE2.
            caja.Text = "]C1" + "10L0TE2*" + "7030724ES10" + "\r\n";
            Application.DoEvents();
            // The save after the failed one stores exactly one row for L0TE2.
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_elem_asociado WHERE NombreElemAsociado = 'L0TE2'")));
        }
    }

    [Fact]
    public void Teclado_tradicional_nuevo_toma_el_tipo_elegido_en_el_selector_y_se_guarda()
    {
        bd.Escalar("DELETE FROM dat_teclado_tradicional");
        // The selector opens from inside the editor's answer, so it needs its own Dialogos.
        using (Dialogos dialogos = new Dialogos())
        using (Dialogos selector = new Dialogos())
        using (Mantenimientos.frmDetalleManten lista = new Mantenimientos.frmDetalleManten("Select * from dat_teclado_tradicional WHERE IdEmpresa = 1", "dat_teclado_tradicional", "FrmTecladosTradicionales"))
        {
            lista.CommandBuilder = true;   // as the menu entry opens it
            lista.Show();
            Application.DoEvents();
            object elegido = null;
            // the selector (a window over the editor): the card at the front of the carousel is accepted
            selector.Responder<FrmSelectorTeclado>(f => { Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty); elegido = f.Teclado?.Id; });
            // The editor's answer opens the selector, names the keyboard and accepts.
            dialogos.Responder<FrmTecladosTradicionales>(f =>
            {
                Privado.Llamar(f, "btnSelectorTeclado_Click", f, EventArgs.Empty);
                TextBox nombre = (TextBox)Privado.Campo(f, "txtNombre");
                nombre.Text = "Frutas";
                // WriteValue pushes the text into the bound row now, before Accept reads it.
                nombre.DataBindings["Text"].WriteValue();
                Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty);
                // A window still visible after Accept is cancelled so the modal call returns.
                if (f.Visible) f.DialogResult = DialogResult.Cancel;
            });
            // btnNuevo opens the editor modally for a new row.
            Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            Assert.Empty(dialogos.Mensajes);
            // The selector was answered and gave a keyboard type.
            Assert.NotNull(elegido);
            // the keyboard is stored with the chosen type and that type's own picture
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_teclado_tradicional WHERE IdEmpresa = 1 AND NombreTeclado = 'Frutas' AND TipoTeclado = " + elegido + " AND ImagenTeclado <> ''")));
        }
    }
}
