/*
 * Header field of the ticket, tied to field number 145 through CampoCabecera. It adds only a
 * read-only NoCentrar flag, derived from the text already held in representacion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LN.Fonts;
using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Campo que cuelga del Campo 145 del ticket.
	/// </summary>
	public class Cabecera : Campo
	{
		#region Atributos

		public static int CampoCabecera = 145;

        /// <summary>
        /// One-character string built from code 0x7. NoCentrar reports whether this string is the
        /// first character of representacion.
        /// </summary>
        public static string CARACTER_NO_CENTRAR = new string(System.Convert.ToChar(0x7), 1);
        
        #endregion
        #region Propiedades

        [DisplayName("NoCentrar")]
		[Description("InfoNoCentrar")]
		[ReadOnly(true)]
		[Category("Otros")]
        public bool NoCentrar
        {
            get
            {
                // A null representacion throws here.
                if (this.representacion.StartsWith(CARACTER_NO_CENTRAR, StringComparison.Ordinal))
                    return true;
                else
                    return false;
            }
        }
        #endregion
        #region Contructores

        public Cabecera(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) :
			base(idCampo_, numeroCabecera_, representacion_, nombreCampo_, nombreEnBaseDatos_, agrupacion_)
		{
		}

		#endregion
	}
}
