/*
 * Property-grid converter that offers a fixed, closed list of two entries, "AAA" and "BBB", built
 * once in the constructor.
 */
using System;
using System.ComponentModel;							// StringConverter
using System.Collections;								// ArrayList

namespace LN.Elementos
{
	/// <summary>
    /// Clase que genera un selector con los códigos de Barras DataBar expandidos cargados en la aplicación.
	/// </summary>
	public class ListaDBEXP : StringConverter 
	{
		/// <summary>
		/// Public array returned as-is by GetStandardValues, so changing it changes what the
		/// drop-down shows.
		/// </summary>
		public Object[] DBEXP;

        public ListaDBEXP()
        {
			ArrayList dbEXP = new ArrayList();
	
			dbEXP.Add("AAA");
			dbEXP.Add("BBB");

			DBEXP = dbEXP.ToArray();
		}

		public override bool GetStandardValuesSupported( ITypeDescriptorContext context)
        {
            return true;
        }

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
			return new TypeConverter.StandardValuesCollection(DBEXP);
        }

        /// <summary>
        /// Returning true makes the grid accept only the listed entries, not free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
	}
}
