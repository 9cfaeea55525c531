/*
 * Describes one weighing-scale model and writes its fixed-width transfer records. The constructor
 * loads the model's label field rows into an Elemento array, the label and receipt header tables
 * and, except for the PC model, the fixed and programmable logo bitmaps. GuardarTicket looks up
 * the elements of a Design by name and writes the receipt records in a set order: a reset record,
 * the header lines of ten positions, then two layout records. EscribirTxDimensiones writes the
 * label size record. Every field is a zero-padded number or a literal, its width taken from PosTam
 * entries in the configuration hashtables; the order of the writes fixes each field's position.
 */
namespace LN.Designs
{
	using BD;
	using LN.Elementos;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// tamanioRegistro and the configuration hashtables are protected and are read by the writers
	/// below. They must hold the record size and the PosTam entries before GuardarTicket or
	/// EscribirTxDimensiones is called.
	/// </summary>
	public class Balanza
	{
		public static string CLAVE_TICKET = "L7";
		/// <summary>
		/// The numeric values double as the IdModeloBalanza key. The queries convert them with
		/// Convert.ToInt16, so SERIE_500 selects rows with IdModeloBalanza = 20. Changing a value
		/// changes which database rows load.
		/// </summary>
		public enum MODELO 
		{ 
			SERIE_L = 1,
			SERIE_500= 20,
			D900 = 40,
			BALANZA_PC = 60,
			SERIE_LP = 80
		}

		protected int numeroElementos = 60;
		public static int ANCHO_TICKET = 432;
		public static int AJUSTE_CABEZAL = 48;
		protected int anchoCabezaTermica = 432;
		
		public const int ALTURA_LOGO_IMPRESION = 1200;
		public const int ANCHO_LOGO_IMPRESION = 432;

		/// <summary>
		/// Set once by the constructor. It picks the logo column names, the element classes built
		/// in CargarCampos and the extra SERIE_500 fields in the ticket records.
		/// </summary>
		protected Balanza.MODELO modelo;
		/// <summary>
		/// Filled only by the constructor through CargarLogos and never cleared; both stay empty
		/// for BALANZA_PC. The LogosFijos and LogosProgramables properties hand out these same list
		/// instances, so changes made by callers show up here.
		/// </summary>
		private List<Logo> logosFijos = new List<Logo>();
		private List<Logo> logosProgramables = new List<Logo>();
		
		/// <summary>
		/// The default of 1 is also used when the database value isn't numeric.
		/// ultimoLogoProgramable defaults to 0, and maxLogosProgramables is derived from both at
		/// the end of CargarLogos.
		/// </summary>
		private int primerLogoProgramable = 1;
		private int ultimoLogoProgramable;
		private int maxLogosProgramables;

		/// <summary>
		/// Reloaded by CargarCabeceras. CargarCampos reads it to give Cabecera elements their text,
		/// so it must be loaded before that loop runs.
		/// </summary>
		protected DataTable dtCabecerasEtiqueta;
		private DataTable dtCabecerasTicket;

		/// <summary>
		/// Reset to 1 by GuardarTicket and incremented once per header line written by
		/// GrabarCabeceras.
		/// </summary>
		private int numeroCabecera=0;

		/// <summary>
		/// Holds one entry per sys_campos_etiqueta row of this model, in query order
		/// (OrdenAgrupacion descending, then OrdenCampos ascending). The concrete type of each
		/// entry is chosen from the field name.
		/// </summary>
		protected Elemento[] elementos;

		/// <summary>
		/// Each table maps a field name such as MAESTRA, CLAVE or FORMATO to a PosTam. The writers
		/// use its Tamanio as the number of digits or spaces and, for CLAVE, its Valor as literal
		/// text. A missing key gives null, and reading Tamanio or Valor from it throws
		/// NullReferenceException.
		/// </summary>
		protected Hashtable configuracionDimensiones;
		protected Hashtable configuracionCampos;
		protected Hashtable configuracionCamposTamVariable;
		protected Hashtable configuracionRectangulos;
		protected Hashtable configuracionRectangulosConInverso;
		protected Hashtable configuracionCabeceras;
		protected Hashtable configuracionTicket1;
		protected Hashtable configuracionTicket2;
		protected Hashtable configuracionTicket3;

		/// <summary>
		/// Total character length of a record. GuardarTicket pads its type B record up to this
		/// length.
		/// </summary>
		protected int tamanioRegistro;
		/// <summary>
		/// int.MinValue marks that no row with the matching field name was loaded. CargarCampos
		/// overwrites each one with the IdCampo of the last matching row.
		/// </summary>
		private int idLinea = int.MinValue;
		private int idRectangulo = int.MinValue;
		private int idCodigoBarrasEAN13 = int.MinValue;
		private int idCodigoQR = int.MinValue;
		private int idCodigoBarras2D5 = int.MinValue;
		private int idCodigoBarrasDataBar = int.MinValue;
		private int idCodigoBarrasDataBarExp = int.MinValue;
		protected int idLogo = int.MinValue;

		public int NumeroElementos
		{
			get
			{
				return numeroElementos;
			}
		}

		public int IdLogo
		{
			get
			{
				return idLogo;
			}
		}

		public int IdCodigoBarrasEAN13
		{
			get
			{
				return idCodigoBarrasEAN13;
			}
		}

		public int IdCodigoBarras2D5
		{
			get
			{
				return idCodigoBarras2D5;
			}
		}

		public int IdCodigoBarrasDataBar
		{
			get
			{
				return idCodigoBarrasDataBar;
			}
		}

		public int IdCodigoBarrasDataBarExp
		{
			get
			{
				return idCodigoBarrasDataBarExp;
			}
		}
		
		public int IdRectangulo
		{
			get
			{
				return idRectangulo;
			}
		}

		public int IdLinea
		{
			get
			{
				return idLinea;
			}
		}

		public int TamanioRegistro
		{
			get
			{
				return tamanioRegistro;
			}
		}

		public List<Logo> LogosFijos
		{
			get
			{
				return logosFijos;
			}
		}

		public List<Logo> LogosProgramables
		{
			get
			{
				return logosProgramables;
			}
		}

		public virtual int MaxLogosProgramables
		{
			get
			{
				return maxLogosProgramables;
			}
		}

		public int PrimerLogoProgramable
		{
			get
			{
				return primerLogoProgramable;
			}
		}

		public int UltimoLogoProgramable
		{
			get
			{
				return ultimoLogoProgramable;
			}
		}

		public DataTable DtCabecerasEtiqueta
		{
			get
			{
				return dtCabecerasEtiqueta;
			}
		}

		public DataTable DtCabecerasTicket
		{
			get
			{
				return dtCabecerasTicket;
			}
		}

		/// <summary>
		/// The array is handed out through a reference conversion, not copied, so callers see the
		/// live array. Storing anything other than an Elemento through it throws
		/// ArrayTypeMismatchException.
		/// </summary>
		public object[] Elementos
		{
			get
			{
				return this.elementos;
			}
		}

		public Balanza.MODELO Modelo
		{
			get
			{
				return this.modelo;
			}
		}

		public Hashtable ConfiguracionCampos
		{
			get
			{
				return this.configuracionCampos;
			}
		}

		public Hashtable ConfiguracionCamposTamVariable
		{
			get
			{
				return this.configuracionCamposTamVariable;
			}
		}

		public Hashtable ConfiguracionDimensiones
		{
			get
			{
				return configuracionDimensiones;
			}
		}

		public Hashtable ConfiguracionRectangulos
		{
			get
			{
				return configuracionRectangulos;
			}
		}

		public Hashtable ConfiguracionRectangulosConInverso
		{
			get
			{
				return configuracionRectangulosConInverso;
			}
		}

		public Hashtable ConfiguracionTicket1
		{
			get
			{
				return configuracionTicket1;
			}
		}

		public Hashtable ConfiguracionTicket2
		{
			get
			{
				return configuracionTicket2;
			}
		}

		public Hashtable ConfiguracionTicket3
		{
			get
			{
				return configuracionTicket3;
			}
		}

		/// <summary>
		/// Picks the per-model column of the logo tables: SERIE_500 gives Orden500, SERIE_LP gives
		/// OrdenLP, and every other model (SERIE_L, D900, BALANZA_PC) gives OrdenL. It must stay in
		/// step with NombreCampoBmp, because CargarLogos selects both columns in one query.
		/// </summary>
		public virtual string NombreCampoOrdenLogo
		{
			get
			{
				if (modelo == Balanza.MODELO.SERIE_500)
				{
					return "Orden500";
				}
				else if(modelo == Balanza.MODELO.SERIE_LP)
				{
					return "OrdenLP";
				}
				return "OrdenL";
			}
		}

		/// <summary>
		/// Uses the same model split as NombreCampoOrdenLogo. The column it names must hold image
		/// bytes, since CargarLogos casts its value to byte[].
		/// </summary>
		public virtual string NombreCampoBmp
		{
			get
			{
				if (modelo == Balanza.MODELO.SERIE_500)
				{
					return "Bmp500";
				}
				else if(modelo == Balanza.MODELO.SERIE_LP)
				{
					return "BmpLP";
				}
				return "BmpL";
			}
		}

		public int AnchoCabezaTermica
		{
			get
			{
				return anchoCabezaTermica;
			}
		}

		/// <summary>
		/// CargarCampos must run first because it sets idLogo, which CargarLogos passes to every
		/// Logo it builds; with no LogoImpresion row, the logos carry int.MinValue. CargarCampos is
		/// virtual, so an override runs here, before the body of a derived constructor. BALANZA_PC
		/// loads no logos, so both lists stay empty and the field behind MaxLogosProgramables stays
		/// 0.
		/// </summary>
		public Balanza(MODELO modelo_)
		{
			modelo = modelo_;
			CargarCampos();
			if (modelo != MODELO.BALANZA_PC)
			{
				CargarLogos(TIPO_LOGO.FIJO);
				CargarLogos(TIPO_LOGO.PROGRAMABLE);
			}
		}

		/// <summary>
		/// Selects the source table in CargarLogos: FIJO reads sys_logos and PROGRAMABLE reads
		/// dat_logos_impresion. The columns and the filter are the same for both.
		/// </summary>
		protected enum TIPO_LOGO
		{
			FIJO, PROGRAMABLE
		}
		/// <summary>
		/// Appends one Logo per row that has image bytes; rows with a null image column are skipped
		/// without notice. The filter keeps unmodified rows and modified rows whose Operacion isn't
		/// 'B'. IdLogo and the order column are parsed from their string form, so a null order
		/// value turns into an empty string and int.Parse throws FormatException.
		/// </summary>
		private void CargarLogos(TIPO_LOGO tipoLogo)
		{
			DataSet ds;
			string nombreTabla = "sys_logos";
			//para personalizar
			if (tipoLogo == TIPO_LOGO.PROGRAMABLE)
			{
				nombreTabla = "dat_logos_impresion";
			}
			ds = AccesoDatosGenerico.EjecutaQuery("select IdLogo, NombreLogo," + NombreCampoBmp + ", " + NombreCampoOrdenLogo +  " from " + nombreTabla + " where TipoLogo = 2 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))");
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				if (dr[NombreCampoBmp] != DBNull.Value)
				{
					// The MemoryStream is left open. A Bitmap built from a stream needs that
					// stream for the bitmap's whole lifetime, so disposing the stream here would
					// break later use of the image.
					MemoryStream ms = new MemoryStream((byte[]) dr[NombreCampoBmp]);
					if (tipoLogo == TIPO_LOGO.FIJO)
					{
						logosFijos.Add(new Logo(IdLogo, int.Parse(Convert.ToString(dr["IdLogo"])), int.Parse(Convert.ToString(dr[NombreCampoOrdenLogo])), Convert.ToString(dr["NombreLogo"]), new Bitmap(ms)));
					}
					else if (tipoLogo == TIPO_LOGO.PROGRAMABLE)
					{
						logosProgramables.Add(new Logo(IdLogo, int.Parse(Convert.ToString(dr["IdLogo"])), int.Parse(Convert.ToString(dr[NombreCampoOrdenLogo])), Convert.ToString(dr["NombreLogo"]), new Bitmap(ms)));
					}
				}	
			}
			// Runs on both calls and reads this model's first and last programmable logo slots;
			// both calls write the same fields.
			ds = AccesoDatosGenerico.EjecutaQuery("SELECT LogosPrimeroImpresion as PrimerLogo, LogosUltimoImpresion as UltimoLogo FROM sys_balanzas WHERE IdModeloBalanza = " + Convert.ToInt16(modelo));
									
			// With no row for the model, the fields keep their earlier values, which are 1 and 0
			// on the first call.
			if (ds.Tables[0].Rows.Count > 0)
			{
				if(!int.TryParse(Convert.ToString(ds.Tables[0].Rows[0]["PrimerLogo"]), out primerLogoProgramable))
				{
					primerLogoProgramable = 1;
				}
				// A failed parse leaves ultimoLogoProgramable at 0, because TryParse sets its out
				// argument to 0 on failure.
				int.TryParse(Convert.ToString(ds.Tables[0].Rows[0]["UltimoLogo"]), out ultimoLogoProgramable);
			}
			// Counts the slots inclusively: first 5 and last 20 give 20 - 4 = 16. With last 0 and
			// first 1 the result is 0. A last slot below first - 1 gives a negative count.
			maxLogosProgramables = ultimoLogoProgramable - (primerLogoProgramable - 1);
		}

		/// <summary>
		/// Builds elementos in the order of the query. The if chain is checked top to bottom and
		/// the first match decides the type, so moving a branch changes which class a field gets.
		/// CargarCabeceras runs before the loop because the Cabecera branch filters
		/// dtCabecerasEtiqueta.
		/// </summary>
		protected virtual void CargarCampos()
		{
			DataTable dtCampos = AccesoDatosGenerico.EjecutaQuery("select * from sys_campos_etiqueta where IdModeloBalanza = " + Convert.ToInt16(modelo) + " order by OrdenAgrupacion DESC, OrdenCampos ASC").Tables[0]; 			
			elementos = new Elemento[dtCampos.Rows.Count];
			CargarCabeceras();
			for (int i = 0; i < dtCampos.Rows.Count; i++)
			{
				// Text-like fields get variable-size elements on every model except SERIE_L,
				// unless the name contains Animal. For example, NombreArticulo becomes a
				// CampoTamVariable on SERIE_500 but falls through to a plain Campo on SERIE_L.
				// TextoAnimal1 on SERIE_500 fails this test and is caught by the next branch.
				if ((Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("Texto") ||
				     Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).EndsWith("Receta") ||
				     Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("NombreArticulo") ||
				     Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("Nombre2") ||
				     Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("RangoOferta") ||
				     Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("Nombre3"))&&
				    (!Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Contains("Animal") &&
				    modelo!=MODELO.SERIE_L))
				{
					elementos[i] = new CampoTamVariable(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                 Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("Texto") ||
				    (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).EndsWith("Receta") &&
				    modelo==MODELO.SERIE_L))
				{
					// Reached for any Texto name the first branch rejected (on SERIE_L, or a name
					// containing Animal) and for Receta fields on SERIE_L. A Receta name
					// containing Animal on another model goes on to the plain Campo at the end.
					elementos[i] = new CampoTamVariable(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                 Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("Rectangulo"))
				{
					// Only SERIE_500 gets the inverse-capable rectangle; the other models get
					// Rectangulo. idRectangulo keeps the id of the last Rectangulo row.
					idRectangulo = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					if(modelo==MODELO.SERIE_500) 
					{
						elementos[i] = new RectanguloConInverso(idRectangulo);
					}
					else
					{
						elementos[i] = new Rectangulo(idRectangulo);
					}
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("Linea"))
				{
					// idLinea ends up with the id of the last Linea row; every line element still
					// gets its own IdCampo passed in.
					idLinea = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new Linea(idLinea);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoBarrasEAN13"))
				{
					// EAN13 and 2D5 share the CodigoBarras class but keep separate id fields. Both
					// receive the model.
					idCodigoBarrasEAN13 = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new CodigoBarras(idCodigoBarrasEAN13, modelo);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoQR"))
				{
					idCodigoQR = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new CodigoQR(idCodigoQR, modelo);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoBarras2D5"))
				{
					idCodigoBarras2D5 = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new CodigoBarras(idCodigoBarras2D5, modelo);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);										
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoDataBar"))
				{
					idCodigoBarrasDataBar = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new CodigoBarrasDataBar(idCodigoBarrasDataBar, modelo);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);										
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoDataBarExpandido"))
				{
					idCodigoBarrasDataBarExp = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new CodigoBarrasDataBarExp(idCodigoBarrasDataBarExp, modelo);
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);										
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("LogoImpresion"))
				{
					// LogoImpresion gets an empty Agrupacion regardless of the row. Its IdCampo
					// becomes idLogo, which the constructor then passes to every logo it loads.
					idLogo = int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"]));
					elementos[i] = new Logo(idLogo);
					elementos[i].Agrupacion = string.Empty;
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("LogoArticulo"))
				{
					// LogoArticulo uses the same Logo class but keeps its row's Agrupacion and
					// leaves idLogo unchanged.
					elementos[i] = new Logo(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])));
					elementos[i].Agrupacion = Convert.ToString(dtCampos.Rows[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("Cabecera"))
				{
					string nombreCampo = Convert.ToString(dtCampos.Rows[i]["NombreCampo"]);
					// The header number comes from OrdenCampos, not IdCampo, and is matched
					// against IdCabecera in dat_cabecera_etiqueta. For example, a row with
					// OrdenCampos 3 takes the Descripcion of header 3 if that header exists.
					// Otherwise it keeps the text Design.traductor returns for the field name.
					int idCabecera = int.Parse(Convert.ToString(dtCampos.Rows[i]["OrdenCampos"]));
					DataRow[] drCabeceras = dtCabecerasEtiqueta.Select("IdCabecera = " + idCabecera);
					string texto = Design.traductor.GetString(nombreCampo);
					if (drCabeceras.Length > 0)
					{
						texto = Convert.ToString(drCabeceras[0]["Descripcion"]);
					}
					elementos[i] = new Cabecera(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), idCabecera, 
						                          texto, nombreCampo, Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"])); 					
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("PreguntaNutricional") ||
				         Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("RespuestaNutricional"))
				{
					// One class covers both the question and the answer fields, matched by prefix.
					elementos[i] = new Nutricionales(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                              Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));					
				}
				else if(Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("PrecioOfertaConSimbolo")||
				        Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("ImporteDespuesOfertaConSimbolo")||
				        Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("PesoConSimbolo") ||
				        Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("PrecioConSimbolo")||
				        Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).StartsWith("ImporteConSimbolo"))
				{
					// These are prefix matches, so any name that starts with one of these five
					// stems also becomes a CampoConSimbolo.
					elementos[i] = new CampoConSimbolo(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                                   Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));					
				}
				else if (Convert.ToString(dtCampos.Rows[i]["NombreCampo"]).Equals("CodigoBarrasEAN128"))
				{
					elementos[i] = new CodigoBarrasDataBar128(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                                        Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));
				}
				else
				{
					// Every other name becomes a plain Campo. This includes the text-like fields
					// on SERIE_L and Receta names containing Animal outside SERIE_L.
					elementos[i] = new Campo(int.Parse(Convert.ToString(dtCampos.Rows[i]["IdCampo"])), Convert.ToString(dtCampos.Rows[i]["NombreCampo"]), 
					                         Convert.ToString(dtCampos.Rows[i]["ValorEnBD"]), Convert.ToString(dtCampos.Rows[i]["Agrupacion"]));
				}
			}
		}

		/// <summary>
		/// Writes one full record per TicketCabecera in the container. Each record carries type A,
		/// the format id and the container's Ubicacion, and ends with a line break. An empty
		/// container writes nothing. A null container throws when Elementos is read, and a child
		/// that isn't a TicketCabecera throws InvalidCastException from the foreach cast.
		/// </summary>
		private void GrabarCabeceras(StreamWriter sw, TicketContenedor ticketContenedor, int idFormato)
		{			
			if (ticketContenedor.Elementos.Count > 0)
			{
				foreach (TicketCabecera item in ticketContenedor.Elementos)
				{					
					// Zero is formatted with a custom pattern of Tamanio zeros, so width 2 gives
					// 00. The same pattern pads a value with leading zeros, for example idFormato
					// 7 at width 3 gives 007. A value with more digits than the width comes out
					// longer and shifts every later field.
					string maestra = 0.ToString(new String('0', ((PosTam) configuracionTicket3["MAESTRA"]).Tamanio));
					sw.Write(maestra);
					
					string clave = ((PosTam) configuracionTicket3["CLAVE"]).Valor;
					sw.Write(clave);					

					string grupo = 50.ToString(new String('0', ((PosTam) configuracionTicket3["GRUPO"]).Tamanio));
					sw.Write(grupo);					
					
					string tipo = "A";
					sw.Write(tipo);					

					string formato = idFormato.ToString(new String('0', ((PosTam) configuracionTicket3["FORMATO"]).Tamanio));
					sw.Write(formato);					
					
					// The fields are formatted first and written afterwards in the order below.
					// The write order, not this order, fixes their positions.
					string numCabecera = item.NumeroCabecera.ToString(new String('0', ((PosTam) configuracionTicket3["NUMERO_CABECERA"]).Tamanio));										
					string modoBalanza = Convert.ToInt16(item.ModoOpcional).ToString(new String('0', ((PosTam) configuracionTicket3["MODO"]).Tamanio));
					string letra = item.Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket3["FONT"]).Tamanio));
					string magnific = Convert.ToInt16(item.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket3["FONT"]).Tamanio));
					string lineaSep = Convert.ToInt16(item.TipoLinea).ToString(new String('0', ((PosTam) configuracionTicket3["LINEA"]).Tamanio));
					string efecto = Convert.ToInt16(item.Efecto).ToString(new String('0', ((PosTam) configuracionTicket3["EFECTO"]).Tamanio));
					// Ubicacion comes from the container, so every header line in one position
					// shares it.
					string ubicacion = ticketContenedor.Ubicacion.ToString(new String('0', ((PosTam) configuracionTicket3["UBICACION"]).Tamanio));
					string alineacion = Convert.ToInt16(item.Alineacion).ToString(new String('0', ((PosTam) configuracionTicket3["ALINEACION"]).Tamanio));
					// longitud is the fixed text width, counted in characters, or in ANSI bytes
					// when Design.PC_Chino is set.
					int longitud = ((PosTam)configuracionTicket3["TEXTO"]).Tamanio;
					string textoItem = string.Empty;					
					if (!Design.PC_Chino)
					{
						// Pads short text with spaces and cuts long text to the width. With width
						// 24, TIENDA (6 characters) becomes TIENDA plus 18 spaces, and a
						// 30-character text keeps its first 24 characters.
						int espacios = 0;
						if (item.Representacion.Length < longitud)
						{
							espacios = longitud - item.Representacion.Length;
							longitud = item.Representacion.Length;
						}						
						textoItem = item.Representacion.Substring(0, longitud);
						textoItem = textoItem + new string(' ', espacios);
					}
					else
					{
						textoItem = item.Representacion;
						// Counts bytes in the current UI culture's ANSI code page, where some
						// characters take two bytes. Short text is padded by the byte shortfall,
						// and long text loses one trailing character at a time until it fits. For
						// example, at width 24, 13 two-byte characters (26 bytes) lose one
						// character to reach 24 bytes.
						int numBytes = ContarBytes(textoItem);
						if (numBytes < longitud)
						{
							textoItem = textoItem + new string(' ', longitud - numBytes);
						}
						else if (numBytes > longitud)
						{
							while (numBytes > longitud)
							{
								textoItem = textoItem.Remove(textoItem.Length-1,1);
								numBytes = ContarBytes(textoItem);
							}
						}
					}
					
					sw.Write(numCabecera);										
					sw.Write(modoBalanza);					
					sw.Write(letra);
					sw.Write(magnific);
					sw.Write(lineaSep);
					sw.Write(efecto);
					sw.Write(ubicacion);
					sw.Write(alineacion);
					sw.Write(textoItem);
					// Only SERIE_500 records carry this extra field, always set to 1, so their
					// records are longer by its width.
					if (modelo == MODELO.SERIE_500)
					{
						string cabIndependiente = 1.ToString(new String('0', ((PosTam) configuracionTicket3["CABECERAS_INDEPENDIENTES"]).Tamanio));
						sw.Write(cabIndependiente);
					}
					string libres = 0.ToString(new String('0', ((PosTam) configuracionTicket3["LIBRES"]).Tamanio));
					sw.Write(libres);										
					sw.Write(sw.NewLine);
					numeroCabecera++;
				}
			}			
		}

		/// <summary>
		/// Writes the four fields of one logo slot, with no line break, as part of the Ticket 2
		/// record. Only the container's first child is used, and only if it is a TicketLogo.
		/// Otherwise all four fields are zeros of their configured widths, so the record length
		/// doesn't change. A null container throws when Elementos is read.
		/// </summary>
		private void GrabarLogo(StreamWriter sw, TicketContenedor el)
		{
			TicketLogo elemento = null;
			if (el.Elementos.Count > 0)
			{
				elemento = el.Elementos[0] as TicketLogo;
			}
			string modo = 0.ToString(new String('0', ((PosTam) configuracionTicket2["MODO_LOGO1"]).Tamanio));
			string numLogo = 0.ToString(new String('0', ((PosTam) configuracionTicket2["NUMERO_LOGO1"]).Tamanio));
			string rotacion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["ROTACION_LOGO1"]).Tamanio));
			string posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["POSICION_LOGO1"]).Tamanio));
			if (elemento != null)
			{
				modo = Convert.ToInt16(elemento.Modo).ToString(new String('0', ((PosTam) configuracionTicket2["MODO_LOGO1"]).Tamanio));
				numLogo = elemento.NumeroLogo.ToString(new String('0', ((PosTam) configuracionTicket2["NUMERO_LOGO1"]).Tamanio));
				rotacion = Convert.ToInt16(elemento.IdRotacion).ToString(new String('0', ((PosTam) configuracionTicket2["ROTACION_LOGO1"]).Tamanio));
				posicion = Convert.ToInt16(elemento.Alineacion).ToString(new String('0', ((PosTam) configuracionTicket2["POSICION_LOGO1"]).Tamanio));
			}
			sw.Write(modo);
			sw.Write(numLogo);
			sw.Write(rotacion);
			sw.Write(posicion);
		}

		/// <summary>
		/// Searches linearly for the first element whose NombreCampo equals nombre exactly, with
		/// case counting; elements with a null name are skipped. Returns null when nothing matches.
		/// GuardarTicket dereferences the result, so every name it asks for must exist in the
		/// design.
		/// </summary>
		private Elemento ObtenerElemento(string nombre, Design design)
		{
			Elemento elemento = null;
			foreach (Elemento e in design.Elementos)
			{
				if (e.NombreCampo != null && e.NombreCampo.Equals(nombre))
				{
					elemento = e;
					break;
				}
			}
			return elemento;
		}
		
		/// <summary>
		/// Public, so it can be called again to refresh both tables; each call replaces the tables
		/// rather than merging into them. Cabecera elements already built keep the text they were
		/// given. Label headers are filtered by model and sorted by IdCabecera. Receipt headers
		/// aren't filtered by model, and they leave out modified rows whose Operacion is 'B'.
		/// </summary>
		public void CargarCabeceras()
		{
			string query = "select * from dat_cabecera_etiqueta where IdModeloBalanza = " + Convert.ToInt16(modelo) + " order by IdCabecera";
			dtCabecerasEtiqueta = AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
			query = "select * from dat_cabecera_ticket where (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
			dtCabecerasTicket = AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
		}

		/// <summary>
		/// Uses the ANSI code page of the current thread's UI culture, so the same text can count
		/// differently under another culture. With a single-byte code page, ABC counts as 3 bytes.
		/// </summary>
		public int ContarBytes(string texto)
		{
			int bytes;
			bytes = System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetByteCount(texto);
			return bytes;
		}

		/// <summary>
		/// Writes the common start of a header transfer record (MAESTRA as 8, then CLAVE, then
		/// GRUPO as 50) using configuracionCabeceras. It returns the number of characters written,
		/// which a caller can use to size what follows. For example, widths 2 and 2 with a
		/// 2-character key return 6.
		/// </summary>
		protected int EscribirCabeceraTx(StreamWriter sw)
		{
			int val = 8;
			string cadena = val.ToString(new String('0', ((PosTam)configuracionCabeceras["MAESTRA"]).Tamanio));
			sw.Write(cadena);
			string clave = ((PosTam) configuracionCabeceras["CLAVE"]).Valor;
			sw.Write(clave);
			val = 50;
			string grupo = val.ToString(new String('0', ((PosTam) configuracionCabeceras["GRUPO"]).Tamanio));
			sw.Write(grupo);
			return cadena.Length + clave.Length + grupo.Length;
		}

		/// <summary>
		/// The base version writes nothing and ignores path; a derived model can override it.
		/// </summary>
		public virtual void GuardarTxCabeceras(string path)
		{
		}

		/// <summary>
		/// The base version rejects every image; a derived model can override it.
		/// </summary>
		public virtual bool ValidarLogo(Image logo)
		{
			return false;
		}

		/// <summary>
		/// Writes the whole receipt layout for design.IdFormato in a fixed order: a type B record
		/// padded to TamanioRegistro, the header lines of PosicionCabecera1 to 10, then the Ticket
		/// 1 and Ticket 2 records, each ended by a line break. Each element is looked up by name
		/// and cast to the type its fields need. A missing name or a different type throws partway
		/// through, leaving the stream partly written.
		/// </summary>
		public void GuardarTicket(Design design, StreamWriter sw)
		{
			int idFormato = design.IdFormato;
			string maestra = 0.ToString(new String('0', ((PosTam) configuracionTicket3["MAESTRA"]).Tamanio));
			sw.Write(maestra);
			
			string clave = ((PosTam) configuracionTicket3["CLAVE"]).Valor;
			sw.Write(clave);					

			string grupo = 50.ToString(new String('0', ((PosTam) configuracionTicket3["GRUPO"]).Tamanio));
			sw.Write(grupo);					
			
			//se pone B para que el borre todas las cabeceras y los meta de nuevo
			string tipo = "B";
			sw.Write(tipo);					

			string formato = idFormato.ToString(new String('0', ((PosTam) configuracionTicket3["FORMATO"]).Tamanio));
			sw.Write(formato);
			// Pads the rest of the record with zeros. For example, TamanioRegistro 60 minus widths
			// 2, 2, 2, 1 and 3 leaves 50 zeros. A negative remainder makes the String constructor
			// throw ArgumentOutOfRangeException.
			int resto = this.TamanioRegistro - maestra.Length - clave.Length - grupo.Length - tipo.Length - formato.Length;
			sw.Write(0.ToString(new String('0', resto)));
			sw.Write(sw.NewLine);

			// Header numbering restarts at 1 for each receipt. The positions are written 1 to 10
			// in order, so header lines come out grouped by position.
			numeroCabecera = 1;
			Elemento el = ObtenerElemento("PosicionCabecera1", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera2", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera3", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera4", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera5", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera6", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera7", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera8", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera9", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			el = ObtenerElemento("PosicionCabecera10", design);
			GrabarCabeceras(sw, el as TicketContenedor, idFormato);
			//Ticket 1
			int valor = 0;
			maestra = valor.ToString(new String('0', ((PosTam) configuracionTicket1["MAESTRA"]).Tamanio));
			sw.Write(maestra);
			clave = ((PosTam) configuracionTicket1["CLAVE"]).Valor;
			sw.Write(clave);
			valor = 50;
			grupo = valor.ToString(new String('0', ((PosTam) configuracionTicket1["GRUPO"]).Tamanio));
			sw.Write(grupo);
			formato = idFormato.ToString(new String('0', ((PosTam) configuracionTicket1["FORMATO"]).Tamanio));
			sw.Write(formato);
			//Fecha/Hora
			el = ObtenerElemento("LineaFechaHoraTicket", design);
			// Each block writes mode, font, magnification, separation and position for one receipt
			// line. Here the position is always written as zeros.
			string modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_FECHA"]).Tamanio));
			string letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_FECHA"]).Tamanio));
			string magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_FECHA"]).Tamanio));
			string separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_FECHA"]).Tamanio));
			string posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_FECHA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);			
			//Departamento Vendedor
			el = ObtenerElemento("NombreVendedor", design);
			// NombreVendedor must be both a TicketLineaCamposOpcional, for ModoOpcional, and a
			// TicketCampo, for its font and separation; a different type throws
			// InvalidCastException.
			modo = Convert.ToInt16(((TicketLineaCamposOpcional)el).ModoOpcional).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_DPTO"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_DPTO"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_DPTO"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_DPTO"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_DPTO"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);			
			//Ticket de venta (Art. / kg)
			el = ObtenerElemento("LineaCabeceraVenta", design);
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_ART_KG"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_ART_KG"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_ART_KG"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_ART_KG"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_ART_KG"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);			
			//Ticket de venta (Artículo / PrecioArticulo) Descripcion
			el = ObtenerElemento("LineaVenta", design);
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_DESCRIPCION_LINEA_VENTA"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_DESCRIPCION_LINEA_VENTA"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_DESCRIPCION_LINEA_VENTA"]).Tamanio));
			// The description part writes no separation or position. The separation read here from
			// LineaVenta is the one written after the Importe fields below.
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_LINEA_VENTA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			//Ticket de venta (Artículo / PrecioArticulo) Precio
			el = ObtenerElemento("LineaPesosVenta", design);
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_PRECIO_LINEA_VENTA"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_PRECIO_LINEA_VENTA"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_PRECIO_LINEA_VENTA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			//Ticket de venta (Artículo / PrecioArticulo) Importe
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_IMPORTE_LINEA_VENTA"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_IMPORTE_LINEA_VENTA"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_IMPORTE_LINEA_VENTA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			//Ticket de venta (n lineas / texto / importe total definitivo euros(principal))
			el = ObtenerElemento("NumLineasImporteTotal", design);
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_TEXTO_TOTAL_PRICIPAL"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_TEXTO_TOTAL_PRICIPAL"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_TEXTO_TOTAL_PRICIPAL"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_TOTAL_PRICIPAL"]).Tamanio));
			// Mode, font and magnification are written twice, filling the text and amount
			// sub-fields with the same values, followed by one separation.
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			//Ticket de venta (n lineas / texto / importe total definitivo euros(secundario))
			el = ObtenerElemento("NumLineasImporteTotalMonedaSec", design);
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_TEXTO_TOTAL_SECUNDARIO"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_TEXTO_TOTAL_SECUNDARIO"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_TEXTO_TOTAL_SECUNDARIO"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_TOTAL_SECUNDARIO"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			//Ticket de venta (U.P. / Descuento / Base Imponible / IVA)
			el = ObtenerElemento("LineaDescuento", design);	//Descuento
			// Discount and VAT use the same five-field layout as the date line, and their position
			// is always zeros.
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_DESCUENTO"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_DESCUENTO"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_DESCUENTO"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_DESCUENTO"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_DESCUENTO"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			el = ObtenerElemento("LineaIVA", design);	//IVA
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_IVA"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_IVA"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_IVA"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_IVA"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_IVA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Divisa
			el = ObtenerElemento("TotalDivisa1", design);	//DIVISA
			// Divisa takes its mode from ModoOpcional, so TotalDivisa1 must also be a
			// TicketLineaCamposOpcional.
			modo = Convert.ToInt16(((TicketLineaCamposOpcional)el).ModoOpcional).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_DIVISA"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_DIVISA"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_DIVISA"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_DIVISA"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_DIVISA"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Entregado
			el = ObtenerElemento("Entregado", design);		//Entregado
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_CAMBIO_PRINCIPAL"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_CAMBIO_PRINCIPAL"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_CAMBIO_PRINCIPAL"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_CAMBIO_PRINCIPAL"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_CAMBIO_PRINCIPAL"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Cambio MonedaSecundaria
			el = ObtenerElemento("CambioMonedaSecundaria", design);		//Cambio
			// CambioMonedaSecundaria is formatted with the CAMBIO_PRINCIPAL widths, the same ones
			// Entregado uses.
			modo = Convert.ToInt16(((TicketCampo)el).Modo).ToString(new String('0', ((PosTam) configuracionTicket1["MODO_CAMBIO_PRINCIPAL"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket1["FONT_CAMBIO_PRINCIPAL"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Fuente.Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket1["MAGNIFICACION_CAMBIO_PRINCIPAL"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket1["SEPARACION_CAMBIO_PRINCIPAL"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket1["POSICION_CAMBIO_PRINCIPAL"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Libres
			sw.Write(0.ToString(new String('0', ((PosTam) configuracionTicket1["LIBRES"]).Tamanio)));
			sw.Write(sw.NewLine);
			
			//Ticket 2
			valor = 0;
			maestra = valor.ToString(new String('0', ((PosTam) configuracionTicket2["MAESTRA"]).Tamanio));
			sw.Write(maestra);
			clave = ((PosTam) configuracionTicket2["CLAVE"]).Valor;
			sw.Write(clave);
			valor = 50;
			grupo = valor.ToString(new String('0', ((PosTam) configuracionTicket2["GRUPO"]).Tamanio));
			sw.Write(grupo);
			formato = idFormato.ToString(new String('0', ((PosTam) configuracionTicket2["FORMATO"]).Tamanio));
			sw.Write(formato);
			//Código de barras
			el = ObtenerElemento("CodigoBarras", design);
			// The barcode format is written at the FORMATO_EAN width, followed by a single 0
			// character. On SERIE_500 the barcode's visibility goes into the VISIBLE_EAN field
			// near the end of the record.
			formato = Convert.ToInt16(((TicketCodigoBarras)el).Formato).ToString(new String('0', ((PosTam) configuracionTicket2["FORMATO_EAN"]).Tamanio));
			string visible = "0";
			sw.Write(formato);
			sw.Write(visible);					
			//Recetas
			el = ObtenerElemento("Recetas", design);
			// Visible is converted to a number with Convert.ToInt16 and then padded like the other
			// numeric fields.
			modo = Convert.ToInt16(((TicketReceta)el).Visible).ToString(new String('0', ((PosTam) configuracionTicket2["MODO_RECETA"]).Tamanio));
			string numReceta = ((TicketReceta)el).NumeroReceta.ToString(new String('0', ((PosTam) configuracionTicket2["NUMERO_RECETA"]).Tamanio));
			separacion = ((TicketReceta)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket2["SEPARACION_RECETA"]).Tamanio));
			sw.Write(modo);
			sw.Write(numReceta);
			sw.Write(separacion);	
			//Vacuno
			modo = 0.ToString(new String('0', ((PosTam) configuracionTicket2["MODO_VACUNO"]).Tamanio));
			letra = 0.ToString(new String('0', ((PosTam) configuracionTicket2["FONT_VACUNO"]).Tamanio));
			magnificacion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["MAGNIFICACION_VACUNO"]).Tamanio));
			separacion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["SEPARACION_VACUNO"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["POSICION_VACUNO"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Puntos Fidelidad
			el = ObtenerElemento("PtosFidelidad", design);
			modo = Convert.ToInt16(((TicketLineaCamposOpcional)el).ModoOpcional).ToString(new String('0', ((PosTam) configuracionTicket2["MODO_PTOS_FIDELIDAD"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket2["FONT_PTOS_FIDELIDAD"]).Tamanio));
			// PtosFidelidad and Atendido take Magnificacion from the element itself, not from its
			// Fuente.
			magnificacion = Convert.ToInt16(((TicketCampo)el).Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket2["MAGNIFICACION_PTOS_FIDELIDAD"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket2["SEPARACION_PTOS_FIDELIDAD"]).Tamanio));
			posicion = 0.ToString(new String('0', ((PosTam) configuracionTicket2["POSICION_PTOS_FIDELIDAD"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			sw.Write(posicion);
			//Atendido/Escaner
			el = ObtenerElemento("Atendido", design);
			modo = Convert.ToInt16(((TicketLineaCamposOpcional)el).ModoOpcional).ToString(new String('0', ((PosTam) configuracionTicket2["MODO_TEXTO_ATENDIDO"]).Tamanio));
			letra = ((TicketCampo)el).Fuente.IdFuenteTicket.ToString(new String('0', ((PosTam) configuracionTicket2["FONT_TEXTO_ATENDIDO"]).Tamanio));
			magnificacion = Convert.ToInt16(((TicketCampo)el).Magnificacion).ToString(new String('0', ((PosTam) configuracionTicket2["MAGNIFICACION_TEXTO_ATENDIDO"]).Tamanio));
			separacion = ((TicketCampo)el).Separacion.ToString(new String('0', ((PosTam) configuracionTicket2["SEPARACION_ATENDIDO"]).Tamanio));
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(modo);
			sw.Write(letra);
			sw.Write(magnificacion);
			sw.Write(separacion);
			//Logos nivel 1-4
			el = ObtenerElemento("Logo1", design);
			GrabarLogo(sw, el as TicketContenedor);
			el = ObtenerElemento("Logo2", design);
			GrabarLogo(sw, el as TicketContenedor);
			el = ObtenerElemento("Logo3", design);
			GrabarLogo(sw, el as TicketContenedor);
			el = ObtenerElemento("Logo4", design);
			GrabarLogo(sw, el as TicketContenedor);
			
			//Habilitar Separar CodigoQR del Ticket
			if (modelo == MODELO.SERIE_500)
			{
				el = ObtenerElemento("CodigoBarras", design);
				string invisible = string.Empty;
				// Visibility is inverted here: a visible barcode writes 0 and a hidden one writes
				// 1, padded to the VISIBLE_EAN width, so a hidden barcode at width 2 gives 01.
				if (((TicketCodigoBarras)el).Visible)
				{
					invisible = "0";
				}
				else
				{
					invisible = "1";
				}
				string visibleCodBar = Convert.ToInt16(invisible).ToString(new String('0', ((PosTam)configuracionTicket2["VISIBLE_EAN"]).Tamanio));
				sw.Write(visibleCodBar);
			}
			//Libres
			sw.Write(0.ToString(new String('0', ((PosTam) configuracionTicket2["LIBRES"]).Tamanio)));
			sw.Write(sw.NewLine);
		}

		/// <summary>
		/// Writes the label size record: type A, the format id, the count of design elements as
		/// APARTADOS, spaces for TIPO, width and height, then trailing spaces for LIBRES. It writes
		/// no line break. Unlike in the receipt records, the unused fields here are spaces, not
		/// zeros. The method is virtual, so a model can write a different layout.
		/// </summary>
		public virtual void EscribirTxDimensiones(StreamWriter sw, Design disenio)
		{
			int val = 0;
			sw.Write(val.ToString(new String('0', ((PosTam) ConfiguracionDimensiones["MAESTRA"]).Tamanio)));			
			sw.Write(((PosTam) ConfiguracionDimensiones["CLAVE"]).Valor);			
			val = 50;
			sw.Write(val.ToString(new String('0', ((PosTam)ConfiguracionDimensiones["GRUPO"]).Tamanio)));
			char tipo = 'A';
			sw.Write(tipo);
			val = disenio.IdFormato;
			sw.Write(val.ToString(new String('0', ((PosTam)ConfiguracionDimensiones["FORMATO"]).Tamanio)));
			// Counts every element of the design, so 12 elements at width 3 give 012. A count with
			// more digits than the width lengthens the record and shifts the width and height.
			sw.Write(disenio.Elementos.Count.ToString(new String('0', ((PosTam)ConfiguracionDimensiones["APARTADOS"]).Tamanio)));
			sw.Write(new String(' ', ((PosTam)ConfiguracionDimensiones["TIPO"]).Tamanio));
			sw.Write(disenio.Ancho.ToString(new String('0', ((PosTam)ConfiguracionDimensiones["ANCHO"]).Tamanio)));			
			sw.Write(disenio.Alto.ToString(new String('0', ((PosTam)ConfiguracionDimensiones["ALTO"]).Tamanio)));						
			sw.Write(new String(' ', ((PosTam)ConfiguracionDimensiones["LIBRES"]).Tamanio));									
		}
		
	}
}
