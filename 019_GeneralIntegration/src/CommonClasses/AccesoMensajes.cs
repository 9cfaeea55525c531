/*
 * Looks up translated texts for message keys and grid column headers in the MensajesDORROREL
 * resources. Missing entries fall back to the key itself.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace CommonClasses
{
    public class AccesoMensajes
    {
        /// <summary>
        /// The manager of the MensajesDORROREL resources, handed to UpgradeDB for its texts.
        /// </summary>
        public static ResourceManager GetResource()
        {
            return new ResourceManager("CommonClasses.Traducciones.MensajesDORROREL", Assembly.GetAssembly(typeof(AccesoMensajes)));
        }

        /// <summary>
        /// Returns the text for idMensaje, or the key itself when no resource holds it. An empty
        /// key returns an empty string without any lookup.
        /// </summary>
        public static string ObtenerTraduccion(string idMensaje)
        {
            if (string.IsNullOrEmpty(idMensaje))
            {
                return string.Empty;
            }
            string valor = Traducciones.MensajesDORROREL.ResourceManager.GetString(idMensaje);
            return valor ?? idMensaje;
        }

        /// <summary>
        /// Sets each column's HeaderText from resources, keyed by "table_column" (or the column
        /// name when nomtabla is empty). Columns without a non-empty entry keep their header.
        /// </summary>
        public static void TraducirColumnasGrid(DataGridView grdDatos, string nomtabla)
        {
            ResourceManager rm = Traducciones.MensajesDORROREL.ResourceManager;
            foreach (DataGridViewColumn columna in grdDatos.Columns)
            {
                string clave = string.IsNullOrEmpty(nomtabla) ? columna.Name : nomtabla + "_" + columna.Name;
                string valor = rm.GetString(clave);
                if (!string.IsNullOrEmpty(valor))
                {
                    columna.HeaderText = valor;
                }
            }
        }
    }
}
