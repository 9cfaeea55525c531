/*
 * Renders the payment-method breakdown. CargarValores copies the FormaPago table into a string
 * grid, builds a bitmap sized from the element and the row count, fills its background and calls
 * PintarDesglose to draw one line per row. The returned float tells the caller how much the
 * element's height changed, and the bitmap, when one is made, belongs to the caller. The grid and
 * font are set only by CargarValores, so PintarDesglose works only after it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data;

namespace CreateTicket
{
	/// <summary>
	/// Summary description for DesgloseFormaPago.
	/// </summary>
	class DesgloseFormaPago
	{
		private string[,] lineas;
		private int width;
		private int height;
		private Font fuente;
		private string formatoMoneda;

		//********************************************************************************/
		// Constructor de la clase
		//********************************************************************************/
		public DesgloseFormaPago(string formatoMoneda_)
		{
			// Sentinel values until CargarValores sets the real size from the element.
			this.width = Int32.MinValue;
			this.height = Int32.MinValue;
			this.fuente = SystemFonts.DefaultFont;
			this.formatoMoneda = formatoMoneda_;
		}

		//********************************************************************************/
		// Carga el desglose de forma de pago en memoria
		//********************************************************************************/
		public float CargarValores(DataSet dsDatos, Elemento elemento, out Bitmap bmDesglose)
		{
			float f = 0;

			if(dsDatos.Tables.Contains("FormaPago") && dsDatos.Tables["FormaPago"].Rows.Count > 0)
			{
				// Two slots per row: column 0 is drawn as the description and column 1 is parsed
				// as the amount.
				lineas = new string[dsDatos.Tables["FormaPago"].Rows.Count, 2];

				int j = 0;
				int k = 0;
				foreach(DataRow dr in dsDatos.Tables["FormaPago"].Rows)
				{
					foreach(DataColumn dc in dsDatos.Tables["FormaPago"].Columns)
					{
						this.lineas[j, k] = Convert.ToString(dr[dc]);
						k++;
					}
					k = 0;
					j++;
				}

				this.width = elemento.width - 1;
				this.height = elemento.height - 1;
				if(this.fuente != null && this.fuente != SystemFonts.DefaultFont)
				{
					this.fuente.Dispose();
				}
				this.fuente = new Font(elemento.fontName, elemento.fontSize, (System.Drawing.FontStyle)elemento.fontStyle);

				// Content height is rows times font height, and with auto-growth the element's
				// height is subtracted to give the change. Example: 4 rows, font height 14,
				// element height 40 gives f = 56 − 40 = 16 and a bitmap 39 + 16 = 55 pixels high.
				f = (this.lineas.Length / 2) * this.fuente.Height;
				if(elemento.autoExtensible)
				{
					f -= (this.height + 1);
				}
				else
				{
					f = 0;
				}

				// A height of zero or less would make the Bitmap constructor throw, so no image is
				// produced in that case.
				if((this.height + f) > 0)
				{
					bmDesglose = new Bitmap(this.width, (int)(this.height + f), PixelFormat.Format24bppRgb);
					Graphics gr = Graphics.FromImage(bmDesglose);

					gr.CompositingQuality = CompositingQuality.HighSpeed;
					gr.InterpolationMode = InterpolationMode.NearestNeighbor;
					gr.SmoothingMode = SmoothingMode.HighSpeed;

					// Pintamos el fondo
					gr.FillRectangle(elemento.fillColor, new Rectangle(0, 0, bmDesglose.Width, bmDesglose.Height));

					PintarDesglose(gr, elemento);

					gr.Dispose();
				}
				else
				{
					bmDesglose = null;
				}
			}
			else
			{
				// With no rows, an auto-growing element gives back its whole height and collapses
				// to nothing, while a fixed element keeps its size.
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
		// Pinta las lineas del desglose de forma de pago
		//********************************************************************************/
		private void PintarDesglose(Graphics gr, Elemento el)
		{
			int altoFuente = 0;

			altoFuente = this.fuente.Height;

			if(this.lineas.Length > 0)
			{
				// Cargamos los valores del cuadro
				string parteEntera = string.Empty;

				// Finds the longest formatted amount. Its measured width, rounded up, fixes the
				// right column, and the description takes whatever width remains.
				for(int i = 0; i < this.lineas.Length / 2; i++)
				{
					decimal d = 0;
					decimal.TryParse(lineas[i, 1], out d);
					string str = d.ToString(formatoMoneda);
					if(str.Length > parteEntera.Length)
					{
						parteEntera = str;
					}
				}
				// Calculamos el ancho del recuadro para la parte entera
				int anchoPE = (int)Math.Ceiling(gr.MeasureString(parteEntera, this.fuente).Width);
				// Calculamos el ancho del recuadro para la descripción del concepto
				int anchoDesCosnep = this.width - anchoPE;

				StringFormat sf = new StringFormat();
				sf.Trimming = el.trimming;

				// Pintamos los valores
				for(int i = 0; i < this.lineas.Length / 2; i++)
				{
					sf.Alignment = StringAlignment.Far;
					// Each row sits one font height below the previous one. An unparsable amount
					// is drawn as zero because TryParse leaves d at 0.
					Rectangle r1 = new Rectangle(0, i * altoFuente, anchoDesCosnep, altoFuente);
					Rectangle r2 = new Rectangle(r1.Right, i * altoFuente, anchoPE, altoFuente);

					sf.Alignment = StringAlignment.Near;
					gr.DrawString(this.lineas[i, 0], this.fuente, el.fontColor, r1, sf);

					sf.Alignment = StringAlignment.Far;
					decimal d = 0;
					decimal.TryParse(lineas[i, 1], out d);
					gr.DrawString(d.ToString(formatoMoneda), this.fuente, el.fontColor, r2, sf);
				}
			}
		}
	}
}
