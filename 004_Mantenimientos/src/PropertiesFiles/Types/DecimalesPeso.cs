/*
 * Drop-down converter for the number of weight decimals. It offers the exclusive list 1, 2 and 3
 * and maps between those labels and the numbers 1 to 3.
 */
using System;
using System.ComponentModel;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles.Types
{
    class DecimalesPeso : StringConverter
    {
        string[] Decimales = new string[3];
        public DecimalesPeso()
        {
            Decimales[0] = "1";
            Decimales[1] = "2";
            Decimales[2] = "3";
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Decimales);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Matches the label against the list. Any other text, including null, falls back to 3, so
        /// "2" gives 2 and "7" gives 3.
        /// </summary>
        public int DevolverIdDecimal(string nombre)
        {
            int id = 3;

            if (Decimales[0].Equals(nombre))
            {
                id = 1;
            }
            else if (Decimales[1].Equals(nombre))
            {
                id = 2;
            }
            else if (Decimales[2].Equals(nombre))
            {
                id = 3;
            }

            return id;
        }

        public string DevolverStringDecimal(int id)
        {
            // The mapping is 1-based, so id must be 1 to 3: id 2 reads Decimales[1], which is "2",
            // while 0 or 4 throw IndexOutOfRangeException.
            return Decimales[id-1];
        }
    }
}
