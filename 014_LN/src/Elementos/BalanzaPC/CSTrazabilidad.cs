/*
 * Defines a traceability text element that adds a second font and two separator strings to its
 * base text behaviour. Cargar builds one from a saved layout node by reading child nodes at fixed
 * positions. The read-only properties at the end hand the extra values to readers of the shared
 * export properties, and FieldName and Format are reused to carry the two separators.
 */
using System;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
namespace LN.Elementos.BalanzaPC
{
	class CSTrazabilidad : CSTextoLibre
	{

		#region Atributos

		/// <summary>
		/// Second font, read by FontName2, FontSize2 and FontStyle2, so it must be set before those
		/// are read. The full constructor points it at the first font, and Cargar builds it from
		/// the layout.
		/// </summary>
		private Font font2;
		private string separador1;
		private string separador2;

		#endregion


		#region Propiedades

		[DisplayName("Fuente1"), Description("InfoFuente1"), CategoryAttribute("Fuente")]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		[DisplayName("Fuente2"), Description("InfoFuente2"), CategoryAttribute("Fuente")]
		public Font Font2
		{
			get
			{
				return font2;
			}
			set
			{
				font2 = value;
			}
		}

		[DisplayName("Separador1"), Description("InfoSeparador1"), CategoryAttribute("Otros")]
		public string Separador1
		{
			get
			{
				return separador1;
			}
			set
			{
				separador1 = value;
			}
		}

		[DisplayName("Separador2"), Description("InfoSeparador2"), CategoryAttribute("Otros")]
		public string Separador2
		{
			get
			{
				return separador2;
			}
			set
			{
				separador2 = value;
			}
		}

		[Browsable(false)]
		public override bool Relleno
		{
			get
			{
				return base.Relleno;
			}
			set
			{
				base.Relleno = value;
			}
		}


		[Browsable(false)]
		public override string Representacion
		{
			get
			{
				return base.Representacion;
			}
			set
			{
				base.Representacion = value;
			}
		}


		#endregion


		#region Constructores

		/// <summary>
		/// Defaults are a colon plus a space for separator one and nothing for separator two. The
		/// second font starts as the same Font object as the first, so both share one instance
		/// until either is replaced.
		/// </summary>
		public CSTrazabilidad(int idElemento, string nombreCampo, string agrupacion)
			: base(idElemento, nombreCampo, agrupacion)
		{
			separador1 = ": ";
			separador2 = String.Empty;
			font2 = Font;
			relleno = true;
		}

		/// <summary>
		/// Leaves font2 and both separators unset, and Cargar fills them from the layout node. Fill
		/// is forced on, as in the other constructor.
		/// </summary>
		public CSTrazabilidad()
			: base(int.MinValue, "Trazabilidad", string.Empty)
		{
			relleno = true;
		}

		#endregion

		/// <summary>
		/// Uses a fixed size scaled by Factor instead of measuring the text, so Factor 2 gives 400
		/// by 200.
		/// </summary>
		public override void Ajustar()
		{
			width = 200 * Factor;
			height = 100 * Factor;

		}

		#region Carga

		/// <summary>
		/// Positions of child nodes are fixed, so the saved layout must keep that child order. A
		/// colour child holding "0" means white and any other value means black. Values are written
		/// straight to fields, so no property setter logic runs for them. Only Alineacion is
		/// assigned through its property, which updates the text alignment. No fill flag is read,
		/// so a loaded element keeps the fill the constructor forced on.
		/// </summary>
		public static Elemento Cargar(XmlNode nodo)
		{


			CSTrazabilidad tn = new CSTrazabilidad();



			tn.Alineacion = (TicketCampo.ALINEACION)Convert.ToInt16(nodo.ChildNodes.Item(7).Attributes["value"].Value);
			tn.colorFuente = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(6).Attributes["value"].Value.Equals("0"))
			{
				tn.colorFuente = COLOR.BLANCO;

			}
			tn.colorLinea = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0"))
			{
				tn.colorLinea = COLOR.BLANCO;

			}

			tn.colorRelleno = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(20).Attributes["value"].Value.Equals("0"))
			{
				tn.colorRelleno = COLOR.BLANCO;

			}

			string nombreFuente = nodo.ChildNodes.Item(3).Attributes["value"].Value;
			// The size text is parsed with the current culture's decimal separator.
			float sizeFuente = float.Parse(nodo.ChildNodes.Item(4).Attributes["value"].Value);
			int estiloFuente = Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
			tn.font = new Font(nombreFuente, sizeFuente, (FontStyle)estiloFuente);


			string nombreFuente2 = nodo.ChildNodes.Item(22).Attributes["value"].Value;
			float sizeFuente2 = float.Parse(nodo.ChildNodes.Item(23).Attributes["value"].Value);
			int estiloFuente2 = Convert.ToInt16(nodo.ChildNodes.Item(24).Attributes["value"].Value);
			tn.font2 = new Font(nombreFuente2, sizeFuente2, (FontStyle)estiloFuente2);


			// Children 21 and 11 are the positions CSCampoTamVariable.Cargar reads as field name
			// and format, and the FieldName and Format getters below hand them back in those
			// slots.
			tn.separador1 = nodo.ChildNodes.Item(21).Attributes["value"].Value;
			tn.separador2 = nodo.ChildNodes.Item(11).Attributes["value"].Value;
			tn.rotacion = (ROTACION)Convert.ToInt16(nodo.ChildNodes.Item(10).Attributes["value"].Value);
			tn.tamLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
			tn.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
			tn.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
			tn.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
			tn.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
			tn.valorEnBaseDatos = nodo.ChildNodes.Item(2).Attributes["value"].Value;


			return tn;
		}

		#endregion


		#region Propiedades implementadas

		[Browsable(false)]
		public override int Tipo
		{
			get
			{
				return Convert.ToInt16(TIPO_ELEMENTO.TRAZABILIDAD);
			}
		}


		[Browsable(false)]
		public override string FontName2
		{
			get
			{
				return font2.Name;
			}
		}

		[Browsable(false)]
		public override float FontSize2
		{
			get
			{
				// Rounds the point size to a whole number, because Convert.ToInt16 rounds to
				// nearest with ties to even: 10.5 becomes 10 and 11.5 becomes 12.
				return Convert.ToSingle(Convert.ToInt16(font2.SizeInPoints));
			}
		}

		[Browsable(false)]
		public override int FontStyle2
		{
			get
			{
				return Convert.ToInt16(font2.Style);
			}
		}

		[Browsable(false)]
		public override string FontColor2
		{
			get
			{
				// The second font has no colour of its own and reports the first font's colour
				// code.
				return FontColor;
			}
		}

		[Browsable(false)]
		public override string FieldName
		{
			get
			{
				return separador1;
			}
		}

		[Browsable(false)]
		public override string Format
		{
			get
			{
				return separador2;
			}
		}



		#endregion
	}
}
