/*
 * Shows one database field as text on a label, drawn either with the printer's own bitmap font
 * (Fuente) or with a Windows font whose face, size and style are read from the
 * DAT_FontsVariablesBalanza table. Everything hinges on valorAnchoReal: 0 means auto-fit mode,
 * where setting Width to 0 measures the widest line and clamps it to the label edge, while any
 * other value is a width the user fixed, within which the text is wrapped. The font, text,
 * position and size setters all re-measure through Ajustar/ObtenerAlto (own font) or
 * AjustarW/ObtenerAltoW (Windows font), which rewrite width, height and the shared stringFormat.
 * Pintar repeats that measuring before it draws, so it can change height, width and the stored
 * text as it paints.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using LN.Fonts ;
using LN.Designs ;
using BD;
using System.Data;

namespace LN.Elementos.SerieLP
{
	public class CampoCase3 : Elemento
	{
		#region "ENUMS"
			public enum MODO
			{
				General,
				Particular
			}
			public enum MAGNIFICACION_WINDOWS 
			{
				M_1x1,
				M_2x2,
				M_3x3,
				M_4x4
			}
			public enum TIPOFONT
			{
				Propio,
				Windows
			}
			public enum SEPARACION
			{
				Normal,
				Silabas,
				Palabras
			}
		#endregion "ENUMS"
		
		#region Variables

		public const string DEFAULT_FONT = "12x17";
		public const Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = Fuente.MAGNIFICACION.M_1x1;
		protected bool centrado ;
		private System.Drawing.StringFormat stringFormat ;
		/// <summary>
		/// Padded, separator-free text built by Pintar for the own-font multi-line drawing.
		/// </summary>
		private string representacion2;
		private bool variasLineas;
		/// <summary>
		/// Character count of the widest line, left by ObtenerAlto as a side effect and used by
		/// Pintar to pad shorter lines.
		/// </summary>
		private int numCaracMax;
		protected Font fontW;
		protected FuenteWindows.NUMEROFONTVARIABLE fontVariable;
		protected MAGNIFICACION_WINDOWS magnificacionW;
		protected string nombreFuenteWindows;
		
		protected bool justificacion;
		protected int fontAlergenos;
		protected string valorEnBaseDatos;
		protected string representacion;
		protected int numeroCabecera;
		/// <summary>
		/// Width the user entered, in user units, before scaling; 0 selects auto-fit mode. The
		/// Width setter stores it before any range check, and the Size, NombreFuenteWindows and
		/// constructor paths reset it.
		/// </summary>
		public int valorAnchoReal;
		protected string nombreFuente;
		protected Fuente font;
		protected TIPOFONT tipoFont;
		protected Fuente.MAGNIFICACION magnificacion;
		protected int numeroCampo;
		/// <summary>
		/// Rows last read for the current fontVariable; the FontVariable setter only queries again
		/// when this is already non-null, so the constructors load it first.
		/// </summary>
		private DataTable dtFontVariables;
		/// <summary>
		/// Style code 0 to 7 produced by CalcularEstilo: 0 regular, 1 bold, 2 italic, 3 underline,
		/// 4 to 7 the combinations.
		/// </summary>
		protected int estilo;
		protected MODO modo;
		protected SEPARACION separacion;
		#endregion

		#region Propiedades

			#region Modificadas
				#region Ancho
				[
				DisplayName ("Ancho"),
				Description ("InfoAncho"),
				Browsable (true)
				]
				public override int Width
				{
					get
					{ 
						// In auto-fit mode the getter reports 0 rather than the measured width.
						if(valorAnchoReal == 0)
						{
							return valorAnchoReal;
						}
						else
						{
							return base.Width;
						}
					} 
					set 
					{ 
						// Scales the requested width into label units and checks it against the
						// room left up to the label edge, which depends on rotation. Example: R_0
						// with recLimites.Width 400 and Bounds.X 100 gives a limit of 300, and
						// value 50 with EscalaUnidades 2 and Factor 1 gives 100, which fits.
						int valorRef=value*EscalaUnidades*Factor;
						valorAnchoReal=value;
						int valorRefFinal=999;
						switch(rotacion)
						{
							case ROTACION.R_0: valorRefFinal=Elemento.recLimites.Width-Bounds.X;break;
							case ROTACION.R_90: valorRefFinal=Elemento.recLimites.Height-Bounds.Top;break;
							case ROTACION.R_180: valorRefFinal=Bounds.Right;break;
							case ROTACION.R_270: valorRefFinal=Bounds.Bottom;break;	
						}
						if(this.tipoFont==TIPOFONT.Propio)
						{

							if(valorRef<=valorRefFinal)
							{
								// A width of at least one character cell is taken as is. A
								// non-zero value narrower than one cell changes neither width nor
								// height, but valorAnchoReal has already been overwritten.
								if((value)*Elemento.EscalaUnidades*Elemento.Factor>font.Ancho)
								{
									width=value*Elemento.EscalaUnidades*Elemento.Factor;
									this.height=ObtenerAlto();
								}
								else if (value==0)
								{
									int maxAlcanzable=valorRefFinal;
									int anchoReal=0;
									String[] representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
									if(representaciones.Length>1)
									{
										foreach(string s in representaciones)
										{
											int ancho=this.font.MeasureString(s).Width;
											if(ancho>anchoReal)
											{
												anchoReal=ancho;
											}
										}
									}
									else
									{
										anchoReal=this.font.MeasureString(representacion).Width;
									}
									if(anchoReal>maxAlcanzable)
									{
										this.width=maxAlcanzable;
									}
									else
									{
										this.width=anchoReal;
									}
									this.height=ObtenerAlto();
								}
							}
							else
							{
								// Over-range requests throw "AnchoMax" with Data["Max"] converted
								// back to user units. With the numbers above, 300/2/1 gives 150.
								Exception exception=new Exception ("AnchoMax");
								valorRefFinal=valorRefFinal/Elemento.EscalaUnidades/Elemento.Factor;
								exception.Data.Add("Max",valorRefFinal);
								throw exception;
							}

						}
						else
						{
							// Same rules as the own-font branch, measured with GDI+ against fontW;
							// the one-character minimum is the width of a space.
							if(valorRef<=valorRefFinal)
							{
								Graphics G=Graphics.FromHwnd(IntPtr.Zero);
								int anchoEspacio=G.MeasureString(" ",fontW).ToSize().Width;
								G.Dispose();
								if((value)*Elemento.EscalaUnidades*Elemento.Factor>anchoEspacio)
								{
									width=value*Elemento.EscalaUnidades*Elemento.Factor;
									this.height=ObtenerAltoW();

								}
								else if (value==0)
								{
									int maxAlcanzable=valorRefFinal;
									int anchoReal=0;
									String[] representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
									if(representaciones.Length>1)
									{
										foreach(string s in representaciones)
										{
											Graphics G2=Graphics.FromHwnd(IntPtr.Zero);
											int ancho=0;
											if(fontW!=null)
												ancho=G2.MeasureString(representacion,fontW).ToSize().Width;
											G2.Dispose();
											if(ancho>anchoReal)
											{
												anchoReal=ancho;
											}
										}
									}
									else
									{
										using(Graphics G3=Graphics.FromHwnd(IntPtr.Zero))
											anchoReal=G3.MeasureString(representacion,fontW).ToSize().Width;
									}
									if(anchoReal>maxAlcanzable)
									{
										this.width=maxAlcanzable;
									}
									else
									{
										this.width=anchoReal;
									}
									this.height=ObtenerAltoW();
								}
							}
							else
							{
								Exception exception=new Exception ("AnchoMax");
								valorRefFinal=valorRefFinal/Elemento.EscalaUnidades/Elemento.Factor;
								exception.Data.Add("Max",valorRefFinal);
								throw exception;
							}
						}
					}
				}
				#endregion Ancho
				
				#region NombreFuente
				[
				DisplayName ("Fuente"),
				Description ("InfoFuente"),
				Category ("FuentePropia")
				]
				public virtual string NombreFuente
				{
					set 
					{
						// Ignored while a Windows font is active. Rebuilding the Fuente picks up
						// the current Magnificacion.
						if(this.tipoFont != TIPOFONT.Windows)
						{
							nombreFuente = Convert.ToString(value);
							font = new Fuente(nombreFuente,this.Magnificacion);
							font.MeasureString(representacion);
							// The nutrition-text field keeps its width and only re-derives height;
							// every other field goes back to auto-fit through Width = 0.
							if(nombreCampo.Equals("TextoNutricional"))
							{
								height = ObtenerAlto();
							}
							else
							{
								Width=0;
							}
						}
					}
					get
					{
						return font.TipoFuente.ToString();
					}
				}
				#endregion NombreFuente

				#region Magnificacion
				[
				DisplayName ("TamanioFuente"),
				Description ("InfoTamanioFuente"),
				 Category ("FuentePropia")
				]
				public virtual Fuente.MAGNIFICACION Magnificacion
				{
					set 
					{
						// The change is ignored for Windows fonts. Otherwise the own font is
						// rebuilt at the new scale and the element is auto-fitted again.
						if(this.tipoFont != TIPOFONT.Windows)
						{
							magnificacion = value;
							font = new Fuente(nombreFuente,this.Magnificacion);
							font.MeasureString(representacion);
							Width=0;
						}
					}
					get
					{
						return magnificacion;
					}
				}
		
				#endregion Magnificacion

				#region --------FuenteWindows----------
				#region NombreFuenteWindows
				[
				DisplayName ("Fuente3"),
				Description ("InfoFuente"),
				 TypeConverter (typeof(FuenteWindows)),
				 Category ("FuenteWindows"),
				 Browsable(true),
				 ReadOnly(true)
				]
				public virtual System.String NombreFuenteWindows
				{
					set 
					{
						// Every Windows font change passes through here, so it always drops back
						// to auto-fit width.
						nombreFuenteWindows = value;
						valorAnchoReal=0;
					}
					get
					{
						return nombreFuenteWindows;
					}
				}
				#endregion NombreFuenteWindows

				#region FuenteVariable
				[
				DisplayName ("Fuente"),
				Description ("InfoFuente"),
				 TypeConverter (typeof(FuenteWindows)),
				 Category ("FuenteWindows"),
				 Browsable(true)
				]
				public virtual FuenteWindows.NUMEROFONTVARIABLE FontVariable
				{
					set 
					{
						if(this.tipoFont != TIPOFONT.Propio)
						{
								// The enum value is the Cod_Font key of the table row. The row's
								// Size is multiplied by Factor and by the magnification step plus
								// one: Size 10, Factor 1 and M_2x2 (value 1) give 20.
								fontVariable=value;
								try
								{
									if(dtFontVariables!=null)
									{
										string query="select * from DAT_FontsVariablesBalanza where Cod_Font="+(int)fontVariable;
										dtFontVariables=BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
										// The row's Estilo text is turned into one of the eight
										// style codes, which chooses the FontStyle flags and the
										// translated style words added to the displayed font name.
										if(dtFontVariables.Rows[0]["Descripcion"]!=null && dtFontVariables.Rows[0]["Descripcion"].ToString()!="")
										{
											string estilo=dtFontVariables.Rows[0]["Estilo"].ToString();
											this.CalcularEstilo(estilo);
											if(this.estilo==0)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1), System.Drawing.FontStyle.Regular);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString();
											}
											else if(this.estilo==1)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1), System.Drawing.FontStyle.Bold);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("negrita");
											}
											else if(this.estilo==2)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1),System.Drawing.FontStyle.Italic);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("cursiva");
											}
											else if(this.estilo==3)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1), System.Drawing.FontStyle.Underline);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("subrayado");
											}
											else if(this.estilo==4)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1),System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Italic);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("negrita")+", "+Design.traductor.GetString("cursiva");
											}
											else if(this.estilo==5)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1),System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("negrita")+", "+Design.traductor.GetString("subrayado");
											}
											else if(this.estilo==6)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1),System.Drawing.FontStyle.Italic|System.Drawing.FontStyle.Underline);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("cursiva")+", "+Design.traductor.GetString("subrayado");
											}
											else if(this.estilo==7)
											{
												this.FontW=new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*(Elemento.Factor)*((int)magnificacionW+1),System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Italic|System.Drawing.FontStyle.Underline);
												this.NombreFuenteWindows=dtFontVariables.Rows[0]["Descripcion"].ToString()+", "+dtFontVariables.Rows[0]["Size"].ToString()+", "+Design.traductor.GetString("cursiva")+", "+Design.traductor.GetString("subrayado")+", "+Design.traductor.GetString("negrita");
											}
										}
									}
								}
								catch(Exception){}
						}
					}
					get 
					{ 
						return this.fontVariable;
					}
				}
				
				#endregion FuenteVariable

				#region FontW
				[
				DisplayName ("FuenteWindows"),
				Description ("InfoFuente"),
				 Category ("Fuente"),
				 Browsable(false)
				]
				public virtual System.Drawing.Font FontW
				{
					set 
					{
						// Ignored while the own font is active. Height only grows here before
						// AjustarW recomputes height and width together.
						if(this.tipoFont != TIPOFONT.Propio)
						{
							this.fontW=value;
							int altoTest=ObtenerAltoW();
							if(altoTest>height)
							{
								height=altoTest;
							}
							this.AjustarW();
							
						}
					}
					get 
					{ 
						return this.fontW;
					}
				}
				
				#endregion FontW

				#region MagnificacionW
				[
				DisplayName ("TamanioFuenteW"),
				Description ("InfoTamanioFuente"),
				 Category ("FuenteWindows"),
				 Browsable(true)
				]
				public virtual MAGNIFICACION_WINDOWS MagnificacionW
				{
					set 
					{
						if(this.tipoFont != TIPOFONT.Propio)
						{
							magnificacionW = value;
							// Re-reads the row for the current fontVariable. If the query fails,
							// the earlier rows in dtFontVariables are used instead.
							string query="select * from DAT_FontsVariablesBalanza where Cod_Font="+(int)fontVariable;
							try
							{
								BD.AccesoDatosGenerico.CreateAccessConnection();
								dtFontVariables=BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
							}
							catch(Exception){}
							if(dtFontVariables.Rows.Count>0)
							{
								// An empty Descripcion falls back to Microsoft Sans Serif at 12 ×
								// factor × (step + 1), for example 24 at M_2x2 with factor 1.
								// Otherwise the row's face and scaled size are used and the
								// current style is kept.
								if(dtFontVariables.Rows[0]["Descripcion"].ToString() == "" || dtFontVariables.Rows[0]["Descripcion"] == null)
								{
									fontW = new Font("Microsoft Sans Serif",12*Elemento.factor*((int)this.MagnificacionW+1),FontStyle.Regular);
									this.NombreFuenteWindows=this.FontW.Name.ToString()+", "+(12*Elemento.factor*((int)this.MagnificacionW+1));
								}
								else
								{
									fontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),float.Parse(dtFontVariables.Rows[0]["Size"].ToString())*Elemento.factor*((int)magnificacionW+1),fontW.Style);
								}
							}
							// Height is raised if the larger font needs it, then AjustarW settles
							// the final size.
							int altoTest=ObtenerAltoW();
							if(altoTest>height)
							{
								height=altoTest;
							}
							this.AjustarW();

						}
					}
					get 
					{ 
						return this.magnificacionW;
					}
				}
				
				#endregion MagnificacionW

				#endregion --------FuenteWindows----------

				#region Modo
				[
				DisplayName ("ModoCampos"),
				Description ("InfoModoCampos"),
				 Category ("ConfiguracionCampos")
				]
				public virtual MODO Modo
				{
					get
					{
						return modo;
					}
					set 
					{
						modo = value;
					}
				}
				#endregion Modo
				#region Centrado
				[
				DisplayName ("CentradoCampos"),
				Description ("InfoCentradoCampos"),
				 Category ("ConfiguracionCampos")
				]
				public virtual bool Centrado
				{
					get
					{
						return centrado;
					}
					set 
					{
						centrado = value;
					}
				}
				#endregion Centrado
				#region TipoFont
				[
				DisplayName ("TipoFont"),
				Category ("E")
				]
				public virtual TIPOFONT TipoFont
				{
					get
					{
						return tipoFont;
					}
					set 
					{
						// Writes the field directly and rebuilds the own font, so the own-font
						// settings are ready if the type is switched back later.
						tipoFont = value;
						font=new Fuente(nombreFuente,magnificacion);
						
						// Width = 0 auto-fits using the branch for the new font type; Windows
						// fonts then also grow the height and re-fit.
						Width=0;
						if(this.tipoFont==TIPOFONT.Windows)
						{
							int maxAlturaW=ObtenerAltoW();
							if(maxAlturaW>height)
							{
								height=maxAlturaW;
							}
							AjustarW();
						}
						
					}
				}
				#endregion TipoFont
				#region Separacion
				[
				DisplayName ("SeparacionCampos"),
				Description ("InfoSeparacionCampos"),
				 Category ("ConfiguracionCampos")
				]
				public virtual SEPARACION Separacion
				{
					get
					{
						return separacion;
					}
					set 
					{
						separacion = value;
					}
				}
				#endregion Separacion
				#region Justificacion
				[
				DisplayName ("JustificacionCampos"),
				Description ("InfoJustificacionCampos"),
				 Category ("ConfiguracionCampos")
				]
				public virtual bool Justificacion
				{
					get
					{
						return justificacion;
					}
					set 
					{
						justificacion = value;
					}
				}
				#endregion Justificacion
				#region FontAlergenos
				[
				DisplayName ("FontAlergenosCampos"),
				Description ("InfoFontAlergenosCampos"),
				 Category ("ConfiguracionCampos"),
				TypeConverter("Int16")
				]
				public virtual string FontAlergenos
				{
					get
					{
						// Stored as a number and shown zero-padded to three digits, so 7 reads
						// back as "007".
						return this.fontAlergenos.ToString("000");
					}
					set 
					{
						// Text that is not a valid Int16 makes Convert throw; only values above
						// 999 are rejected here.
						if (Convert.ToInt16(value)>999)
						{
							Exception exception=new Exception ("ErrorDigitosMaximos");
							exception.Data.Add("Max",999);
							throw exception;
						}
						else
						{
							fontAlergenos = Convert.ToInt16(value);
						}
					}
				}
				#endregion FontAlergenos
				#region Fuente
				[Browsable(false)]
				public virtual Fuente Fuente
				{
					get
					{
						return font;
					}
					set 
					{
						font = value;
						// Takes the font name from the Fuente's TipoFuente without the "F_"
						// prefix, copies its magnification and re-fits the width.
						nombreFuente = font.TipoFuente.ToString().Replace("F_",string.Empty);
						magnificacion = font.Magnificacion;
						Ajustar();
					}
				}
				#endregion Fuente
				#region ValorEnBaseDatos
				[Browsable(false)]
				public string ValorEnBaseDatos
				{
					get { return this.valorEnBaseDatos; }
					set 
					{ 
						this.valorEnBaseDatos=value;
					}
				}
				#endregion ValorEnBaseDatos
				#region NumeroCampo
				[Browsable(false)]
				public int NumeroCampo
				{
					get { return numeroCampo; }
					set { numeroCampo=value;}
				}
				#endregion NumeroCampo
				#region NumeroCabecera
				[Browsable(false)]
				public int NumeroCabecera
				{
					get { return numeroCabecera; }
				}
				#endregion NumeroCabecera
                #region X
				[
				DisplayName ("X"),
				Description ("InfoX"),
                ]
				public override int Left
				{
                    get
                    {
						
						return base.Left;
					}
					set 
					{
						
						// Moving the element changes the room left to the label edge, so an
						// auto-fit width is recomputed.
						base.Left=value;
						if(valorAnchoReal==0)
							this.Width=0;
					}
				}
				#endregion X
				#region Representacion
				[Browsable(false)]
				public virtual string Representacion
				{
					set 
					{
						this.representacion=value;
						// For the own font: auto-fit width if no width was fixed, then height for
						// that width, then Ajustar. For Windows fonts, height can only grow before
						// AjustarW re-fits.
						if(tipoFont==TIPOFONT.Propio)
						{
							if(this.valorAnchoReal==0)
							{
								this.Width=0;
							}
							this.height=this.ObtenerAlto();
							this.Ajustar();
						}
						else 
						{
							if(this.tipoFont==TIPOFONT.Windows)
							{
								int altoTest=ObtenerAltoW();
								if(altoTest>height)
								{
									height=altoTest;
								}
								AjustarW();
							}
						}
						
					}
				}
				#endregion Representacion
				#region Alto
				[Browsable(false)]
				public override int Height
				{
					get
					{ 
						return base.Height;
					} 
				}
				#endregion Alto
				#region Tamano
				[Browsable(false)]
				public override System.Drawing.Size Size
				{
					get
					{
						return base.Size;
					}
					set 
					{
						base.Size=value;
						// Records the given width as the user's choice, so a Size with width 0
						// returns to auto-fit.
						valorAnchoReal=value.Width;
					}
				}
				#endregion Tamano
			#endregion Modificadas

		#endregion

		public CampoCase3(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) : base(idCampo_)
		{
			this.NombreCampo = nombreCampo_;
			this.idElemento = idCampo_;
			this.valorEnBaseDatos = nombreEnBaseDatos_;
			this.agrupacion = agrupacion_;
			// The nutrition-text field starts on the smaller F_6x9 bitmap font; all others use
			// DEFAULT_FONT at 1x1.
			if(nombreCampo.Equals("TextoNutricional"))
			{
				nombreFuente = "F_6x9";
			}
			else
			{
				nombreFuente = DEFAULT_FONT;
			}
			magnificacion = DEFAULT_MAGNIFICACION;
			font = new Fuente(nombreFuente,magnificacion);
			
			// The table must be loaded before FontVariable is assigned, because that setter only
			// queries when dtFontVariables is non-null. The (int) of the default enum value
			// selects the Font_0 row.
			string query="select * from DAT_FontsVariablesBalanza where Cod_Font="+(int)fontVariable;
			dtFontVariables=BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
			
			// tipoFont is set through the field so that the TipoFont setter's re-fitting does not
			// run here. The FontVariable assignment then builds fontW and sizes the element.
			this.tipoFont=TIPOFONT.Windows;
			this.magnificacionW=MAGNIFICACION_WINDOWS.M_1x1;
			this.FontVariable=FuenteWindows.NUMEROFONTVARIABLE.Font_0;

			// Replaces the stringFormat left by the font setup with one without NoWrap, and clears
			// valorAnchoReal, so the element starts in auto-fit mode.
			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			stringFormat.LineAlignment=StringAlignment.Near;
			stringFormat.Trimming=StringTrimming.None;

			this.valorAnchoReal=0;
		}




		public CampoCase3(int idCampo_,int numeroCabecera_,string representacion_,string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) : base(idCampo_)
		{
			this.NombreCampo = nombreCampo_;
			this.idElemento = idCampo_;
			this.valorEnBaseDatos = nombreEnBaseDatos_;
			this.agrupacion = agrupacion_;
			nombreFuente = DEFAULT_FONT;
			magnificacion = DEFAULT_MAGNIFICACION;
			font = new Fuente(nombreFuente,magnificacion);
			// Assigned while tipoFont still holds its default, so the own-font sizing path runs
			// before the switch to Windows fonts below.
			this.Representacion=representacion_;
			this.numeroCabecera=numeroCabecera_;
			
			string query="select * from DAT_FontsVariablesBalanza where Cod_Font="+(int)fontVariable;
			dtFontVariables=BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
			
			this.tipoFont=TIPOFONT.Windows;
			this.magnificacionW=MAGNIFICACION_WINDOWS.M_1x1;
			this.FontVariable=FuenteWindows.NUMEROFONTVARIABLE.Font_0;

			stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near;
			stringFormat.LineAlignment=StringAlignment.Near;
			stringFormat.Trimming=StringTrimming.None;
			this.valorAnchoReal=0;
		}

		public override void Pintar(Graphics gr)
		{
			base.Pintar (gr);
			// The first element in the selection is tinted dark red, other selected elements dark
			// blue, and unselected ones black.
			if(this.seleccionado)
			{
				if(Design.ElementosSeleccionados.IndexOf(this)==0)
				{
					Fuente.ColorFuente = Brushes.DarkRed;
				}
				else
				{
					Fuente.ColorFuente = Brushes.DarkBlue;
				}
			}
			else
			{
				Fuente.ColorFuente = Brushes.Black;
			}
			if(this.representacion!=null)
			{
				Rectangle rec;

				String[] representaciones;
				int contadorLineas=0;
				if(representacion.Contains("\r\n"))
				{
					representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
				}
				else
				{
					representaciones=this.representacion.Split(new String[] {"\u0010"},StringSplitOptions.RemoveEmptyEntries);
				}
				if(representaciones.Length>1)
				{
					variasLineas=true;
					int primeraLinea=0;
					foreach(string linea in representaciones)
					{
						if(primeraLinea!=0)
						{
							this.representacion+="\r\n";
							this.representacion+=linea;
							primeraLinea++;
						}
						else
						{
							this.representacion=linea;
							primeraLinea++;
						}
					}
					// Windows font: height and width are re-measured and the text is drawn in
					// black inside that box.
					if(this.tipoFont==TIPOFONT.Windows)
					{
						int maxAlturaW=ObtenerAltoW();
						this.height=maxAlturaW;
						this.AjustarW();

						rec=new Rectangle(x,y,this.width,this.height);
						gr.DrawString(this.representacion,this.fontW,System.Drawing.Brushes.Black,rec,stringFormat);
					}
					else
					{
						int maxAltura=ObtenerAlto();
						this.height=maxAltura;
						maxAltura=0;
						// Auto-fit width: any line narrower than the box is padded with spaces up
						// to numCaracMax characters and all lines are joined without separators.
						// Lines "AB" and "ABCD" with numCaracMax 4 give "AB  ABCD". Height is the
						// sum of line heights plus EspaciadoY each.
						if(this.valorAnchoReal==0)
						{
							this.representacion2="";
							foreach(string s in representaciones)
							{
								string linea_;
								linea_="";
								Size medida;
								medida=font.MeasureString(s);
								if(medida.Width<width)
								{
									medida=font.MeasureString(" ");
									linea_=s+new string(' ',this.numCaracMax-s.Length);
								}
								else
								{
									linea_=s;
								}
								medida=font.MeasureString(linea_);
								maxAltura=maxAltura+medida.Height+font.EspaciadoY;
								this.representacion2+=linea_;
							}
							this.height=maxAltura;
							rec=new Rectangle(x,y,this.width,this.height);
							font.DrawString(representacion2,gr,rec);
						}
						else
						{
							// Fixed width: works out how many character cells fit across. Width
							// 121 with Ancho 10, EspaciadoX 2 and Factor 1 gives 120/12 = 10
							// characters.
							int charEnColumna=(int)((decimal.Divide(this.width-1,(font.Ancho+font.EspaciadoX)*Elemento.Factor)));
							if(charEnColumna<1)
								charEnColumna=1;
							this.representacion2="";
							foreach(string s in representaciones)
							{
								string linea_;
								linea_="";
								Size medida;
								medida=font.MeasureString(" ");
								int nLineas;
								// A short line is padded to one full row, so "ABC" becomes 10
								// characters.
								if(s.Length<charEnColumna)
								{
									linea_=s+new string(' ', charEnColumna-s.Length);
									nLineas=1;
								}
								else
								{
									// A long line is counted in rows rounded up: 25 characters
									// over 10 columns is 2.5, so 3 rows. It is padded by the space
									// left in its last chunk, 10 − 5 = 5, making 30 characters. A
									// line of exactly 10 characters takes this branch with no
									// padding.
									decimal numeroTotalFilas=decimal.Divide(s.Length,charEnColumna);
									int numeroFilasCompletas;
									if(numeroTotalFilas!=decimal.Truncate(numeroTotalFilas))
									{
										numeroFilasCompletas=(int)numeroTotalFilas+1;
									}
									else
									{
										numeroFilasCompletas=(int)numeroTotalFilas;
									}
									int fila=0;
									int p=0;
									string linea2="";
									while(fila<numeroFilasCompletas)
									{
										linea2=s.Substring(p);
										if(linea2.Length>=charEnColumna)
										{
											linea2=linea2.Substring(0,charEnColumna);
										}
										if(fila==numeroFilasCompletas-1)
										{
											linea_=s+new string(' ', charEnColumna-linea2.Length);
										}
										fila+=1;
										p+=charEnColumna;
									}
									nLineas=numeroFilasCompletas;
									
								}
								contadorLineas+=nLineas;
								this.representacion2+=linea_;
							}
							// Height is the total row count times the cell height plus EspaciadoY.
							this.height=contadorLineas*(font.Alto+font.EspaciadoY);
							rec=new Rectangle(x,y,this.width,this.height);
							font.DrawString(representacion2,gr,rec);
						}
					}
				}
				else
				{
					variasLineas=false;
					if(this.tipoFont==TIPOFONT.Windows)
					{
						int altoTest=ObtenerAltoW();
						if(altoTest>height)
						{
							height=altoTest;
						}
						// Auto-fit disables wrapping so a single line stays on one row; a fixed
						// width allows it to wrap.
						if(this.valorAnchoReal==0)
						{
							stringFormat=new StringFormat();
							stringFormat.Alignment=StringAlignment.Near;
							stringFormat.LineAlignment=StringAlignment.Near;
							stringFormat.Trimming=StringTrimming.None;
							stringFormat.FormatFlags=StringFormatFlags.NoWrap;
						}
						else
						{
							stringFormat=new StringFormat();
							stringFormat.Alignment=StringAlignment.Near;
							stringFormat.LineAlignment=StringAlignment.Near;
							stringFormat.Trimming=StringTrimming.None;
						}
	
						rec=new Rectangle(x,y,this.width,this.height);
						using(System.Drawing.SolidBrush pincel=new System.Drawing.SolidBrush(System.Drawing.Color.Black))
							gr.DrawString(this.representacion,this.fontW,pincel,rec,stringFormat);
					}
					else
					{
						// Own-font single line: the height is re-derived for the current width
						// before drawing.
						int maxAltura=ObtenerAlto();
						this.height=maxAltura;
						rec=new Rectangle(x,y,this.width,this.height);
						font.DrawString(this.representacion,gr,rec);
					}
				}
			}
		}
		
		/// <summary>
		/// Sets the own-font width. In auto-fit mode it uses the widest line; with a fixed width it
		/// keeps the current width. For multi-line text with a fixed width, the width is left
		/// untouched.
		/// </summary>
		public virtual void Ajustar()
		{
			int maxAncho=0;

			int ancho=0;
			Graphics graph=Graphics.FromHwnd(IntPtr.Zero);

			if(this.representacion!=null)
			{
				String[] representaciones;
				if(representacion.Contains("\r\n"))
				{
					representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
				}
				else
				{
					representaciones=this.representacion.Split(new String[] {"\u0010"},StringSplitOptions.RemoveEmptyEntries);
				}
				if(representaciones.Length>1)
				{
					int primeraVuelta=0;
					foreach(string s in representaciones)
					{
						// The first line seeds the maximum, so a zero-width first line is still a
						// valid starting point.
						ancho=this.font.MeasureString(s).Width;
						if(primeraVuelta==0)
						{
							maxAncho=ancho;
						}
						if(ancho>maxAncho)
						{
							maxAncho=ancho;
						}
						primeraVuelta++;
					}
					if(this.valorAnchoReal==0)
						this.width=maxAncho;
				}
				else
				{
					if(this.valorAnchoReal==0)
					{
						maxAncho=font.MeasureString(representacion).Width;
						
					}
					else 
					{
						maxAncho=this.width;
					}
						this.width=maxAncho;
				}
			}
			else
			{
				if(this.valorAnchoReal==0)
				{
					maxAncho=font.MeasureString(representacion).Width;
				}
				else 
				{
					maxAncho=this.width;
				}
				this.width=maxAncho;
			}
			
		}

		/// <summary>
		/// Sets the Windows-font size. The wrapping format follows the mode, height is measured
		/// wrapped at the width current on entry, and then width becomes the widest line in
		/// auto-fit mode or stays unchanged when fixed.
		/// </summary>
		public virtual void AjustarW()
		{
			
			Graphics graph=Graphics.FromHwnd(IntPtr.Zero);
			if(this.valorAnchoReal==0)
			{
				this.stringFormat=new System.Drawing.StringFormat();
				this.stringFormat.Alignment=StringAlignment.Near;
				this.stringFormat.LineAlignment=StringAlignment.Near;
				this.stringFormat.Trimming=StringTrimming.None;
				stringFormat.FormatFlags=StringFormatFlags.NoWrap;
			}
			else
			{
				this.stringFormat=new System.Drawing.StringFormat();
				this.stringFormat.Alignment=StringAlignment.Near;
				this.stringFormat.LineAlignment=StringAlignment.Near;
				this.stringFormat.Trimming=StringTrimming.None;
			}
			// Height is measured before the width is updated below, so it reflects the previous
			// width.
			int maxAltura=graph.MeasureString(this.representacion,this.fontW,this.width,this.stringFormat).ToSize().Height;
			int maxAncho=0;
			int ancho=0;
			if(this.representacion!=null)
			{
				String[] representaciones;
				if(representacion.Contains("\r\n"))
				{
					representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
				}
				else
				{
					representaciones=this.representacion.Split(new String[] {"\u0010"},StringSplitOptions.RemoveEmptyEntries);
				}
				if(representaciones.Length>1)
				{
					if(this.valorAnchoReal==0)
					{
						int primeraVuelta=0;
						foreach(string s in representaciones)
						{
							// Each line is measured from a point with no width limit, giving its
							// natural unwrapped width.
							ancho=graph.MeasureString(s,this.fontW,new PointF(0,0),stringFormat).ToSize().Width;
							if(primeraVuelta==0)
							{
								maxAncho=ancho;
							}
							if(ancho>maxAncho)
							{
								maxAncho=ancho;
							}
							primeraVuelta++;
						}
					}
					else
					{
						maxAncho=this.width;
					}
				}
				else
				{
					if(this.valorAnchoReal==0)
					{
						maxAncho=graph.MeasureString(this.representacion,this.fontW,new PointF(0,0),stringFormat).ToSize().Width;
					}
					else 
					{
						maxAncho=this.width;
					}
					
					
				}
				
			}
			else
			{
				maxAncho=graph.MeasureString(this.representacion,this.fontW,new PointF(0,0),stringFormat).ToSize().Width;
			}
			
			this.height=maxAltura;
			this.width=maxAncho;
			graph.Dispose();
		}

		/// <summary>
		/// Own-font height. Multi-line text in auto-fit mode sums each line's height plus
		/// EspaciadoY and, as a side effect, sets width and numCaracMax from the widest line.
		/// Multi-line text with a fixed width returns 0. A single line is measured wrapped at the
		/// current width.
		/// </summary>
		private int ObtenerAlto()
		{
			int maxAltura=0;
			if(this.representacion!=null)
			{
				String[] representaciones=this.representacion.Split(new String[] {"\r\n"},StringSplitOptions.RemoveEmptyEntries);
				if(representaciones.Length>1)
				{
					if(this.valorAnchoReal==0)
					{
						int maxAncho=0;
						foreach(string s in representaciones)
						{
							maxAltura+=font.MeasureString(s).Height+font.EspaciadoY;
							int ancho=font.MeasureString(s).Width;
							if(ancho>maxAncho)
							{
								width=Math.Min(ancho,AnchoMaximo());
								maxAncho=ancho;
								numCaracMax=s.Length;
							}
						}
					}
				}
				else
				{
					maxAltura=font.MeasureString(representacion,this.width);
				}
			}
			return maxAltura;
		}

		/// <summary>
		/// Room left up to the label edge for the current rotation, as used by the Width setter.
		/// </summary>
		private int AnchoMaximo()
		{
			switch(rotacion)
			{
				case ROTACION.R_0: return Elemento.recLimites.Width-Bounds.X;
				case ROTACION.R_90: return Elemento.recLimites.Height-Bounds.Top;
				case ROTACION.R_180: return Bounds.Right;
				case ROTACION.R_270: return Bounds.Bottom;
			}
			return 999;
		}

		/// <summary>
		/// Windows-font height at the current width. The first measurement uses whatever format is
		/// stored; the format is then rebuilt to match the mode and the text is measured again.
		/// </summary>
		private int ObtenerAltoW()
		{
			Graphics graph=Graphics.FromHwnd(IntPtr.Zero);
			int maxAltura=0;

			if(this.fontW!=null)
			{
				maxAltura=graph.MeasureString(this.representacion,this.fontW,this.width,this.stringFormat).ToSize().Height;
				if(this.valorAnchoReal==0)
				{
					this.stringFormat=new System.Drawing.StringFormat();
					this.stringFormat.Alignment=StringAlignment.Near;
					this.stringFormat.LineAlignment=StringAlignment.Near;
					this.stringFormat.Trimming=StringTrimming.None;
					stringFormat.FormatFlags=StringFormatFlags.NoWrap;

				}
				else
				{
					this.stringFormat=new System.Drawing.StringFormat();
					this.stringFormat.Alignment=StringAlignment.Near;
					this.stringFormat.LineAlignment=StringAlignment.Near;
					this.stringFormat.Trimming=StringTrimming.None;
				}
				maxAltura=graph.MeasureString(this.representacion,this.fontW,this.width,this.stringFormat).ToSize().Height;
			}
			else
			{
				// With no Windows font, falls back to Microsoft Sans Serif 12 × factor × (step +
				// 1). Setting the name also resets valorAnchoReal to auto-fit.
				fontW = new Font("Microsoft Sans Serif",12*Elemento.factor*((int)this.MagnificacionW+1),FontStyle.Regular);
				this.NombreFuenteWindows=this.FontW.Name.ToString()+", "+(12*Elemento.factor*((int)this.MagnificacionW+1));

				maxAltura=graph.MeasureString(this.representacion,this.fontW,this.width,this.stringFormat).ToSize().Height;
			}
			graph.Dispose();
			return maxAltura;
		}
		/// <summary>
		/// Turns the table's Estilo digits into one code. One digit is used as is; two or three
		/// digits are summed plus one. "12" gives 4 (bold italic), "13" gives 5, "23" gives 6, and
		/// "123" gives 7. Any other length leaves estilo unchanged.
		/// </summary>
		private void CalcularEstilo(string estilo_)

		{
			if(estilo_.Length==1)
			{
				this.estilo=Int32.Parse(estilo_);
			}
			else if(estilo_.Length==2)
			{
				this.estilo=Int32.Parse(estilo_.Substring(0,1))+Int32.Parse(estilo_.Substring(1,1))+1;
			}
			else if(estilo_.Length==3)
			{
				this.estilo=Int32.Parse(estilo_.Substring(0,1))+Int32.Parse(estilo_.Substring(1,1))+Int32.Parse(estilo_.Substring(2,1))+1;
			}
		}
	}
}
