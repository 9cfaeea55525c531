/*
 * Converter for the property grid that lists a fixed pair of entries, "AAA" and "BBB", filled once
 * when the converter is constructed.
 */
using System;
using System.ComponentModel;							// StringConverter
using System.Collections;								// ArrayList

namespace LN.Elementos
{
	/// <summary>
    /// Clase que geera un selector con los códigos de Barras DataBa14 cargados en la aplicación.
	/// </summary>
	public class ListaDB14 : StringConverter 
	{
		/// <summary>
		/// Handed unchanged to the grid by GetStandardValues, so later edits to this public array
		/// alter the drop-down.
		/// </summary>
		public Object[] DB14;

        public ListaDB14()
        {
			ArrayList db14 = new ArrayList();
	
			db14.Add("AAA");
			db14.Add("BBB");

			DB14 = db14.ToArray();
		}

		public override bool GetStandardValuesSupported( ITypeDescriptorContext context)
        {
            return true;
        }

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
			return new TypeConverter.StandardValuesCollection(DB14);
        }

        /// <summary>
        /// The list is exclusive, so typed values that are not in it are refused.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
	}
}
