/*
 * Fills combo boxes with fixed choice lists. Each helper copies the given table into a new DataSet
 * and appends Id/Valor rows to that copy. It then binds the copy to the combo, with Id as the
 * value and Valor as the shown text.
 */
using System.Windows.Forms;
using System.Data;

namespace Mantenimientos.Configuracion
{
    public static class DatosConfiguracion
    {
        /// <summary>
        /// Adds two rows, Id 0 and 1, whose Valor is the number, a dash and the translated No or Si
        /// text. dt must already have Id and Valor columns, or the row assignments throw. Rows
        /// already in dt stay ahead of the new ones in the copy, and dt itself is left unchanged.
        /// The ds and dr arguments are reassigned locally, so the caller's objects are not touched.
        /// </summary>
        public static void CargarValoresNoSi(DataTable dt, DataSet ds, DataRow dr, ComboBox cbo)
        {
            ds = new DataSet();
            ds.Tables.Add(dt.Copy());

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "0";
            dr["Valor"] = "0-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            ds.Tables[0].Rows.Add(dr);

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "1";
            dr["Valor"] = "1-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            ds.Tables[0].Rows.Add(dr);

            cbo.ValueMember = "Id";
            cbo.DisplayMember = "Valor";
            cbo.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Adds Id and Valor from 0 through 4 as identical strings, so the combo shows and returns
        /// the same number. The member names are read back from the copy's Id and Valor columns,
        /// which gives the same binding as the No/Si helper.
        /// </summary>
        public static void CargarValoresEstiloTablaNutricional(DataTable dt, DataSet ds, DataRow dr, ComboBox cbo)
        {
            ds = new DataSet();
            ds.Tables.Add(dt.Copy());

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "0";
            dr["Valor"] = "0";
            ds.Tables[0].Rows.Add(dr);

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "1";
            dr["Valor"] = "1";
            ds.Tables[0].Rows.Add(dr);

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "2";
            dr["Valor"] = "2";
            ds.Tables[0].Rows.Add(dr);

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "3";
            dr["Valor"] = "3";
            ds.Tables[0].Rows.Add(dr);

            dr = ds.Tables[0].NewRow();
            dr["Id"] = "4";
            dr["Valor"] = "4";
            ds.Tables[0].Rows.Add(dr);

            cbo.ValueMember = ds.Tables[0].Columns["Id"].ToString();
            cbo.DisplayMember = ds.Tables[0].Columns["Valor"].ToString();
            cbo.DataSource = ds.Tables[0];
        }        
    }
}
