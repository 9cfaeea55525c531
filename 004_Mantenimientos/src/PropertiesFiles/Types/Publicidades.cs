/*
 * Builds the advertising drop-down list for a property grid. The parameterised constructor chooses
 * a table from the display type and scale model, runs the query and fills two parallel static
 * arrays with ids and names. Slot 0 always holds a DBNull id labelled with the translated "Vacio"
 * text. Because the arrays are static, every instance lists and looks up whatever the last
 * parameterised construction loaded, including one made with the default constructor.
 * GetStandardValues offers the names, and GetId and GetNombre convert between a shown name and the
 * stored id by matching array positions.
 */
using System;
using System.ComponentModel;
using GarbeLor;
using System.Data;
using System.Windows.Forms ;
using System.Drawing.Design;

namespace Mantenimientos.PropertiesFiles.Types
{
    /// <summary>
    /// Generación del listado de publicidades asociadas a una probiedad
    /// </summary>
    class Publicidades : StringConverter
    {
        /// <summary>
        /// Parallel to nombrePublicidad, so the same index holds an entry's id and its name. While
        /// the arrays are still empty, both lookups return null.
        /// </summary>
        public static object[] idPublicidad = new object[] { };
        public static string[] nombrePublicidad = new string[] { };

        //constructor por defecto
        public Publicidades() { }

        public Publicidades(int modelobalanza, int tipodisplay)
        {
            string Query = String.Empty;

            // Display type 1 reads alphanumeric ads, and type 2 reads graphic groups for model 1
            // or simple graphic ads for model 20. Any other combination leaves the query empty, so
            // the list holds only the "Vacio" entry.
            if (tipodisplay == (int)Saco.TDisplay.Alfanumerico) //tipo display alfanumerico
            {

                Query = "SELECT IdPublicidad, NombrePublicidad FROM dat_publicidad_alfanumerica WHERE operacion!='B'";
            }
            else if (tipodisplay == (int)Saco.TDisplay.Grafico && modelobalanza==(int)Saco.ModeloBalanzaTradicional.L_8xx) //tipo display grafico MG, es decir BPC
            {
                Query = "SELECT IdGrupo, NombreGrupo FROM dat_grupo_publicidad_grafica WHERE operacion!='B'";
            }
            else if (tipodisplay == (int)Saco.TDisplay.Grafico && modelobalanza==(int)Saco.ModeloBalanzaTradicional.H_52x) //tipo display grafico simple, W3
            {
                Query = "SELECT IdPublicidad, NombrePublicidad FROM dat_publicidad_grafica_simple WHERE Operacion!='B'";
            }
            
            

            DataTable dt = new DataTable();
            
            if (String.IsNullOrEmpty(Query))
                dt = new DataTable();
            else
                dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Query).Tables[0];

            // One extra slot is kept for the empty choice: three rows give arrays of length 4,
            // with the rows landing at indexes 1 to 3.
            idPublicidad = new object[dt.Rows.Count + 1];
            nombrePublicidad = new string[dt.Rows.Count + 1];
            idPublicidad[0] = DBNull.Value;
            nombrePublicidad[0] = AccesoMensajes.ObtenerTraduccion("Vacio");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                idPublicidad[i + 1] = Convert.ToInt32(dt.Rows[i][0]);
                nombrePublicidad[i + 1] = Convert.ToString(dt.Rows[i][1]);
            }

        }

        /// <summary>
        /// Recupera el ID de la publicidad para establecerlo en la propiedad
        /// </summary>
        /// <param name="nombre">Nombre de la publicidad</param>
        public object GetId(string nombre)
        {
            object result = null;

            if (nombre != null)
            {
                // The first match wins when names repeat. A null or unknown name yields null, and
                // choosing the "Vacio" label yields DBNull.Value.
                for (int i = 0; i < nombrePublicidad.Length; i++)
                {
                    if (nombre == nombrePublicidad[i])
                    {
                        result = idPublicidad[i];
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Recupera el nombre de la publicidad para poder mostrarlo
        /// </summary>
        /// <param name="idPublicidad_">Propiedad id de la publicidad</param>
        /// <returns></returns>
        public string GetNombre(object idPublicidad_)
        {
            string result = null;

            // Ids are compared as strings, so a boxed 5 matches "5". A null argument and the
            // DBNull in slot 0 both convert to an empty string, so null maps to the "Vacio" label.
            // No match returns null.
            for (int i = 0; i < idPublicidad.Length; i++)
            {
             
                if (Convert.ToString(idPublicidad_) == Convert.ToString(idPublicidad[i]))
                {
                    result = nombrePublicidad[i];
                    break;
                }
            }
            return result;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(nombrePublicidad);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

    }
}
