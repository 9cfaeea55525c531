/*
 * Fills combo boxes with fixed choice lists. Each helper copies the given table into a new DataSet
 * and appends Id/Valor rows to that copy. It then binds the copy to the combo, with Id as the
 * value and Valor as the shown text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

namespace Mantenimientos.Configuracion
{
    public static class DatosConfiguracion
    {
        /// <summary>
        /// Mono's ComboBox.SelectedValue finds an item only by a value of its own type: each combo
        /// bound by SelectedValue under padre gets the column's value in its list's Id type and
        /// gives it back in the column's type (0/1 for a Boolean column, 2 for a Decimal 2.00).
        /// </summary>
        public static void ConvertirValoresCombos(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                ConvertirValoresCombos(c);
                Binding b = c.DataBindings["SelectedValue"];
                if (b == null || !(c is ComboBox cbo) || !(cbo.DataSource is DataTable lista)) continue;
                Type tipoId = lista.Columns[cbo.ValueMember].DataType;
                b.Format += (s, e) => e.Value = Convertir(e.Value, tipoId);
                b.Parse += (s, e) => e.Value = Convertir(e.Value, e.DesiredType);
                b.ReadValue();
            }
        }

        private static object Convertir(object valor, Type tipo)
        {
            if (valor == null || valor is DBNull || tipo == null || tipo.IsInstanceOfType(valor)) return valor;
            if (valor is bool si) valor = si ? 1 : 0;
            if (tipo == typeof(bool)) return Convert.ToDecimal(valor, CultureInfo.InvariantCulture) != 0;
            if (valor is decimal d) valor = (double)d;
            return Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture);
        }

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
