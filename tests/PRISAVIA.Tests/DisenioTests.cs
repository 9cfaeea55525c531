/*
 * Exercises the PRISAVIA designer FrmPubliGrafica through the Programa helpers, drawing with fonts
 * from the fixture folder. Designs are built by pressing toolbar buttons and then checked through
 * round trips: saving to .prisavia, .txt and .tx and reopening each in a fresh window, and picking
 * a template saved under Templates through FrmPlantillas. Other tests cover playback through
 * chkPlay and the limits of objects per scene and scenes per design. Dialogs are answered by
 * Dialogo<T> callbacks or by Dialogos.Fichero paths set up before the press that shows them. The
 * clip folder, the logo row and the template files that tests create are removed in finally
 * blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using SyvaDex;
using SyvaDex.Clips;
using SyvaDex.Objetos;
using Xunit;

[Collection("PRISAVIA")]
public class DisenioTests
{
    readonly Entorno entorno;
    public DisenioTests(Entorno e)
    {
        entorno = e;
        // Set once per test instance so every drawing uses the fixture's fonts.
        BRALATRA.Fonts.Fuente.PATH_FUENTES = Path.Combine(e.Carpeta, "Fonts") + Path.DirectorySeparatorChar;
    }

    /// <summary>A clip folder (Clips\name\*.bmp beside the program) with n frames.</summary>
    internal static string CrearClip(string nombre, int fotogramas)
    {
        // RUTA_CLIPS is written with backslashes; they are replaced so the path works with this
        // system's separator.
        string carpeta = Path.Combine(ClipManager.RUTA_CLIPS.Replace('\\', Path.DirectorySeparatorChar), nombre);
        Directory.CreateDirectory(carpeta);
        for (int i = 0; i < fotogramas; i++)
            using (var b = new Bitmap(16, 8))
            {
                // Frame i has a 2-px black bar at x = i*2 (0, 2, 4 for three frames), so no two
                // frames are equal.
                using (var g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, i * 2, 0, 2, 8); }
                b.Save(Path.Combine(carpeta, i + ".bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
        return carpeta;
    }

    [Fact]
    public void Un_disenio_de_escenas_con_texto_logo_clip_y_efectos_se_guarda_y_se_abre_en_los_tres_formatos()
    {
        // A random suffix keeps this clip folder from clashing with any existing one.
        string clip = CrearClip("Barra_" + Guid.NewGuid().ToString("N").Substring(0, 6), 3);
        // Stores a logo at position 150; the finally block deletes that row.
        InsertarLogo(150);
        try
        {
            using (FrmPubliGrafica f = Programa.Abrir())
            {
                Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
                Programa.Pulsar(f, "btnAddTexto");
                Texto texto = (Texto)p.EscenaActual.LstObjetos.Single();
                texto.Letras = "OFERTA";
                texto.Efecto = Objeto.EFECTO.SCROLL_IZQUIERDO;
                p.EscenaActual.EfectoEntrada = Escena.EFECTO_ENTRADA.PERSIANA;
                Programa.Pulsar(f, "btnAddLogo");
                Imagen logo = p.EscenaActual.LstObjetos.OfType<Imagen>().Single();
                // the logo row's picker offers the stored logos
                new Fila(logo, "NumeroLogo", lista => Fila.Elegir((System.Windows.Forms.ListBox)lista.Controls[0], "150")).Pulsar();
                // Checked again after each reopen, together with the 16x8 size of the stored logo.
                logo.Left = 120;
                Assert.Equal(new Size(16, 8), logo.Bmp.Size);

                Programa.Pulsar(f, "btnAniadirEscena");
                Programa.Pulsar(f, "btnAddClip");
                Clip c = (Clip)p.EscenaActual.LstObjetos.Single();
                // Speed 250 has to survive the save and reopen.
                c.Speed = 250;
                c.Seleccionado = true;
                // Selects the panel whose first control's Tag equals the clip folder name, then
                // accepts.
                using (new Dialogo<FrmBuscarClip>(d =>
                {
                    foreach (PanelBorder pb in d.Controls.Find("flowLayoutPanel1", true)[0].Controls)
                        if (Convert.ToString(pb.Controls[0].Tag) == Path.GetFileName(clip)) pb.Seleccionado = true;
                    Programa.Llamar(d, "btnAceptar_Click", null, null);
                }))
                    new Fila(c, "Demo").Pulsar();
                // The three frames written by CrearClip.
                Assert.Equal(3, c.LstImagenes.Count);
                Assert.Equal(2, p.LstEscenas.Count);

                foreach (string ext in new[] { ".prisavia", ".txt", ".tx" })
                {
                    // the first save asks for a name, as Save As does
                    string ruta = Path.Combine(entorno.Carpeta, "disenio" + ext);
                    using (Dialogos.Fichero(ruta))
                        Programa.Pulsar(f, ext == ".prisavia" ? "btnGuardar" : "mnuGuardarComo");
                    Assert.Equal(ruta, p.Path);
                    // All three formats start their first line with 00PG00B.
                    Assert.StartsWith("00PG00B", File.ReadLines(ruta).First());

                    using (FrmPubliGrafica g = Programa.Abrir())
                    {
                        // The count taken here lets the check below see only the messages raised
                        // by opening.
                        int mensajes = Programa.Mensajes.Count;
                        using (Dialogos.Fichero(ruta))
                            Programa.Pulsar(g, "btnAbrir");
                        // the new window's own design was never saved: it warns before it is replaced
                        Assert.Equal(new[] { SyvaDex.Traducciones.MensajesPRISAVIA.SePerderanCambios }, Programa.Mensajes.Skip(mensajes).ToArray());
                        Publicidad q = Programa.Campo<Publicidad>(g, "publicidad1");
                        Assert.Equal(2, q.LstEscenas.Count);
                        Texto t = q.LstEscenas[0].LstObjetos.OfType<Texto>().Single();
                        Assert.Equal("OFERTA", t.Letras);
                        Assert.Equal(Objeto.EFECTO.SCROLL_IZQUIERDO, t.Efecto);
                        Assert.Equal(Escena.EFECTO_ENTRADA.PERSIANA, q.LstEscenas[0].EfectoEntrada);
                        Imagen l = q.LstEscenas[0].LstObjetos.OfType<Imagen>().Single();
                        Assert.Equal(new Size(16, 8), l.Bmp.Size);
                        // Left 120 was set on the logo before saving.
                        Assert.Equal(120, l.Left);
                        Clip d = (Clip)q.LstEscenas[1].LstObjetos.Single();
                        Assert.Equal(3, d.LstImagenes.Count);
                        Assert.Equal(250, d.Speed);
                    }
                }
            }
        }
        finally
        {
            // Cleanup runs even when an assert fails, so later runs don't find this clip or logo
            // 150.
            Directory.Delete(clip, true);
            entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad WHERE Orden500=150");
        }
    }

    /// <summary>A 16x8 one-bit logo at position n of dat_logos_publicidad, as the logo import stores one.</summary>
    void InsertarLogo(int n)
    {
        var ms = new MemoryStream();
        using (var b = new Bitmap(16, 8))
        {
            using (var g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 0, 0, 8, 8); }
            LN.Canvas.CopyToBpp(b, 1).Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        using (var c = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
        {
            c.Open();
            // The 16 and 8 match the bitmap; the BMP bytes are passed as a parameter.
            var cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO dat_logos_publicidad (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Orden500, Bmp500, Ancho500, Alto500) " +
                "VALUES (1, 950, 4, 'logo', @n, @b, 16, 8)", c);
            cmd.Parameters.AddWithValue("@n", n);
            cmd.Parameters.AddWithValue("@b", ms.ToArray());
            cmd.ExecuteNonQuery();
        }
    }

    [Fact]
    public void El_asistente_abre_el_disenio_de_la_plantilla_elegida()
    {
        // Templates are read from this folder beside the program.
        string plantillas = System.Windows.Forms.Application.StartupPath + "/Templates";
        Directory.CreateDirectory(plantillas);
        string plantilla = Path.Combine(plantillas, "oferta_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
        try
        {
            using (FrmPubliGrafica f = Programa.Abrir())
            {
                Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
                Programa.Pulsar(f, "btnAddTexto");
                ((Texto)p.EscenaActual.LstObjetos.Single()).Letras = "PLANTILLA";
                Programa.Pulsar(f, "btnAniadirEscena");
                // Saved directly, so no file dialog is shown.
                p.Save(plantilla);
            }
            using (FrmPubliGrafica f = Programa.Abrir())
            {
                using (new Dialogo<FrmPlantillas>(d =>
                {
                    foreach (System.Windows.Forms.Control pb in d.Controls.Find("flowLayoutPanel1", true)[0].Controls)
                        if (((Publicidad)pb.Tag).Path.Replace('\\', '/').EndsWith(Path.GetFileName(plantilla)))
                            ((DevExpress.XtraEditors.CheckEdit)pb.Controls["chk"]).Checked = true;
                    Programa.Llamar(d, "btnAceptar_Click", null, null);
                }))
                    Programa.Pulsar(f, "mnuWizard");
                Publicidad q = Programa.Campo<Publicidad>(f, "publicidad1");
                // The opened design is the template's: two scenes, with the text in the first.
                Assert.Equal(2, q.LstEscenas.Count);
                Assert.Equal("PLANTILLA", ((Texto)q.LstEscenas[0].LstObjetos.Single()).Letras);
            }
        }
        finally { File.Delete(plantilla); }
    }

    [Fact]
    public void Las_flechas_de_la_lista_de_plantillas_avanzan_y_retroceden_una_pagina()
    {
        string plantillas = System.Windows.Forms.Application.StartupPath + "/Templates";
        Directory.CreateDirectory(plantillas);
        // Twelve saved templates give the list something to page through.
        var rutas = Enumerable.Range(0, 12).Select(i => Path.Combine(plantillas, "lista_" + i + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt")).ToList();
        try
        {
            using (FrmPubliGrafica f = Programa.Abrir())
            {
                Programa.Pulsar(f, "btnAddTexto");
                foreach (string ruta in rutas) Programa.Campo<Publicidad>(f, "publicidad1").Save(ruta);
            }
            using (var d = new FrmPlantillas())
            {
                d.Show();
                var barra = ((System.Windows.Forms.FlowLayoutPanel)d.Controls.Find("flowLayoutPanel1", true)[0]).VerticalScroll;
                Programa.Llamar(d, "btnAbajo_Click", null, null);
                // One press down moves the scroll bar by one LargeChange; one press up returns it
                // to 0.
                Assert.Equal(barra.LargeChange, barra.Value);
                Programa.Llamar(d, "btnArriba_Click", null, null);
                Assert.Equal(0, barra.Value);
            }
        }
        finally { rutas.ForEach(File.Delete); }
    }

    [Fact]
    public void Reproducir_pasa_por_las_escenas_con_sus_efectos_y_al_parar_acaba_tras_la_escena_en_curso()
    {
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
            Programa.Pulsar(f, "btnAddTexto");
            Texto texto = (Texto)p.EscenaActual.LstObjetos.Single();
            texto.Letras = "HOLA";
            texto.Efecto = Objeto.EFECTO.SCROLL_DERECHO;
            // Places the text 12 px from the scene's right edge and keeps that value in izquierda.
            int izquierda = texto.Left = p.EscenaActual.Width - texto.Width - 12;
            Escena primera = p.EscenaActual;
            primera.EfectoEntrada = Escena.EFECTO_ENTRADA.PERSIANA;
            // Both scenes get Tiempo 1.
            primera.Tiempo = 1;
            Programa.Pulsar(f, "btnAniadirEscena");
            Programa.Pulsar(f, "btnAddTexto");
            p.EscenaActual.Tiempo = 1;

            var escenas = new System.Collections.Generic.List<Escena>();
            var posiciones = new System.Collections.Generic.List<int>();
            // Logs each scene as it becomes current; the LocationChanged handler below logs the
            // text's positions during its scroll.
            p.EscenaActualChange += (s, e) => escenas.Add(p.EscenaActual);
            texto.LocationChanged += (s, e) => posiciones.Add(texto.Left);
            var reproducir = Programa.Campo<DevExpress.XtraBars.BarCheckItem>(f, "chkPlay");

            reproducir.PerformClick();   // plays to the end before it returns

            // Every scene was shown once, in list order.
            Assert.Equal(p.LstEscenas, escenas);
            // the text scrolled in from the right edge to its place
            Assert.Contains(posiciones, x => x > izquierda);
            // After scrolling, the text is back at the place it was given.
            Assert.Equal(izquierda, texto.Left);
            Assert.False(reproducir.Checked);
            Assert.Equal(SyvaDex.Traducciones.MensajesPRISAVIA.Reproducir, reproducir.Caption);
            // Unchecked, with the Reproducir caption and design mode restored.
            Assert.True(p.ModoDisenio);

            // stopping during the first scene ends the run after it
            escenas.Clear();
            // This handler is added after the one that logs scenes, so on the first change the
            // list already holds one scene and the stop is pressed during the first scene.
            EventHandler parar = (s, e) => { if (escenas.Count == 1) reproducir.PerformClick(); };
            p.EscenaActualChange += new Publicidad.SceneChangedEventHandler(parar);
            reproducir.PerformClick();
            // Only the first scene was shown, and the button is left unchecked and usable.
            Assert.Equal(new[] { primera }, escenas);
            Assert.False(reproducir.Checked);
            Assert.True(reproducir.Enabled);
            Assert.True(p.ModoDisenio);
        }
    }

    [Fact]
    public void Una_escena_con_un_clip_sin_logos_se_reproduce()
    {
        // Removes every stored logo, so the clip has no frame to load.
        entorno.Ejecutar(entorno.Esquema, "DELETE FROM dat_logos_publicidad");
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
            Programa.Pulsar(f, "btnAddClip");
            Clip c = (Clip)p.EscenaActual.LstObjetos.Single();
            // no logo stored: the clip has no frame and shows its cross
            c.NumeroLogoInicial = 101;
            Assert.Empty(c.LstImagenes);
            p.EscenaActual.Tiempo = 1;
            int fotogramas = 0;
            // Counts each non-null background image set during playback as a drawn frame.
            p.EscenaActual.BackgroundImageChanged += (s, e) => { if (p.EscenaActual.BackgroundImage != null) fotogramas++; };

            Programa.Campo<DevExpress.XtraBars.BarCheckItem>(f, "chkPlay").PerformClick();

            // Even with no frames, playback draws something.
            Assert.NotEqual(0, fotogramas);
        }
    }

    [Fact]
    public void Una_escena_admite_8_objetos_y_el_disenio_32_escenas_y_pasado_el_limite_se_avisa()
    {
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Publicidad p = Programa.Campo<Publicidad>(f, "publicidad1");
            int mensajes = Programa.Mensajes.Count;
            // Nine presses cycle text, logo and clip; the ninth exceeds 8 objects and is refused
            // with ErrorMaxObjetos.
            for (int i = 0; i < 9; i++) Programa.Pulsar(f, i % 3 == 0 ? "btnAddTexto" : i % 3 == 1 ? "btnAddLogo" : "btnAddClip");
            Assert.Equal(8, p.EscenaActual.LstObjetos.Count);
            while (p.LstEscenas.Count < 32) Programa.Pulsar(f, "btnAniadirEscena");
            Programa.Pulsar(f, "btnAniadirEscena");
            Assert.Equal(32, p.LstEscenas.Count);
            // The scene strip holds one control per scene, so it also stays at 32.
            Assert.Equal(32, Programa.Campo<System.Windows.Forms.FlowLayoutPanel>(f, "flpEscenas").Controls.Count);
            // Exactly these two messages, in this order, since the count was taken.
            Assert.Equal(new[] { SyvaDex.Traducciones.MensajesPRISAVIA.ErrorMaxObjetos, SyvaDex.Traducciones.MensajesPRISAVIA.ErrorMaxEscenas }, Programa.Mensajes.Skip(mensajes).ToArray());
        }
    }
}
