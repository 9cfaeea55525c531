/*
 * A static scene element that shows one logo bitmap, plus the shared palette helpers that Clip
 * also uses. NumeroLogo picks a row from FrmPubliGrafica.DtLogos by Orden500 and sizes the control
 * to the bitmap times Factor. Painting stretches the bitmap to the control, and DibujarObjeto
 * renders it at the control's bounds onto a scene bitmap. SombrearImagen and CambiarColor rewrite
 * the palette of 1bpp bitmaps to give a shaded or a display-coloured look.
 */
using SyvaDex.Traducciones;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace SyvaDex.Objetos
{
    class Imagen : Objeto
    {

        #region Atributos
        #region Privados
        short numeroLogo = 0;
        Bitmap bmp;
        #endregion

        #region Públicos
        [DisplayName("NumeroLogo"), Description("InfoNumeroLogo"), Browsable(true), Category("Varios")]
        public short NumeroLogo
        {
            get { return numeroLogo; }
            set
            {
                numeroLogo = value;
                CargarLogo();
                // CargarLogo leaves the size unscaled, and this line then applies Factor: with
                // Factor 2, an 8x4 logo becomes 16x8. If no row matches, the previous bitmap is
                // kept and resized again.
                Size = new Size(bmp.Width * Factor, bmp.Height * Factor);
            }
        }

        [Browsable(false)]
        public Bitmap Bmp
        {
            get { return bmp; }
            set
            {
                bmp = value;
                // value must not be null, because its Width is read here.
                Size = new Size(bmp.Width * Factor, bmp.Height * Factor);
            }
        }
        #endregion


        #endregion

        #region Métodos
        #region Públicos
        public Imagen(int factor_) : base(TIPO.IMAGEN, factor_)
        {
            bmp = Properties.Resources.default_image;
            Size = bmp.Size;
            // The default image keeps its unscaled size, but it is recoloured to the display
            // palette.
            CambiarColor(bmp);
        }
        #endregion

        #region No públicos
        #region Métodos Protegidos
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (bmp != null)
            {
                ConfigurarGraphics(e.Graphics);
                if (ModoDisenio || Estado != ESTADO.INACTIVO)
                {
                    e.Graphics.DrawImage(bmp, new Rectangle(0, 0, Width, Height));
                }
                if (ModoDisenio) PintarIndiceObjeto(e.Graphics);
            }
            else
            {
                e.Graphics.DrawLine(boliSinImagen, 0, 0, Width, Height);
                e.Graphics.DrawLine(boliSinImagen, 0, Height, Width, 0);
            }
        }
        #endregion
        #endregion

        #endregion

        public override void DibujarObjeto(Bitmap bmp)
        {
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                ConfigurarGraphics(graphics);
                // this.bmp is the logo, and the parameter is the target. Bounds is in the parent's
                // coordinates.
                graphics.DrawImage(this.bmp, this.Bounds);
            }
        }
        #region MétodosPrivados


        protected override void Sombrear(bool activar)
        {
            // Shading replaces palette entry 0 with the shadow colour, and removing it reapplies
            // the display colours.
            if (activar) SombrearImagen(bmp);
            else CambiarColor(bmp);
        }

       public static void SombrearImagen(Bitmap bmp)
        {
            // Only 1bpp indexed bitmaps change; other formats are left as they are.
            if (bmp.PixelFormat == PixelFormat.Format1bppIndexed)
            {
                var auxPalette = bmp.Palette;
                auxPalette.Entries[0] = Publicidad.ColorSombra;
                // Bitmap.Palette returns a copy, so the edited palette must be assigned back to
                // take effect.
                bmp.Palette = auxPalette;
            }
        }

        public static void CambiarColor(Bitmap bmp)
        {
            if (bmp.PixelFormat == PixelFormat.Format1bppIndexed)
            {
                var auxPalette = bmp.Palette;
                var argbBlanco = Color.White.ToArgb();
                var argbColorPrimerPixel = auxPalette.Entries[0].ToArgb();
                // If entry 0 is white, it gets the display colour and entry 1 the pixel colour;
                // otherwise the two are swapped. Either way the white entry becomes the display
                // colour and the other the pixel colour.
                if (argbColorPrimerPixel.Equals(argbBlanco)
                    || auxPalette.Entries[1].ToArgb().Equals(Publicidad.ColorPixelDisplayAzul.ToArgb()))
                {
                    auxPalette.Entries[0] = Publicidad.ColorDisplayAzul;
                    auxPalette.Entries[1] = Publicidad.ColorPixelDisplayAzul;
                }
                else
                {
                    auxPalette.Entries[1] = Publicidad.ColorDisplayAzul;
                    auxPalette.Entries[0] = Publicidad.ColorPixelDisplayAzul;
                }
                bmp.Palette = auxPalette;
            }
        }

        /// <summary>
        /// Stores the number without loading a logo or resizing.
        /// </summary>
        public void CambiarNumeroLogo(Int16 numeroLogo_) { numeroLogo = numeroLogo_; }

        private void CargarLogo()
        {
            // With no table or no matching row, the bitmap and size stay as they were.
            if (FrmPubliGrafica.DtLogos != null && FrmPubliGrafica.DtLogos.Rows.Count > 0)
            {
                var logo = FrmPubliGrafica.DtLogos.Select(String.Format($"Orden500 = {numeroLogo}"));
                if (logo.Length > 0)
                {
                    MemoryStream ms = new MemoryStream((byte[])logo[0]["Bmp500"]);
                    bmp = new Bitmap(ms);
                    Size = bmp.Size;
                    Invalidate();
                }
            }
        }
        #endregion
    }
}
