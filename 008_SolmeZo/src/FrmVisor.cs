/*
 * Borderless floating window that shows one image (a logo, an article photo) next to the mouse
 * while it moves over an image cell of a list. Callers set Bmp, place it with Left/Top and call
 * Show or Refresh; the window sizes itself to the image and never takes the focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolmeZo
{
    public class FrmVisor : Form
    {
        private readonly PictureBox picImagen;

        public FrmVisor()
        {
            picImagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
            Controls.Add(picImagen);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = new Size(120, 120);
        }

        /// <summary>
        /// Imagen mostrada; el visor toma su tamaño (como mucho un tercio de la pantalla).
        /// </summary>
        public Bitmap Bmp
        {
            get { return picImagen.Image as Bitmap; }
            set
            {
                picImagen.Image = value;
                if (value != null)
                {
                    Rectangle pantalla = Screen.PrimaryScreen.Bounds;
                    Size = new Size(System.Math.Min(value.Width + 2, pantalla.Width / 3), System.Math.Min(value.Height + 2, pantalla.Height / 3));
                }
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
