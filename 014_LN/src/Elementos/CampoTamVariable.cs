/*
 * A field whose width can be set by the user or fitted to its text. valorAnchoReal holds the
 * requested width, where 0 means fit to the text. The Width setter checks the request against the
 * space left inside the limit rectangle for the current rotation and throws when it is too wide.
 * Font, magnification, position and text setters run Width = 0 again while the field is in fit
 * mode, and ObtenerAlto recomputes the height from the line count or the wrapped text.
 */
using System;
using System.Drawing;

namespace LN.Elementos
{

	public class CampoTamVariable : LN.Elementos.Campo
	{
		/// <summary>
		/// Requested width in user units; 0 means the width is fitted to the text.
		/// </summary>
		protected int valorAnchoReal;


		/// <summary>
		/// Propiedad para establecer le ancho del campo.
		/// Se calcula dependiendo de la rotación y del alineamiento.
		/// </summary>
		[System.ComponentModel.DisplayName("Ancho")]
		[System.ComponentModel.Description("InfoAncho")]
		[System.ComponentModel.Browsable(true)]
		public override int Width
		{
			get
			{
				if(valorAnchoReal == 0)
				{
					return valorAnchoReal;
				}
				return base.Width;
			}
			set
			{
				valorAnchoReal = value;
				// The request is converted to pixels with Elemento.EscalaUnidades and
				// Elemento.Factor before it is compared with the space available.
				int nuevoAncho = value*Elemento.EscalaUnidades*Elemento.Factor;
				int anchoMax = 999;
				// Available space depends on rotation: from the field's edge to the right or
				// bottom limit at 0 and 90 degrees, and up to its right or bottom edge at 180 and
				// 270 degrees.
				if(rotacion == ROTACION.R_0)
				{
					anchoMax = recLimites.Width-Bounds.X;
				}
				else if(rotacion == ROTACION.R_90)
				{
					anchoMax = recLimites.Height-Bounds.Top;
				}
				else if(rotacion == ROTACION.R_180)
				{
					anchoMax = Bounds.Right;
				}
				else if(rotacion == ROTACION.R_270)
				{
					anchoMax = Bounds.Bottom;
				}
				if(nombreCampo.Equals("TextoNutricional")||nombreCampo.Equals("TextoNutricionalVertical"))
				{
					// Nutrition fields give up 12 pixels of the available space.
					anchoMax-=12;
				}
				if(nuevoAncho<=anchoMax)
				{
					if(nombreCampo.Equals("TextoNutricional")||nombreCampo.Equals("TextoNutricionalVertical"))
					{
						width = value*Elemento.EscalaUnidades*Elemento.Factor;
						height = ObtenerAlto();
						return;
					}
					// A width wider than fuente.Ancho is applied as is; a nonzero request no wider
					// than that leaves the size unchanged.
					if(value*Elemento.EscalaUnidades*Elemento.Factor > fuente.Ancho)
					{
						width = value*Elemento.EscalaUnidades*Elemento.Factor;
						height = ObtenerAlto();
						return;
					}
					// Fit mode: width becomes the widest line, capped at the available space, and
					// the height is recomputed.
					if (value == 0)
					{
						int anMax =  anchoMax;
						int longMax = 0;
						string[] renglones = representacion.Split(new string[]{"\n"},StringSplitOptions.RemoveEmptyEntries);
						if(renglones.Length >1)
						{
							foreach(string linea in renglones)
							{
								int longLinea = fuente.MeasureString(linea).Width;
								if(longLinea > longMax)
								{
									longMax = longLinea;
								}
							}
						}
						else
							longMax = fuente.MeasureString(representacion).Width;
						if(longMax > anMax)
						{
							width = anMax;
						}
						else
						{
							width = longMax;
						}
						height= ObtenerAlto();
					}
				}
				else
				{
					Exception e= new Exception("AnchoMax");
					// The limit is reported in Data["Max"] in user units. Example: 400 pixels
					// available with a scale product of 8 reports 50.
					anchoMax = anchoMax/Elemento.EscalaUnidades/Elemento.Factor;
					e.Data.Add("Max",anchoMax);
					throw e;
				}

			}
		}

		[System.ComponentModel.DisplayName("Fuente")]
		[System.ComponentModel.Description("InfoFuente")]
		[System.ComponentModel.TypeConverter(typeof (Fonts.ListaFuentes))]
		public override string NombreFuente
		{
			get
			{
				return fuente.TipoFuente;

			}
			set
			{
				nombreFuente = Convert.ToString(value);
				fuente = new LN.Fonts.Fuente(nombreFuente,Magnificacion);
				fuente.MeasureString(representacion);
				// Nutrition fields keep their width and only recompute their height; other fields
				// are fitted again.
				if(nombreCampo.Equals("TextoNutricional")||nombreCampo.Equals("TextoNutricionalVertical"))
				{
					height = ObtenerAlto();
					return;
				}
				Width = 0;
			}
		}


		[System.ComponentModel.DisplayName("TamanioFuente")]
		[System.ComponentModel.Description("InfoTamanioFuente")]
		public override Fonts.Fuente.MAGNIFICACION Magnificacion
		{
			get
			{
				return magnificacion;
			}
			set
			{
				magnificacion = value;
				fuente = new LN.Fonts.Fuente(nombreFuente,Magnificacion);
				fuente.MeasureString(representacion);
				if(nombreCampo.Equals("TextoNutricional")||nombreCampo.Equals("TextoNutricionalVertical")||valorAnchoReal != 0)
				{
					height = ObtenerAlto();
					return;
				}
				Width = 0;
			}
		}


		[System.ComponentModel.DisplayName("X")]
		[System.ComponentModel.Description("InfoX")]
		public override int Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				base.Left = value;
				// Moving the field changes the space available, so a fitted field is measured
				// again.
				if(valorAnchoReal==0)
				{
					this.Width = 0;
				}
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override string Representacion
		{
			set
			{
				representacion = value;
				// New text refits a fitted field; a field with a fixed width only recomputes its
				// height.
				if(valorAnchoReal == 0)
				{
					this.Width = 0;
				}
				else
				{
					height = ObtenerAlto();
				}
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override int Height
		{
			get
			{
				return base.Height;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public override System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
				// A size set directly fixes the width, so later changes keep it instead of fitting
				// to the text.
				valorAnchoReal = value.Width;
			}
		}


		public CampoTamVariable(int idCampo_,string nombreCampo_,string nombreEnBaseDatos_, string agrupacion_):base(idCampo_,nombreCampo_,nombreEnBaseDatos_,agrupacion_)
		{
		}

		private int ObtenerAlto()
		{
			int alto = 0;
			// With no representation the height is 0.
			if(this.representacion != null)
			{
				string[] s = representacion.Split(new string[]{"\n"},StringSplitOptions.RemoveEmptyEntries);
				if(s.Length > 1)
				{
					foreach(string linea in s)
					{
						alto += fuente.MeasureString(linea).Height;
					}
					// The vertical nutrition table gets five more first-line heights for the legal
					// note drawn below it.
					if(nombreCampo.Equals("TextoNutricionalVertical"))
						alto+= fuente.MeasureString(s[0]).Height*5;
				}
				else
				{
					// A single line is measured against the current width, so wrapped text gets
					// the height it needs.
					alto = fuente.MeasureString(this.representacion,width);
				}
			}
			return alto;
		}
	}
}
