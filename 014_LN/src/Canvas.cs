/*
 * Bitmap conversions for the scale printers: to 1 bit per pixel (black where the pixel is dark,
 * white elsewhere) and colour inversion. Written with LockBits, so that it runs the same on every
 * platform.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LN
{
	public static class Canvas
	{
		/// <summary>
		/// Copia la imagen a un bitmap de 1 bpp indexado (paleta negro, blanco). Un píxel es blanco
		/// cuando su brillo es mayor que 0,5.
		/// </summary>
		public static Bitmap FaqCopyTo1bpp(Bitmap img)
		{
			return CopyToBpp(img, 1);
		}

		/// <summary>
		/// Copia la imagen a un bitmap indexado de bpp bits por píxel: 1 (negro y blanco) u 8
		/// (256 grises).
		/// </summary>
		public static Bitmap CopyToBpp(Bitmap b, int bpp)
		{
			if (bpp != 1 && bpp != 8)
				throw new ArgumentException("1 or 8", "bpp");

			int w = b.Width, h = b.Height;
			Bitmap origen = new Bitmap(w, h, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(origen))
			{
				g.Clear(Color.White);
				g.DrawImage(b, new Rectangle(0, 0, w, h));
			}
			BitmapData dOrigen = origen.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			byte[] argb = new byte[dOrigen.Stride * h];
			Marshal.Copy(dOrigen.Scan0, argb, 0, argb.Length);
			int strideOrigen = dOrigen.Stride;
			origen.UnlockBits(dOrigen);
			origen.Dispose();

			PixelFormat formato = bpp == 1 ? PixelFormat.Format1bppIndexed : PixelFormat.Format8bppIndexed;
			Bitmap destino = new Bitmap(w, h, formato);
			ColorPalette paleta = destino.Palette;
			if (bpp == 1)
			{
				paleta.Entries[0] = Color.Black;
				paleta.Entries[1] = Color.White;
			}
			else
			{
				for (int i = 0; i < 256; i++)
					paleta.Entries[i] = Color.FromArgb(i, i, i);
			}
			destino.Palette = paleta;

			BitmapData dDestino = destino.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, formato);
			byte[] datos = new byte[dDestino.Stride * h];
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					int i = y * strideOrigen + x * 4;
					Color c = Color.FromArgb(argb[i + 2], argb[i + 1], argb[i]);
					if (bpp == 1)
					{
						if (c.GetBrightness() > 0.5f)
							datos[y * dDestino.Stride + (x >> 3)] |= (byte)(0x80 >> (x & 7));
					}
					else
					{
						datos[y * dDestino.Stride + x] = (byte)(c.GetBrightness() * 255);
					}
				}
			}
			Marshal.Copy(datos, 0, dDestino.Scan0, datos.Length);
			destino.UnlockBits(dDestino);
			return destino;
		}

		/// <summary>
		/// Invierte los colores de la imagen sobre ella misma (negro pasa a blanco).
		/// </summary>
		public static void InvertirColor(Bitmap b)
		{
			if (b.PixelFormat == PixelFormat.Format1bppIndexed)
			{
				BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadWrite, b.PixelFormat);
				byte[] datos = new byte[d.Stride * b.Height];
				Marshal.Copy(d.Scan0, datos, 0, datos.Length);
				for (int i = 0; i < datos.Length; i++)
					datos[i] = (byte)~datos[i];
				Marshal.Copy(datos, 0, d.Scan0, datos.Length);
				b.UnlockBits(d);
				return;
			}
			for (int y = 0; y < b.Height; y++)
			{
				for (int x = 0; x < b.Width; x++)
				{
					Color c = b.GetPixel(x, y);
					b.SetPixel(x, y, Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
				}
			}
		}
	}
}
