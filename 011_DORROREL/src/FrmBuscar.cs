/*
 * Picks one row of a table: the list of FrmListaDetalle (add, modify, delete and copy through the
 * row editor named by the window) with a title. The caller may set Seleccionado to the key of the
 * row to show focused; when the list is closed with a row focused, the dialog returns OK with
 * Seleccionado set to that row's key (the first "Id..." column other than IdEmpresa).
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DORROREL
{
    public class FrmBuscar : FrmListaDetalle
    {
        private object seleccionado;

        public FrmBuscar(string sql, string tabla, string ventana)
            : base(sql, tabla, ventana)
        {
            Shown += FrmBuscar_Shown;
            FormClosing += FrmBuscar_FormClosing;
        }

        public bool CommandBuilder
        {
            get { return commandBuilder; }
            set { commandBuilder = value; }
        }

        public string Titulo
        {
            get { return Text; }
            set { Text = value; }
        }

        public object Seleccionado
        {
            get { return seleccionado; }
            set { seleccionado = value; }
        }

        private string CampoClave()
        {
            DataTable dt = grdDatos.DataSource as DataTable;
            if (dt == null && grdDatos.DataSource is DataSet)
            {
                DataSet dsDatos = (DataSet)grdDatos.DataSource;
                dt = dsDatos.Tables.Count > 0 ? dsDatos.Tables[0] : null;
            }
            if (dt == null)
            {
                return null;
            }
            foreach (DataColumn columna in dt.Columns)
            {
                if (columna.ColumnName.StartsWith("Id", StringComparison.OrdinalIgnoreCase) && !columna.ColumnName.Equals("IdEmpresa", StringComparison.OrdinalIgnoreCase))
                {
                    return columna.ColumnName;
                }
            }
            return null;
        }

        private void FrmBuscar_Shown(object sender, EventArgs e)
        {
            string campo = CampoClave();
            if (campo == null || seleccionado == null)
            {
                return;
            }
            foreach (DataGridViewRow fila in grdDatos.Rows)
            {
                if (Convert.ToString(fila.Cells[campo].Value) == Convert.ToString(seleccionado))
                {
                    grdDatos.CurrentCell = fila.Cells[campo];
                    break;
                }
            }
        }

        private void FrmBuscar_FormClosing(object sender, FormClosingEventArgs e)
        {
            string campo = CampoClave();
            if (campo != null && grdDatos.CurrentRow != null)
            {
                seleccionado = grdDatos.CurrentRow.Cells[campo].Value;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
