/*
 * A control with a frame around it, through which a Mover drags the control: the frame lies
 * `espacio` pixels outside the control's bounds and is caught within half of `anchura` on either
 * side of its line, outside the control itself. A resizable frame changes the control's width by
 * the middle part (3/8 to 5/8, dashed when drawn) of its left and right sides and its height by
 * the middle part of its top and bottom; any other point of the frame moves the control. Bounds
 * are in the coordinates of the control's parent, the surface the Mover works on. The control's
 * MinimumSize and MaximumSize limit resizing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MoveGraphLibrary
{
    public class FramedControl
    {
        /// <summary>Qué hace el arrastre del punto cogido</summary>
        internal enum Zona { Ninguna, Mover, Izquierda, Derecha, Arriba, Abajo }

        readonly Control control;
        readonly bool redimensionable;
        readonly int espacio;
        readonly int anchura;

        /// <param name="control">Control que se enmarca</param>
        /// <param name="bResize">El control se puede redimensionar por el marco</param>
        /// <param name="espacio">Separación entre el control y la línea del marco</param>
        /// <param name="anchura">Anchura de la franja sensible del marco</param>
        public FramedControl(Control control, bool bResize, int espacio, int anchura)
        {
            this.control = control;
            this.redimensionable = bResize;
            this.espacio = espacio;
            this.anchura = anchura;
        }

        public Control Control
        {
            get { return control; }
        }

        public Resizing Resizing
        {
            get { return redimensionable ? Resizing.Any : Resizing.None; }
        }

        /// <summary>Rectángulo de la línea del marco</summary>
        public Rectangle Frame
        {
            get
            {
                Rectangle rc = control.Bounds;
                rc.Inflate(espacio, espacio);
                return rc;
            }
        }

        /// <summary>Zona del marco bajo el punto (Ninguna fuera del marco o sobre el control)</summary>
        internal Zona ZonaEn(Point pt)
        {
            if (!control.Visible) return Zona.Ninguna;
            Rectangle exterior = Frame;
            int medio = Math.Max(1, anchura / 2);
            exterior.Inflate(medio, medio);
            if (!exterior.Contains(pt) || control.Bounds.Contains(pt)) return Zona.Ninguna;
            if (!redimensionable) return Zona.Mover;

            Rectangle rc = Frame;
            bool enTramoX = pt.X >= rc.Left + rc.Width * 3 / 8 && pt.X <= rc.Left + rc.Width * 5 / 8;
            bool enTramoY = pt.Y >= rc.Top + rc.Height * 3 / 8 && pt.Y <= rc.Top + rc.Height * 5 / 8;
            if (enTramoY && Math.Abs(pt.X - rc.Left) <= medio) return Zona.Izquierda;
            if (enTramoY && Math.Abs(pt.X - rc.Right) <= medio) return Zona.Derecha;
            if (enTramoX && Math.Abs(pt.Y - rc.Top) <= medio) return Zona.Arriba;
            if (enTramoX && Math.Abs(pt.Y - rc.Bottom) <= medio) return Zona.Abajo;
            return Zona.Mover;
        }

        /// <summary>Aplica al control un arrastre de dx, dy por la zona dada</summary>
        internal void Arrastrar(Zona zona, int dx, int dy)
        {
            Rectangle rc = control.Bounds;
            switch (zona)
            {
                case Zona.Mover:
                    control.Location = new Point(rc.X + dx, rc.Y + dy);
                    break;
                case Zona.Derecha:
                    control.Width = rc.Width + dx;
                    break;
                case Zona.Abajo:
                    control.Height = rc.Height + dy;
                    break;
                case Zona.Izquierda:
                    // El borde derecho queda fijo; el ancho lo limitan MinimumSize y MaximumSize.
                    control.Width = rc.Width - dx;
                    control.Left = rc.Right - control.Width;
                    break;
                case Zona.Arriba:
                    control.Height = rc.Height - dy;
                    control.Top = rc.Bottom - control.Height;
                    break;
            }
        }

        /// <summary>Dibuja el marco; los tramos por los que se redimensiona, discontinuos</summary>
        public void Draw(Graphics grfx, Color color)
        {
            if (!control.Visible) return;
            using (Pen pen = new Pen(color))
            {
                Auxi_Drawing.ResizableFrame(grfx, pen, Frame, Resizing);
            }
        }
    }
}
