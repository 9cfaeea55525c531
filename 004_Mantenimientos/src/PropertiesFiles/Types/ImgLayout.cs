/*
 * Presents the WinForms ImageLayout values as a closed drop-down of translated labels in the
 * property grid. The constructor fills disenios with five translated texts. DevolverImageLayout
 * and DevolverString map between a label and its enum value by fixed position: 0 Center, 1 None, 2
 * Stretch, 3 Tile, 4 Zoom.
 */
using System.ComponentModel;
using GarbeLor;
using System.Windows.Forms;


namespace Mantenimientos.PropertiesFiles.Types
{
    /// <summary>
    /// Determina la forma de descomponer los valores visibles en la lista desplegable cuando 
    /// accedemos a la imagen del caption bar y otras imagenes. Se utiliza en PropertiesShop, a la hora de 
    /// habilitar la propiedad en el comboconverter de Imagen Layout.
    /// </summary>
    class ImgLayout : StringConverter 
    {

        /// <summary>
        /// Position carries the meaning: both conversion methods and the order of the drop-down
        /// depend on these five slots staying in this order.
        /// </summary>
        public string[] disenios = new string[5];

        /// <summary>
        /// Constructor que traduce los valores de la enumeración ImageLayout
        /// </summary>
        public ImgLayout()
        {
            disenios[0] = AccesoMensajes.ObtenerTraduccion("centrado");
            disenios[1] = AccesoMensajes.ObtenerTraduccion("normal");
            disenios[2] = AccesoMensajes.ObtenerTraduccion("ajustado");
            disenios[3] = AccesoMensajes.ObtenerTraduccion("mosaico");
            disenios[4] = AccesoMensajes.ObtenerTraduccion("aumentado");
        }

        /// <summary>
        /// Si devuelve true, permite desplegar la lista de valores para mostrarlos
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
            return new StandardValuesCollection(disenios);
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
        /// Returns object so that an unmatched label can yield null; callers must unbox the result
        /// to ImageLayout.
        /// </summary>
        public object DevolverImageLayout(string disenio)
        {
            // The checks run in order, so if two translations were identical the earlier slot
            // would win. An unknown label returns null.
            if (disenio == disenios[0])
                return ImageLayout.Center;

            if (disenio == disenios[1])
                return ImageLayout.None;

            if (disenio == disenios[2])
                return ImageLayout.Stretch;

            if (disenio == disenios[3])
                return ImageLayout.Tile;

            if (disenio == disenios[4])
                return ImageLayout.Zoom;

            return null;

        }

        public string DevolverString(ImageLayout disenio)
        {
            // For example, ImageLayout.Stretch returns the translated "ajustado" text from slot 2.
            // Any value not listed returns an empty string.
            if (disenio == ImageLayout.Center)
                return disenios[0];

            if (disenio == ImageLayout.None)
                return disenios[1];

            if (disenio == ImageLayout.Stretch)
                return disenios[2];

            if (disenio == ImageLayout.Tile)
                return disenios[3];

            if (disenio == ImageLayout.Zoom)
                return disenios[4];

            return string.Empty;

        }


    }
}
