/*
 * Tests for importing logos and choosing or creating clips in the designer. Logo tests clear or
 * seed dat_logos_publicidad themselves, because the schema is shared by the whole collection. They
 * import a PNG through the logos lookup's ellipsis button, with Dialogos.Fichero answering the
 * file dialog, and then check the saved rows. Clip tests drive the clip chooser and the GIF wizard
 * through Dialogo, which answers each modal window from inside its own message loop. Clip folders
 * they create under ClipManager.RUTA_CLIPS are removed again in finally blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SyvaDex;
using SyvaDex.Clips;
using SyvaDex.Objetos;
using Xunit;

[Collection("PRISAVIA")]
public class LogoClipTests
{
    /// <summary>An animated GIF of 4 frames (32x16, a black bar moving right).</summary>
    const string Gif = "R0lGODlhIAAQAPABAAAAAP///yH5BAAKAAAAIf8LTkVUU0NBUEUyLjADAQAAACwAAAAAIAAQAAACJ4Rvocvti9CbNB6Km025b9B5W5h9JGaeU6o6bMu8sCLPNXy3ubqfBQAh+QQACgAAACwAAAAAIAAQAAACK4xvoKvoDxNbscJJrZZ4b9x4FgiII2hWZBqt7OO+SCxzUz2juM3sfLajbQoAIfkEAAoAAAAsAAAAACAAEAAAAiiMjxnAzQrjcU7aRNvdKwN+eR8oiWTpnZGpKmyLvLAhzzV8t7m6n3sBACH5BAAKAAAALAAAAAAgABAAAAIrjI+pB+29onxP2kTd3SFDbnkAGHrkZJ6LqK5pi7Bw/M5dPcv2ne2GbhMVAAA7";
    readonly Entorno entorno;
    public LogoClipTests(Entorno e) { entorno = e; }

    [Fact]
    public void Importar_un_logo_lo_reduce_a_1_bit_y_lo_guarda_en_la_primera_posicion_libre_desde_101()
    {
        // Emptied first, so positions start at 101 whatever earlier tests left.
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        // CreateDirectory returns the folder even when it already exists, so several tests can
        // share "imagenes".
        string ruta = Path.Combine(Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "imagenes")).FullName, "logo.png");
        using (var b = new Bitmap(520, 64))
        {
            // A gray ellipse on white gives mid tones, so the reduction to two colours has
            // something to dither.
            using (var g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillEllipse(Brushes.Gray, 0, 0, 520, 64); }
            b.Save(ruta, ImageFormat.Png);
        }
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            var editor = Programa.Campo<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(f, "gridLogos");
            var examinar = editor.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis);
            // Three imports fill 101, 102 and 103. After 102 is deleted, a fourth import must take
            // 102 again, giving "101,102,103" rather than "101,103,104".
            for (int i = 0; i < 3; i++)
                using (Dialogos.Fichero(ruta))
                    editor.PulsarBoton(examinar);
            // a freed position is taken again before the next one
            entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad WHERE Orden500=102");
            using (Dialogos.Fichero(ruta))
                editor.PulsarBoton(examinar);
        }
        Assert.Equal("101,102,103", Convert.ToString(entorno.Valor("SELECT GROUP_CONCAT(Orden500 ORDER BY Orden500) FROM dat_logos_publicidad")));
        // Bmp500 is stored as image file bytes, which Bitmap decodes here.
        using (var bmp500 = new Bitmap(new MemoryStream((byte[])entorno.Valor("SELECT Bmp500 FROM dat_logos_publicidad WHERE Orden500=101"))))
        {
            // fitted to 260x64 and dithered to two colours
            Assert.Equal(new Size(264, 32), bmp500.Size);
            Assert.Equal(PixelFormat.Format1bppIndexed, bmp500.PixelFormat);
        }
        // The name comes from the file name without its extension. This row is the re-import that
        // took the freed 102.
        Assert.Equal("logo", Convert.ToString(entorno.Valor("SELECT NombreLogo FROM dat_logos_publicidad WHERE Orden500=102")));
    }

    [Fact]
    public void Un_logo_importado_toma_un_IdLogo_por_encima_del_mayor_aunque_dos_tablas_lo_compartan()
    {
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_articulo");
        entorno.Ejecutar(entorno.Esquema, "INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo) VALUES (1, 1), (1, 60)");
        // The largest IdLogo across both tables is 60, held by both, so the new logo, landing at
        // 102, must get 61.
        entorno.Ejecutar(entorno.Esquema, "INSERT INTO dat_logos_publicidad (IdEmpresa, IdLogo, Orden500) VALUES (1, 60, 101)");
        string ruta = Path.Combine(Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "imagenes")).FullName, "logo2.png");
        // A blank image: only the numbering is under test.
        using (var b = new Bitmap(40, 20)) b.Save(ruta, ImageFormat.Png);
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            var editor = Programa.Campo<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(f, "gridLogos");
            using (Dialogos.Fichero(ruta))
                editor.PulsarBoton(editor.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
        }
        Assert.Equal(61, Convert.ToInt32(entorno.Valor("SELECT IdLogo FROM dat_logos_publicidad WHERE Orden500=102")));
    }

    [Fact]
    public void Una_imagen_de_color_sin_Orden500_no_hace_repetir_la_posicion_101()
    {
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        // Row 71 has no Orden500. The NULL must not make 101 look free, so the new logo goes to
        // 102.
        entorno.Ejecutar(entorno.Esquema, "INSERT INTO dat_logos_publicidad (IdEmpresa, IdLogo, Orden500, OrdenStar) VALUES (1, 70, 101, NULL), (1, 71, NULL, 3)");
        string ruta = Path.Combine(Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "imagenes")).FullName, "logo3.png");
        using (var b = new Bitmap(40, 20)) b.Save(ruta, ImageFormat.Png);
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            var editor = Programa.Campo<DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit>(f, "gridLogos");
            using (Dialogos.Fichero(ruta))
                editor.PulsarBoton(editor.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
        }
        Assert.Equal("101,102", Convert.ToString(entorno.Valor("SELECT GROUP_CONCAT(Orden500 ORDER BY Orden500) FROM dat_logos_publicidad")));
    }

    [Fact]
    public void El_clip_que_trae_el_programa_se_elige_con_un_clic_en_la_lista()
    {
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
            Programa.Pulsar(f, "btnAddClip");
            Clip c = (Clip)p.EscenaActual.LstObjetos.Single();
            // Selected so that the Demo row of the property grid acts on this clip.
            c.Seleccionado = true;
            Exception error = null;
            // the Demo row's button opens the chooser; a click on the shipped clip marks it (its frames take the mark's colour), then accept
            using (new Dialogo<FrmBuscarClip>(d =>
            {
                // Failures are kept and the chooser cancelled, so the modal loop closes and Pulsar
                // returns instead of hanging. The error is asserted afterwards.
                try
                {
                    // Each entry in the list is a PanelBorder whose first control is a Clip,
                    // tagged with the clip's name.
                    Clip barra = d.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<PanelBorder>().Select(pb => (Clip)pb.Controls[0]).Single(x => Convert.ToString(x.Tag) == "Barra");
                    // OnClick is protected, so it is raised by reflection, as a mouse click would
                    // raise it.
                    typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(barra, new object[] { EventArgs.Empty });
                    // After the click the palette holds exactly one colour besides the display
                    // blue, and that colour must be DarkRed.
                    Assert.Equal(Color.DarkRed.ToArgb(), barra.LstImagenes[0].Palette.Entries.Select(e => e.ToArgb()).Single(e => e != Publicidad.ColorPixelDisplayAzul.ToArgb()));
                    Programa.Llamar(d, "btnAceptar_Click", null, null);
                }
                catch (Exception ex) { error = ex; d.DialogResult = System.Windows.Forms.DialogResult.Cancel; }
            }))
                new Fila(c, "Demo").Pulsar();
            Assert.Null(error);
            // Accepting sets Demo to the chosen clip and loads its 4 frames. The form must still
            // be open afterwards.
            Assert.Equal("Barra", c.Demo.ToString());
            Assert.Equal(4, c.LstImagenes.Count);
            Assert.False(f.IsDisposed);
        }
    }

    [Fact]
    public void Una_carpeta_de_clips_sin_imagenes_no_impide_abrir_la_lista()
    {
        // Backslashes are turned into slashes so the path works under Mono. The random suffix
        // keeps the folder unique, and it holds no images.
        string vacia = Directory.CreateDirectory(Path.Combine(ClipManager.RUTA_CLIPS.Replace('\\', '/'), "vacio_" + Guid.NewGuid().ToString("N").Substring(0, 6))).FullName;
        try
        {
            // Building the list is enough to fill it. Barra must still be offered next to the
            // empty folder.
            using (var lista = new FrmBuscarClip())
                Assert.Contains("Barra", lista.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<PanelBorder>().Select(pb => Convert.ToString(pb.Controls[0].Tag)));
        }
        finally { Directory.Delete(vacia); }
    }

    [Fact]
    public void El_asistente_de_la_lista_de_clips_convierte_un_gif_animado_en_un_clip_nuevo()
    {
        string gif = Path.Combine(Directory.CreateDirectory(Path.Combine(entorno.Carpeta, "imagenes")).FullName, "anim.gif");
        File.WriteAllBytes(gif, Convert.FromBase64String(Gif));
        string nombre = "gif_" + Guid.NewGuid().ToString("N").Substring(0, 6);
        // The new clip's folder, named after the unique clip name. The finally block deletes it
        // even if the test fails.
        string carpeta = Path.Combine(Directory.CreateDirectory(ClipManager.RUTA_CLIPS.Replace('\\', '/')).FullName, nombre);
        // Accepts any message box the save shows.
        Programa.VigilarMensajes();
        try
        {
            using (var lista = new FrmBuscarClip())
            {
                // Shown, so the list is open and can reload after the wizard saves.
                lista.Show();
                Clip vista = null;
                // Checking btnAsistente opens the wizard. The action then picks the GIF, checks
                // that 4 frames were found, generates the preview, names the clip and saves it.
                using (new Dialogo<FrmImportarGif>(f =>
                {
                    using (Dialogos.Fichero(gif))
                        Programa.Llamar(f, "btnAbrir_Click", null, null);
                    // SpinEdit.Value is a decimal, hence 4m.
                    Assert.Equal(4m, Programa.Campo<DevExpress.XtraEditors.SpinEdit>(f, "spinEdit1").Value);
                    Programa.Llamar(f, "btnGenerar_Click", null, null);
                    vista = Programa.Campo<Clip>(f, "clip1");
                    Programa.Campo<DevExpress.XtraEditors.TextEdit>(f, "txtNombre").Text = nombre;
                    Programa.Llamar(f, "btnSave_Click", null, null);
                }))
                    Programa.Campo<DevExpress.XtraEditors.CheckButton>(lista, "btnAsistente").Checked = true;

                // the preview: each frame fitted to the display (a multiple of 8 wide) and reduced to 1 bit per pixel
                Assert.Equal(4, vista.LstImagenes.Count);
                Assert.All(vista.LstImagenes, b => Assert.Equal(PixelFormat.Format1bppIndexed, b.PixelFormat));
                // The display width is a multiple of 8, so 1-bit rows fill whole bytes.
                Assert.All(vista.LstImagenes, b => Assert.Equal(0, b.Width % 8));
                // saved as the clip's numbered frames, which the list now offers
                Assert.Equal(new[] { "001.bmp", "002.bmp", "003.bmp", "004.bmp" }, Directory.GetFiles(carpeta).Select(Path.GetFileName).OrderBy(n => n).ToArray());
                // each keeps the GIF's drawing: the black bar on white, not a blank (all white) frame
                Assert.All(Directory.GetFiles(carpeta), ruta =>
                {
                    // Counts the distinct colours over every pixel. Exactly 2 means the bar
                    // survived the reduction.
                    using (var b = new Bitmap(ruta))
                        Assert.Equal(2, Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb()).Distinct().Count());
                });
                // The saved clip appears in the list under its name, with all 4 frames.
                Clip nuevo = lista.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<PanelBorder>().Select(pb => (Clip)pb.Controls[0]).Single(c => Convert.ToString(c.Tag) == nombre);
                Assert.Equal(4, nuevo.LstImagenes.Count);
            }
        }
        finally { if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true); }
    }
}
