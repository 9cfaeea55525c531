/*
 * Tests MoveGraphLibrary's Mover on one framed label. Preparar builds and shows a form with a
 * 400x300 panel, puts a 54x54 label at (50,50) with a minimum size of 20 and a maximum of 250,
 * wraps it in a FramedControl and registers that frame with a Mover bound to the form. The form is
 * kept in a field so Dispose frees it after each test. Each test catches a point near the frame,
 * moves it and releases it, then checks the label's bounds or the Mover's list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MoveGraphLibrary;
using Xunit;

public class MoverTests : IDisposable
{
    Form form;
    public void Dispose() => form.Dispose();

    /// <summary>Una etiqueta de 54 x 54 en (50, 50) dentro de un panel, enmarcada como en el editor de teclados</summary>
    Mover Preparar(out Label etiqueta, out FramedControl marco)
    {
        form = new Form();
        Panel panel = new Panel { Size = new Size(400, 300) };
        form.Controls.Add(panel);
        etiqueta = new Label { AutoSize = false, Location = new Point(50, 50), Size = new Size(54, 54),
                               MinimumSize = new Size(20, 20), MaximumSize = new Size(250, 250) };
        panel.Controls.Add(etiqueta);
        form.Show();
        marco = new FramedControl(etiqueta, true, 5, 6);
        // The label's Tag points back to its frame.
        etiqueta.Tag = marco;
        Mover mover = new Mover(form);
        mover.Add(marco, false);
        return mover;
    }

    [Fact]
    public void Coge_por_el_marco_mueve_la_etiqueta_y_la_suelta()
    {
        Label lbl; FramedControl fc;
        Mover mover = Preparar(out lbl, out fc);

        Assert.True(mover.Catch(new Point(46, 55)));      // lado izquierdo del marco, fuera del tramo central
        Assert.True(mover.Move(new Point(66, 85)));
        // Caught at (46,55) and moved to (66,85), the point shifts by (20,30), so the label goes
        // from (50,50) to (70,80).
        Assert.Equal(new Point(70, 80), lbl.Location);
        Assert.Equal(new Size(54, 54), lbl.Size);
        Assert.True(mover.Release());
        // After Release, Move reports nothing caught and the label stays where it was.
        Assert.False(mover.Move(new Point(100, 100)));
        Assert.Equal(new Point(70, 80), lbl.Location);
    }

    [Fact]
    public void El_tramo_central_de_un_lado_redimensiona_dentro_de_los_limites_del_control()
    {
        Label lbl; FramedControl fc;
        Mover mover = Preparar(out lbl, out fc);

        Assert.True(mover.Catch(new Point(109, 77)));     // centro del lado derecho
        mover.Move(new Point(409, 77));
        // Dragging the right edge 300 px would give a width of 354; it is held at MaximumSize 250
        // while the left side stays at 50.
        Assert.Equal(new Size(250, 54), lbl.Size);        // MaximumSize
        Assert.Equal(new Point(50, 50), lbl.Location);
        mover.Release();

        Assert.True(mover.Catch(new Point(175, 45)));     // centro del lado superior: el borde inferior queda fijo
        mover.Move(new Point(175, 75));
        // The label now spans x 50 to 300, so x 175 is the centre of the top side, and y 45 lies
        // above its top at 50. Moving down 30 sets the top to 80 while the bottom stays at 104,
        // which leaves a height of 24.
        Assert.Equal(new Rectangle(50, 80, 250, 24), lbl.Bounds);
    }

    [Fact]
    public void No_coge_un_objeto_desactivado_ni_un_punto_sobre_el_control_o_lejos_del_marco()
    {
        Label lbl; FramedControl fc;
        Mover mover = Preparar(out lbl, out fc);

        // (70,70) lies inside the label itself, and (30,30) is too far outside the frame to catch.
        Assert.False(mover.Catch(new Point(70, 70)));
        Assert.False(mover.Catch(new Point(30, 30)));
        // Deactivating the object stops Catch even on a frame point that caught before.
        mover.ObtenerMovable(fc).Activated = false;
        Assert.False(mover.Catch(new Point(46, 55)));

        // Removing the only entry empties the Mover, and a later lookup for the frame returns
        // null.
        mover.RemoveAt(0);
        Assert.Equal(0, mover.Count);
        Assert.Null(mover.ObtenerMovable(fc));
    }
}
