/*
 * Expanded DataBar barcode element. NombreFuente chooses a TIPODATABAREXPANDIDO variant through
 * the ListaDBEXP drop-down, and the height is kept in the base class but hidden from the property
 * grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;						// rotación

using BarcodeLib;

using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Código de Barras DataBar Expandido.
	/// </summary>
	public class CodigoBarrasDataBarExp : CodigoBarras
    {
		#region Atributos

		/// <summary>
		/// Members map to 0 to 4 in order, from DB_EXPANDIDO up to the stacked form with 8 symbols.
		/// The nombreFuente field starts at DB_EXPANDIDO.
		/// </summary>
		public enum TIPODATABAREXPANDIDO {
			DB_EXPANDIDO,
			DB_EXPANDIDO_APILADO_2_SIMBOLOS,
			DB_EXPANDIDO_APILADO_4_SIMBOLOS,
			DB_EXPANDIDO_APILADO_6_SIMBOLOS,
			DB_EXPANDIDO_APILADO_8_SIMBOLOS
		}
		private int tipo;
		protected TIPODATABAREXPANDIDO nombreFuente;
		
		#endregion
		#region Propiedades

		[DisplayName("TipoDB")]
		[Description("InfoTipoDB")]
		[TypeConverterAttribute(typeof(ListaDBEXP))]
		[Category("Otros")]
		public TIPODATABAREXPANDIDO NombreFuente
        {
            get { return this.nombreFuente; }
            set { this.nombreFuente = value; }
        }


        [Browsable(false)]
        public override int Height
        {
            get{ return base.Height; }
            set { base.Height = value; }
        }

		#endregion
		#region Contructores 

		public CodigoBarrasDataBarExp(int idElemento, Balanza.MODELO modelo) :
			base(idElemento, modelo)
        {
			tipo = 0;
        }

		#endregion
	}
}
