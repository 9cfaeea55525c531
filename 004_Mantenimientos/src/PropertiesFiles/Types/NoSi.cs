/*
 * Offers a closed No/Yes drop-down for integer properties in the property grid. The constructor
 * pairs ids 0 and 1 with the translated "dat_configuracion_No" and "dat_configuracion_Si" texts in
 * two parallel arrays. The grid shows the texts, and DevolverObjetoNombre and DevolverStringNombre
 * convert between a shown text and the stored number by position.
 */
using System.ComponentModel;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles.Types
{
    class NoSi : StringConverter
    {

        #region Variables

        public string[] nombreValores;
        public int[] idValores;

        #endregion Variables

        #region Constructor

        public NoSi()
        {

            // Order matters: position 0 is No and position 1 is Si in both arrays, so reordering
            // one array without the other swaps the meaning.
            idValores = new int[] { 0, 1 };
            nombreValores = new string[] { AccesoMensajes.ObtenerTraduccion("dat_configuracion_No"),
                                    AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si") };
        }

        #endregion Constructor

        #region Funciones

        /// <summary>
        /// Determina si se visualiza la lista desplegable del combobox. 
        /// Devuelve true para que la lista desplegable sea visible y muestre los valores del array nombreValores.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Muestra los distintos valores que debe enseñar el combobox al desplegar la lista que éste contiene
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The texts were fetched once in the constructor, so the list shows whatever
            // translations were returned when the converter was created.
            return new StandardValuesCollection(nombreValores);
        }

        /// <summary>
        /// Determina si la lista que se desplega es o no de opciones exclusivas, es decir, no se puede seleccionar ningún otro valor.
        /// Al devolver true, no podemos editar el valor de la caja de texto, sólo seleccionarlo de la lista desplegada.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Devuelve el valor numérico correspondiente al nombre pasado como parámetro. 
        /// El nombre aparece en el combo, pero se almacena el valor numérico en la propiedad del control. 
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns></returns>
        public object DevolverObjetoNombre(string nombre)
        {
            // Returns a boxed int: the translated Si text gives 1 and the No text gives 0. Any
            // other string, including null, gives null.
            object result = null;

            for (int i = 0; i < nombreValores.Length; i++)
            {
                if (nombre == nombreValores[i])
                {
                    result = idValores[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Devuelve el nombre correspondiente al valor numérico pasado como parámetro.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DevolverStringNombre(int id)
        {
            // An id other than 0 or 1, such as 2, returns an empty string instead of a label.
            string result = string.Empty;

            for (int i = 0; i < idValores.Length; i++)
            {
                if (id == idValores[i])
                {
                    result = nombreValores[i];
                    break;
                }
            }

            return result;
        }

        #endregion Funciones

    }
}
