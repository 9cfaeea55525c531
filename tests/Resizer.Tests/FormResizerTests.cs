/*
 * Drives FormResizer through BeginInit/EndInit on forms built in code, giving it a real size
 * relative to the primary screen so the scale is known. A real size twice the screen halves sizes
 * and fonts, and one equal to the screen changes nothing. The later tests check that shared or
 * inherited things are scaled only once: a parent's font, one ImageList in two trees, or a control
 * put back in its parent.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resizer;
using Xunit;

public class FormResizerTests
{
    static Form Redimensionar(Size tamanioReal, out Label etiqueta)
    {
        var form = new Form { Size = new Size(400, 300), Font = new Font(FontFamily.GenericSansSerif, 16f) };
        etiqueta = new Label { Text = "Peso", Font = new Font(FontFamily.GenericSansSerif, 16f) };
        form.Controls.Add(etiqueta);
        // Resizing happens at EndInit. The minimum of 6 stays below the 8-point fonts these tests
        // expect, so it never applies here.
        var resizer = new FormResizer { FormRedimensionar = form, TamanioReal = tamanioReal, TamanioMinimoFuente = 6 };
        resizer.BeginInit();
        resizer.EndInit();
        return form;
    }

    [Fact]
    public void Un_formulario_mayor_que_la_pantalla_se_reduce_con_sus_fuentes()
    {
        Size pantalla = Screen.PrimaryScreen.Bounds.Size;
        using (Form form = Redimensionar(new Size(pantalla.Width * 2, pantalla.Height * 2), out Label etiqueta))
        {
            // A real size twice the screen halves the form: 400 x 300 becomes 200 x 150.
            Assert.Equal(new Size(200, 150), form.Size);
            Assert.True(etiqueta.Font.Size < 16f);
        }
    }

    [Fact]
    public void Un_formulario_que_cabe_se_deja_igual()
    {
        using (Form form = Redimensionar(Screen.PrimaryScreen.Bounds.Size, out Label etiqueta))
        {
            Assert.Equal(new Size(400, 300), form.Size);
            Assert.Equal(16f, etiqueta.Font.Size);
        }
    }

    static void Reducir(Form form)
    {
        Size pantalla = Screen.PrimaryScreen.Bounds.Size;
        var resizer = new FormResizer { FormRedimensionar = form, TamanioReal = new Size(pantalla.Width * 2, pantalla.Height * 2), TamanioMinimoFuente = 6 };
        resizer.BeginInit();
        resizer.EndInit();
    }

    [Fact]
    public void Una_etiqueta_que_hereda_la_fuente_de_su_grupo_se_reduce_una_sola_vez()
    {
        using (var form = new Form { Size = new Size(400, 300) })
        {
            var grupo = new GroupBox { Font = new Font(FontFamily.GenericSansSerif, 16f) };
            var etiqueta = new Label { Text = "Peso" };
            grupo.Controls.Add(etiqueta);
            form.Controls.Add(grupo);
            Reducir(form);
            // The label sets no font of its own, so 8 rather than 4 shows that it took the halved
            // group font and was not halved again.
            Assert.Equal(8f, grupo.Font.Size);
            Assert.Equal(8f, etiqueta.Font.Size);
        }
    }

    [Fact]
    public void Dos_arboles_con_la_misma_lista_de_iconos_la_reducen_una_vez_y_conservan_sus_claves()
    {
        var iconos = new ImageList { ImageSize = new Size(32, 32) };
        iconos.Images.Add("balanza", new Bitmap(32, 32));
        iconos.Images.Add("tienda", new Bitmap(32, 32));
        using (var form = new Form { Size = new Size(400, 300) })
        {
            form.Controls.Add(new TreeView { ImageList = iconos });
            form.Controls.Add(new TreeView { ImageList = iconos });
            Reducir(form);
            // 32 halved once is 16, where a second pass for the other tree would give 8. Resizing
            // must also keep the image keys in order.
            Assert.Equal(new Size(16, 16), iconos.ImageSize);
            Assert.Equal(new[] { "balanza", "tienda" }, iconos.Images.Keys.Cast<string>());
        }
    }

    [Fact]
    public void Un_control_quitado_y_vuelto_a_poner_no_se_reduce_otra_vez()
    {
        using (var form = new Form { Size = new Size(400, 300) })
        {
            var panel = new GroupBox { Size = new Size(200, 100) };
            var etiqueta = new Label { Size = new Size(100, 40), Font = new Font(FontFamily.GenericSansSerif, 16f) };
            panel.Controls.Add(etiqueta);
            form.Controls.Add(panel);
            Reducir(form);
            panel.Controls.Remove(etiqueta);
            panel.Controls.Add(etiqueta);
            // After the halving the label is 50 x 20 at 8 points, and re-adding it must not halve
            // it again to 25 x 10.
            Assert.Equal(new Size(50, 20), etiqueta.Size);
            Assert.Equal(8f, etiqueta.Font.Size);
        }
    }
}
