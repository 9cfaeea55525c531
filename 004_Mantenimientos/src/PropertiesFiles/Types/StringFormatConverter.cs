/*
 * Validates string property values against a chosen format rule. IsValidFormat first runs the base
 * TypeConverter IsValid check. Only when that passes does it apply the rule selected by
 * FormatoPropiedades, delegating to the FuncionesComunes helpers, and any failure makes the result
 * false.
 */
using System;
using System.ComponentModel;
using SolmeZo;
using GarbeLor;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Mantenimientos.PropertiesFiles.Types
{
    class StringFormatConverter : StringConverter
    {

        /// <summary>
        /// Values start at 1, so DireccionIp is 2, Puerto is 3 and Nombre is 4.
        /// </summary>
        public enum FormatoPropiedades
        {
            DireccionMaestra = 1,
            DireccionIp,
            Puerto,
            Nombre
        }

        /// <summary>
        /// Valida una propiedad de un objeto de tipo string
        /// </summary>
        /// <param name="value">Valor de la propiedad</param>
        /// <param name="fp">Indica con que regla debe validarse</param>
        public bool IsValidFormat(object value, FormatoPropiedades fp)
        {
            bool result = true;

            result = IsValid(value); 
            if (result)
            {
                switch (fp)
                {
                    case FormatoPropiedades.DireccionMaestra:
                        if (!FuncionesComunes.IsMasterDirection(Convert.ToString(value))) result = false;
                        break;

                    case FormatoPropiedades.DireccionIp:
                        if (!FuncionesComunes.IsValidIpDirection(Convert.ToString(value))) result = false;
                        break;

                    case FormatoPropiedades.Puerto:
                        if (!FuncionesComunes.IsValidPort(Convert.ToString(value))) result = false;
                        break;

                    // A name must pass the helper and must also be at most 50 characters long. A
                    // 51-character name fails even if the helper accepts it.
                    case FormatoPropiedades.Nombre:
                        if (!FuncionesComunes.IsValidName(Convert.ToString(value))) result = false;

                        //Se puede permitir más de 10 carácteres
                        if (Convert.ToString(value).Length > 50) result = false;
                        break;

                    // A value outside the enumeration adds no rule, so the result is that of the
                    // base check.
                    default:
                        break;

                }
            }

            return result;
        }
    }
}
