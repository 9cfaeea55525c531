/*
 * Defines a printable ticket field that holds a font (fuente), a magnification, a text representation
 * and a stored database value, and keeps its pixel size in step with them. Every setter that
 * changes the font, the magnification or the text rebuilds fuente where needed and then calls Ajustar,
 * which re-measures the representation to set width and height. Pintar picks a colour from the
 * selection state and then draws the text in one of three ways: as a three-column lined nutrition
 * table, as a vertical nutrition table with a title, header and legal note, or as plain text.
 */
using System;
using System.Drawing;

namespace LN.Elementos
{


	/// <summary>
	/// Clase donde se definen los métodos y atributos que componen los campos de los ticket de supermercado.
	/// Cualquier campo que necesite incluir un comportamiento e funcionalidad específica, debe heredar de esta clase.
	/// </summary>
	public class Campo : Elemento
	{
		public const string DEFAULT_FONT    = "F_12x17";
		public const Fonts.Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = Fonts.Fuente.MAGNIFICACION.M_1x1;


		///<summary> Dato de la base de datos que aporta la información del campo</summary>
		protected string valorEnBaseDatos;
		///<summary> Representación gráfica del campo</summary>
		protected string representacion;
		///<summary> Número de cabecera al que pertence el campo</summary>
		protected int numeroCabecera;
		///<summary> Nombre del fuente asociado al campo</summary>
		protected string nombreFuente;
		///<summary> Fuente</summary>
		protected Fonts.Fuente fuente;
		///<summary> Magnificacion de la letra del campo</summary>
		protected Fonts.Fuente.MAGNIFICACION magnificacion;


		/// <summary>
		/// Nombre de la fuente asociada al campo.
		/// </summary>
		[System.ComponentModel.DisplayName("Fuente")]
		[System.ComponentModel.Description("InfoFuente")]
		[System.ComponentModel.TypeConverter(typeof (Fonts.ListaFuentes))]
		[System.ComponentModel.Category("Fuente")]
		public virtual string NombreFuente
		{
			// Reports the font's own type name, so it can differ from the name last assigned.
			get
			{
				return fuente.TipoFuente;

			}
			set
			{
				// The font is rebuilt with the current magnification before Ajustar runs, because
				// Ajustar measures through fuente.
				nombreFuente = Convert.ToString(value);
				fuente = new LN.Fonts.Fuente(nombreFuente,magnificacion);
				Ajustar();
			}
		}


		/// <summary>
		/// Magnificación de la fuente del campo.
		/// </summary>
		[System.ComponentModel.DisplayName("TamanioFuente")]
		[System.ComponentModel.Description("InfoTamanioFuente")]
		[System.ComponentModel.Category("Fuente")]
		public virtual Fonts.Fuente.MAGNIFICACION Magnificacion
		{
			get
			{
				return magnificacion;
			}
			set
			{
				magnificacion = value;
				// nombreFuente must already be set, since the font is rebuilt from both values
				// together.
				fuente = new LN.Fonts.Fuente(nombreFuente,magnificacion);
				Ajustar();
			}
		}


		/// <summary>
		/// Fuente asociada al campo.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual LN.Fonts.Fuente Fuente
		{
			get
			{
				return fuente;
			}
			set
			{
				fuente = value;
				// Assigning a whole font keeps nombreFuente and magnificacion in step with it,
				// with any "F_" prefix removed from the name.
				nombreFuente = fuente.TipoFuente.ToString().Replace("F_",string.Empty);
				magnificacion = fuente.Magnificacion;
				Ajustar();
			}
		}


		/// <summary>
		/// Representación gráfica del campo.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual string Representacion
		{
			get
			{
				return representacion;
			}
			set
			{
				// Changing the text re-measures the field, so width and height always fit the
				// latest representation.
				representacion = value;
				Ajustar();
			}
		}


		/// <summary>
		///  Valor en la base de datos.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string ValorEnBaseDatos
		{
			get
			{
				return valorEnBaseDatos;
			}
			// Only stores the value; it has no effect on size or drawing.
			set
			{
				valorEnBaseDatos = value;
			}
		}


		/// <summary>
		/// Se calcula dependiendo de la rotación, del alineamiento y de la longitud de la cadena.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override int Width
		{
			get
			{
				return base.Width;
			}
		}


		/// <summary>
		/// Se calcula dependiendo de la rotación, del alineamiento y de la longitud de la cadena.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override int Height
		{
			get
			{
				return base.Height;
			}
		}


		/// <summary>
		/// Número identificador de la cabecera al que pertenece el campo.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int NumeroCabecera
		{
			get
			{
				return numeroCabecera;
			}
		}


		/// <summary>
		/// Builds the field with no representation; the font uses whatever magnificacion currently
		/// holds, which is its default enum value at this point.
		/// </summary>
		public Campo(int idCampo_, string nombreCampo_,string nombreEnBaseDatos_, string agrupacion_) : base ( idCampo_ )
		{
			NombreCampo = nombreCampo_;
			idElemento = idCampo_;
			valorEnBaseDatos = nombreEnBaseDatos_;
			agrupacion = agrupacion_;
			// The three nutrition field names get the font returned by
			// Fonts.Fuente.ObtenerFuenteTicket(4); every other field gets DEFAULT_FONT.
			if(nombreCampo.Equals("TextoNutricional")||nombreCampo.Equals("TextoNutricionalVertical") || nombreCampo.Equals("TextoNutricionalLineal"))
			{
				nombreFuente = Fonts.Fuente.ObtenerFuenteTicket(4);
			}
			else
			{
				nombreFuente = DEFAULT_FONT;
			}
			fuente = new LN.Fonts.Fuente(nombreFuente,magnificacion);
		}


		/// <summary>
		/// fuente is created before Representacion is assigned, because that setter calls Ajustar,
		/// which measures through fuente.
		/// </summary>
		public Campo(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) : base ( idCampo_ )
		{
			NombreCampo = nombreCampo_;
			idElemento = idCampo_;
			valorEnBaseDatos = nombreEnBaseDatos_;
			agrupacion = agrupacion_;
			nombreFuente = DEFAULT_FONT;
			fuente = new LN.Fonts.Fuente(nombreFuente,magnificacion);
			Representacion = representacion_;
			numeroCabecera = numeroCabecera_;
		}


		/// <summary>
		/// Pintado de los campos.
		/// </summary>
		/// <param name="gr"> objeto donde se realiza el pintado</param>
		public override void Pintar(Graphics gr)
		{
			base.Pintar(gr);
			Rectangle rec = new Rectangle(x,y,width,height);
			// A selected field is drawn dark red when it is first in Design.ElementosSeleccionados
			// and dark blue otherwise; an unselected field is drawn black.
			if (seleccionado)
			{
				if	(Designs.Design.ElementosSeleccionados.IndexOf(this)==0)
				{
					Fuente.ColorFuente = new SolidBrush(Color.DarkRed);
				}
				else
				{
					Fuente.ColorFuente = new SolidBrush(Color.DarkBlue);
				}
			}
			else
			{
				Fuente.ColorFuente = new SolidBrush(Color.Black);
			}
			if (representacion!=null)
			{
				// Empty lines are dropped, so blank lines in the representation never become table
				// rows.
				string[] s = representacion.Split(new string[]{"\n"},StringSplitOptions.RemoveEmptyEntries);
				// The lined table needs at least two lines, and each line must hold at least three
				// '|'-separated columns or the indexing below throws.
				if(s.Length>1 && nombreCampo.ToLower() =="textonutricional")
				{
					int nIngrMayLen=0;
					int nInformacionLen=0;
					int nDatosLen=0;
					// First pass: finds the longest text in each of the three columns so that
					// every row can be padded to the same column widths.
					foreach(string linea in s)
					{
						string[] vCampos = linea.Split(new char[]{'|'});
						string nIngrMay = vCampos[0];
						string nInformacion = vCampos[1];
						string nDatos = vCampos[2];
						if(nIngrMay.Length>nIngrMayLen)
							nIngrMayLen=nIngrMay.Length;
						if(nInformacion.Length>nInformacionLen)
							nInformacionLen=nInformacion.Length;
						if(nDatos.Length >nDatosLen)
							nDatosLen=nDatos.Length;
					}
					string sLongMax = new string(' ',nIngrMayLen+nInformacionLen+nDatosLen);
					int longMax = fuente.MeasureString(sLongMax).Width;
					// Spare room is given to the first column as whole space characters. Example:
					// width 200, longMax 150 and a 10-pixel space give RestoCar 5, so the first
					// column grows by 5 characters.
					if(longMax < width)
					{
						int caracter = fuente.MeasureString(" ").Width;
						int RestoCar = (int)Math.Floor(((decimal)(width-longMax))/caracter);
						nIngrMayLen+=RestoCar;
					}
					Pen lapiz = new Pen(Brushes.Black,1);
					Rectangle recLeft = rec;
					recLeft.Height = fuente.MeasureString(s[0]).Height;
					for (int i=0;i<s.Length;i++)
					{
						// Second pass: rows are split on "| " (or on a bare '|'), so the spacing
						// after each separator stays out of the measured column text.
						string[] vCampos = s[i].Split(new string[]{"| ","|"},StringSplitOptions.None);
						string nIngrMay = vCampos[0];
						if(nIngrMay.Length<nIngrMayLen)
						{
							// The first column is padded on the right, so it reads left-aligned.
							nIngrMay = nIngrMay.Insert(nIngrMay.Length, new string(' ',nIngrMayLen-nIngrMay.Length));
						}
						string nInformacion = vCampos[1];
						if(nInformacion.Length<nInformacionLen)
						{
							// The second and third columns are padded on the left, so they read
							// right-aligned.
							nInformacion = nInformacion.Insert(0,new string(' ',nInformacionLen-nInformacion.Length));
						}
						string nDatos = vCampos[2];
						if(nDatos.Length<nDatosLen)
						{
							nDatos = nDatos.Insert(0,new string(' ',nDatosLen-nDatos.Length));
						}
						int taIzqda = fuente.MeasureString(nIngrMay).Width;
						recLeft.Width = taIzqda;
						// A cell is drawn and boxed only if its right edge falls strictly inside
						// the field; otherwise it is skipped but the cursor still moves on.
						if(recLeft.Right < rec.Right)
						{
							fuente.DrawString(nIngrMay,gr,recLeft);
							gr.DrawRectangle(lapiz,recLeft);
						}
						recLeft.X+=taIzqda;
						int taMedia = fuente.MeasureString(nInformacion).Width;
						recLeft.Width = taMedia;
						if(recLeft.Right < rec.Right)
						{
							fuente.DrawString(nInformacion,gr,recLeft);
							gr.DrawRectangle(lapiz,recLeft);
						}
						recLeft.X+=taMedia;
						int taDch = fuente.MeasureString(nDatos).Width;
						recLeft.Width = taDch;
						if(recLeft.Right < rec.Right)
						{
							fuente.DrawString(nDatos,gr,recLeft);
							gr.DrawRectangle(lapiz,recLeft);
						}
						// Moves down by the height of the padded first column, then returns to the
						// left edge for the next row.
						recLeft.Y+=fuente.MeasureString(nIngrMay).Height;
						recLeft.X = rec.Left;
					}
					lapiz.Dispose();

				}
				else if( s.Length > 1 && nombreCampo.ToLower()=="textonutricionalvertical")
				{
					int NIngredMayLen = 0;
					int NInformacioLen = 0;
					int NDatosLen     = 0;
					int nMaxLen =0;

					for (int i=0;i<s.Length;i++)
					{
						string nIngrMay = string.Empty;
						string nInformacion = string.Empty;
						string nDatos = string.Empty;
						string[] vCampos = s[i].Split(new char[]{'|'});
						if(vCampos.Length!=0)
						{
							nIngrMay =	vCampos[0];
						}
						if(vCampos.Length>1)
						{
							nInformacion = vCampos[1];
						}
						if(vCampos.Length>2)
						{
							nDatos = vCampos[2];
						}
						// The title length and the header's total length set a minimum overall
						// width, nMaxLen.
						if(i == 0)
						{
							if(nIngrMay.Length > nMaxLen)
							{
								nMaxLen = nIngrMay.Length;
							}
						}
						else if(i == 1)
						{
							if(nIngrMay.Length+nInformacion.Length+nDatos.Length > nMaxLen)
							{
								nMaxLen = nIngrMay.Length+nInformacion.Length+nDatos.Length;
							}
						}
						else
						{
							if(nIngrMay.Length > NIngredMayLen)
								NIngredMayLen = nIngrMay.Length;
							if(nInformacion.Length > NInformacioLen)
								NInformacioLen = nInformacion.Length;
							if(nDatos.Length > NDatosLen)
								NDatosLen = nDatos.Length;
						}
					}
					// If the table columns together are wider, they set nMaxLen; otherwise the
					// first column widens to fill it. Example: nMaxLen 30 and other columns of 8
					// and 6 make the first column 16.
					if((NIngredMayLen+NInformacioLen+NDatosLen) > nMaxLen)
					{
						nMaxLen = NIngredMayLen+NInformacioLen+NDatosLen;
					}
					else
					{
						NIngredMayLen = nMaxLen - (NInformacioLen+NDatosLen);

					}

					string sLongMax = new string(' ',nMaxLen);
					int longMax = fuente.MeasureString(sLongMax).Width;

					int carPipe = 2;
					// If the text fits, leftover whole spaces go to the first column. If not, the
					// frame width drops the third column (carPipe 1), or also the second if still
					// too wide (carPipe 0).
					if(longMax < width)
					{
						int caracter = fuente.MeasureString(" ").Width;
						int RestoCar = (int)Math.Floor(((decimal)(width-longMax))/caracter);
						NIngredMayLen+=RestoCar;
						nMaxLen = NIngredMayLen+NInformacioLen+NDatosLen;
					}
					else
					{
						nMaxLen  = NIngredMayLen + NInformacioLen;
						sLongMax = new string(' ',nMaxLen);
						longMax = fuente.MeasureString(sLongMax).Width;
						carPipe	= 1;
						if(longMax> width)
						{
							nMaxLen = NIngredMayLen;
							carPipe = 0;
						}
					}

					sLongMax = new string(' ',nMaxLen);
					// longMaxMax is the pixel width of the chosen layout, used for the title, the
					// header frame and the legal box.
					int longMaxMax = fuente.MeasureString(sLongMax).Width;
					Pen lapiz = new Pen(Brushes.Black,1);
					Rectangle recLeft = rec;
					Rectangle recLeftR = rec;
					recLeft.Height = fuente.MeasureString(s[0]).Height;
					// The header frame is two lines tall so it encloses both the title and the
					// header.
					recLeftR.Height =  fuente.MeasureString(s[0]).Height*2;

					for (int i=0;i<s.Length;i++)
					{
						string nIngrMay = string.Empty;
						string nInformacion = string.Empty;
						string nDatos =  string.Empty;
						string[] vCampos = s[i].Split(new char[]{'|'});
						if(vCampos.Length!=0)
						{
							nIngrMay =	vCampos[0];
						}
						if(vCampos.Length>1)
						{
							nInformacion = vCampos[1];
						}
						if(vCampos.Length>2)
						{
							nDatos = vCampos[2];
						}
						if(i==0)
						{
							if(nIngrMay.Length<nMaxLen)
							{
								// Centres the title by adding half the missing length as leading
								// spaces. Example: nMaxLen 20 and a 10-character title add 5
								// spaces.
								nIngrMay = nIngrMay.Insert(0,new string(' ',(nMaxLen-nIngrMay.Length)/2));
							}
							recLeft.Width = longMaxMax;
							if(recLeft.Right < rec.Right)
								fuente.DrawString(nIngrMay,gr,recLeft);
							recLeft.Y+=fuente.MeasureString(nIngrMay).Height; //Es mayor
							recLeft.X = rec.Left;
						}
						else if(i == 1)
						{
							// The header joins its columns with a space after the first column and
							// is centred the same way as the title.
							nIngrMay = nIngrMay + " " + nInformacion + nDatos;
							if(nIngrMay.Length<nMaxLen)
							{
								nIngrMay = nIngrMay.Insert(0,new string(' ',(nMaxLen-nIngrMay.Length)/2));
							}
							if(recLeft.Right < rec.Right)
							{
								fuente.DrawString(nIngrMay,gr,recLeft);
								// The two-line frame is drawn only when the header row is drawn,
								// and carPipe adds that many pixels to its width.
								recLeftR.Width = longMaxMax+carPipe;
								gr.DrawRectangle(lapiz,recLeftR);
							}
							recLeft.Y+=fuente.MeasureString(nIngrMay).Height;
							recLeft.X = rec.Left;
						}
						else
						{
							if(nIngrMay.Length<NIngredMayLen)
							{
								nIngrMay = nIngrMay.Insert(nIngrMay.Length, new string(' ',NIngredMayLen-nIngrMay.Length));
							}

							if(nInformacion.Length<NInformacioLen)
							{
								nInformacion = nInformacion.Insert(0,new string(' ',NInformacioLen-nInformacion.Length));
							}

							if(nDatos.Length < NDatosLen)
							{
								nDatos = nDatos.Insert(0,new string(' ',NDatosLen-nDatos.Length));
							}
							int taIzqda = fuente.MeasureString(nIngrMay).Width;
							recLeft.Width = taIzqda;
							if(recLeft.Right < rec.Right)
							{
								fuente.DrawString(nIngrMay,gr,recLeft);
								gr.DrawRectangle(lapiz,recLeft);
							}
							recLeft.X+=taIzqda;
							int taMedia = fuente.MeasureString(nInformacion).Width;
							recLeft.Width = taMedia;
							if(recLeft.Right < rec.Right)
							{
								fuente.DrawString(nInformacion,gr,recLeft);
								gr.DrawRectangle(lapiz,recLeft);
							}
							recLeft.X+=taMedia;
							int taDch = fuente.MeasureString(nDatos).Width;
							recLeft.Width = taDch;
							if(recLeft.Right < rec.Right)
							{
								fuente.DrawString(nDatos,gr,recLeft);
								gr.DrawRectangle(lapiz,recLeft);
							}
							recLeft.Y+=fuente.MeasureString(nIngrMay).Height;
							recLeft.X = rec.Left;
						}
					}
					// After the table, a fixed legal note is drawn in a box six lines tall and as
					// wide as the header frame, provided it fits inside the field.
					string legal="(*)% Valores Diários de referência com base em uma dieta de 2.000 kcal ou 8400 kJ. Seus valores diários podem ser maiores ou menores dependendo de suas necessidades energéticas.(-) VD não estabelecido";
					recLeft.Width = longMaxMax+carPipe;
					recLeft.Height = fuente.MeasureString(sLongMax).Height*6;
					if(recLeft.Right < rec.Right)
					{
						fuente.DrawString(legal,gr,recLeft);
						gr.DrawRectangle(lapiz,recLeft);
					}
					lapiz.Dispose();
				}
				else
				{
					// Any other field, or a nutrition field with only one line, is drawn as plain
					// text in the full rectangle.
					fuente.DrawString(representacion,gr,rec);
				}
			}
		}

		/// <summary>
		/// Ajusta de tamaño del campo en función de la representación, de la rotación y del alineamiento.
		/// </summary>
		public virtual void Ajustar()
		{
			// Sets width and height to the measured size of the representation as drawn in the
			// current font.
			Size size = fuente.MeasureString(representacion);
			width = size.Width;
			height= size.Height;
		}
	}
}
