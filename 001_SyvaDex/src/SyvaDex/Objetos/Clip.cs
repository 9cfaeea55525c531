/*
 * An animated scene element that shows a list of bitmaps one after another on a Windows Forms
 * timer. Its frames come from the default clip resource, from a range of rows in the shared logo
 * table FrmPubliGrafica.DtLogos (matched on Orden500, image bytes in Bmp500), or from a named demo
 * clip obtained through ClipManager. Setting Estado starts or stops the timer, and each tick draws
 * the current frame, advances index and invalidates the control so OnPaintBackground repaints it.
 * DibujarObjeto copies the current frame onto a scene bitmap, and every loaded frame is recoloured
 * with Imagen.CambiarColor.
 */
using SyvaDex.Clips;
using SyvaDex.Traducciones;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SyvaDex.Objetos
{
    class Clip : Objeto
    {
        #region Atributos

        /// <summary>
        /// Surface created once in the constructor and reused by every timer tick, so ticks draw on
        /// the control outside the paint cycle.
        /// </summary>
        private Graphics graphics;

        #region Privados

        /// <summary>
        /// Holds either a demo clip name or MensajesPRISAVIA.Personalizado; CantidadLogos takes a
        /// different path depending on which it is.
        /// </summary>
        private String demo = MensajesPRISAVIA.Personalizado;
        private Timer timerAnimacion = new Timer();
        private List<Bitmap> lstImagenes = new List<Bitmap>();
        /// <summary>
        /// Current frame position, shared by the tick handler, painting, DibujarObjeto and
        /// Sombrear.
        /// </summary>
        private int index;
        /// <summary>
        /// Together with cantidadLogos this gives the Orden500 values CargarLogos asks for: start 3
        /// and count 4 load 3, 4, 5 and 6.
        /// </summary>
        private short numeroLogoInicial;
        private bool ciclico = true;
        private int cantidadLogos = 1;

        private int speed = 5;
        #endregion


        #region Propiedades

        #region Públicos

        [DisplayName("Demo"), Description("InfoDemo"), Browsable(true), Category("Varios"),
        TypeConverterAttribute(typeof(StringConverter))]
        public StringBuilder Demo
        {
            // A new StringBuilder is returned on each read, so editing it changes nothing until it
            // is assigned back.
            get { return new StringBuilder(demo); }
            set
            {
                demo = value.ToString();
                // The range is reset to start at 0 and to cover the current frame count, but no
                // frames are reloaded here.
                numeroLogoInicial = 0;
                cantidadLogos = lstImagenes.Count;
            }
        }

        [DisplayName("Repetir"), Description("InfoRepetir"), Browsable(true), Category("Varios")]
        public bool Ciclico
        {
            get { return ciclico; }
            set { ciclico = value; }
        }

        [DisplayName("NumeroLogoInicial"), Description("InfoNumeroLogoInicial"), Browsable(true), Category("Varios")]
        public short NumeroLogoInicial
        {
            get { return numeroLogoInicial; }
            set
            {
                numeroLogoInicial = value;
                // Reloads using the new start and the current count, then marks the clip as
                // custom.
                CargarLogos();
                demo = MensajesPRISAVIA.Personalizado;
            }
        }

        [DisplayName("Cantidad"), Description("InfoCantidad"), Browsable(true), Category("Varios")]
        public int CantidadLogos
        {
            get { return cantidadLogos; }
            set
            {
                // Zero or negative counts are ignored, except inside an Escena, where they throw.
                if (value > 0)
                {
                    if (demo == MensajesPRISAVIA.Personalizado)
                    {
                        cantidadLogos = value;
                        // CargarLogos may then lower cantidadLogos to the number of logos it
                        // actually found.
                        CargarLogos();
                    }
                    else
                    {
                        Clip clipDemo = ClipManager.ObtenerClip(demo);
                        // The demo frames are cut down to the first value entries and copied in.
                        // With 10 demo frames and value 4, sobrantes is 6 and entries 0 to 3
                        // remain. If value is larger than the demo frame count, sobrantes is
                        // negative and nothing changes.
                        int sobrantes = clipDemo.lstImagenes.Count - value;
                        if (sobrantes >= 0)
                        {
                            clipDemo.lstImagenes.RemoveRange(value, sobrantes);
                            lstImagenes.Clear();
                            lstImagenes.AddRange(clipDemo.lstImagenes);
                            cantidadLogos = value;
                        }
                    }
                }
                else if (Parent is Escena) throw new Exception(MensajesPRISAVIA.ErrorCantidadLogos);
            }
        }

        [DisplayName("Velocidad"), Description("InfoVelocidad"), Browsable(true), Category("Varios")]
        public int Speed
        {
            get { return speed; }
            set
            {
                // Accepts 1 to 999. The timer interval in milliseconds is speed plus
                // VelecidadEfecto.
                if (value >= 1 && value < 1000)
                {
                    speed = value;
                    timerAnimacion.Interval = value + VelecidadEfecto;
                }
                else throw new Exception(MensajesPRISAVIA.ErrorVelocidad);
            }
        }
        #endregion

        #region No Visibles

        [Browsable(false)]
        public List<Bitmap> LstImagenes
        {
            get { return lstImagenes; }
            set
            {
                lstImagenes = value;
                // Size follows the first frame's pixel size, without the Factor scaling that
                // CargarLogos applies.
                if (lstImagenes != null && lstImagenes.Count > 0) Size = lstImagenes[0].Size;
            }
        }

        [Browsable(false)]
        public override ESTADO Estado
        {
            get
            {
                return base.Estado;
            }

            set
            {
                base.Estado = value;
                // The timer starts only when there is more than one frame. A single frame is just
                // painted.
                if (value == ESTADO.ACTIVO && lstImagenes.Count > 1) timerAnimacion.Start();
                else if (value == ESTADO.INACTIVO)
                {
                    timerAnimacion.Stop();
                    // Resetting index makes the next activation begin at the first frame.
                    index = 0;
                }
            }
        }

        #endregion
        #endregion
        #endregion


        public Clip(int factor_) : base(TIPO.CLIP, factor_)
        {
            // Goes through the property so the timer interval is set from the default speed.
            Speed = speed;
            timerAnimacion.Tick += new EventHandler(timerAnimacion_Tick);
            

            lstImagenes.Add(Properties.Resources.default_clip);
            foreach (Bitmap bmpAux in lstImagenes) Imagen.CambiarColor(bmpAux);

            
            Size = lstImagenes[0].Size;
            graphics = this.CreateGraphics();
            ConfigurarGraphics(graphics);
        }
        #region Eventos

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (lstImagenes.Count > 0)
            {
                ConfigurarGraphics(e.Graphics);
                // Frames are drawn only in design mode or while not inactive, stretched to the
                // control's size.
                if (ModoDisenio || Estado != ESTADO.INACTIVO)
                {
                    e.Graphics.DrawImage(lstImagenes[index], new Rectangle(0, 0, Width, Height));
                    if (ModoDisenio) PintarIndiceObjeto(e.Graphics);
                }
            }
            else
            {
                // A cross marks a clip that has no frames.
                e.Graphics.DrawLine(boliSinImagen, 0, 0, Width, Height);
                e.Graphics.DrawLine(boliSinImagen, 0, Height, Width, 0);
            }
        }
        #endregion

        public override void DibujarObjeto(Bitmap bmp)
        {
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                ConfigurarGraphics(graphics);
                // Left and Top place the frame in the parent's coordinates on the target bitmap.
                if (lstImagenes.Count > 0) graphics.DrawImage(lstImagenes[index], new Rectangle(Left, Top, Width, Height));
            }
        }

        #region Métodos Privados

        private void timerAnimacion_Tick(object sender, EventArgs e)
        {
            graphics.Clear(Color.White);
            graphics.DrawImage(lstImagenes[index], new Rectangle(new Point(0,0), Size));
            
            ++index;
            // A cyclic clip wraps to 0 after the last frame. A non-cyclic clip with 3 frames draws
            // 0, moves to 1, draws 1, moves to 2 and stops, and Invalidate then paints frame 2.
            if (index >= lstImagenes.Count && Ciclico) index = 0;
            else if (index >= lstImagenes.Count - 1 && !Ciclico) { index = lstImagenes.Count - 1; timerAnimacion.Stop(); }

            Invalidate();
        }

        protected override void Sombrear(bool activar)
        {
            // Only the current frame is shaded or restored, and only when the clip sits in an
            // Escena.
            if (lstImagenes.Count > 0 && Parent is Escena)
            {
                if (activar) Imagen.SombrearImagen(lstImagenes[index]);
                else Imagen.CambiarColor(lstImagenes[index]);
            }
        }

        private void CargarLogos()
        {
            // If the table is missing or empty, the list stays empty and painting falls back to
            // the cross.
            lstImagenes.Clear();
            index = 0;
            if (FrmPubliGrafica.DtLogos != null && FrmPubliGrafica.DtLogos.Rows.Count > 0)
            {
                for (int i = numeroLogoInicial; i < numeroLogoInicial + cantidadLogos; ++i)
                {
                    // Numbers with no matching Orden500 row are skipped, so fewer frames than
                    // requested may load.
                    var logo = FrmPubliGrafica.DtLogos.Select(String.Format($"Orden500 = {i}"));
                    if (logo.Length > 0)
                    {
                        Bitmap bmp = new Bitmap(new MemoryStream((byte[])logo[0]["Bmp500"]));
                        Imagen.CambiarColor(bmp);
                        lstImagenes.Add(bmp);
                    }
                }

                if (lstImagenes.Count == 0)
                {
                    lstImagenes.Add(Properties.Resources.default_clip);
                }
                Size = new Size(lstImagenes[0].Width * Factor, lstImagenes[0].Height * Factor);
                // The count becomes the number of frames actually loaded.
                cantidadLogos = lstImagenes.Count;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the start without reloading frames or resetting demo, unlike the NumeroLogoInicial
        /// setter.
        /// </summary>
        public void CambiarNumeroLogoInicial(Int16 numeroLogoInicial_) { numeroLogoInicial = numeroLogoInicial_; }

        #endregion

    }
}
