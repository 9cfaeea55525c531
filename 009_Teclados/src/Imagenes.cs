/*
 * Fetches an embedded bitmap by name, ignoring letter case, and returns null when the name is
 * missing, isn't a bitmap, or the lookup throws.
 */
using System;

namespace Teclados
{
    public static class Imagenes
    {
        /// <summary>
        /// Setting IgnoreCase on the shared resource manager also makes every later lookup through
        /// it ignore case.
        /// </summary>
        public static System.Drawing.Bitmap ObtenerImagenTeclado(string nombre)
        {
            // Configurar ResourceManager para ignorar mayúsculas/minúsculas
            Properties.Resources.ResourceManager.IgnoreCase = true;

            System.Drawing.Bitmap imagen = null;
            // A null name makes GetObject throw, and the empty catch turns that into null.
            try
            {
                // Usar el nombre original, no convertir todo a minúsculas
                imagen = Properties.Resources.ResourceManager.GetObject(nombre) as System.Drawing.Bitmap;
            }
            catch (Exception)
            {
            }
            return imagen;
        }

    }
}
