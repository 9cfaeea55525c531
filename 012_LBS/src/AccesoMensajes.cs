/*
 * Looks up translated texts for message keys and grid column headers. Both methods start from the
 * default message resources. When the global partner flag is set and the UI culture is German,
 * they switch to a dedicated German resource set. Missing or blank entries fall back to the key
 * itself or to the default resources.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace LBS
{
    public class AccesoMensajes
    {
        /// <summary>
        /// Builds a manager for the base name "CommonClasses.Traducciones.MensajesDORROREL" inside the
        /// assembly that holds MensajesLBS. The other methods here do not use it.
        /// </summary>
        public static ResourceManager GetResource()
        {
            return new ResourceManager("CommonClasses.Traducciones.MensajesDORROREL", Assembly.GetAssembly(typeof(LBS.Traducciones.MensajesLBS)));
        }

        /// <summary>
        /// Returns the text for idMensaje, or the key itself when no resource holds it. An empty
        /// key returns an empty string without any lookup.
        /// </summary>
        public static string ObtenerTraduccion(string idMensaje)
        {
            if (idMensaje != string.Empty)
            {
                string valor = string.Empty;
                ResourceManager rm = LBS.Traducciones.MensajesLBS.ResourceManager;
                
                if (Globales.EsValrorex)
                {
                    CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    // Only the exact culture name "de" matches, so cultures such as "de-DE" keep
                    // the default resources.
                    if ("de".Equals(ci.Name))
                    { rm = new ResourceManager("LBS.Traducciones.MensajesLBS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly()); }
                }
                // GetString returns null for a missing key, so the caller receives the key itself
                // instead of null.
                valor = rm.GetString(idMensaje);
                if (valor == null) valor = idMensaje;
                // A blank entry in the selected set is looked up again in the default resources,
                // whose result is returned as is.
                if (valor.Trim() == string.Empty)
                {
                    rm = LBS.Traducciones.MensajesLBS.ResourceManager;
                    valor = rm.GetString(idMensaje);
                    if (valor == null) valor = idMensaje;
                }
                    
                return valor;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets each column's HeaderText from resources, keyed by column name, or by "table_column"
        /// when nomtabla is given. Columns without a non-empty entry keep their current header.
        /// </summary>
        public static void TraducirColumnasGrid(DataGridView grdDatos, string nomtabla)
        {
            string valor = string.Empty;

            ResourceManager rm = LBS.Traducciones.MensajesLBS.ResourceManager;

            if (Globales.EsValrorex)
            {
                CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                if ("de".Equals(ci.Name))
                { rm = new ResourceManager("LBS.Traducciones.MensajesLBS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly()); }
            }


                        
            foreach (DataGridViewColumn columna in grdDatos.Columns)
            {

                try
                {
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(rm.GetString(columna.Name)))
                        {
                            columna.HeaderText = rm.GetString(columna.Name);
                        }
                    }
                    else
                    {
                        // These bookkeeping columns share one key across all tables. For example,
                        // with nomtabla "cli", the column "Usuario" is looked up as "_Usuario",
                        // while "Nombre" is looked up as "cli_Nombre". IdEmpresa counts as shared
                        // except for the table "dat_empresa".
                        if ( (columna.Name == "IdEmpresa" && nomtabla != "dat_empresa") ||
                             columna.Name == "Modificado" ||
                             columna.Name == "Operacion" ||
                             columna.Name == "TimeStamp" ||
                             columna.Name == "Usuario" ||
                             columna.Name == "ID"
                           )
                        {
                            valor = nomtabla;
                            nomtabla = string.Empty;
                        }

                        if (!string.IsNullOrEmpty(rm.GetString(nomtabla + "_" + columna.Name)))
                        {
                            columna.HeaderText = rm.GetString(nomtabla + "_" + columna.Name);
                        }
                    }
                }
                catch
                {
                    // If the lookup throws, for example because the selected resource set cannot
                    // be found, the same key is retried with the default message resources.
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(LBS.Traducciones.MensajesLBS.ResourceManager.GetString(columna.Name)))
                        {
                            columna.HeaderText = LBS.Traducciones.MensajesLBS.ResourceManager.GetString(columna.Name);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(LBS.Traducciones.MensajesLBS.ResourceManager.GetString(nomtabla + "_" + columna.Name)))
                        {
                            columna.HeaderText = LBS.Traducciones.MensajesLBS.ResourceManager.GetString(nomtabla + "_" + columna.Name);
                        }
                    }
                    
                }
                finally
                {
                    // Restores the table name saved in valor, also after a failed lookup, so the
                    // next column again uses the table prefix.
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        nomtabla = valor;
                    }
                }
                           
            }
        }

    }
}
