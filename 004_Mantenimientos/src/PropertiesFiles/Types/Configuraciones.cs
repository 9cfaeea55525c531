/*
 * Drop-down list of scale configurations for one scale model, loaded from dat_configuracion and
 * held in two static parallel arrays of ids and names. The int constructor must run first to fill
 * the arrays; parameterless instances only read them. GetId and GetNombre translate between a
 * chosen name and its id.
 */
using System;
using System.ComponentModel;
using System.Data;
using GarbeLor;
using System.Windows.Forms;

namespace Mantenimientos.PropertiesFiles.Types
{
    class Configuraciones : StringConverter
    {
        /// <summary>
        /// Static and shared by every instance, and index i of both arrays describes the same
        /// entry. They start empty, so the list is blank until a load.
        /// </summary>
        public static object[] idConfiguracion = new object[0];
        public static string[] nombreConfiguracion = new string[0];
        /// <summary>
        /// Leaves the static arrays as the last load left them.
        /// </summary>
        public Configuraciones()
        {

        }

        public Configuraciones(int modelobalanza)
        {
            // Reads only the given model's configurations and leaves out rows whose operacion is
            // 'B'.
            string query = "SELECT * FROM dat_configuracion where IdModeloBalanza=" + modelobalanza + " and operacion!='B'";
            DataTable configuraciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            idConfiguracion = new object[configuraciones.Rows.Count + 1];
            nombreConfiguracion = new string[configuraciones.Rows.Count + 1];

            // Slot 0 is always the empty choice: DBNull.Value with the translated Vacio name, so
            // the list can clear the setting. Database rows start at index 1.
            idConfiguracion[0] = DBNull.Value;
            nombreConfiguracion[0] = AccesoMensajes.ObtenerTraduccion("Vacio");

            for (int i = 0; i < configuraciones.Rows.Count; i++)
            {
                idConfiguracion[i+1] = Convert.ToInt32(configuraciones.Rows[i]["IdConfiguracion"]);
                nombreConfiguracion[i+1] = Convert.ToString(configuraciones.Rows[i]["NombreConfiguracion"]);
            }
        }
        #region Metodos
        /// <summary>
        /// Returns the id for the first matching name: DBNull.Value for the Vacio name, or null for
        /// an unknown name.
        /// </summary>
        public object GetId(string nombre)
        {
            object id = null;
            for (int i = 0; i < nombreConfiguracion.Length; i++)
            {
                if (nombre == nombreConfiguracion[i])
                {
                    id = idConfiguracion[i];
                    break;
                }
            }
            return id;
        }

        public string GetNombre(object idConfiguracion_)
        {
            string nombre = string.Empty;
            for (int i = 0; i < idConfiguracion.Length; i++)
            {
                // Ids are compared as strings, so an int 5 and a string "5" both match a stored 5.
                // DBNull.Value and null both become empty text, so either matches slot 0. No match
                // returns an empty string.
                if (Convert.ToString(idConfiguracion_) == Convert.ToString(idConfiguracion[i]))
                {
                    nombre = nombreConfiguracion[i];
                    break;
                }
            }

            return nombre;
        }
        #endregion Metodos
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(nombreConfiguracion);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
