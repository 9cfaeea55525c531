/*
 * Drop-down list of macro groups from dat_grupo_macros, skipping rows whose operacion is 'B', kept
 * in two static parallel arrays with an empty first entry. Every constructor call reloads the
 * arrays from the database, so each new converter refreshes the list for all instances. GetId and
 * GetNombre convert between a name and its group id.
 */
using System;
using System.ComponentModel;
using System.Data;
using GarbeLor;
using System.Windows.Forms;

namespace Mantenimientos.PropertiesFiles.Types
{
    class Macros : StringConverter
    {
        /// <summary>
        /// Null until the first instance is built; index i of both arrays is the same group.
        /// </summary>
        public static object[] idGrupoMacro;
        public static string[] nombreGrupoMacro;
        public Macros()
        {
            string query = "SELECT * FROM dat_grupo_macros where operacion != 'B'";
            DataTable macros = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            idGrupoMacro = new object[macros.Rows.Count + 1];
            nombreGrupoMacro = new string[macros.Rows.Count + 1];

            // Slot 0 is DBNull.Value with the translated Vacio name, used to clear the group; real
            // groups follow from index 1.
            idGrupoMacro[0] = DBNull.Value;
            nombreGrupoMacro[0] = AccesoMensajes.ObtenerTraduccion("Vacio");

            for (int i = 0; i < macros.Rows.Count; i++)
            {
                idGrupoMacro[i + 1] = Convert.ToInt32(macros.Rows[i]["IdGrupo"]);
                nombreGrupoMacro[i + 1] = Convert.ToString(macros.Rows[i]["NombreGrupo"]);
            }
        }

        #region Metodos
        /// <summary>
        /// Returns the first matching id: DBNull.Value for Vacio, or null when the name is unknown.
        /// </summary>
        public object GetId(string nombre)
        {
            object id = null;
            for (int i = 0; i < nombreGrupoMacro.Length; i++)
            {
                if (nombre == nombreGrupoMacro[i])
                {
                    id = idGrupoMacro[i];
                    break;
                }
            }
            return id;
        }
        public string GetNombre(object idGrupoMacro_)
        {
            string nombre = string.Empty;
            for (int i = 0; i < idGrupoMacro.Length; i++)
            {
                // Compared as strings, so 3 and "3" match the same group and null matches the
                // DBNull slot 0. No match gives an empty string.
                if (Convert.ToString(idGrupoMacro_) == Convert.ToString(idGrupoMacro[i]))
                {
                    nombre = nombreGrupoMacro[i];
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
            return new StandardValuesCollection(nombreGrupoMacro);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
