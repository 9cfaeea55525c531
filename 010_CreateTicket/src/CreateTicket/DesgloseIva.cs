/*
 * Renders the VAT breakdown from the Iva table into a bitmap that the caller owns. CargarValores
 * copies every cell into a string grid and, when the table has more than four columns, counts the
 * rows whose column 3 is "0". It sizes the image from that count, paints the background and picks
 * a painter: PintarDesgloseConRE for tables wider than four columns, PintarDesglose otherwise.
 * Like the payment breakdown, it returns how much the element's height changed, which is negative
 * when the element collapses.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data;

namespace CreateTicket
{
	/// <summary>
	/// Summary description for DesgloseIva.
	/// </summary>
	class DesgloseIva
	{
		private string[,] lineas;
		private int width;
		private int height;
		private Font fuente;
		private string formatoMoneda;
		/// <summary>
		/// Suffixes drawn after the formatted rates. PintarDesglose also measures the VAT suffix
		/// when it sizes its first column.
		/// </summary>
		private string textoPorcentajeIva = string.Empty;
		private string textoPorcentajeRE = string.Empty;

		//********************************************************************************/
		// Constructor de la clase
		//********************************************************************************/
		public DesgloseIva(string textoPorcentajeIva_, string textoPorcentajeRE_, string formatoMoneda_)
		{
			this.width = Int32.MinValue;
			this.height = Int32.MinValue;
			this.fuente = SystemFonts.DefaultFont;
			this.textoPorcentajeIva = textoPorcentajeIva_;
			this.textoPorcentajeRE = textoPorcentajeRE_;
			this.formatoMoneda = formatoMoneda_;
		}

		//********************************************************************************/
		// Carga el desglose de IVA en memoria
		//********************************************************************************/
		public float CargarValores(DataSet dsDatos, Elemento elemento, out Bitmap bmDesglose)
		{
			float f = 0;

			if(dsDatos.Tables.Contains("Iva") && dsDatos.Tables["Iva"].Rows.Count > 0)
			{
				// The grid takes the table's shape, and the painters read it as 4 columns or, with
				// surcharge, as 6.
				this.lineas = new string[dsDatos.Tables["Iva"].Rows.Count, dsDatos.Tables["Iva"].Columns.Count];

				int j = 0;
				int k = 0;
				int z = 0;
				foreach(DataRow dr in dsDatos.Tables["Iva"].Rows)
				{
					foreach(DataColumn dc in dsDatos.Tables["Iva"].Columns)
					{
						// This applies only in the wide layout: a row whose column 3 text is
						// exactly "0" is drawn on one line instead of two, so it is counted to
						// take one line off the height.
						if((dsDatos.Tables["Iva"].Columns.Count > 4) && (k == 3) && (Convert.ToString(dr[dc]) == "0"))
						{
							z++;
						}
						this.lineas[j, k] = Convert.ToString(dr[dc]);
						k++;
					}
					k = 0;
					j++;
				}

				this.width = elemento.width - 1;
				this.height = elemento.height - 1;
				if(this.fuente != null)
				{
					this.fuente.Dispose();
				}
				this.fuente = new Font(elemento.fontName, elemento.fontSize, (System.Drawing.FontStyle)elemento.fontStyle);

				// Lines = rows × 2 − z in the wide layout and rows otherwise, multiplied by the
				// font height. Example: 3 rows, one of
				// them with column 3 "0", and font height 15 give (6 − 1) × 15 = 75. With
				// auto-growth and element height 60, f = 75 − 60 = 15 and the bitmap is 59 + 15 =
				// 74 high.
				f = ((this.lineas.Length / dsDatos.Tables["Iva"].Columns.Count) * (dsDatos.Tables["Iva"].Columns.Count > 4 ? 2 : 1) - z) * this.fuente.Height;
				if(elemento.autoExtensible)
				{
					f -= (this.height + 1);
				}
				else
				{
					f = 0;
				}

				// Skips the image when the height is zero or less, since Bitmap rejects such a
				// height.
				if((this.height + f) > 0)
				{
					bmDesglose = new Bitmap(this.width, (int)(this.height + f), PixelFormat.Format24bppRgb);
					Graphics gr = Graphics.FromImage(bmDesglose);

					gr.CompositingQuality = CompositingQuality.HighSpeed;
					gr.InterpolationMode = InterpolationMode.NearestNeighbor;
					gr.SmoothingMode = SmoothingMode.HighSpeed;

					// Pintamos el fondo
					gr.FillRectangle(elemento.fillColor, new Rectangle(0, 0, bmDesglose.Width, bmDesglose.Height));

					if(dsDatos.Tables["Iva"].Columns.Count > 4)
					{
						PintarDesgloseConRE(gr, elemento);
					}
					else
					{
						PintarDesglose(gr, elemento);
					}

					gr.Dispose();
				}
				else
				{
					bmDesglose = null;
				}
			}
			else
			{
				// Without rows, an auto-growing element returns minus its full height so the
				// caller can close the gap, and a fixed element returns 0.
				if(elemento.autoExtensible)
				{
					f = -(elemento.height);
				}
				else
				{
					f = 0;
				}
				bmDesglose = null;
			}

			return f;
		}

		//********************************************************************************/
		// Pinta las lineas del desglose de IVA
		//********************************************************************************/
		private void PintarDesglose(Graphics gr, Elemento el)
		{
			int altoFuente = 0;

			altoFuente = this.fuente.Height;

			// se pinta desde el principio
			if(this.lineas.Length > 0)
			{
				// Cargamos los valores del cuadro
				string parteEntera = string.Empty;

				// The widest rate text, formatted with el.nombreCampo as the format string, sets
				// the first column's width once the VAT suffix is added to it.
				for(int i = 0; i < this.lineas.Length / 4; i++)
				{
					decimal d = 0;
					decimal.TryParse(lineas[i, 0], out d);
					string str = d.ToString(el.nombreCampo);
					if(str.Length > parteEntera.Length)
					{
						parteEntera = str;
					}
				}
				// Calculamos el ancho del recuadro para la base imponible
				int anchoBI = (int)Math.Ceiling(gr.MeasureString(parteEntera + textoPorcentajeIva, this.fuente).Width);
				// Calculamos el ancho del recuadro para el resto de valores
				int anchoOtros = (this.width - anchoBI) / 3;

				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Far;

				// Pintamos los valores
				for(int i = 0; i < this.lineas.Length / 4; i++)
				{
					// Boxes chain left to right through Right: the rate box, then three equal
					// money boxes sharing the rest of the width, with any remainder of the
					// division by three left blank. Each row drops one font height.
					Rectangle r1 = new Rectangle(0, i * altoFuente, anchoBI, altoFuente);
					Rectangle r2 = new Rectangle(r1.Right, i * altoFuente, anchoOtros, altoFuente);
					Rectangle r3 = new Rectangle(r2.Right, i * altoFuente, anchoOtros, altoFuente);
					Rectangle r4 = new Rectangle(r3.Right, i * altoFuente, anchoOtros, altoFuente);

					decimal d = 0;
					decimal.TryParse(lineas[i, 0], out d);
					// Column 0 is drawn as a rate with the VAT suffix, and columns 1 to 3 with the
					// currency format, all aligned right.
					gr.DrawString(d.ToString(el.nombreCampo) + textoPorcentajeIva, this.fuente, el.fontColor, r1, sf);

					decimal.TryParse(lineas[i, 1], out d);
					gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r2, sf);

					decimal.TryParse(lineas[i, 2], out d);
					gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r3, sf);

					decimal.TryParse(lineas[i, 3], out d);
					gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r4, sf);
				}
			}
		}

		//********************************************************************************/
		// Pinta las lineas del desglose de IVA con Recargo de equivalencia
		//********************************************************************************/
		private void PintarDesgloseConRE(Graphics gr, Elemento el)
		{
			int altoFuente = 0;

			altoFuente = this.fuente.Height;

			// se pinta desde el principio
			if(this.lineas.Length > 0)
			{
				// Cargamos los valores del cuadro
				string parteEntera = string.Empty;

				// Here the base in column 0 is measured with the currency format and no suffix to
				// size the first column.
				for(int i = 0; i < this.lineas.Length / 6; i++)
				{
					decimal d = 0;
					decimal.TryParse(lineas[i, 0], out d);
					string str = d.ToString(formatoMoneda);
					if(str.Length > parteEntera.Length)
					{
						parteEntera = str;
					}
				}
				// Calculamos el ancho del recuadro para la base imponible
				int anchoBI = (int)Math.Ceiling(gr.MeasureString(parteEntera, this.fuente).Width);
				// Calculamos el ancho del recuadro para el resto de valores
				int anchoOtros = (this.width - anchoBI) / 3;

				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Far;

				// i walks grid rows and j walks drawn lines. j takes an extra step for each row
				// with a surcharge, so later rows move down.
				decimal importeIva = 0;
				// Pintamos los valores
				for(int i = 0, j = 0; i < this.lineas.Length / 6; i++, j++)
				{
					decimal.TryParse(lineas[i, 3], out importeIva);
					Rectangle r1 = new Rectangle(0, j * altoFuente, anchoBI, altoFuente);
					Rectangle r2 = new Rectangle(r1.Right, j * altoFuente, anchoOtros, altoFuente);
					Rectangle r3 = new Rectangle(r2.Right, j * altoFuente, anchoOtros, altoFuente);
					Rectangle r4;
					// Column 3 decides the shape. Zero gives one line with the column 5 value in
					// the last box; otherwise that value drops one line so it sits beside the
					// surcharge line.
					if(importeIva == 0)
					{
						r4 = new Rectangle(r3.Right, j * altoFuente, anchoOtros, altoFuente);
					}
					else
					{
						r4 = new Rectangle(r3.Right, j * altoFuente + altoFuente, anchoOtros, altoFuente);
					}

					decimal d = 0;
					// Both branches draw the same four values and differ only in where r4 sits and
					// in the extra line below.
					if(importeIva == 0)
					{
						decimal.TryParse(lineas[i, 0], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r1, sf);

						decimal.TryParse(lineas[i, 1], out d);
						gr.DrawString(d.ToString(el.nombreCampo) + textoPorcentajeIva, this.fuente, el.fontColor, r2, sf);

						decimal.TryParse(lineas[i, 2], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r3, sf);

						decimal.TryParse(lineas[i, 5], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r4, sf);
					}
					else
					{
						decimal.TryParse(lineas[i, 0], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r1, sf);

						decimal.TryParse(lineas[i, 1], out d);
						gr.DrawString(d.ToString(el.nombreCampo) + textoPorcentajeIva, this.fuente, el.fontColor, r2, sf);

						decimal.TryParse(lineas[i, 2], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r3, sf);

						decimal.TryParse(lineas[i, 5], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r4, sf);
						// Second line: the surcharge rate with its suffix goes under the VAT rate
						// column, and column 4 goes under the VAT amount column.
						j++;
						Rectangle r5 = new Rectangle(r1.Right, j * altoFuente, anchoOtros, altoFuente);
						Rectangle r6 = new Rectangle(r2.Right, j * altoFuente, anchoOtros, altoFuente);

						decimal.TryParse(lineas[i, 3], out d);
						gr.DrawString(d.ToString(el.nombreCampo) + textoPorcentajeRE, this.fuente, el.fontColor, r5, sf);

						decimal.TryParse(lineas[i, 4], out d);
						gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r6, sf);
					}
				}
			}
		}
	}
}
