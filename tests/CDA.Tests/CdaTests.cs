/*
 * Drives FrmPrincipal and FrmImagen against the test database and folder that the shared Entorno
 * fixture provides. Most tests first reset the tables with SQL, so the main form opens on known
 * data. They then call handlers by name through Programa.Llamar and reach inner controls through
 * Programa.Campo. A Dialogo object for a window type is created before the call that opens that
 * window, and it is handed the window once it appears. The results are checked in the controls, in
 * database rows and in files. InsertarLogo writes an image row directly, and EnviarConElBoton
 * waits on the send window for each scale's result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ColorAdvertisingDesigner;
using ColorAdvertisingDesigner.Traducciones;
using ComunicacionesBalPC.ComunicacionesL;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

[Collection("CDA")]
public class CdaTests
{
    /// <summary>
    /// Shared fixture of the CDA collection; its Esquema, Cadena and Carpeta give the database and
    /// folder every test works in.
    /// </summary>
    readonly Entorno entorno;
    public CdaTests(Entorno e) { entorno = e; }

    /// <summary>What the editor showed: its objects and the text of the article field.</summary>
    static string[] enElEditor;

    /// <summary>Draws an image in the open editor (a text, an image and the description of article 77) and stores it.</summary>
    static void GrabarImagenDesdeElEditor(FrmImagen editor)
    {
        // Free text first, then an image, so LstObjetos holds a Texto at index 0 and an Imagen at
        // index 1, as the casts below expect.
        Programa.Llamar(editor, "btnTextoLibre_ItemClick", null, null);
        Programa.Llamar(editor, "btnImagen_ItemClick", null, null);
        var panel = Programa.Campo<ColorAdvertisingDesigner.Controls.PanelDisenio>(editor, "pnlDisplay");
        ((ColorAdvertisingDesigner.Controls.Texto)panel.LstObjetos[0]).Text = "OFERTA";
        // The image gets a copy of the red bitmap, because the using block disposes the original.
        using (var b = new Bitmap(40, 20)) { using (var g = Graphics.FromImage(b)) g.Clear(Color.Red); ((ColorAdvertisingDesigner.Controls.Imagen)panel.LstObjetos[1]).Image = new Bitmap(b); }
        // the article picked in the grid, its description dropped on the display
        Programa.Campo<DevExpress.XtraGrid.Views.Grid.GridView>(editor, "grvArticulos").FocusedRowHandle = 0;
        var campo = new ColorAdvertisingDesigner.Controls.Campo { TipoCampo = ColorAdvertisingDesigner.Controls.Campo.TIPO_CAMPO.DESCRIPCION };
        // DragEventArgs carries screen coordinates, so the panel point (10, 200) is converted
        // before the drop.
        var punto = panel.PointToScreen(new Point(10, 200));
        Programa.Llamar(editor, "pnlDisplay_DragDrop", panel, new DragEventArgs(new DataObject(campo), 0, punto.X, punto.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        // Records the type name of each object and the text the dropped field took, before saving
        // closes the editor, for the calling test to compare.
        enElEditor = panel.LstObjetos.Cast<object>().Select(o => o.GetType().Name).Concat(new[] { campo.Text }).ToArray();
        Programa.Llamar(editor, "btnGuardarImagen_ItemClick", null, null);
    }

    [Fact]
    public void Una_imagen_del_editor_se_guarda_para_los_tres_visores_y_ocupa_su_casilla()
    {
        // Only article 77 is left, so row 0 of the editor's grid is MANZANAS and the dropped
        // description field shows that text.
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        // TipoDisplay 5 for user 61 is the value the display test reads back as TFT15.
        entorno.Ejecutar(entorno.Esquema, "UPDATE sys_seg_usuario SET TipoDisplay=5 WHERE IdUsuario=61");
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_articulo");
        entorno.Ejecutar(entorno.Esquema, "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA) VALUES (1, 77, 'MANZANAS', 1.95)");
        using (FrmPrincipal f = Programa.Abrir())
        {
            // The 200 image slots in order; slot n sits at index n-1, so casillas[2] is slot 3.
            var casillas = Programa.Campo<FlowLayoutPanel>(f, "flpImagenes").Controls.Cast<Control>().ToList();
            Assert.Equal(200, casillas.Count);
            Assert.All(casillas, c => Assert.Null(c.BackgroundImage));

            // a click on the empty third slot opens the editor for image 3
            using (new Dialogo<FrmImagen>(GrabarImagenDesdeElEditor))
                Programa.Llamar(casillas[2], "OnClick", EventArgs.Empty);
            // The dropped field comes after Texto and Imagen, and its text is the description of
            // the focused article.
            Assert.Equal(new[] { "Texto", "Imagen", "Campo", "MANZANAS" }, enElEditor);
            // the editor's wait window is gone, and no modal window is left to block the main one
            Assert.True(Programa.Esperar(() => !Application.OpenForms.OfType<SyvaDex.FrmEspera>().Any(w => w.Visible), 10));
            // Reads the private static stack of modal windows kept by Mono's X11 driver; it must
            // be empty, or the main window would stay blocked.
            Assert.Empty((System.Collections.Stack)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("ModalWindows", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
            Assert.NotNull(casillas[2].BackgroundImage);

            // The editor's save must leave exactly one row, holding all three displays' versions.
            DataTable fila = Leer("SELECT * FROM dat_logos_publicidad");
            Assert.Single(fila.Rows);
            // Each display has its own Orden, Bmp and Ancho columns, named by suffix, and w and h
            // are the largest size its bitmap may have.
            foreach (var v in new[] { new { s = "Star", w = 800, h = 480 }, new { s = "D900_12", w = 800, h = 600 }, new { s = "D900_15", w = 1024, h = 768 } })
            {
                Assert.Equal(3, Convert.ToInt32(fila.Rows[0]["Orden" + v.s]));
                using (var bmp = new Bitmap(new MemoryStream((byte[])fila.Rows[0]["Bmp" + v.s])))
                {
                    // Besides fitting the display, the stored width must be a multiple of 4.
                    Assert.True(bmp.Width <= v.w && bmp.Height <= v.h && bmp.Width % 4 == 0);
                    Assert.Equal(bmp.Width, Convert.ToInt32(fila.Rows[0]["Ancho" + v.s]));
                    Assert.Equal(System.Drawing.Imaging.PixelFormat.Format8bppIndexed, bmp.PixelFormat);
                }
            }

            // Reloading from the database must keep slot 3 filled and slot 4 empty.
            Programa.Llamar(f, "CargarImagenes", false, true, true);
            Assert.NotNull(casillas[2].BackgroundImage);
            Assert.Null(casillas[3].BackgroundImage);

            // the slot's delete button, once confirmed, deletes the image
            Programa.Respuesta = DialogResult.Yes;
            try { Programa.Llamar(casillas[2], "btnBorrar_Click", null, null); }
            finally { Programa.Respuesta = DialogResult.OK; }
            // The row is gone from the database, and the slot's picture is cleared too.
            Assert.Equal(0, Convert.ToInt32(entorno.Valor("SELECT COUNT(*) FROM dat_logos_publicidad")));
            Assert.Null(casillas[2].BackgroundImage);
        }
    }

    [Fact]
    public void Cada_visor_muestra_en_sus_200_casillas_las_imagenes_de_su_tamanio()
    {
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        InsertarLogo(1);
        // Each display gets a different slot, 4, 6 and 9, so the one filled slot shows which
        // display's images are loaded.
        entorno.Ejecutar(entorno.Esquema, "UPDATE dat_logos_publicidad SET OrdenStar=4, OrdenD900_12=6, OrdenD900_15=9");
        entorno.Ejecutar(entorno.Esquema, "UPDATE sys_seg_usuario SET TipoDisplay=5 WHERE IdUsuario=61");
        using (FrmPrincipal f = Programa.Abrir())
        {
            var casillas = Programa.Campo<FlowLayoutPanel>(f, "flpImagenes").Controls.Cast<Control>().ToList();
            // the user's display (15"), then each display as its button is pressed
            foreach (var v in new[] { new { boton = "", casilla = 9, tipo = Balanza.TIPO_DISPLAY.TFT15 }, new { boton = "chk7", casilla = 4, tipo = Balanza.TIPO_DISPLAY.TFT7 },
                                      new { boton = "chk12", casilla = 6, tipo = Balanza.TIPO_DISPLAY.TFT12 }, new { boton = "chk15", casilla = 9, tipo = Balanza.TIPO_DISPLAY.TFT15 } })
            {
                // The first entry presses no button and checks the user's stored display as the
                // form opened with it.
                if (v.boton != "") Programa.Campo<DevExpress.XtraBars.BarItem>(f, v.boton).PerformClick();
                Assert.Equal(200, casillas.Count);
                // Maps each filled slot to its 1-based number and each empty one to 0, then drops
                // the zeros; exactly the current display's slot must remain.
                Assert.Equal(new[] { v.casilla }, casillas.Select((c, i) => c.BackgroundImage != null ? i + 1 : 0).Where(i => i > 0).ToArray());
                // Pressing a display button also stores that display as user 61's TipoDisplay.
                Assert.Equal((int)v.tipo, Convert.ToInt32(entorno.Valor("SELECT TipoDisplay FROM sys_seg_usuario WHERE IdUsuario=61")));
            }
        }
    }

    [Fact]
    public void Un_doble_clic_en_una_casilla_antes_del_hueco_de_la_secuencia_la_pone_en_ella()
    {
        using (FrmPrincipal f = Programa.Abrir())
        {
            var secuencia = Programa.Campo<FlowLayoutPanel>(f, "flpSecuencia");
            secuencia.Controls.Clear();   // as in the first seconds after the start, before the empty slot is added
            // Double-clicks slot 5; it must be added even though the sequence has no empty slot at
            // its end.
            Programa.Llamar(Programa.Campo<FlowLayoutPanel>(f, "flpImagenes").Controls[4], "OnDoubleClick", EventArgs.Empty);
            Assert.Single(secuencia.Controls);
        }
    }

    [Fact]
    public void Una_secuencia_se_guarda_y_se_abre_como_cda()
    {
        string ruta = Path.Combine(entorno.Carpeta, "secuencia.cda");
        using (FrmPrincipal f = Programa.Abrir())
        {
            var secuencia = Programa.Campo<FlowLayoutPanel>(f, "flpSecuencia");
            // Each number goes into the last panel, the empty one, and AniadirSecuencia then
            // appends a new empty panel after it.
            foreach (int n in new[] { 7, 3, 12 })
            {
                ((PanelSecuencia)secuencia.Controls[secuencia.Controls.Count - 1]).NumeroLogo = n;
                Programa.Llamar(f, "AniadirSecuencia");
            }
            // the first save asks for a name, as Save As does
            using (Dialogos.Fichero(ruta))
                Programa.Llamar(f, "btnGuardar_ItemClick", null, null);
        }
        // Only the first 28 characters are compared, so whatever the file holds after them does
        // not affect the test.
        Assert.Equal("00SP000000007000003000012000", File.ReadAllText(ruta).Substring(0, 28));
        // A second, new main form, so the numbers can only come from the file.
        using (FrmPrincipal g = Programa.Abrir())
        {
            using (Dialogos.Fichero(ruta))
                Programa.Llamar(g, "btnAbrir_ItemClick", null, null);
            var numeros = Programa.Campo<FlowLayoutPanel>(g, "flpSecuencia").Controls.Cast<PanelSecuencia>().Select(p => p.NumeroLogo).ToArray();
            Assert.Equal(new[] { 7, 3, 12 }, numeros.Take(3));
            Assert.Equal(4, numeros.Length);  // and the empty slot to drop the next one
        }
    }

    [Fact]
    public void Una_casilla_arrastrada_al_hueco_de_una_secuencia_de_200_lo_ocupa_sin_pasar_de_200()
    {
        using (FrmPrincipal f = Programa.Abrir())
        {
            var secuencia = Programa.Campo<FlowLayoutPanel>(f, "flpSecuencia");
            // Stops once there are 200 panels; the one added last is still empty.
            while (secuencia.Controls.Count < 200)
            {
                ((PanelSecuencia)secuencia.Controls[secuencia.Controls.Count - 1]).NumeroLogo = 7;
                Programa.Llamar(f, "AniadirSecuencia");
            }
            // 199 slots and the empty one; the first slot is dropped on the empty one
            Programa.Llamar(secuencia.Controls[199], "OnDragDrop", new DragEventArgs(new DataObject(secuencia.Controls[0]), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            Assert.Equal(200, secuencia.Controls.Count);
            Assert.Equal(7, ((PanelSecuencia)secuencia.Controls[199]).NumeroLogo);
        }
    }

    [Fact]
    public void Un_doble_clic_con_199_imagenes_en_la_secuencia_pone_la_200_en_el_hueco()
    {
        using (FrmPrincipal f = Programa.Abrir())
        {
            var secuencia = Programa.Campo<FlowLayoutPanel>(f, "flpSecuencia");
            while (secuencia.Controls.Count < 200)
            {
                ((PanelSecuencia)secuencia.Controls[secuencia.Controls.Count - 1]).NumeroLogo = 7;
                Programa.Llamar(f, "AniadirSecuencia");
            }
            // A new PanelImagen for logo 5, not one of the form's slots, is what the handler gets
            // as sender.
            Programa.Llamar(f, "pi_DoubleClick", new PanelImagen(5), EventArgs.Empty);
            // With 199 filled, the handler fills the 200th, the empty one, instead of adding a
            // panel after it.
            Assert.Equal(5, ((PanelSecuencia)secuencia.Controls[199]).NumeroLogo);
        }
    }

    [Fact]
    public void Tras_guardar_una_plantilla_el_editor_sigue_ajustando_su_contenido_a_su_tamanio()
    {
        using (var editor = new FrmImagen(3, Balanza.TIPO_DISPLAY.TFT15))
        {
            // Shown, so the window and its container get real sizes.
            editor.Show();
            // the editor opens at half size; the save goes to full size and back
            Programa.Llamar(editor, "GuardarPlantilla", Path.Combine(entorno.Carpeta, "plantilla.xml"));
            var contenedor = Programa.Campo<Control>(editor, "pnlContenedorPrincipal");
            // After the save, narrowing the window by 100 must narrow the container by exactly
            // 100.
            int ancho = contenedor.Width;
            editor.Width -= 100;
            Assert.Equal(ancho - 100, contenedor.Width);
        }
    }

    [Fact]
    public void Las_imagenes_la_secuencia_y_un_borrado_llegan_a_la_balanza_marcada()
    {
        // Starts a scale at this address and port; the folder it returns is where it writes
        // recibidos.txt.
        string carpeta = entorno.ArrancarBalanza("127.0.18.19", 3119);
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        // Scale 1 is given the address of that scale, and its send port 3119 matches the port it
        // listens on.
        entorno.Ejecutar(entorno.Esquema, "UPDATE dat_balanza SET BalanzaTradicional=40, TipoDisplay=5, DireccionLogica='01', Dir_IP='127.0.18.19', " +
                                          "PuertoRecepcion_Rx=3000, PuertoEnvio_Tx=3119 WHERE IdBalanza=1");
        using (FrmPrincipal f = Programa.Abrir())
        {
            // a picture of some size: several hundred records, each logged by the scale as it gets it
            InsertarLogo(5, 320, 240);
            // Reloads the slots so that slot 5 shows the image just inserted.
            Programa.Llamar(f, "CargarImagenes", false, true, true);
            var arbol = Programa.Campo<DevExpress.XtraTreeList.TreeList>(f, "treeBalanzas");
            ((TreeListNode)arbol.Nodes[0]).Nodes[0].Checked = true;
            // BalanzaTradicional 40 with TipoDisplay 5 must make the only selected scale a D900.
            Assert.Equal(Balanza.TIPO_BALANZA.D900, ((List<Balanza>)Programa.Llamar(f, "ObtenerBalanzasSeleccionadas")).Single().TipoBalanza);
            // Index 4 is slot 5, the position InsertarLogo(5) gave the image.
            var casilla = (PanelImagen)Programa.Campo<FlowLayoutPanel>(f, "flpImagenes").Controls[4];
            casilla.Checked = true;

            Assert.Equal(new[] { "127.0.18.19 Balanza 1 OK" }, EnviarConElBoton(f, "btnEnviarImagenes_Click"));
            // A successful send marks the image row active, and the erase below clears that mark.
            Assert.Equal(1, Convert.ToInt32(entorno.Valor("SELECT Activo FROM dat_logos_publicidad")));

            // a double click on the slot puts its image in the sequence
            Programa.Llamar(f, "pi_DoubleClick", casilla, EventArgs.Empty);
            Assert.Equal(new[] { "127.0.18.19 Balanza 1 OK" }, EnviarConElBoton(f, "btnEnviarSecuencia_Click"));

            Assert.Equal(new[] { "127.0.18.19 Balanza 1 OK" }, EnviarConElBoton(f, "btnEnviarBorradoImagenes_Click"));
            Assert.Equal(0, Convert.ToInt32(entorno.Valor("SELECT Activo FROM dat_logos_publicidad")));
        }
        // Read after the form is disposed, once every send has ended.
        string[] recibidos = File.ReadAllLines(Path.Combine(carpeta, "recibidos.txt"));
        // Besides a line starting with a fixed prefix, the scale must have logged at least one
        // long line containing DL.
        Assert.Contains(recibidos, r => r.Contains("DL") && r.Length >= 130);
        Assert.Contains(recibidos, r => r.StartsWith("01SP000000005000"));
    }

    [Fact]
    public void Enviar_sin_imagen_sin_balanza_o_sin_secuencia_lo_avisa()
    {
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        entorno.Ejecutar(entorno.Esquema, "UPDATE sys_seg_usuario SET TipoDisplay=5 WHERE IdUsuario=61");
        InsertarLogo(5);
        using (FrmPrincipal f = Programa.Abrir())
        {
            // Counts the messages shown before this test, so only the new ones are compared.
            int mensajes = Programa.Mensajes.Count;
            // The four calls in order give: no slot checked, then a slot but no scale, the erase
            // with no scale, and the sequence send with an empty sequence.
            Programa.Llamar(f, "btnEnviarImagenes_Click", null, null);
            ((PanelImagen)Programa.Campo<FlowLayoutPanel>(f, "flpImagenes").Controls[4]).Checked = true;
            Programa.Llamar(f, "btnEnviarImagenes_Click", null, null);
            Programa.Llamar(f, "btnEnviarBorradoImagenes_Click", null, null);
            Programa.Llamar(f, "btnEnviarSecuencia_Click", null, null);
            Assert.Equal(new[] { MensajesCDA.SeleccioneImagen, MensajesCDA.SeleccioneBalanza, MensajesCDA.SeleccioneBalanza, MensajesCDA.DisenieSecuencia },
                         Programa.Mensajes.Skip(mensajes).ToArray());
        }
    }

    [Fact]
    public void Un_campo_foto_vuelve_a_mostrar_la_foto_al_volver_a_ese_tipo()
    {
        var t = new DataTable();
        // An article row with a description, a logo id and one bitmap column, enough for a field
        // to read.
        t.Columns.Add("Descripcion"); t.Columns.Add("IdLogo"); t.Columns.Add("BmpStar", typeof(byte[]));
        var ms = new MemoryStream();
        using (var b = new Bitmap(8, 8)) b.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
        t.Rows.Add("MANZANAS", "7", ms.ToArray());
        // drArticulo is a private static field of FrmImagen, so every Campo reads it; finally puts
        // back null so it can't reach other tests.
        var articulo = typeof(FrmImagen).GetField("drArticulo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        articulo.SetValue(null, t.Rows[0]);
        try
        {
            // A FOTO field takes its image from the article, here the 8x8 bitmap.
            var campo = new ColorAdvertisingDesigner.Controls.Campo { TipoCampo = ColorAdvertisingDesigner.Controls.Campo.TIPO_CAMPO.FOTO };
            Assert.NotNull(campo.Image);
            // Switching to DESCRIPCION removes the image, and switching back to FOTO must show it
            // again.
            campo.TipoCampo = ColorAdvertisingDesigner.Controls.Campo.TIPO_CAMPO.DESCRIPCION;
            Assert.Null(campo.Image);
            campo.TipoCampo = ColorAdvertisingDesigner.Controls.Campo.TIPO_CAMPO.FOTO;
            Assert.NotNull(campo.Image);
        }
        finally { articulo.SetValue(null, null); }
    }

    [Fact]
    public void Una_balanza_sale_una_vez_en_el_arbol_aunque_otra_empresa_tenga_su_configuracion()
    {
        entorno.Ejecutar(entorno.Esquema, "UPDATE sys_seg_usuario SET TipoDisplay=5 WHERE IdUsuario=61");
        entorno.Ejecutar(entorno.Esquema, "UPDATE dat_balanza SET BalanzaTradicional=40, TipoDisplay=5, IdConfiguracion=1 WHERE IdBalanza=1");
        entorno.Ejecutar(entorno.Esquema, "INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion, Grupo) VALUES (1, 1, '00'), (2, 1, '00')");
        using (FrmPrincipal f = Programa.Abrir())
        {
            var arbol = Programa.Campo<DevExpress.XtraTreeList.TreeList>(f, "treeBalanzas");
            // Only one scale node, even though two configuration rows match its IdConfiguracion.
            Assert.Single(((TreeListNode)arbol.Nodes[0]).Nodes);
        }
    }

    /// <summary>An advertising image (32x16 unless told) for every display, at position n, as the editor stores one.</summary>
    void InsertarLogo(int n, int ancho = 32, int alto = 16)
    {
        byte[] bmp;
        using (var b = new Bitmap(ancho, alto))
        {
            using (var g = Graphics.FromImage(b))
            {
                g.Clear(Color.Yellow);
                // Stripes 8 wide every 16 pixels, their colour set by x; for example, at x=16 red
                // is 112 and blue is 239.
                for (int x = 0; x < ancho; x += 16) g.FillRectangle(new SolidBrush(Color.FromArgb(x * 7 % 256, 0, 255 - x % 256)), x, 0, 8, alto);
            }
            var ms = new MemoryStream();
            // One bitmap resized with the 1024x768 limits goes into the columns of all three
            // displays.
            Indexando.ImagePalettized.AjustarTamanioStar(b, 1024, 768).Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            bmp = ms.ToArray();
        }
        using (var c = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
        {
            c.Open();
            // @n, @b, @w and @h are each used three times, once for each display's columns.
            var cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO dat_logos_publicidad (IdEmpresa, IdLogo, TipoLogo, NombreLogo, OrdenStar, BmpStar, AnchoStar, AltoStar, " +
                "OrdenD900_12, BmpD900_12, AnchoD900_12, AltoD900_12, OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, Modificado, Operacion, Usuario) " +
                "VALUES (1, 900, 4, 'Color advertising', @n, @b, @w, @h, @n, @b, @w, @h, @n, @b, @w, @h, 1, 'A', 'CDA')", c);
            // The width and height stored are the requested ones, not those of the resized bitmap.
            cmd.Parameters.AddWithValue("@w", ancho);
            cmd.Parameters.AddWithValue("@h", alto);
            cmd.Parameters.AddWithValue("@n", n);
            cmd.Parameters.AddWithValue("@b", bmp);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>Presses a send button and waits, in the send window it opens, for the result of each scale; then closes it.</summary>
    static List<string> EnviarConElBoton(FrmPrincipal f, string boton)
    {
        // Filled inside the callback; it stays null if no send window opens.
        List<string> resultado = null;
        using (new Dialogo<FrmEnvio>(envio =>
        {
            Button cerrar = Programa.Campo<Button>(envio, "btnCerrar");
            // Waits, up to 60, for the close button to become enabled, which marks the end of
            // every send.
            Programa.Esperar(() => cerrar.Enabled, 60);
            resultado = envio.Resultado;
            // Closing the window lets the call that opened it return.
            cerrar.PerformClick();
        }))
            Programa.Llamar(f, boton, null, null);
        return resultado;
    }

    /// <summary>
    /// Fills a table through a new connection, which Fill opens and closes itself.
    /// </summary>
    DataTable Leer(string sql)
    {
        var t = new DataTable();
        using (var c = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
            new MySql.Data.MySqlClient.MySqlDataAdapter(sql, c).Fill(t);
        return t;
    }
}
