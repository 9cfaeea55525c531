/*
 * Drop-down converter for price decimals whose five entries are translated texts: regional
 * settings, no decimals, then one, two and three decimals. Their positions 0 to 4 are the stored
 * numbers, so label and number convert by array index in both directions.
 */
using System;
using System.ComponentModel;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles.Types
{
    class DecimalesPrecio : StringConverter
    {
        string[] Decimales = new string[5];
        public DecimalesPrecio()
        {
            // Labels are translated when the converter is created. A value held as text therefore
            // only matches while the same language is loaded.
            Decimales[0] = AccesoMensajes.ObtenerTraduccion("ConfiguracionRegional");
            Decimales[1] = AccesoMensajes.ObtenerTraduccion("SinDecimales");
            Decimales[2] = AccesoMensajes.ObtenerTraduccion("Decimal1");
            Decimales[3] = AccesoMensajes.ObtenerTraduccion("Decimales2");
            Decimales[4] = AccesoMensajes.ObtenerTraduccion("Decimales3");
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
        /// Unmatched text, including null, returns 0, the regional-settings entry, so any unknown
        /// label is read as regional settings.
        /// </summary>
        public int DevolverIdDecimal(string nombre)
        {
            int id = 0;

            if (Decimales[0].Equals(nombre))
            {
                id = 0;
            }
            else if (Decimales[1].Equals(nombre))
            {
                id = 1;
            }
            else if (Decimales[2].Equals(nombre))
            {
                id = 2;
            }
            else if (Decimales[3].Equals(nombre))
            {
                id = 3;
            }
            else if (Decimales[4].Equals(nombre))
            {
                id = 4;
            }

            return id;
        }

        public string DevolverStringDecimal(int id)
        {
            // Zero-based, unlike DecimalesPeso: id must be 0 to 4, and 2 returns the one-decimal
            // label; anything else throws IndexOutOfRangeException.
            return Decimales[id];
        }
    }
}
