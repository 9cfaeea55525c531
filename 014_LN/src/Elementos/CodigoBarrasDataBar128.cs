/*
 * EAN-128 field of the ticket, number 54 in CodigoBarrasEAN128, which records where its EAN
 * reference comes from. Origen is the property-grid view of that choice as an enum. OrigenEAN128
 * is a hidden integer view of the same origen field, and both properties read and write it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;						// rotación

using BarcodeLib;

using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// DataBar EAN con referencias EAN en un campo del ticket.
	/// </summary>
	public class CodigoBarrasDataBar128 : Campo
    {
		#region Atributos

		public enum ORIGENEAN128 {
			EAN_GLOBAL,
			EAN_SECCION,
			EAN_ARTICULO
		}
		protected ORIGENEAN128 origen;

		public static int CodigoBarrasEAN128 = 54;

		#endregion
		#region Propiedades

		[DisplayName("Origen")]
		[Description("InfoOrigen")]
		[Category("Otros")]
		public virtual ORIGENEAN128 Origen
        {
            get { return this.origen; }
            set { this.origen = value; }
        }

		[Browsable(false)]
        public virtual int OrigenEAN128
        {
            get
            {
                // Yields 0, 1 or 2, following the enum order.
                return Convert.ToInt16(this.origen);
            }
            set
            {
                // 0, 1 and 2 map to the global, section and article origins. Any other number,
                // such as 7 or -1, falls back to EAN_GLOBAL instead of throwing.
                switch (value)
                {
                    case 0:
                        origen = ORIGENEAN128.EAN_GLOBAL;
                        break;
                    case 1:
                        origen = ORIGENEAN128.EAN_SECCION;
                        break;
                    case 2:
                        origen = ORIGENEAN128.EAN_ARTICULO;
                        break;
                    default:
                        origen = ORIGENEAN128.EAN_GLOBAL;
                        break;
                }

            }
        }

		#endregion
		#region Contructores 

		public CodigoBarrasDataBar128(int idElemento, string nombreCampo_, string nombreEnBaseDatos_, 
			string agrupacion_) : 
				base(idElemento, nombreCampo_, nombreEnBaseDatos_, agrupacion_)
        {
			// Starts at the global origin.
			this.origen = ORIGENEAN128.EAN_GLOBAL;
        }

		#endregion
	}
}
