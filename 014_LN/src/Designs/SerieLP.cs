/*
 * Turns a label design for this scale series into fixed-width text records of 130 characters and
 * prepares logo bitmaps for the printer. CargarCampos reads the model's field rows from the
 * database and builds one typed element per row, choosing its class by field id, group or name.
 * EscribirTxDimensiones writes the label-size record and then, through EscribirMensaje95, the
 * printer-settings record. It also stores the label width, height, unit and 180° flag that every
 * element writer reads, so it must run before EscribirCampos, which packs six 19-character element
 * slots into each field record. EscribirMensaje96 writes per-field option groups, and ValidarLogo
 * and AjustarLogo check and fit logos to the printable area.
 */
using System;
using System.IO;
using System.Collections;
using LN.Elementos;
using System.Drawing;
using Imaging.Filters;
using System.Windows.Forms;
using System.Data;

namespace LN.Designs
{
	/// <summary>
	/// Description of SerieLP.
	/// </summary>
	public class SerieLP : Balanza
	{
		/// <summary>
		/// Public statics shared by every instance. CLAVE is the same two-character key the
		/// dimension table places in its CLAVE slot. TIPO is the text that opens the 30-character
		/// type slot of that record.
		/// </summary>
		public static int ANCHO = 832;
		public static string CLAVE = "4R";
		public static string TIPO = "SERIELP";
		
		/// <summary>
		/// Copied from Design.Unidad each time a dimension or settings record is written.
		/// EscribirCampoCase3 reads it to decide whether a field width is already in dots or must
		/// be multiplied by 8 first.
		/// </summary>
		protected Design.UNIDAD_MEDIDA unidadMedida;
		/// <summary>
		/// Label width and height stored by EscribirTxDimensiones. The element writers mirror
		/// coordinates against them when IMPRIMIR_ROTADO_180 is set. They stay 0 until that method
		/// has run on this instance.
		/// </summary>
		private int anchoEtiqueta = 0;
		private int altoEtiqueta = 0;
		/// <summary>
		/// Limits for logos, read by ValidarLogo and AjustarLogo: width in dots, height in dots and
		/// the largest allowed width × height.
		/// </summary>
		private const int AREA_MAXIMA_LOGO_LP = 2662400;
		private const int ANCHO_LOGO_IMPRESION_LP = 832;
		private const int ALTURA_LOGO_IMPRESION_LP = 3200;
		
		/// <summary>
		/// Each holds the id of the last row of its kind that CargarCampos met, and int.MinValue
		/// until such a row is read. Transport rows also store their id in idRectangulo.
		/// </summary>
		private int idLinea = int.MinValue;
		private int idRectangulo = int.MinValue;
		/// <summary>
		/// Returned by MaxLogosProgramables. It is protected, so a derived class can set a
		/// different count.
		/// </summary>
		protected int maxLogosProgramables = 89;
		private int idCodigoBarras = int.MinValue;
		
		/// <summary>
		/// Slot tables for the per-field option record (key "96") and the printer-settings record
		/// (key "95"). Both are filled in the constructor and read by EscribirMensaje96 and
		/// EscribirMensaje95.
		/// </summary>
		public Hashtable configuracion96	= null;
		public Hashtable configuracion95	= null;
		/// <summary>
		/// Printer settings held as decimal strings and shared by all instances. EscribirMensaje95
		/// zero-pads each one to its slot and writes zeros when it is null. It throws
		/// FormatException from int.Parse when a value is not an integer.
		/// </summary>
		public static string CONTRASTE;
		public static string FRONTERA;
		public static string DISTANCIA_SALIDA;
		public static string ENCABEZAMIENTO;
		public static string CENTRADO_ETIQUETA;
		public static string MODO;
		public static string MODO_OPTO;
		public static string RECOGEDOR_PAPEL;
		public static string RECOGEDOR_RIBBON;
		public static string VELOCIDAD;
		public static string CENTRAR_ETIQUETA;
		public static string CTRL_OFFSET;
		public static string OFFSET_IZQUIERDA;
		public static string OFFSET_DERECHA;
		public static string OFFSET_ARRIBA;
		public static string OFFSET_ABAJO;
		
		/// <summary>
		/// Static, so it is shared state. EscribirTxDimensiones sets it on every call and every
		/// element writer reads it, so it always reflects the last dimension record written by any
		/// instance.
		/// </summary>
		public static bool IMPRIMIR_ROTADO_180 = false;		
		public static bool ENVIAR_VARIOS;
		
		/// <summary>
		/// Compared only against 0 in EscribirTxDimensiones: 0 writes '0', described there as dots,
		/// and any other value writes '1', described as millimetres.
		/// </summary>
		public static Design.UNIDAD_MEDIDA UNIDAD;
		/// <summary>
		/// When true, CargarCampos moves ids 101-140 and 201-230 into the Articulos group under new
		/// names and builds them as CampoLP instead of their usual classes.
		/// </summary>
		public static bool MELRABEX = false;
		
		public override int MaxLogosProgramables
		{
			get
			{
				return maxLogosProgramables;
			}
		}
		
		#region Constructor
		/// <summary>
		/// Builds the slot tables that give each record field its start position and length. Each
		/// table covers 130 characters, the same as tamanioRegistro. The writers append values in
		/// table order, so a value wider than its slot shifts every field after it.
		/// </summary>
		public SerieLP():base (Balanza.MODELO.SERIE_LP)
		{
			#region Registro Nuevo
			tamanioRegistro = 130;
			anchoCabezaTermica = 640;
			
			//RN_DIMENSIONES;
			this.configuracionDimensiones = new Hashtable();
			// Dimension record: 2+2+2+1+2+2+30+4+4 = 49 header characters, three one-character
			// flags at 49, 50 and 51, and 78 free characters, 130 in all. EscribirTxDimensiones
			// puts the rotation and unit flags in the first two free characters.
			this.configuracionDimensiones.Add("MAESTRA",new PosTam(0,2)); 
			// The third argument is the fixed text that the writers read back through Valor, as
			// they do for CLAVE and TIPO in the dimension record.
			this.configuracionDimensiones.Add("CLAVE",new PosTam(2,2,"4R")); 
			this.configuracionDimensiones.Add("GRUPO",new PosTam(4,2)); 
			this.configuracionDimensiones.Add("OPERACION",new PosTam(6,1)); 
			this.configuracionDimensiones.Add("FORMATO",new PosTam(7,2)); 
			this.configuracionDimensiones.Add("APARTADOS",new PosTam(9,2)); 
			// SERIELP has 7 characters, and the 23 added spaces make up the 30 the slot holds.
			this.configuracionDimensiones.Add("TIPO",new PosTam(11,30,TIPO + new string(' ',23))); 
			this.configuracionDimensiones.Add("ANCHO",new PosTam(41,4)); 
			this.configuracionDimensiones.Add("ALTO",new PosTam(45,4)); 
			this.configuracionDimensiones.Add("CABEZAL",new PosTam(49,1)); 
			this.configuracionDimensiones.Add("CONTROLCENTENAFTO",new PosTam(50,1)); 
			this.configuracionDimensiones.Add("CENTENAFTO",new PosTam(51,1));
			this.configuracionDimensiones.Add("LIBRES",new PosTam(52,78));
			
			//RN_EDICION;
			this.configuracionCampos = new Hashtable();
			// Field record: a 9-character header, then one element slot from 9 to 27 (TIPO 3, X 3,
			// Y 4, CAMPO1 1, CAMPO2 2, CAMPO3 4, CAMPO4 2 = 19). The 95 characters at "..." hold
			// five more slots, followed by the two format-hundreds characters and 5 free ones.
			// EscribirCampos relies on this sum: 9 + 6 × 19 = 123.
			this.configuracionCampos.Add("MAESTRA",new PosTam(0,2)); 
			this.configuracionCampos.Add("CLAVE",new PosTam(2,2,"LR")); 
			this.configuracionCampos.Add("GRUPO",new PosTam(4,2)); 
			this.configuracionCampos.Add("OPERACION",new PosTam(6,1)); 
			this.configuracionCampos.Add("FORMATO",new PosTam(7,2)); 
			this.configuracionCampos.Add("TIPO",new PosTam(9,3)); 
			this.configuracionCampos.Add("X",new PosTam(12,3));
			this.configuracionCampos.Add("Y",new PosTam(15,4)); 
			this.configuracionCampos.Add("CAMPO1",new PosTam(19,1)); 
			this.configuracionCampos.Add("CAMPO2",new PosTam(20,2)); 
			this.configuracionCampos.Add("CAMPO3",new PosTam(22,4)); 
			this.configuracionCampos.Add("CAMPO4",new PosTam(26,2)); 
			this.configuracionCampos.Add("...",new PosTam(28,95)); 
			this.configuracionCampos.Add("CONTROLCENTENAFTO",new PosTam(123,1)); 
			this.configuracionCampos.Add("CENTENAFTO",new PosTam(124,1)); 
			this.configuracionCampos.Add("LIBRES",new PosTam(125,5));
			
			// RN_TEXTOS_TAM_FIJO;
			this.configuracion96 = new Hashtable();
			// Option record: an 11-character header with a 3-digit format and a 2-digit sequence
			// number. Five groups of NUMERO 3 + CAMPO 3 + DATOS 15 = 21 characters follow, ending
			// at 116, then 14 free characters.
			this.configuracion96.Add("MAESTRA",new PosTam(0,2)); 
			this.configuracion96.Add("CLAVE",new PosTam(2,2,"96")); 
			this.configuracion96.Add("GRUPO",new PosTam(4,2)); 
			this.configuracion96.Add("FORMATO",new PosTam(6,3)); 
			this.configuracion96.Add("ORDEN",new PosTam(9,2)); 
			this.configuracion96.Add("NUMERO1",new PosTam(11,3)); 
			this.configuracion96.Add("CAMPO1",new PosTam(14,3)); 
			this.configuracion96.Add("DATOS1",new PosTam(17,15)); 
			this.configuracion96.Add("NUMERO2",new PosTam(32,3)); 
			this.configuracion96.Add("CAMPO2",new PosTam(35,3)); 
			this.configuracion96.Add("DATOS2",new PosTam(38,15)); 
			this.configuracion96.Add("NUMERO3",new PosTam(53,3)); 
			this.configuracion96.Add("CAMPO3",new PosTam(56,3)); 
			this.configuracion96.Add("DATOS3",new PosTam(59,15)); 
			this.configuracion96.Add("NUMERO4",new PosTam(74,3)); 
			this.configuracion96.Add("CAMPO4",new PosTam(77,3)); 
			this.configuracion96.Add("DATOS4",new PosTam(80,15)); 
			this.configuracion96.Add("NUMERO5",new PosTam(95,3)); 
			this.configuracion96.Add("CAMPO5",new PosTam(98,3)); 
			this.configuracion96.Add("DATOS5",new PosTam(101,15)); 
			this.configuracion96.Add("LIBRES",new PosTam(116,14)); 
			
			// RN_TEXTOS_TAM_VAR;
			this.configuracionCamposTamVariable = new Hashtable();
			// Same header and first element slot as the field record, with its 8 free characters
			// starting at 122.
			this.configuracionCamposTamVariable.Add("MAESTRA",new PosTam(0,2)); 
			this.configuracionCamposTamVariable.Add("CLAVE",new PosTam(2,2,"LR")); 
			this.configuracionCamposTamVariable.Add("GRUPO",new PosTam(4,2)); 
			this.configuracionCamposTamVariable.Add("OPERACION",new PosTam(6,1)); 
			this.configuracionCamposTamVariable.Add("FORMATO",new PosTam(7,2)); 
			this.configuracionCamposTamVariable.Add("TIPO",new PosTam(9,3)); 
			this.configuracionCamposTamVariable.Add("X",new PosTam(12,3)); 
			this.configuracionCamposTamVariable.Add("Y",new PosTam(15,4)); 
			this.configuracionCamposTamVariable.Add("CAMPO1",new PosTam(19,1));
			this.configuracionCamposTamVariable.Add("CAMPO2",new PosTam(20,2));
			this.configuracionCamposTamVariable.Add("CAMPO3",new PosTam(22,4));
			this.configuracionCamposTamVariable.Add("CAMPO4",new PosTam(26,2));
			this.configuracionCamposTamVariable.Add("LIBRES",new PosTam(122,8));
			
			// RN_CONFIGURACION;
			this.configuracion95 = new Hashtable();
			// Settings record: 9 header characters, one-setting slots up to position 38, then 91
			// free characters. EscribirMensaje95 writes the slots in exactly this order.
			this.configuracion95.Add("MAESTRA",new PosTam(0,2));
			this.configuracion95.Add("CLAVE",new PosTam(2,2,"95"));
			this.configuracion95.Add("GRUPO",new PosTam(4,2));
			this.configuracion95.Add("FORMATO",new PosTam(6,3));
			this.configuracion95.Add("MODO",new PosTam(9,1));
			this.configuracion95.Add("CONTRASTE",new PosTam(10,2));
			this.configuracion95.Add("FRONTERA",new PosTam(12,3));
			this.configuracion95.Add("MODOPUNTO",new PosTam(15,1));
			this.configuracion95.Add("DISTANCIA",new PosTam(16,3));
			this.configuracion95.Add("ENCABEZAMIENTO",new PosTam(19,1));
			this.configuracion95.Add("CENTRADO",new PosTam(20,2));
			this.configuracion95.Add("RECOGEDOR",new PosTam(22,1));
			this.configuracion95.Add("RIBBON",new PosTam(23,1));
			this.configuracion95.Add("VELOCIDAD",new PosTam(24,1));
			this.configuracion95.Add("CENTRAR",new PosTam(25,1));
			this.configuracion95.Add("CTRLOFFSET",new PosTam(26,1));
			this.configuracion95.Add("OFFSETIZQUIERDA" ,new PosTam(27,3));
			this.configuracion95.Add("OFFSETDERECHA"   ,new PosTam(30,3));
			this.configuracion95.Add("OFFSETARRIBA"    ,new PosTam(33,3));
			this.configuracion95.Add("OFFSETABAJO"     ,new PosTam(36,3));
			this.configuracion95.Add("LIBRES",new PosTam(39,91));
			#endregion Registro Nuevo
		}
		#endregion Constructor
		
		#region Carga Campos (BD)
		protected override void CargarCampos()
		{
			// Reads every field row for this model, ordered by group order descending and then by
			// field order ascending. modelo is cast to its numeric value to build the query text.
			DataTable camposDelModelo = BD.AccesoDatosGenerico.EjecutaQuery("select * from sys_campos_etiqueta where IdModeloBalanza = " + Convert.ToInt16(modelo) + " order by OrdenAgrupacion DESC, OrdenCampos ASC").Tables[0];
			// The MELRABEX edits change only the rows of the DataTable held in memory, before any
			// element is built from them.
			if (MELRABEX)
			{
				for (int i = 0; i < camposDelModelo.Rows.Count; i++)
				{
					int idCampo = int.Parse(Convert.ToString(camposDelModelo.Rows[i]["IdCampo"]));
					if (idCampo >= 101 && idCampo <= 140)
					{
						camposDelModelo.Rows[i]["Agrupacion"] = "Articulos";
						camposDelModelo.Rows[i]["OrdenAgrupacion"] = 2;
						// The last two digits of the id give the text number. Id 107 becomes
						// Texto07CF with OrdenCampos 7 + 32 = 39.
						camposDelModelo.Rows[i]["NombreCampo"] = "Texto" + idCampo.ToString().Substring(1,2) + "CF";
						camposDelModelo.Rows[i]["OrdenCampos"] = (int.Parse(idCampo.ToString().Substring(1,2))+32);
					}
					else if (idCampo >= 201 && idCampo <= 230)
					{
						camposDelModelo.Rows[i]["Agrupacion"] = "Articulos";
						camposDelModelo.Rows[i]["OrdenAgrupacion"] = 2;
						// Numbers continue after forty: id 215 becomes Texto55CF (40 + 15) with
						// OrdenCampos 15 + 72 = 87. These rows therefore sort after the 101-140
						// ones inside the Articulos group.
						camposDelModelo.Rows[i]["NombreCampo"] = "Texto" + (40+int.Parse(idCampo.ToString().Substring(1,2))).ToString() + "CF";
						camposDelModelo.Rows[i]["OrdenCampos"] = (int.Parse(idCampo.ToString().Substring(1,2))+72);
					}
				}
			}
			// One element per row. Every branch below assigns its slot, so after the loop no entry
			// is left null unless a parse throws.
			elementos = new LN.Elementos.Elemento[camposDelModelo.Rows.Count];
			// Sorted again because the MELRABEX edits changed OrdenAgrupacion and OrdenCampos after
			// the query's ORDER BY had run. The element index i follows this new order, not the
			// order of the table.
			DataRow[] drca = camposDelModelo.Select("","OrdenAgrupacion DESC,OrdenCampos ASC");
			for (int i = 0;i<drca.Length; i++)
			{
				// Prints the group order of every row to the console, one line per row.
				Console.WriteLine(drca[i]["OrdenAgrupacion"]);
			}
			CargarCabeceras();
			for (int i = 0;i<drca.Length; i++)
			{
				int idCampo = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
				// Rows are tested top to bottom and the first match wins. The order is: barcode
				// group, the MELRABEX ranges, the id lists of the Case classes, the group names,
				// the name prefixes, and CampoLP as the fallback.
				if (Convert.ToString(drca[i]["Agrupacion"]).Equals("CodigoBarras"))
				{
					// Holds the id of the last barcode row; the barcode element itself is built
					// from this value.
					idCodigoBarras = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
					elementos[i] = new LN.Elementos.SerieLP.CodigoBarrasLP(idCodigoBarras,modelo);
					elementos[i].Agrupacion = Convert.ToString(drca[i]["Agrupacion"]);
					elementos[i].NombreCampo = Convert.ToString(drca[i]["NombreCampo"]);
				}
				else
				{
					// These tests come before the id lists because ids 101-140 and 201-209 also
					// fall in the CampoCase5 list. With MELRABEX set, id 120 becomes CampoLP;
					// without it, the same id becomes CampoCase5.
					if (MELRABEX && idCampo >= 101 && idCampo <= 140)
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (MELRABEX && idCampo >= 201 && idCampo <= 230)
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if ((idCampo >= 13&idCampo <= 15) || (idCampo >= 35&idCampo <= 39) || (idCampo >= 41&idCampo <= 43) || (idCampo == 217) || (idCampo == 218) || (idCampo >= 263&idCampo <= 271)
					         ||(idCampo >= 274&idCampo <=278) || (idCampo >= 285&idCampo <= 294))
					{
						// Between comparisons, & evaluates both sides, but on bools it gives the
						// same result as &&. Each parenthesised pair is therefore an inclusive
						// range test.
						elementos[i] = new LN.Elementos.SerieLP.CampoCase3(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if ((idCampo >= 17&idCampo <= 24) || (idCampo == 12) || (idCampo == 32) || (idCampo == 69) || (idCampo >= 81&idCampo <= 85) || (idCampo >= 96&idCampo <= 148) || (idCampo >= 201&idCampo <= 209)
					         ||(idCampo >= 219&idCampo <= 253) || (idCampo == 256) || (idCampo == 64) || (idCampo == 65) || (idCampo == 73) || (idCampo == 74) || (idCampo == 75) || (idCampo == 87))
					{
						// An id in this list never reaches the group tests further down, even when
						// its row belongs to Articulos, Precio or any other named group.
						elementos[i] = new LN.Elementos.SerieLP.CampoCase5(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if ((idCampo == 7) || (idCampo == 8) || (idCampo == 9) || (idCampo == 48) || (idCampo == 49) || (idCampo == 149))
					{
						// Six single ids become CampoCase6; EscribirCampos writes their options
						// with the same slot layout as CampoCase5.
						elementos[i] = new LN.Elementos.SerieLP.CampoCase6(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if ((idCampo == 1) || (idCampo == 33) || (idCampo == 40) || (idCampo == 79) || (idCampo == 216))
					{
						// Ids 1, 33, 40, 79 and 216 become CampoCase7. EscribirMensaje96 reads its
						// Densidad when it builds the option group.
						elementos[i] = new LN.Elementos.SerieLP.CampoCase7(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if ((idCampo == 279) || (idCampo == 280) || (idCampo == 2) || (idCampo == 34) || (idCampo == 53) || (idCampo == 56) || (idCampo == 76) || (idCampo == 77) || (idCampo == 93) || (idCampo == 254)
					         || (idCampo == 272) || (idCampo == 26) || (idCampo == 3) || (idCampo == 295) || (idCampo == 45) || (idCampo == 51) || (idCampo == 61) || (idCampo == 67) || (idCampo == 68) || (idCampo == 72)
					         || (idCampo == 78) || (idCampo == 91) || (idCampo == 95) || (idCampo == 257) || (idCampo == 258) || (idCampo == 259) || (idCampo == 273) || (idCampo == 6) || (idCampo == 52) || (idCampo == 54)
					         || (idCampo == 62) || (idCampo == 25) || (idCampo == 80))
					{
						// A long list of single ids becomes CampoCase8, whose Simbolo value
						// EscribirMensaje96 writes as the second option digit.
						elementos[i] = new LN.Elementos.SerieLP.CampoCase8(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Articulos"))
					{
						// Within Articulos, six named fields are fixed-size CampoLP. Every other
						// article field becomes CampoTamVariableLP, whose slot carries a width.
						if (Convert.ToString(drca[i]["NombreCampo"]).Equals("CodigoPLU")||Convert.ToString(drca[i]["NombreCampo"]).Equals("TipoIVA")|| Convert.ToString(drca[i]["NombreCampo"]).Equals("TiempoCoccion") || Convert.ToString(drca[i]["NombreCampo"]).Equals("Texto8Interpretado")
						    || Convert.ToString(drca[i]["NombreCampo"]).Equals("Texto9Interpretado") || Convert.ToString(drca[i]["NombreCampo"]).Equals("Texto10Interpretado"))
						{
							elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
						}
						else
						{
							
							elementos[i] = new LN.Elementos.SerieLP.CampoTamVariableLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
						}
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Importe"))
					{
						// Importe, Precio, Peso, Fechas, TextoLiterales, Miscelaneas and
						// Trazabilidad each get a CampoLP built the same way; only Recetas
						// differs.
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Precio"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Peso"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Fechas"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("TextoLiterales"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Miscelaneas"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Trazabilidad"))
					{
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["Agrupacion"]).Equals("Recetas"))
					{
						// Recetas rows are variable-size fields like most Articulos rows, so their
						// slot also carries Width.
						elementos[i] = new LN.Elementos.SerieLP.CampoTamVariableLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
					else if (Convert.ToString(drca[i]["NombreCampo"]).StartsWith("Rectangulo"))
					{
						// Names are matched by prefix, so Rectangulo1, Rectangulo2 and so on all
						// land here.
						idRectangulo = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
						// The inverse-capable rectangle is built only for SERIE_500. Other models
						// get a plain Rectangulo, the type name EscribirCampos looks for.
						if (modelo == MODELO.SERIE_500)
						{
							elementos[i] = new LN.Elementos.RectanguloConInverso(idRectangulo);
						}
						else
						{
							elementos[i] = new LN.Elementos.Rectangulo(idRectangulo);
						}
						elementos[i].Agrupacion = Convert.ToString(drca[i]["Agrupacion"]);
						elementos[i].NombreCampo = Convert.ToString(drca[i]["NombreCampo"]);
					}
					else if (Convert.ToString(drca[i]["NombreCampo"]).StartsWith("Transporte"))
					{
						idRectangulo = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
						// Transport rows share idRectangulo with rectangles, so that field ends up
						// holding whichever of the two came last.
						elementos[i] = new LN.Elementos.SerieLP.Transporte(idRectangulo);
						elementos[i].Agrupacion = Convert.ToString(drca[i]["Agrupacion"]);
						elementos[i].NombreCampo = Convert.ToString(drca[i]["NombreCampo"]);
					}
					else if (Convert.ToString(drca[i]["NombreCampo"]).StartsWith("Linea"))
					{
						idLinea = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
						elementos[i] = new LN.Elementos.SerieLP.LineaLP(idLinea);
						elementos[i].Agrupacion = Convert.ToString(drca[i]["Agrupacion"]);
						elementos[i].NombreCampo = Convert.ToString(drca[i]["NombreCampo"]);
					}
					else if (Convert.ToString(drca[i]["NombreCampo"]).Equals("LogoImpresion"))
					{
						// The logo element gets an empty group rather than the group value from
						// its row.
						idLogo = int.Parse(Convert.ToString(drca[i]["IdCampo"]));
						elementos[i] = new LN.Elementos.Logo(idLogo);
						elementos[i].Agrupacion = string.Empty;
						elementos[i].NombreCampo = Convert.ToString(drca[i]["NombreCampo"]);
					}
					else
					{
						// Any row that matched nothing above becomes a fixed-size CampoLP.
						elementos[i] = new LN.Elementos.SerieLP.CampoLP(int.Parse(Convert.ToString(drca[i]["IdCampo"])),Convert.ToString(drca[i]["NombreCampo"]),Convert.ToString(drca[i]["ValorEnBD"]),Convert.ToString(drca[i]["Agrupacion"]));
					}
				}
			}

		}
		#endregion Carga Campos (BD)
		
		#region Escribir Fichero Dimensiones
		/// <summary>
		/// Writes the 130-character dimension record, a newline and then the settings record. It
		/// also sets unidadMedida, anchoEtiqueta, altoEtiqueta and IMPRIMIR_ROTADO_180, which the element
		/// writers read, so it must be called before EscribirCampos.
		/// </summary>
		public override void EscribirTxDimensiones(StreamWriter sw,Design disenio)
		{
			unidadMedida = Design.Unidad;
			//RN_DIMENSIONES;
			int MAESTRA = 0;
			// A format string of N zeros pads an integer with leading zeros to N digits: 0 with
			// "00" gives "00". A longer number is written in full and is not cut.
			sw.Write(MAESTRA.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["MAESTRA"]).Tamanio))); 
			sw.Write(((PosTam)this.ConfiguracionDimensiones["CLAVE"]).Valor); 
			int grupo = 0;
			sw.Write(grupo.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["GRUPO"]).Tamanio))); 
			char operacionA = 'A';
			sw.Write(operacionA); 
			
			//Si el formato es superior a 99 se escriben sus dos últimas cifras
			int format = disenio.IdFormato;
			// The slot holds two digits, so a format over 99 is split. For 123 this writes "23";
			// the control flag later gets '1' and the hundreds slot gets '1'.
			if (format > 99)
			{
				string formatoCadena = format.ToString().Substring(1,2);
				sw.Write(formatoCadena);
			}
			else
			{
				sw.Write(format.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["FORMATO"]).Tamanio))); 
			}
			
			// The element count of the design, zero-padded to the two-character APARTADOS slot.
			string numCampos = disenio.Elementos.Count.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["APARTADOS"]).Tamanio));
			sw.Write(numCampos); 
			sw.Write(((PosTam)this.configuracionDimensiones["TIPO"]).Valor); 
			sw.Write(disenio.Ancho.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["ANCHO"]).Tamanio))); 
			// Kept as an int for the mirror formulas in the element writers; the value equals the
			// Ancho that was just written.
			anchoEtiqueta = int.Parse(disenio.Ancho.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["ANCHO"]).Tamanio)));
			sw.Write(disenio.Alto.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["ALTO"]).Tamanio))); 
			altoEtiqueta = int.Parse(disenio.Alto.ToString(new string('0',((PosTam)this.ConfiguracionDimensiones["ALTO"]).Tamanio)));
			
			//0.- Replegado Posterior. 1.-Repelago Anterior.
			sw.Write('0');
			
			//0.-Formatos entre 0-99. 1.- Desde el 100.
			if (format > 99)
			{
				sw.Write('1');
			}
			else
			{
				sw.Write('0');
			}	
			
			// Posición 2 para Control centena de formatos de etiqueta (decenas de mil)
			// Posición 3 para Formato de etiqueta (centenas de mil)
			if (format > 99)
			{
				// Hundreds digit of the format: 245 writes '2'. Formats up to 99 write '0' here
				// and '0' in the control flag before it.
				sw.Write(format.ToString().Substring(0,1));
			}
			else
			{
				sw.Write('0');
			}
			
			
			// Sets the shared rotation flag and writes it as the first of the free characters.
			if (disenio.Imprimir_Rotado)
			{
				IMPRIMIR_ROTADO_180 = true;
				sw.Write('1');
			}
			else
			{
				IMPRIMIR_ROTADO_180 = false;
				sw.Write('0');
			}
			
			// Reads the static UNIDAD, not the design, to choose the unit flag.
			if ((int)UNIDAD == 0)
			{
				//Unidad de medida en dots
				sw.Write('0');
			}
			else
			{
				//Unidad de medida en mm.
				sw.Write('1');
			}
			
			// LIBRES is 78 characters. The rotation and unit flags used two of them, so 76 spaces
			// bring the record to 130.
			sw.Write(new string(' ',((PosTam)this.ConfiguracionDimensiones["LIBRES"]).Tamanio-2)); 
			// The record ends with a newline. EscribirMensaje95 then starts on the next line and
			// ends without one.
			sw.Write(sw.NewLine);
			EscribirMensaje95(sw,disenio);
		}
		/// <summary>
		/// Writes the 130-character settings record from the static setting strings, with no
		/// newline after it. Each value is parsed as an int and zero-padded to its slot, and a null
		/// setting becomes zeros. CONTRASTE "7" becomes "07" and FRONTERA "35" becomes "035".
		/// </summary>
		public void EscribirMensaje95(StreamWriter sw,Design disenio)
		{
			unidadMedida = Design.Unidad;
			//RN_CONFIGURACION;
			int MAESTRA = 0;
			sw.Write(MAESTRA.ToString(new string('0',((PosTam)this.configuracion95["MAESTRA"]).Tamanio))); 
			sw.Write(((PosTam)this.configuracion95["CLAVE"]).Valor); 
			int grupo = 0;
			sw.Write(grupo.ToString(new string('0',((PosTam)this.configuracion95["GRUPO"]).Tamanio))); 
			// Here the format is written with three digits, so 123 stays "123" and needs no split.
			int idFormato = disenio.IdFormato;
			sw.Write(idFormato.ToString(new string('0',((PosTam)this.configuracion95["FORMATO"]).Tamanio))); 
			if (MODO != null)
			{
				// A value with more digits than its slot, such as MODO "12", is written in full
				// and moves every later setting one place to the right.
				sw.Write((int.Parse(MODO)).ToString(new string('0',((PosTam)this.configuracion95["MODO"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["MODO"]).Tamanio));
			}
			if (CONTRASTE != null)
			{
				sw.Write(int.Parse(CONTRASTE).ToString(new string('0',((PosTam)this.configuracion95["CONTRASTE"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["CONTRASTE"]).Tamanio));
			}
			if (FRONTERA != null)
			{
				sw.Write(int.Parse(FRONTERA).ToString(new string('0',((PosTam)this.configuracion95["FRONTERA"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["FRONTERA"]).Tamanio));
			}
			
			if (MODO_OPTO != null)
			{
				sw.Write(int.Parse(MODO_OPTO).ToString(new string('0',((PosTam)this.configuracion95["MODOPUNTO"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["MODOPUNTO"]).Tamanio));
			}
			if (DISTANCIA_SALIDA != null)
			{
				sw.Write(int.Parse(DISTANCIA_SALIDA).ToString(new string('0',((PosTam)this.configuracion95["DISTANCIA"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["DISTANCIA"]).Tamanio));
			}
			if (ENCABEZAMIENTO != null)
			{
				sw.Write(int.Parse(ENCABEZAMIENTO).ToString(new string('0',((PosTam)this.configuracion95["ENCABEZAMIENTO"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["ENCABEZAMIENTO"]).Tamanio));
			}
			if (CENTRADO_ETIQUETA != null)
			{
				sw.Write(int.Parse(CENTRADO_ETIQUETA).ToString(new string('0',((PosTam)this.configuracion95["CENTRADO"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["CENTRADO"]).Tamanio));
			}
			if (RECOGEDOR_PAPEL != null)
			{
				sw.Write(int.Parse(RECOGEDOR_PAPEL).ToString(new string('0',((PosTam)this.configuracion95["RECOGEDOR"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["RECOGEDOR"]).Tamanio));
			}
			if (RECOGEDOR_RIBBON != null)
			{
				sw.Write(int.Parse(RECOGEDOR_RIBBON).ToString(new string('0',((PosTam)this.configuracion95["RIBBON"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["RIBBON"]).Tamanio));
			}
			if (VELOCIDAD != null)
			{
				sw.Write(int.Parse(VELOCIDAD).ToString(new string('0',((PosTam)this.configuracion95["VELOCIDAD"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["VELOCIDAD"]).Tamanio));
			}
			if (CENTRAR_ETIQUETA != null)
			{
				sw.Write(int.Parse(CENTRAR_ETIQUETA).ToString(new string('0',((PosTam)this.configuracion95["CENTRAR"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["CENTRAR"]).Tamanio));
			}
			//Control de offset siempre activo
			sw.Write("1");
			if (OFFSET_IZQUIERDA != null)
			{
				sw.Write(int.Parse(OFFSET_IZQUIERDA).ToString(new string('0',((PosTam)this.configuracion95["OFFSETIZQUIERDA"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["OFFSETIZQUIERDA"]).Tamanio));
			}
			if (OFFSET_DERECHA != null)
			{
				sw.Write(int.Parse(OFFSET_DERECHA).ToString(new string('0',((PosTam)this.configuracion95["OFFSETDERECHA"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["OFFSETDERECHA"]).Tamanio));
			}
			if (OFFSET_ARRIBA != null)
			{
				sw.Write(int.Parse(OFFSET_ARRIBA).ToString(new string('0',((PosTam)this.configuracion95["OFFSETARRIBA"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["OFFSETARRIBA"]).Tamanio));
			}
			if (OFFSET_ABAJO != null)
			{
				sw.Write(int.Parse(OFFSET_ABAJO).ToString(new string('0',((PosTam)this.configuracion95["OFFSETABAJO"]).Tamanio))); 
			}
			else
			{
				sw.Write(new string('0',((PosTam)this.configuracion95["OFFSETABAJO"]).Tamanio));
			}
			// The free space is filled with '0', not with spaces as in the dimension record.
			sw.Write(new string('0',((PosTam)this.configuracion95["LIBRES"]).Tamanio)); 
		}
		#endregion Escribir Fichero Dimensiones
		
		#region Escribir Campos
		/// <summary>
		/// Writes the field records. Each line is a 9-character header, six 19-character element
		/// slots, two format-hundreds characters and five zeros, 130 in all. On the seventh element
		/// of a line, the finished line is flushed and that element opens the next one with j reset
		/// to 1, so every line holds six elements.
		/// </summary>
		public void EscribirCampos(StreamWriter sw,Design disenio)
		{
			//RN_EDICION;
			bool primeraCabecera = true;
			// Position of the current element within the current record, counting from 1.
			int j = 0;
			// Collects the element slots of the record being built until it is flushed.
			string senCam="";
			int restoCampos=0;
			char restoCampos1='0';
			char restoCampos2='0';
			int espaLibres=0;
			string espLibre="";
			foreach (LN.Elementos.Elemento elemento in disenio.Elementos)
			{
				j++;
				// Header for the first record only; later headers are written in the j == 7 branch
				// below.
				if (primeraCabecera)
				{
					primeraCabecera = false;
					//SINCRO1 
					string maestra = "00";
					sw.Write(maestra); 
					//SINCRO2 Clave para saber que es un campo electrónico
					string clave = "LR";
					sw.Write(clave); 
					//SINCRO3 Grupo para agrupar mensajes de más de 20 elementos
					string grupo = "00";
					sw.Write(grupo); 
					//SINCRO4 Operacion para actualizar, borrar o añadir etiquetas. En este proyecto siempre son inserciones.
					string operacionA = "A";
					sw.Write(operacionA);
					//Formatos 0 a 99 en modo decimal,(0 a 63 en Hex)
					string format = "";
					// Formats over 99 write their last two digits, and the hundreds digit goes
					// into the trailer.
					if (disenio.IdFormato > 99)
					{
						format = disenio.IdFormato.ToString().Substring(1,2);
					}
					else
					{
						format = disenio.IdFormato.ToString(new string('0',((PosTam)this.ConfiguracionCampos["FORMATO"]).Tamanio));
					}
					sw.Write(format); 
				}
				
				// Each writer returns one 19-character slot. Types are matched by exact runtime
				// class name, so an element of any other class adds an empty string, and its place
				// is later filled by the zero padding.
				if (j < 7)
				{
					string campo = "";
					if (elemento.GetType().Name.Equals("CampoLP"))
					{
						campo = EscribirCampoLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoTamVariableLP"))
					{
						campo = EscribirCampoTamVariableLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase3"))
					{
						campo = EscribirCampoCase3(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase5"))
					{
						campo = EscribirCampoCase5(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase6"))
					{
						campo = EscribirCampoCase6(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase8"))
					{
						campo = EscribirCampoCase8(elemento);
					}
					else if (elemento.GetType().Name.Equals("LineaLP"))
					{
						campo = EscribirLineaLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Rectangulo"))
					{
						campo = EscribirRectanguloLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Transporte"))
					{
						campo = EscribirTransporteLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CodigoBarrasLP"))
					{
						campo = EscribirCodigoBarrasLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Logo"))
					{
						campo = EscribirLogoLP(elemento);
					}
					senCam = senCam + campo;
				}
				else if (j == 7)
				{
					// Pads the body to 6 × 19 = 114 characters. A record with four elements has 76
					// characters, so 38 zeros are added.
					if (senCam.Length < 114)
					{
						espaLibres = 114-senCam.Length;
						senCam = senCam + new string('0',espaLibres);
					}
					sw.Write(senCam);
					restoCampos1='0';
					restoCampos2='0';
					// Trailer for format 245 is '1' and '2'; for format 45 it is '0' and '0'.
					if (disenio.IdFormato > 99)
					{
						restoCampos1 = '1';
						restoCampos2 = Convert.ToChar(disenio.IdFormato.ToString().Substring(0,1));
					}
					sw.Write(restoCampos1);
					sw.Write(restoCampos2);
					restoCampos = 0;
					// restoCampos is 0 formatted to five digits, which gives "00000" for the
					// LIBRES slot.
					espLibre = restoCampos.ToString(new string('0',((PosTam)this.ConfiguracionCampos["LIBRES"]).Tamanio));
					sw.Write(espLibre);
					// Only the records before the last end with a newline; the last one is closed
					// after the loop without it.
					sw.WriteLine(); 
					// j restarts at 1 because the current element is the first of the new record.
					j=1;
					senCam="";
					primeraCabecera = false;
					//SINCRO1 
					string maestra = "00";
					sw.Write(maestra); 
					//SINCRO2 Clave para saber que es un campo electrónico
					string clave = "LR";
					sw.Write(clave); 
					//SINCRO3 Grupo para agrupar mensajes de más de 20 elementos
					string grupo = "00";
					sw.Write(grupo); 
					//SINCRO4 Operacion para actualizar, borrar o añadir etiquetas. En este proyecto siempre son inserciones.
					string operacionA = "A";
					sw.Write(operacionA);
					//Formatos 0 a 99 en modo decimal,(0 a 63 en Hex)
					string format = "";
					if (disenio.IdFormato > 99)
					{
						format = disenio.IdFormato.ToString().Substring(1,2);
					}
					else
					{
						format = disenio.IdFormato.ToString(new string('0',((PosTam)this.ConfiguracionCampos["FORMATO"]).Tamanio));
					}
					sw.Write(format); 
					string campo = "";
					if (elemento.GetType().Name.Equals("CampoLP"))
					{
						campo = EscribirCampoLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoTamVariableLP"))
					{
						campo = EscribirCampoTamVariableLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase3"))
					{
						campo = EscribirCampoCase3(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase5"))
					{
						campo = EscribirCampoCase5(elemento);
					}
					else if (elemento.GetType().Name.Equals("CampoCase6"))
					{
						campo = EscribirCampoCase6(elemento);
					}
					else if (elemento.GetType().Name.Equals("LineaLP"))
					{
						campo = EscribirLineaLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Rectangulo"))
					{
						campo = EscribirRectanguloLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Transporte"))
					{
						campo = EscribirTransporteLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("CodigoBarrasLP"))
					{
						campo = EscribirCodigoBarrasLP(elemento);
					}
					else if (elemento.GetType().Name.Equals("Logo"))
					{
						campo = EscribirLogoLP(elemento);
					}
					else
					{
						if (elemento.GetType().Name.Equals("CampoCase8"))
						{
							campo = EscribirCampoCase8(elemento);
						}
					}
					senCam = senCam + campo;
				}
			}
			// Closes the last record the same way. With an empty design, the loop never writes a
			// header, so it is written here before the 114 zeros and the 7 trailer characters.
			if (primeraCabecera)
			{
				sw.Write("00LR00A" + (disenio.IdFormato > 99 ? disenio.IdFormato.ToString().Substring(1,2) : disenio.IdFormato.ToString(new string('0',((PosTam)this.ConfiguracionCampos["FORMATO"]).Tamanio))));
			}
			if (senCam.Length < 114)
			{
				espaLibres = 114-senCam.Length;
				senCam = senCam + new string('0',espaLibres);
			}
			sw.Write(senCam);
			restoCampos1='0';
			restoCampos2='0';
			if (disenio.IdFormato > 99)
			{
				restoCampos1 = '1';
				restoCampos2 = Convert.ToChar(disenio.IdFormato.ToString().Substring(0,1));
			}
			sw.Write(restoCampos1);
			sw.Write(restoCampos2);
			restoCampos = 0;
			espLibre = restoCampos.ToString(new string('0',((PosTam)this.ConfiguracionCampos["LIBRES"]).Tamanio));
			sw.Write(espLibre);
		}
		#endregion Escribir Campos
		
		#region Escribir Ingredientes
		public void EscribirTxIngredientes()
		{

		}
		#endregion Escribir Ingredientes
		
		#region Escribir_Mensaje96
		/// <summary>
		/// Builds one 21-character group of the option record: NUMERO from j, CAMPO from the
		/// element id and a 15-character DATOS block. It writes the group to sw and returns it. For
		/// element types without options it writes only a newline when nuevo is set and returns an
		/// empty string. When nuevo is true, the 11-character header comes before the group.
		/// </summary>
		public string EscribirMensaje96(StreamWriter sw,Elemento el,int i,int orden,int formato,bool nuevo,bool fin96,int j)
		{
			string linea="";
			if (el.GetType().Name == "CampoCase3" 
			    || el.GetType().Name == "CampoCase5" 
			    || el.GetType().Name == "CampoCase6" 
			    || el.GetType().Name == "CampoCase7" 
			    || el.GetType().Name == "CodigoBarrasLP"
			    || el.GetType().Name == "CampoTamVariableLP"
			    || el.GetType().Name == "CampoCase8")
			{
				int m=0;
				int ord=0;
				string gemo="";
				// NUMERO is the value of j, written with three digits.
				ord = j;
				
				string MAESTRA="";
				string clave="";
				string GRUPO="";
				if (nuevo)
				{
					// The newline comes before the header, so it ends the record written before
					// it.
					sw.WriteLine();
					MAESTRA = "00";
					linea = linea + MAESTRA;
					clave = "96";
					linea = linea + clave;
					GRUPO = "00";
					linea = linea + GRUPO;
					string format = formato.ToString(new string('0',((PosTam)this.configuracion96["FORMATO"]).Tamanio));
					linea = linea + format;
					// orden is a value parameter, so this increment only changes what is written:
					// passing 0 writes "01".
					orden = orden + 1;
					string orde = orden.ToString( new string('0',((PosTam)this.configuracion96["ORDEN"]).Tamanio));
					linea = linea + orde;
				}
				
				// With j 4 and IdElemento 37 this gives "004" followed by "037".
				string NUMERO1 = ord.ToString(new string('0',((PosTam)this.configuracion96["NUMERO1"]).Tamanio)); 
				linea = linea + NUMERO1; 
				int NumCampo = el.IdElemento;
				string CAMPO1 = NumCampo.ToString(new string('0',((PosTam)this.configuracion96["CAMPO1"]).Tamanio)); 
				linea = linea + CAMPO1; 
				
				string tipo = el.GetType().Name;
				string DATO1 = string.Empty; 
				string DATO2 = string.Empty; 
				string DATO3 = string.Empty; 
				string DATO4 = string.Empty; 
				string DATO5 = string.Empty; 
				string DATO6 = string.Empty; 
				string DATO7 = string.Empty; 
				string DATO8 = string.Empty; 
				// Each case writes its option digits, then pads with zeros until the DATOS block
				// reaches 15 characters. A block already 15 or longer is not cut.
				switch (tipo)
				{
					case "CampoCase3":
						// CampoCase3 example: Modo 1, Centrado true, Separacion 2, Justificacion
						// false and FontAlergenos 12 give "1", "1", "2", "0", "012", seven
						// characters, followed by eight zeros.
						m = (int)((LN.Elementos.SerieLP.CampoCase3)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						
						if (((LN.Elementos.SerieLP.CampoCase3)el).Centrado)
						{
							DATO2 = "1";
						}
						else
						{
							DATO2 = "0";
						}
						linea = linea + DATO2;
						int tamBarras = ((int)((LN.Elementos.SerieLP.CampoCase3)el).Separacion);
						DATO3 = tamBarras.ToString(new string('0',1)); 
						linea = linea + DATO3;
						if (((LN.Elementos.SerieLP.CampoCase3)el).Justificacion)
						{
							DATO4 = "1";
						}
						else
						{
							DATO4 = "0";
						}
						linea = linea + DATO4;
						// Convert.ToInt16 throws OverflowException above 32767. The three-zero
						// format pads smaller values to three digits, so 5 becomes "005".
						int altFontAlergenos = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase3)el).FontAlergenos);
						DATO5 = altFontAlergenos.ToString(new string('0',3));
						linea = linea + DATO5;
						gemo = "";
						gemo = DATO1+DATO2+DATO3+DATO4+DATO5;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO2+DATO3+DATO4+DATO5;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
					case "CampoCase5":
						m = (int)((LN.Elementos.SerieLP.CampoCase5)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						if (((LN.Elementos.SerieLP.CampoCase5)el).Centrado)
						{
							DATO2 = "1";
						}
						else
						{
							DATO2 = "0";
						}
						linea = linea + DATO2;
						gemo = "";
						gemo = DATO1+DATO2;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO2;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
					case "CampoCase6":
						m = (int)((LN.Elementos.SerieLP.CampoCase6)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						// Formato is a string written as it is, so its length decides how many
						// zeros follow: a 4-character value gives 1 + 4 characters and 10 zeros.
						DATO3 = ((LN.Elementos.SerieLP.CampoCase6)el).Formato;
						linea = linea + DATO3;
						gemo = "";
						gemo = DATO1+DATO3;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO3;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
					case "CampoCase8":
						m = (int)((LN.Elementos.SerieLP.CampoCase8)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						// The symbol code is written as a single digit after the mode, leaving 13
						// zeros of padding.
						int sim = (int)((LN.Elementos.SerieLP.CampoCase8)el).Simbolo;
						DATO2 = sim.ToString(new string('0',1)); 
						linea = linea + DATO2;
						gemo = "";
						gemo = DATO1+DATO2;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO2;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
					case "CampoCase7":
						m = (int)((LN.Elementos.SerieLP.CampoCase7)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						// Densidad is appended as a string like CampoCase6's Formato, and the same
						// zero padding follows.
						DATO3 = ((LN.Elementos.SerieLP.CampoCase7)el).Densidad;
						linea = linea + DATO3;
						gemo = "";
						gemo = DATO1+DATO3;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO3;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
					case "CampoTamVariableLP":
						// No options: the DATOS block is all zeros, so the next group still starts
						// 21 characters on.
						linea = linea + new string('0',15);
						break;
					case "CodigoBarrasLP":
						m = (int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Modo;
						DATO1 = m.ToString(new string('0',1)); 
						linea = linea + DATO1;
						// Barcodes write mode and density the same way as CampoCase7.
						DATO3 = ((LN.Elementos.SerieLP.CodigoBarrasLP)el).Densidad;
						linea = linea + DATO3;
						gemo = "";
						gemo = DATO1+DATO3;
						if (gemo.Length < 15)
						{
							string a = DATO1+DATO3;
							int c = System.Convert.ToInt16(15-a.Length);
							string b = new string('0',c);
							linea = linea + b;
						}
						break;
				}
				// The header (when present) and the group go to the stream in one write. The same
				// text is returned so the caller can measure or reuse it.
				sw.Write(linea);
			}
			else
			{
				// Types without print options still end the previous record when nuevo is set, but
				// add no group.
				if (nuevo)
				{
					sw.WriteLine();
				}
				linea = "";
			}
			return linea;
		}
		#endregion Escribir_Mensaje96
		#region Escribir_LN.RN_LOGOS
		/// <summary>
		/// Builds the 19-character slot for a logo: TIPO, X, Y, rotation, a two-digit logo number
		/// and six zeros.
		/// </summary>
		public string EscribirLogoLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				// Rotated printing mirrors the anchor point against the label size: with
				// anchoEtiqueta 400 and X 50, the written X is 350.
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				// The rotation code turns by half a turn, 0→2, 1→3, 2→0, 3→1, that is (r + 2) mod
				// 4. Any other value leaves CAMPO1 at "0".
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				// Parsing and formatting again pads the code to the one-character CAMPO1 slot.
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			
			
			// The cast holds because EscribirCampos sends only elements of class Logo here. The
			// six zeros fill the four-character CAMPO3 slot and the two-character CAMPO4 slot.
			string CAMPO2 = ((Logo)el).NumeroLogo.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
			string CAMPO3 = "000000";

			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3;

			return linea;
		}
		#endregion Escribir_LN.RN_LOGOS
		
		#region Escribir_CampoLP (CampoFijo)
		/// <summary>
		/// Builds the 19-character slot for a fixed-size text field. Its four-character width slot
		/// is always zeros, and the font code fills the two-character slots.
		/// </summary>
		public string EscribirCampoLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				// Anchor mirrored against the stored label size: altoEtiqueta 600 and Y 120 give a
				// written Y of "0480".
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			
			string CAMPO2 = string.Empty;
			string CAMPO3 = string.Empty;
			string CAMPO4 = string.Empty;
			// Two font modes. A fixed font is encoded as TipoFuente plus Magnificacion; a variable
			// font is encoded from FontVariable and MagnificacionW.
			if ((int)((LN.Elementos.SerieLP.CampoLP)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoLP)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoLP)el).Fuente.Magnificacion);
				// Magnifications of 18 or more are lowered by 3 before encoding, so 18 is sent as
				// 15 and 20 as 17.
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				// The sum is padded to four digits and split: a sum of 1234 gives "34" as the low
				// pair in CAMPO2 and "12" as the high pair.
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO3 = totalFont.Substring(0,2);
				CAMPO4 = "0000";
			}
			else
			{
				// A one-digit FontVariable d becomes d × 10 + 100, so 5 gives 150. A two-digit
				// value ab becomes (a + 1) × 100 + b × 10, so 12 gives 220.
				int nume = (int)((LN.Elementos.SerieLP.CampoLP)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoLP)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				// Adding MagnificacionW 3 to 220 gives 223, padded to "0223": low pair "23", high
				// pair "02". This split replaces the first value given to CAMPO2.
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO3 = totalFont.Substring(0,2);
				CAMPO4 = "0000";
			}
			// The names cross here: CAMPO4 holds "0000" and fills the four-character slot, and
			// CAMPO3 holds the high font pair for the last slot, so the output still follows the
			// table order.
			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO4 + CAMPO3;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoFijo)
		#region Escribir_Linea
		/// <summary>
		/// Builds the slot for a line: scaled length split across CAMPO1 and CAMPO2, thickness in
		/// CAMPO3 and "00" last. The line writes no rotation code.
		/// </summary>
		public string EscribirLineaLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string Y;
			int grosor = ((LN.Elementos.SerieLP.LineaLP)el).Grosor;
			if (IMPRIMIR_ROTADO_180)
			{
				// The mirrored Y also subtracts the thickness, so the far edge becomes the new
				// anchor: alto 600, Y 100 and grosor 4 give 496.
				Y = (altoEtiqueta - el.Location.Y-grosor).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			}
			else
			{
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			}

			// Width is scaled by the static EscalaUnidades and Factor of Elemento, so the length
			// and the mirrored X use the same scaled units.
			int w = ((LN.Elementos.SerieLP.LineaLP)el).Width * LN.Elementos.Elemento.EscalaUnidades * LN.Elementos.Elemento.Factor;
			string X;
			if (IMPRIMIR_ROTADO_180)
			{
				// The mirrored X also subtracts the scaled length: ancho 400, X 50 and w 120 give
				// 230.
				X = (anchoEtiqueta - el.Location.X-w).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
			}
			int longy = 0;
			int longx = 0;
			// Lengths of 100 or more are split by digits: 345 gives 3 in CAMPO1 and 45 in CAMPO2.
			// Shorter lengths go whole into CAMPO2, and CAMPO1 is 0.
			if (w >= 100)
			{
				longy = System.Convert.ToInt16(w.ToString().Substring(0,1));
				longx = System.Convert.ToInt16(w.ToString().Substring(1,2));
			}
			else
			{
				longx = w;
			}
			string CAMPO1 = longy.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			string CAMPO2 = longx.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
			string CAMPO3 = grosor.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO3"]).Tamanio));
			string CAMPO4 = "00";

			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			
			return linea;
		}
		#endregion Escribir_Linea
		
		#region Escribir_Rectangulo
		/// <summary>
		/// Builds the slot for a rectangle: scaled width split across CAMPO1 and CAMPO2, scaled
		/// height in CAMPO3 and thickness in CAMPO4.
		/// </summary>
		public string EscribirRectanguloLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			int w = 0;
			w = ((LN.Elementos.Rectangulo)el).Width * LN.Elementos.Elemento.EscalaUnidades * LN.Elementos.Elemento.Factor;
			int longx = 0;
			int longy = 0;
			// Same digit split as for lines, with the local names swapped: here longx takes the
			// hundreds digit, so 250 gives 2 and 50.
			if (w >= 100)
			{
				longx = System.Convert.ToInt16(w.ToString().Substring(0,1));
				longy = System.Convert.ToInt16(w.ToString().Substring(1,2));
			}
			else
			{
				longy = w;
			}
			string CAMPO1 = longx.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			string CAMPO2 = longy.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
			// Height uses the same scaling as width; a scaled height of 80 is written "0080".
			int h = ((LN.Elementos.Rectangulo)el).Height * LN.Elementos.Elemento.EscalaUnidades * LN.Elementos.Elemento.Factor;
			string CAMPO3 = h.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO3"]).Tamanio));
			int grosor = ((LN.Elementos.Rectangulo)el).Grosor;
			string CAMPO4 = grosor.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
			string X;
			string Y;
			if (IMPRIMIR_ROTADO_180)
			{
				// When rotated, the opposite corner becomes the anchor: ancho 400, X 50 and w 100
				// give 250, and Y is handled the same way with h.
				X = (anchoEtiqueta - (el.Location.X + w)).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - (el.Location.Y +h)).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			}
			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			
			return linea;
		}
		#endregion Escribir_Rectangulo
		
		#region Escribir_Transporte
		/// <summary>
		/// Builds the slot for a transport band placed only by its vertical extent. The start row
		/// goes into the X slot, with its thousands digit in the rotation slot, and the end row
		/// (start plus Height) goes into the Y slot.
		/// </summary>
		public string EscribirTransporteLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			int lon = ((LN.Elementos.SerieLP.Transporte)el).Height;
			// Y first holds only the height, as a number to add to the start. It is replaced by
			// the end row before the slot is built.
			string Y = lon.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			string X = string.Empty;
			int finTrans = 0;
			string RX="0";
			int nume2 = el.IdElemento;
			// Start rows above 999 do not fit the three-character X slot: Y 1250 gives RX "1" and
			// X "250".
			if (el.Location.Y > 999)
			{
				nume2 = el.Location.Y;
				RX = nume2.ToString().Substring(0,1);
				nume2 = el.Location.Y;
				nume2 = int.Parse(nume2.ToString().Substring(1,3));
				X = nume2.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
			}
			else
			{
				nume2 = el.Location.Y;
				X = nume2.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
			}
			// finTrans is the end row of the band: 1250 + 100 = 1350 for a band 100 high.
			finTrans = int.Parse(Y) + el.Location.Y;
			if (IMPRIMIR_ROTADO_180)
			{
				// When rotated, the band starts where it used to end, counted from the other edge.
				// With alto 2000, Y 1250 and height 100 this gives 650, so RX "0", X "650" and an
				// end row of 750.
				int newLocationY = altoEtiqueta-el.Location.Y-int.Parse(Y);
				if (newLocationY>999)
				{
					RX = newLocationY.ToString().Substring(0,1);
					nume2 = int.Parse(newLocationY.ToString().Substring(1,3));
					X = nume2.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				}
				else
				{
					RX = "0";
					X = newLocationY.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				}
				finTrans = int.Parse(Y) + newLocationY;
			}
			string CAMPO1 = "00";
			string CAMPO2 = "00";
			string CAMPO3 = "0000";

			Y = finTrans.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
			// The parts fill the 19 characters as 3+3+4+1+2+4+2, with RX in the one-character
			// CAMPO1 slot.
			linea =  linea + TIPO + X + Y + RX + CAMPO1 + CAMPO3 + CAMPO2;
			
			return linea;
		}
		#endregion Escribir_Transporte
		
		#region Escribir_CampoLP (CampoLibre)
		/// <summary>
		/// Builds the slot for a variable-size field. Unlike the fixed-size writer, it puts the
		/// field's Width in the four-character slot, between the low and high font pairs.
		/// </summary>
		public string EscribirCampoTamVariableLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			

			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			
			// Width is used as it is, with no unit conversion. Convert.ToInt16 throws
			// OverflowException above 32767.
			short ancho = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoTamVariableLP)el).Width);
			
			string CAMPO2 = string.Empty;
			string CAMPO3 = string.Empty;
			string CAMPO4 = string.Empty;
			if ((int)((LN.Elementos.SerieLP.CampoTamVariableLP)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoTamVariableLP)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoTamVariableLP)el).Fuente.Magnificacion);
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
			}
			else
			{
				int nume = (int)((LN.Elementos.SerieLP.CampoTamVariableLP)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoTamVariableLP)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
			}
			// A Width of 240 is written "0240".
			CAMPO3 = ancho.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO3"]).Tamanio));

			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoLibre)

		#region Escribir_CampoLP (CampoLibre)
		/// <summary>
		/// Like the variable-size writer, but the width is first converted to dots when the design
		/// unit is not DOTS.
		/// </summary>
		public string EscribirCampoCase3(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			

			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			
			string CAMPO2 = string.Empty;
			string CAMPO4 = string.Empty;
			if ((int)((LN.Elementos.SerieLP.CampoCase3)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase3)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase3)el).Fuente.Magnificacion);
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
			}
			else
			{
				int nume = (int)((LN.Elementos.SerieLP.CampoCase3)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoCase3)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
			}
			short ancho = 0;
			// unidadMedida is set by EscribirTxDimensiones or EscribirMensaje95. For any unit other than
			// DOTS, each unit counts as 8 dots, so Width 25 is written "0200".
			if (unidadMedida == Design.UNIDAD_MEDIDA.DOTS)
			{
				ancho = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase3)el).Width);
			}
			else
			{
				int anchoLoc = ((LN.Elementos.SerieLP.CampoCase3)el).Width;
				ancho = System.Convert.ToInt16(int.Parse(anchoLoc.ToString())*8);
			}
			
			string CAMPO3 = ancho.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO3"]).Tamanio));
			
			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoLibre)

		#region Escribir_CampoLP (CampoLibre)
		/// <summary>
		/// Builds the slot for a CampoCase5 field: position, rotation and font code, with "0000" in
		/// the width slot. The mode and centring go only into the option group.
		/// </summary>
		public string EscribirCampoCase5(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			string CAMPO2 = string.Empty;
			string CAMPO3 = string.Empty;
			string CAMPO4 = string.Empty;
			if ((int)((LN.Elementos.SerieLP.CampoCase5)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase5)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase5)el).Fuente.Magnificacion);
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				// The width slot is fixed at zeros in both font modes, so these fields carry no
				// width in the field record.
				CAMPO3 = "0000";
			}
			else
			{
				int nume = (int)((LN.Elementos.SerieLP.CampoCase5)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoCase5)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				CAMPO3 = "0000";
			}

			// Here CAMPO3 comes before CAMPO4, so the local names match the table order directly.
			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoLibre)

		#region Escribir_CampoLP (CampoLibre)
		/// <summary>
		/// Same slot layout as EscribirCampoCase5. CampoCase6's Formato option is written only by
		/// EscribirMensaje96.
		/// </summary>
		public string EscribirCampoCase6(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));

			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			string CAMPO2 = string.Empty;
			string CAMPO3 = string.Empty;
			string CAMPO4 = string.Empty;
			if ((int)((LN.Elementos.SerieLP.CampoCase6)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase6)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase6)el).Fuente.Magnificacion);
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				CAMPO3 = "0000";
			}
			else
			{
				int nume = (int)((LN.Elementos.SerieLP.CampoCase6)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoCase6)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				CAMPO3 = "0000";
			}

			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoLibre)

		#region Escribir_CampoLP (CampoLibre)
		/// <summary>
		/// Same slot layout as EscribirCampoCase5. CampoCase8's Simbolo option is written only by
		/// EscribirMensaje96.
		/// </summary>
		public string EscribirCampoCase8(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			
			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));

			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			string CAMPO2 = string.Empty;
			string CAMPO3 = string.Empty;
			string CAMPO4 = string.Empty;
			if ((int)((LN.Elementos.SerieLP.CampoCase8)el).TipoFont == (int)LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio)
			{				
				//TipodeFuente
				short numTipoFuente = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase8)el).Fuente.TipoFuente);
				short numMagnificacion = System.Convert.ToInt16(((LN.Elementos.SerieLP.CampoCase8)el).Fuente.Magnificacion);
				if (numMagnificacion >= 18)
				{
					int nume = int.Parse(numMagnificacion.ToString())-3;
					numMagnificacion = System.Convert.ToInt16(nume.ToString());
				}
				string sNumf = numTipoFuente.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO4"]).Tamanio));
				string sNumM = numMagnificacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				//El primer carácter tiene que ser nivel texto y el segundo carácter nivel datos
				//"Nivel Texto: Entre 3 y 9 (0-9 hex),cuando la impresora imprime el dato con la fuente 11 no puede imprimir un código de barras"
				int totFont = (numTipoFuente + numMagnificacion);
				String totalFont = totFont.ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				CAMPO3 = "0000";
			}
			else
			{
				int nume = (int)((LN.Elementos.SerieLP.CampoCase8)el).FontVariable;
				if (nume.ToString().Length == 1)
				{
					nume = nume * 10 + 100;
				}
				else
				{
					nume = ((int.Parse(nume.ToString().Substring(0,1)) + 1) * 100) + (int.Parse(nume.ToString().Substring(1,1)) * 10);
				}

				int numMagn = (int)((LN.Elementos.SerieLP.CampoCase8)el).MagnificacionW;
				CAMPO2 = numMagn.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				String totalFont = (nume + numMagn).ToString(new string('0',4));
				CAMPO2 = totalFont.Substring(2,2);
				CAMPO4 = totalFont.Substring(0,2);
				CAMPO3 = "0000";
			}

			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO3 + CAMPO4;
			return linea;
		}
		#endregion Escribir_CampoLP (CampoLibre)
		#region Escribir_CodigoBarrasLP
		/// <summary>
		/// Builds the slot for a barcode: position, rotation, height split over two slots, and the
		/// symbology code in the four-character slot.
		/// </summary>
		public string EscribirCodigoBarrasLP(LN.Elementos.Elemento el)
		{
			string linea=string.Empty;
			

			string TIPO = el.IdElemento.ToString(new string('0',((PosTam)ConfiguracionCampos["TIPO"]).Tamanio));
			string X;
			string Y;
			string CAMPO1 = "0";
			if (IMPRIMIR_ROTADO_180)
			{
				X = (anchoEtiqueta - el.Location.X).ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = (altoEtiqueta - el.Location.Y).ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				int rota = el.IdRotacion;
				//0 ángulo de 0º
				//1 ángulo de 90º
				//2 ángulo de 180º
				//3 ángulo de 270º
				if (rota == 1)
				{
					CAMPO1 = "3";
				}
				else if (rota == 2)
				{
					CAMPO1 = "0";
				}
				else if (rota == 3)
				{
					CAMPO1 = "1";
				}
				else if (rota == 0)
				{
					CAMPO1 = "2";
				}
				CAMPO1 = int.Parse(CAMPO1).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			else
			{
				X = el.Location.X.ToString(new string('0',((PosTam)ConfiguracionCampos["X"]).Tamanio));
				Y = el.Location.Y.ToString(new string('0',((PosTam)ConfiguracionCampos["Y"]).Tamanio));
				CAMPO1 = el.IdRotacion.ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO1"]).Tamanio));
			}
			
			string CAMPO3 = string.Empty;
			string CAMPO2 = string.Empty;
			// Heights over 99 are split by digits: 150 gives "50" in CAMPO2 and "01" in CAMPO3.
			// Lower heights are padded to two digits, and "00" follows.
			if ((int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Altura > 99)
			{
				string cifras = ((int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Altura).ToString();
				cifras = cifras.Substring(1,2);
				CAMPO2 = cifras;
				CAMPO3 = "0" + ((int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Altura).ToString().Substring(0,1);
			}
			else
			{
				CAMPO2 = ((int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Altura).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO2"]).Tamanio));
				CAMPO3 = "00";
			}
			
			// Simbolo is padded to four digits because it fills the four-character slot. It is
			// written before CAMPO3 so the slots follow the table.
			string CAMPO4 = ((int)((LN.Elementos.SerieLP.CodigoBarrasLP)el).Simbolo).ToString(new string('0',((PosTam)ConfiguracionCampos["CAMPO3"]).Tamanio));
			
			linea =  linea + TIPO + X + Y + CAMPO1 + CAMPO2 + CAMPO4 + CAMPO3;
			return linea;
		}
		#endregion Escribir_CodigoBarrasLP
		#region Validar Logos
		/// <summary>
		/// Accepts a logo only if it is at most 832 wide and 3200 high, its area is within the
		/// limit and both sides are multiples of 8. For example, 800×600 passes, but 830×600 fails
		/// because 830 mod 8 is 6.
		/// </summary>
		public override bool ValidarLogo(Image logo)
		{
			bool bRetVal = true;
			if (logo.Width > ANCHO_LOGO_IMPRESION_LP || logo.Height > ALTURA_LOGO_IMPRESION_LP || (logo.Width * logo.Height) > AREA_MAXIMA_LOGO_LP || logo.Width % 8 != 0 || logo.Height % 8 != 0)
			{
				bRetVal = false;
			}
			return bRetVal;
		}
		#endregion
		#region Ajustar Logo para Impresion
		/// <summary>
		/// Ajusta un logo a la impresion efectiva que tiene la balanza
		/// </summary>
		public static Bitmap AjustarLogo(Bitmap bmpLP)
		{
			// ConvertirA32ARGB is called with the print limits as the target size, and its result
			// is what every later step reshapes.
			Bitmap bmpRetVal = LN.Elementos.Logo.ConvertirA32ARGB(bmpLP,ANCHO_LOGO_IMPRESION_LP,ALTURA_LOGO_IMPRESION_LP);

			// Each pass scales the original one pixel smaller, keeping the proportions; the loop ends
			// as soon as width × height, with both rounded up to multiples of 8, is within the
			// limit, so the rounding below keeps it there.
			while (((bmpRetVal.Width + 7) / 8 * 8) * ((bmpRetVal.Height + 7) / 8 * 8) > AREA_MAXIMA_LOGO_LP)
			{
				//Mientras su área supere el máximo se reduce un píxel en cada dimensión.
				bmpRetVal = LN.Elementos.Logo.ConvertirA32ARGB(bmpLP,bmpRetVal.Width - 1,bmpRetVal.Height - 1);
			}

			// Width is rounded up to the next multiple of 8: 830 becomes 830 + (8 − 6) = 832.
			if ((bmpRetVal.Width % 8) != 0)
			{
				//El ancho multiplo de 8
				bmpRetVal = LN.Elementos.Logo.CambiarTamanioBmp(bmpRetVal,new Size(bmpRetVal.Width + (8 - (bmpRetVal.Width % 8)), bmpRetVal.Height));
			}
			// Height is rounded up the same way: 601 becomes 601 + 7 = 608.
			if ((bmpRetVal.Height % 8) != 0)
			{
				//El Alto tiene que ser multiplo de 8
				bmpRetVal = LN.Elementos.Logo.CambiarTamanioBmp(bmpRetVal,new Size(bmpRetVal.Width, bmpRetVal.Height + (8 - (bmpRetVal.Height % 8))));
			}

			// Stucki error diffusion spreads each pixel's gray error to its neighbours, so shades
			// survive as patterns of black and white dots. The dithered image is then passed to
			// Canvas.FaqCopyTo1bpp, and that result is returned.
			Dithering d = new StuckiDithering();   
			bmpRetVal = d.Apply(bmpRetVal);
			bmpRetVal = Canvas.FaqCopyTo1bpp(bmpRetVal);
			return bmpRetVal;
		}
		#endregion
	}
}
