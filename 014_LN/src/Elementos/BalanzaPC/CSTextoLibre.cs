/*
 * A fixed-text label element built on CSCampoTamVariable whose printed text is the Representacion
 * string itself; prefix, suffix and format are hidden from the property grid. Setting
 * Representacion raises height to ObtenerAlto when the text needs more room and never lowers it.
 * Cargar rebuilds the element from fixed child positions of a saved XML node.
 */
using System;
using System.Drawing;
using LN.Elementos.BalanzaPC;
using System.Xml;
using System.ComponentModel;

namespace LN.Elementos.BalanzaPC {
	
	public class CSTextoLibre : CSCampoTamVariable {
		
		// Variables para asignar
		[Browsable(true)]
		[DisplayName("Representacion")]
		[Description("InfoRepresentacion")]
		[Category("Otros")]
		public override string Representacion	{
			get 				{
				return representacion;
			}
			set 				{
				representacion = value;
				// Height only grows here, so shortening the text keeps the larger box.
				int alto = ObtenerAlto();
				if(alto > height){
					height = alto;
				}
			}
		}	
		
		[Browsable(false)]
		public override string Sufijo	{
			get 				{ return base.Sufijo; }
			set 				{ base.Sufijo = value; }
		}
		[Browsable(false)]
		public override string Prefijo	{
			get 				{ return base.Prefijo; }
			set 				{ base.Prefijo = value; }
		}
		[Browsable(false)]
		public override object Formato	{
			get 				{ return base.Formato; }
			set 				{ base.Formato = value; }
		}
		// Constructor
		public CSTextoLibre(int idElemento, string nombreCampo, string agrupacion): base(idElemento, nombreCampo, nombreCampo, agrupacion){
		}

		/// <summary>
		/// Used by Cargar.
		/// </summary>
		public CSTextoLibre(): base(){
			nombreCampo = "TextoLibre";
		}


		/// <summary>
		/// Leer atributos del nodo y devolver un TextoLibre.
		/// </summary>
		public new static Elemento Cargar(System.Xml.XmlNode nodo) {
			CSTextoLibre tl = new CSTextoLibre();
			// Fixed child positions: 7 alignment, 6 font colour, 18 line colour, 20 fill colour
			// ("0" gives white, anything else black), 11 format, 3 font family, 4 size, 5 style
			// flags.
			tl.Alineacion = (TicketCampo.ALINEACION)Convert.ToInt16(nodo.ChildNodes.Item(7).Attributes["value"].Value);
			tl.colorFuente = CSCampoTamVariable.COLOR.NEGRO;
			if(nodo.ChildNodes.Item(6).Attributes["value"].Value.Equals("0")){
				tl.colorFuente = CSCampoTamVariable.COLOR.BLANCO;
			}
			tl.colorLinea = CSCampoTamVariable.COLOR.NEGRO;
			if(nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0")){
				tl.colorLinea = CSCampoTamVariable.COLOR.BLANCO;
			}
			tl.colorRelleno = CSCampoTamVariable.COLOR.NEGRO;
			if(nodo.ChildNodes.Item(20).Attributes["value"].Value.Equals("0")){
				tl.colorRelleno = CSCampoTamVariable.COLOR.BLANCO;
			}
			tl.formato = nodo.ChildNodes.Item(11).Attributes["value"].Value;
			string fuenteColor = nodo.ChildNodes.Item(3).Attributes["value"].Value;
			// float.Parse uses the current culture, so the decimal separator in the file must
			// match it.
			float size = float.Parse(nodo.ChildNodes.Item(4).Attributes["value"].Value);
			int estilo = Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
			tl.font = new System.Drawing.Font(fuenteColor, size, (System.Drawing.FontStyle)estilo);
			// 19 fill flag, 10 rotation, 17 line size, 12 to 15 position and box size.
			tl.relleno = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(19).Attributes["value"].Value));
			tl.rotacion = (Elemento.ROTACION)Convert.ToInt16(nodo.ChildNodes.Item(10).Attributes["value"].Value);
			tl.tamLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
			tl.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
			tl.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
			tl.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
			tl.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
			// Set last, through the property, so the height check runs against the font, width and
			// height that were just loaded.
			tl.Representacion = nodo.ChildNodes.Item(2).Attributes["value"].Value;
			return tl;
		}


		
		/* Para impresion */
		[Browsable(false)]
		public override int Tipo {
			get {
				return Convert.ToInt16(Elemento.TIPO_ELEMENTO.TEXTO);
			}
		}
		[Browsable(false)]
		public override string Texto {
			get {
				// The stored text is returned as is, without prefix, suffix or format.
				return this.representacion;
			}
		}
	}
}
