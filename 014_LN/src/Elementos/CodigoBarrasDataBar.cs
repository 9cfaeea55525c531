/*
 * DataBar-14 barcode element whose grid property NombreFuente picks a TIPODATABAR14 variant
 * through the ListaDB14 drop-down.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;						// rotación

using BarcodeLib;

using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// DataBar de representación simple.
	/// </summary>
	public class CodigoBarrasDataBar : CodigoBarras
    {
		#region Atributos

		public enum TIPODATABAR14 {
			DB14_OMNIDIRECCIONAL,
			DB14_TRUNCADO,
			DB14_APILADO,
			DB14_APILADO_OMNIDIRECCIONAL,
			DB14_LIMITADO
		};

		private int tipo;
		/// <summary>
		/// Holds the first member, DB14_OMNIDIRECCIONAL, until it is set through NombreFuente.
		/// </summary>
		protected TIPODATABAR14 nombreFuente;
		
		#endregion
		#region Propiedades

		[DisplayName("TipoDB")]
		[Description("InfoTipoDB")]
		[TypeConverterAttribute(typeof(ListaDB14))]
		[Category("Otros")]
		public TIPODATABAR14 NombreFuente
        {
            get { return this.nombreFuente; }
            set { this.nombreFuente = value; }
        }


        [Browsable(false)]
        public override int Height
        {
            // Always reads back the height of the Resource1.Databar_14 resource, whatever was set.
            // The setter still passes the value on to the base class.
            get{ return Resource1.Databar_14.Height; }
            set { base.Height = value; }
        }

		#endregion
		#region Contructores 

		public CodigoBarrasDataBar(int idElemento, Balanza.MODELO modelo) :
			base(idElemento, modelo)
        {
			this.tipo = 0;
        }

		#endregion
	}
}
