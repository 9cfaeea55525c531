/*
 * Shows a SeccionesArticulos value in the property grid as the translated "coleccion" label rather
 * than its contents. Every other value or target type goes to the base TypeConverter conversion.
 */
using System;
using System.ComponentModel;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles.Types
{
    class SeccionesArticulosConverter : TypeConverter
    {

        #region Funciones heredadas

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {        
            if (destType == typeof(string))
            {
                if (value is Design.FrmAsociacionSecciones.SeccionesArticulos)
                {
                    return AccesoMensajes.ObtenerTraduccion("coleccion");                                
                }
                              
            }

            return base.ConvertTo(context, culture, value, destType);
        }
        #endregion
    }
}
