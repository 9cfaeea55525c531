/*
 * Price, weight or amount field printed with a symbol, for field numbers 146, 147, 94, 95 and 96.
 * It adds only where the symbol goes relative to the number. PosicionSimbolo is the grid view, and
 * the hidden PosicionDelSimbolo stores the same choice as 0 or 1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LN.Fonts;
using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Campo que cuelga del Campo 146, 147, 94, 95 o 96 del ticket.
	/// </summary>
	public class CampoConSimbolo : Campo
    {
		#region Atributos

		public static int CampoPrecioOfertaConSimbolo = 146;
        public static int CampoImporteDespuesOfertaConSimbolo = 147;
        public static int CampoPesoConSimbolo = 94;
        public static int CampoPrecioConIvaConSimbolo = 95;
        public static int CampoImporteConSimbolo = 96;

        public enum POSICION_SIMBOLO
        {
			SIMBOLO_TRAS_NUMERO,
			SIMBOLO_ANTES_NUMERO
		}

		/// <summary>
		/// Starts as SIMBOLO_TRAS_NUMERO, the enum default.
		/// </summary>
		private POSICION_SIMBOLO posicionSimbolo;
		
		#endregion
		#region Propiedades

		[DisplayName("PosicionSimbolo")]
		[Description("InfoPosicionSimbolo")]
		[Category("Otros")]
		public POSICION_SIMBOLO PosicionSimbolo
		{
			get{ return this.posicionSimbolo; }
			set{ this.posicionSimbolo = value; }
		}

		[Browsable(false)]
		public int PosicionDelSimbolo
		{
			get
			{ 
				return Convert.ToInt16(this.posicionSimbolo); 
			}
			set
			{ 
				POSICION_SIMBOLO enumPos;
				// Only 1 means the symbol goes before the number; 0 and every other value, such as
				// 2 or -1, put it after.
				if (value == 1)
					enumPos = POSICION_SIMBOLO.SIMBOLO_ANTES_NUMERO;
				else
					enumPos = POSICION_SIMBOLO.SIMBOLO_TRAS_NUMERO;

				this.posicionSimbolo = enumPos;
			}
		}


		#endregion
		#region Contructores 

		public CampoConSimbolo(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) :
			base(idCampo_, nombreCampo_, nombreEnBaseDatos_, agrupacion_)
        {
		}

		#endregion
	}
}
