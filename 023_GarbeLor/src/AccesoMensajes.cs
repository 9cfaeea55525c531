/*
 * Turns resource keys into text in the active language, both for message lookups and for the
 * column headers of standard and DevExpress grids. Every public method first picks a
 * ResourceManager in the same way. A custom resource set named by
 * Globales.Config.FicheroTraduccion is used when custom translation is on. A German variant is
 * used when Globales.EsValrorex is set and the UI culture is exactly "de". Otherwise the default
 * MensajesDFS resources are used. Lookups that throw or find nothing fall back to the default
 * resources or to the key itself, and nothing is cached, so each call reads the Globales settings
 * again.
 */
using System;
using System.Windows.Forms;
using System.Text;

using System.Resources;
using System.Reflection;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;


namespace GarbeLor
{
    #region AccesoMensajes

    public class AccesoMensajes
    {
        /// <summary>
        /// Builds a new ResourceManager over the default MensajesDFS resource set on every call,
        /// from the assembly that holds the MensajesDFS type, so callers do not share one instance.
        /// </summary>
        public static ResourceManager GetResource()
        {
            return new ResourceManager("GarbeLor.Traducciones.MensajesDFS", typeof(GarbeLor.Traducciones.MensajesDFS).Assembly);
        }

        /// <summary>
        /// Traduccion para DataGridView
        /// </summary>
        public static void TraducirColumnasGrid(DataGridView grdDatos, string nomtabla)
        {
            // Holds the table name while nomtabla is cleared for a single column, so it can be put
            // back before the next column is processed.
            string aux = string.Empty; //Se emplea como auxiliar

            //Cargamos el texto de los mensajes en el idioma activo
            //(http://msdn.microsoft.com/es-es/library/resources.resourcemanager.aspx)
            ResourceManager idioma;
            // Custom translation takes priority over every other choice. The base name is
            // "GarbeLor." plus the configured value, so a value of "Traducciones.Mio" looks for
            // the embedded set GarbeLor.Traducciones.Mio in this assembly.
            if(Globales.Config.TraduccionPersonalizada && !string.IsNullOrEmpty(Globales.Config.FicheroTraduccion))
            {
                try
                {
                    idioma = new ResourceManager("GarbeLor." + Globales.Config.FicheroTraduccion, System.Reflection.Assembly.GetExecutingAssembly());
                }
                catch
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                }

            }else if(Globales.EsValrorex)
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                CultureInfo cul = CultureInfo.CurrentUICulture;
                // Only a UI culture named exactly "de" selects the German variant; a specific
                // culture such as "de-DE" or "de-AT" keeps the default resources.
                if("de".Equals(cul.Name))
                {
                    idioma = new ResourceManager("GarbeLor.Traducciones.MensajesDFS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly());
                }
            }
            else
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
            }

          
            // Recorremos todas las columnas del grid, buscando Labels generados automaticamente por el
            // nombre de las columnas de los datagridview con el nombre de la columna, y
            // cambiamos su texto por el del resource en el idioma activo

            foreach (DataGridViewColumn c in grdDatos.Columns)
            {
                // Any error thrown by a lookup lands in the catch below, which repeats the same
                // key against the default resources. ResourceManager.GetString throws
                // MissingManifestResourceException when nothing is embedded under the chosen base
                // name, as with a custom name that matches no resource set.
                try
                {
                    // Without a table name, the column Name itself is the resource key, and a
                    // missing or empty translation leaves the header text the grid already had.
                    if(string.IsNullOrEmpty(nomtabla))
                    {
                        if(!string.IsNullOrEmpty(idioma.GetString(c.Name)))
                        {
                            c.HeaderText = idioma.GetString(c.Name);
                        }
                    }
                    else
                    {
                        // IdEmpresa outside dat_empresa, and the columns Modificado, Operacion,
                        // TimeStamp, Usuario and ID, are looked up without the table name. The
                        // underscore is still prepended, so for table dat_tienda the key for
                        // Usuario becomes "_Usuario" instead of "dat_tienda_Usuario".
                        if((c.Name== "IdEmpresa" && nomtabla != "dat_empresa") || (c.Name == "Modificado" || c.Name == "Operacion" || c.Name == "TimeStamp" || c.Name == "Usuario" || c.Name == "ID"))//El campo Empresa y los campos propios del gestor van en con el nombre directo
                        {
                            //El campo + "_" + C.Name  no se traduce y se necesita la traduccion del campo con nombre C.Name
                            aux = nomtabla;
                            nomtabla = string.Empty;                            
                        } 
                        // With a table name, the key is the table, an underscore and the column
                        // Name, for example "dat_tienda_Nombre" for column Nombre of table
                        // dat_tienda.
                        if(!string.IsNullOrEmpty(idioma.GetString(nomtabla+"_"+c.Name)))
                        {
                            c.HeaderText = idioma.GetString(nomtabla + "_" + c.Name);
                        }
                    }
                }
                catch
                {
                    // Repeats the keys of the try block against the default resources only,
                    // without the audit-column rule.
                    if(string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(c.Name)))
                        {
                            c.HeaderText = GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(c.Name);
                        }
                    }else
                    {
                        if(!string.IsNullOrEmpty(GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(nomtabla + "_" + c.Name)))
                        {
                            c.HeaderText = GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(nomtabla + "_" + c.Name);
                        }
                    }
                }
                finally
                {
                    // nomtabla is a parameter reused by every pass of the loop, so it is
                    // restored from aux here; otherwise every later column would also be
                    // looked up without the table name.
                    if(string.IsNullOrEmpty(nomtabla))
                    {   //Si se han desactivado(nomtabla = string.Empty) las tdas de este bloque se recupera
                        nomtabla = aux;
                    }
                }
            }

        }

        private static string QuitarPrefijo(string nombre, string prefijo)
        {
            return nombre.StartsWith(prefijo, StringComparison.Ordinal) ? nombre.Substring(prefijo.Length) : nombre;
        }

        /// <summary>
        /// Traduccion para gridview de DevExpress
        /// </summary>
        public static void TraducirColumnasGridDevExpress(GridView grdDatos, string nomtabla)
        {
            string aux = string.Empty; //Se emplea como auxiliar

            //Cargamos el texto de los mensajes en el idioma activo
            //(http://msdn.microsoft.com/es-es/library/resources.resourcemanager.aspx)
            ResourceManager idioma;
            // Same resource selection as TraducirColumnasGrid, repeated here because nothing is
            // shared between calls.
            if (Globales.Config.TraduccionPersonalizada && !string.IsNullOrEmpty(Globales.Config.FicheroTraduccion))
            {
                try
                {
                    idioma = new ResourceManager("GarbeLor." + Globales.Config.FicheroTraduccion, System.Reflection.Assembly.GetExecutingAssembly());
                }
                catch
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                }
            }
            else if (Globales.EsValrorex)
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                CultureInfo cul = CultureInfo.CurrentUICulture;
                if ("de".Equals(cul.Name))
                {
                    idioma = new ResourceManager("GarbeLor.Traducciones.MensajesDFS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly());
                }
            }
            else
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
            }


            // Recorremos todas las columnas del grid, buscando Labels generados automaticamente por el
            // nombre de las columnas de los datagridview con el nombre de la columna, y
            // cambiamos su texto por el del resource en el idioma activo

            foreach (DevExpress.XtraGrid.Columns.GridColumn c in grdDatos.Columns)
            {
                // Resource keys are written without the col or gc prefix that DevExpress column
                // Names carry, so each candidate key strips one of them; colPrecio and gcPrecio
                // both give Precio.
                try
                {
                    //Hay que tener en cuenta que van sin el col
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        // Without a table name, three keys are tried in order: the Name without
                        // col, the Name without gc, then "columnL" plus FieldName. The first
                        // non-empty translation becomes the Caption; if none is found, the Caption
                        // is left as it was.
                        if (!string.IsNullOrEmpty(idioma.GetString(QuitarPrefijo(c.Name, "col"))))
                        {
                            c.Caption = idioma.GetString(QuitarPrefijo(c.Name, "col"));
                        }
                        else if(!string.IsNullOrEmpty(idioma.GetString(QuitarPrefijo(c.Name, "gc"))))
                        {
                            c.Caption = idioma.GetString(QuitarPrefijo(c.Name, "gc"));
                        }
                        else if (!string.IsNullOrEmpty(idioma.GetString("columnL"+c.FieldName)))
                        {
                            c.Caption = idioma.GetString("columnL" + c.FieldName);
                        }
                    }
                    else
                    {
                        // Same audit-column rule as the DataGridView version, tested against the
                        // full column Name. The & and | operators evaluate both sides but give the
                        // same result as && and || for these booleans.
                        if (( c.Name == "IdEmpresa" & nomtabla !="dat_empresa") | (c.Name == "Modificado" | c.Name == "Operacion" | c.Name == "TimeStamp" | c.Name == "Usuario" | c.Name == "ID")) //El campo Empresa y los campos propios del gestor van en con el nombre directo
                        {
                            //El campo + "_" + C.Name  no se traduce y se necesita la traduccion del campo con nombre C.Name
                            aux = nomtabla;
                            nomtabla = string.Empty;
                        }
                        // Six keys are tried and the first non-empty one wins: table_Name without
                        // col, table_Name without gc, "columnL" plus the Name without col, the
                        // same without gc, table_FieldName, then "columnL" plus FieldName. For
                        // table dat_articulo and column colPrecio, the first key tried is
                        // dat_articulo_Precio.
                        if (!string.IsNullOrEmpty(idioma.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "col"))))
                        {
                            c.Caption = idioma.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "col"));
                        }
                        else if (!string.IsNullOrEmpty(idioma.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "gc"))))
                        {
                            c.Caption = idioma.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "gc"));
                        }
                        else if (!string.IsNullOrEmpty(idioma.GetString("columnL" + QuitarPrefijo(c.Name, "col"))))
                        {
                            c.Caption = idioma.GetString("columnL" + QuitarPrefijo(c.Name, "col"));
                        }
                        else if (!string.IsNullOrEmpty(idioma.GetString("columnL" + QuitarPrefijo(c.Name, "gc"))))
                        {
                            c.Caption = idioma.GetString("columnL" + QuitarPrefijo(c.Name, "gc"));
                        }
                        else if (!string.IsNullOrEmpty(idioma.GetString(nomtabla + "_" + c.FieldName)))
                        {
                            c.Caption = idioma.GetString(nomtabla + "_" + c.FieldName);
                        } else if (!string.IsNullOrEmpty(idioma.GetString("columnL" + c.FieldName)))
                        {
                            c.Caption = idioma.GetString("columnL" + c.FieldName);
                        }
                    }
                }
                catch
                {
                    // The fallback tries only the col-stripped keys, with and without the table
                    // name, not the gc or columnL variants.
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(QuitarPrefijo(c.Name, "col"))))
                        {
                            c.Caption = GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(QuitarPrefijo(c.Name, "col"));
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "col"))))
                        {
                            c.Caption = GarbeLor.Traducciones.MensajesDFS.ResourceManager.GetString(nomtabla + "_" + QuitarPrefijo(c.Name, "col"));
                        }
                    }
                }
                finally
                {
                    // Puts the table name back from aux so that only the audit column just
                    // handled was looked up without it.
                    if (string.IsNullOrEmpty(nomtabla))
                    {   //Si se han desactivado(nomtabla = string.Empty) las tdas de este bloque se recupera
                        nomtabla = aux;
                    }
                }
            }
        }

        /// <summary>
        /// Translates a message key: the chosen resources are tried first, the default resources
        /// second, and the key itself is returned as a last resort.
        /// </summary>
        public static string ObtenerTraduccion(string idMensaje)
        {
            //Cargamos el texto de los mensajes en el idioma activo
            //(http://msdn.microsoft.com/es-es/library/resources.resourcemanager.aspx)
            ResourceManager idioma;
            string result;
            // An empty key returns an empty string without any resource lookup.
            if (idMensaje != string.Empty)
            {
                // Same resource selection as the grid methods.
                if (Globales.Config.TraduccionPersonalizada && !string.IsNullOrEmpty(Globales.Config.FicheroTraduccion))
                {
                    try
                    {
                        idioma = new ResourceManager("GarbeLor." + Globales.Config.FicheroTraduccion, System.Reflection.Assembly.GetExecutingAssembly());
                    }
                    catch
                    {
                        idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                    }
                }
                else if (Globales.EsValrorex)
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                    CultureInfo cul = CultureInfo.CurrentUICulture;
                    if ("de".Equals(cul.Name))
                    {
                        idioma = new ResourceManager("GarbeLor.Traducciones.MensajesDFS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly());
                    }
                }
                else
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                }
                
                // A lookup that throws, for example because a custom base name has no embedded
                // resources, is retried once against the default resources.
                try
                {
                    
                    result = idioma.GetString(idMensaje);
                }
                catch
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                    result = idioma.GetString(idMensaje);
                }
                // A key with no entry returns the key itself, so "Borrada" without a translation
                // is shown as "Borrada".
                if (result == null)
                {
                    result = idMensaje;
                }
                // A translation that is empty or only whitespace is read again from the default
                // resources, and that value is returned as it is.
                if (result.Trim() == string.Empty)
                {
                    //Si no hay traduccion, cargar traduccion del fichero por defecto
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                    result = idioma.GetString(idMensaje);
                    if (result == null) result = idMensaje;
                }
            }
            else
            {
                result = string.Empty;
            }
            return result;

        }

        /// <summary>
        /// Numeric overload: the number becomes a key of "D" followed by ten zero-padded digits.
        /// </summary>
        public static string ObtenerTraduccion(long idMensaje)
        {
            //Cargamos el texto de los mensajes en el idioma activo
            //(http://msdn.microsoft.com/es-es/library/resources.resourcemanager.aspx)
            ResourceManager idioma;
            string result;
            if (Globales.Config.TraduccionPersonalizada && !string.IsNullOrEmpty(Globales.Config.FicheroTraduccion))
            {
                try
                {
                    idioma = new ResourceManager("GarbeLor." + Globales.Config.FicheroTraduccion, System.Reflection.Assembly.GetExecutingAssembly());
                }
                catch
                {
                    idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                }
            }
            else if (Globales.EsValrorex)
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                CultureInfo cul = CultureInfo.CurrentUICulture;
                if ("de".Equals(cul.Name))
                {
                    idioma = new ResourceManager("GarbeLor.Traducciones.MensajesDFS.de-VALROREX", System.Reflection.Assembly.GetExecutingAssembly());
                }
            }
            else
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
            }
            try
            {
                // The "0000000000" format pads to ten digits, so 42 gives the key D0000000042.
                result = idioma.GetString("D" + idMensaje.ToString("0000000000"));
            }
            catch
            {
                idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;
                result = idioma.GetString("D" + idMensaje.ToString("0000000000"));
            }
            // Unlike the string overload, an empty or missing translation is not retried against
            // the default resources; the number's plain text is returned instead, "42" in the
            // example above.
            if (string.IsNullOrEmpty(result))
            {
                result = idMensaje.ToString();
            }
            return result;
        }

        /// <summary>
        /// Reads only the default resources, ignoring the custom and German choices. It returns
        /// null both when the key has no entry and when the lookup throws.
        /// </summary>
        public static string TraducirMensaje(string idMensaje)
        {
            ResourceManager idioma = GarbeLor.Traducciones.MensajesDFS.ResourceManager;

            try
            {
                return idioma.GetString(idMensaje); 
            }
            catch
            {
                return null;
            }
        }
    }

    #endregion
}
