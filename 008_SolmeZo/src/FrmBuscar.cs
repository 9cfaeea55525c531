/*
 * Search dialog over one table: the list of frmDetalle (view, new, copy, modify, delete through
 * the row editor) with a title and an accept button. The caller may set Seleccionado to the key
 * of the row to focus when the list opens; on accept the dialog returns OK with Seleccionado set
 * to the key of the focused row. The key is the table's first "Id..." column other than
 * IdEmpresa.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolmeZo
{
    public class FrmBuscar : frmDetalle
    {
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Label lblTitulo;
        private object seleccionado;
        private DataRow drSeleccionada;

        public FrmBuscar()
            : base()
        {
            InicializarBusqueda();
        }

        public FrmBuscar(string sql_, string tabla_, string ventana_)
            : base(sql_, tabla_, ventana_)
        {
            InicializarBusqueda();
        }

        private void InicializarBusqueda()
        {
            lblTitulo = new System.Windows.Forms.Label();
            lblTitulo.Dock = DockStyle.Top;
            lblTitulo.Height = 46;
            lblTitulo.Font = new Font("Arial", 15.75F, FontStyle.Bold);
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            lblTitulo.Name = "lblTitulo";
            btnAceptar = new System.Windows.Forms.Button();
            btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAceptar.Size = new Size(40, 40);
            btnAceptar.Text = "OK";
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Location = new Point(bCancelar.Left - 46, ClientSize.Height - 52);
            btnAceptar.Click += btnAceptar_Click;
            Controls.Add(btnAceptar);
            Controls.Add(lblTitulo);
            btnAceptar.BringToFront();
            Shown += FrmBuscar_Shown;
        }

        /// <summary>
        /// Texto del título del diálogo.
        /// </summary>
        public string Titulo
        {
            get { return lblTitulo.Text; }
            set { lblTitulo.Text = value; Text = value; }
        }

        /// <summary>
        /// Clave de la fila elegida (a la entrada, la fila que se enfoca al abrir).
        /// </summary>
        public object Seleccionado
        {
            get { return seleccionado; }
            set { seleccionado = value; }
        }

        /// <summary>
        /// Datos de la lista (con los cambios hechos en el diálogo).
        /// </summary>
        public DataSet DsRetorno
        {
            get { return grdDatos.DataSource as DataSet; }
        }

        /// <summary>
        /// Fila enfocada al aceptar, o null.
        /// </summary>
        public DataRow DrSeleccionada
        {
            get { return drSeleccionada; }
        }

        /// <summary>
        /// Nombre del campo clave de la tabla mostrada, o null si no hay datos.
        /// </summary>
        private string CampoClave()
        {
            DataTable dt = (grvDatos.DataSource as DataView)?.Table;
            if (dt == null)
                return null;
            foreach (DataColumn columna in dt.Columns)
            {
                if (columna.ColumnName.StartsWith("Id", StringComparison.OrdinalIgnoreCase) && !columna.ColumnName.Equals("IdEmpresa", StringComparison.OrdinalIgnoreCase))
                    return columna.ColumnName;
            }
            return null;
        }

        private void FrmBuscar_Shown(object sender, EventArgs e)
        {
            string campo = CampoClave();
            if (campo == null || seleccionado == null)
                return;
            for (int i = 0; i < grvDatos.RowCount; i++)
            {
                if (Convert.ToString(grvDatos.GetRowCellValue(i, campo)) == Convert.ToString(seleccionado))
                {
                    grvDatos.FocusedRowHandle = i;
                    break;
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string campo = CampoClave();
            if (campo != null && grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle))
                seleccionado = grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, campo);
            drSeleccionada = grvDatos.GetFocusedDataRow();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
