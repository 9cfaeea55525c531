/*
 * Supplies the scale-model drop-down for a property grid, limited to the models assigned to the
 * logged-in user. The constructor queries sys_balanzas joined to sys_usuarios_balanzas for
 * Globales.UsuarioActual, and fills idBalanza and nombreBalanza once per instance. The grid shows
 * nombreBalanza as a closed list. DevolverObjetoNombre and DevolverStringNombre convert between
 * the shown description and the stored model id by matching array positions.
 */
using System;
using System.ComponentModel;
using GarbeLor;
using System.Data;

namespace Mantenimientos.PropertiesFiles.Types
{
    class ModBalanzaTradicional :StringConverter
    {
        #region Variables

        /// <summary>
        /// Index i of nombreBalanza and of idBalanza describes the same model. Both arrays stay
        /// null when the query returns no rows.
        /// </summary>
        public string[] nombreBalanza;
        public int[] idBalanza;
        
        #endregion Variables
        
        #region Constructor

        public ModBalanzaTradicional()
        {
            #region Variables
            
            /// <summary>
            /// Determina la balanza en concreto con la que trabaja un operario en modo supermercado 
            /// o en modo RemoteShop concreto
            /// </summary>
            string query = String.Empty;

            //se utiliza para construir correctamente los arrays idBalanza y nombreBalanza
            int indice = 0;

            //idUsuario: Configurado por el sistema al acceder mediante un login y passwd concreto
            query = "SELECT sys_balanzas.IdModeloBalanza, sys_balanzas.Descripcion " +
                    " FROM sys_balanzas" +
                    " LEFT JOIN sys_usuarios_balanzas ON (sys_usuarios_balanzas.IdModeloBalanza = sys_balanzas.IdModeloBalanza)" +
                    " WHERE sys_usuarios_balanzas.IdUsuario = " + Convert.ToInt32(Globales.UsuarioActual.IdUsuario) + "" +
                    "";

            #endregion Variables

            // The WHERE clause tests the joined user table, so only models with a row for the
            // current user are returned. The user id passes through Convert.ToInt32 before it is
            // put into the query text.
            try
            {
                DataSet dsResultado = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);

                if (dsResultado.Tables[0].Rows.Count > 0)
                {
                    // Both arrays are sized from the same row count so their indexes line up.
                    // indice advances with i and ends equal to the row count.
                    idBalanza = new int[dsResultado.Tables[0].Rows.Count];
                    nombreBalanza = new string[dsResultado.Tables[0].Rows.Count];
                    for (int i = 0; i < dsResultado.Tables[0].Rows.Count; i++)
                    {
                        idBalanza[indice] = Convert.ToInt32(dsResultado.Tables[0].Rows[i]["IdModeloBalanza"]);
                        nombreBalanza[indice] = Convert.ToString(dsResultado.Tables[0].Rows[i]["Descripcion"]);
                        indice++;
                    }
                }

                
            }
            catch (AbrirConexionException ex)
            {
                // A connection failure is passed on to the caller. Any other exception also leaves
                // the constructor, since only this type is caught.
                throw ex;
            }
        }

        #endregion Constructor

        #region Funciones

        /// <summary>
        /// Determina si se visualiza la lista desplegable del combobox. 
        /// Devuelve true para que la lista desplegable sea visible y muestre los valores del array nombreBalanza.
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
            // The list reflects the user at construction time; nothing here reloads the array.
            return new StandardValuesCollection(nombreBalanza);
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
        /// Devuelve el ID DE BALANZA correspondiente al nombre pasado como parámetro. 
        /// El nombre DEL ID DE BALANZA aparece en el combo, pero se almacena el ID DE BALANZA en la propiedad del control. 
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns></returns>
        public object DevolverObjetoNombre(string nombre)
        {
            // Returns the boxed model id for the first description that matches exactly, or null
            // when none does. Duplicate descriptions resolve to the earliest row.
            object result = null;

            for (int i = 0; nombreBalanza != null && i < nombreBalanza.Length; i++)
            {
                if (nombre == nombreBalanza[i])
                {
                    result = idBalanza[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Devuelve el nombre de la balanza correspondiente al ID DE BALANZA pasado como parámetro.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DevolverStringNombre(int id)
        {
            // Unlike the name-to-id lookup, a miss here returns an empty string rather than null.
            // An example of a miss is an id the current user has no link to.
            string result = string.Empty;

            for (int i = 0; idBalanza != null && i < idBalanza.Length; i++)
            {
                if (id == idBalanza[i])
                {
                    result = nombreBalanza[i];
                    break;
                }
            }

            return result;
        }

        #endregion Funciones
    }
}
