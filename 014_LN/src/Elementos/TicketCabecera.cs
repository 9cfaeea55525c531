/*
 * A ticket header field that places itself horizontally inside Elemento.RecLimites based on its
 * alignment. It maps the optional display mode to the required mode and passes the same optional
 * mode to every field in listaCamposCambiar. When painting, shading is switched on when the
 * optional mode holds its default enum value, and drawing is then left to the base class.
 */
using System.Drawing;

namespace LN.Elementos
{
	public class TicketCabecera : TicketCampo
	{
		/// <summary> Identificador del grupo al que pertenece esta cabecera</summary>
		private int idGrupo;

		/// <summary> Propiedad Alineacion de la cabecera</summary>
		[System.ComponentModel.DisplayName("Alineacion")]
		[System.ComponentModel.Description("InfoAlineacion")]
		[System.ComponentModel.Category("Fuente")]
		public LN.Elementos.TicketCampo.ALINEACION Alineacion
		{
			get
			{
				return alineacion;
			}
			set
			{
				alineacion = value;
				// Alignment moves only X. Example: limit width 400 and field width 100 place the
				// field at 150 when centred and 300 when right-aligned; left alignment uses the
				// limit's own X.
				if(alineacion == TicketCampo.ALINEACION.IZQUIERDA)
				{
					Location = new Point(LN.Elementos.Elemento.RecLimites.X,Location.Y);
				}
				else if(alineacion ==  LN.Elementos.TicketCampo.ALINEACION.CENTRO)
				{
					Location = new Point((LN.Elementos.Elemento.RecLimites.Width-Size.Width)/2,Location.Y);
				}
				else
				{
					Location = new Point(LN.Elementos.Elemento.RecLimites.Width - Size.Width,Location.Y);
				}
			}
		}


		private TicketCampo.MODO_OPCIONAL modoOpcional = LN.Elementos.TicketCampo.MODO_OPCIONAL.NORMAL;
		/// <summary> Propiedad Modo de ser pintado de la cabecera</summary>
		[System.ComponentModel.DisplayName("Modo")]
		[System.ComponentModel.Description("InfoModo")]
		[System.ComponentModel.Category("Otros")]
		public LN.Elementos.TicketCampo.MODO_OPCIONAL ModoOpcional
		{
			get
			{
				return modoOpcional;
			}
			set
			{
				modoOpcional = value;
				if(modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.ENCUADRADO)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.ENCUADRADO;
				}
				else if(modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.INVERSO)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.INVERSO;
				}
				else if(modoOpcional == default(TicketCampo.MODO_OPCIONAL) || modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.NORMAL)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.NORMAL;
				}
				else if(modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.SOMBREADO_FUERTE)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.SOMBREADO_FUERTE;
				}
				else if(modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.SOMBREADO_SUAVE)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.SOMBREADO_SUAVE;
				}
				else if(modoOpcional == LN.Elementos.TicketCampo.MODO_OPCIONAL.SUBRAYADO)
				{
					this.Modo = TicketCampo.MODO_OBLIGATORIO.SUBRAYADO;
				}
				// Every linked field must be a TicketLineaCamposOpcional, or the cast throws
				// InvalidCastException.
				foreach (TicketCampo tc in this.listaCamposCambiar)
				{
					((TicketLineaCamposOpcional)tc).ModoOpcional = value;
				}
			}
		}


		/// <summary> Propiedad Modo de ser pintado de la cabecera</summary>
		[System.ComponentModel.Browsable(false)]
		public override TicketCampo.MODO_OBLIGATORIO Modo
		{
			get
			{
				return base.Modo;
			}
			set
			{
				base.Modo = value;
			}
		}


		/// <summary> Propiedad identificador del grupo al que pertenece la cabecera</summary>
		[System.ComponentModel.Browsable(false)]
		public int IdGrupo
		{
			get
			{
				return idGrupo;
			}
			set
			{
				idGrupo = value;
			}
		}


		/// <summary> Constructor</summary>
		/// <param name="numeroCabecera_">Número de cabecera</param>
		/// <param name="nombre_">Nombre interno de la cabecera</param>
		/// <param name="representacion_">Representación de la cabecera</param>
		/// <param name="alineacion_">Alineación de la cabecera</param>
		/// <param name="valorEnBaseDatos_">Dato que aporta la cabecera de la base de datos</param>
		/// <param name="idGrupo_">Identificador del grupo al que pertenece esta cabecera</param>
		public TicketCabecera(int numeroCabecera_, string nombre_, string representacion_, TicketCampo.ALINEACION alineacion_, string valorEnBaseDatos_, int idGrupo_):base(nombre_,representacion_,alineacion_)
		{
			// The base constructor runs first, so these values are set after the name,
			// representation and alignment.
			idGrupo = idGrupo_;
			numeroCabecera = numeroCabecera_;
			valorEnBaseDatos = valorEnBaseDatos_;
		}


		/// <summary>Sobrecarga del método pintar de la clase Campo</summary>
		public override void Pintar(Graphics gr)
		{
			// Sombrear is reset on every paint, so it always matches the current optional mode
			// before base.Pintar draws.
			if (modoOpcional == default(TicketCampo.MODO_OPCIONAL))
			{
				fuente.Sombrear = true;
			}
			else fuente.Sombrear = false;
			base.Pintar (gr);
		}
	}
}
