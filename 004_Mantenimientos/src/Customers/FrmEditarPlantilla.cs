/*
 * Loads one template's product rows from dat_plantilla_plu, joined to dat_articulo for the price,
 * and binds them to a grid grouped by a category label built in memory. Toggling a row's
 * visibility check does not write to the database; it queues an UPDATE statement in
 * listaModificados. Accept runs the queued statements in order and closes the form, while cancel
 * just closes it. The text box and the three visibility buttons feed a single filter string built
 * in filtra, which then tries to restore the scroll position recorded by grvDatos_TopRowChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MySql.Data.MySqlClient;

namespace Mantenimientos.Customers
{
    public partial class FrmEditarPlantilla : SolmeZo.frmHijoDetalle
    {
        Point punto = Point.Empty;
        private int idPlantilla;
        /// <summary>
        /// At most one of these two flags is true. When both are false, no visibility condition is
        /// added to the filter.
        /// </summary>
        private bool filtroVisible;
        private bool filtroNoVisible;
        /// <summary>
        /// Holds the last TopRowIndex reported by the grid, so that filtra can scroll back after
        /// refreshing.
        /// </summary>
        private int posicioCursor;
        private string nombrePlantilla = string.Empty;
        /// <summary>
        /// Holds one UPDATE per visibility change, in edit order. Toggling a row twice queues two
        /// statements, and because they run in order, the last one decides the saved value.
        /// </summary>
        private List<string> listaModificados = new List<string>();

        public FrmEditarPlantilla()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the template id, which every query in this form is keyed on, and the name shown
        /// in the title.
        /// </summary>
        public FrmEditarPlantilla(int id, string nombre)
        {
            InitializeComponent();

            OperacionPantalla = "Modificacion";
            tablaPantalla = "dat_plantilla_plu";

            lblOperacionRegistro.Visible = false;
            chkEnvioAutom.Visible = false;
            btnTeclado.Visible = false;
            btnUp.Visible = false;
            btnDown.Visible = false;

            this.idPlantilla = id;
            this.nombrePlantilla = nombre;
        }

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("sys_seg_usuario_IdPlantillaPantalla") + ": " + nombrePlantilla;
        }

        protected override void btnAceptar_Click(object sender, EventArgs e)
        {
            // Each statement is executed as its own call on the shared connection, in the order
            // the edits were made.
            if (listaModificados.Count > 0)
            {
                foreach (var query in listaModificados)
                {
                    AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);
                }
            }

            this.Close();
        }

        /// <summary>
        /// Closing without running listaModificados means none of the queued visibility changes
        /// reach the database.
        /// </summary>
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmEditarPlantilla_Load(object sender, EventArgs e)
        {
            // Selects only product rows (IdArticulo > 0) that have a direct key. Visible is cast
            // to text as SVisible so it matches the check editor's "1"/"0" values.
            // CategoriaCompleta starts empty and is filled in by the loop below.
            string query = "select a.*, cast(a.Visible as char) as SVisible, b.PrecioConIVA, '' as CategoriaCompleta from dat_plantilla_plu a inner join dat_articulo b on (a.IdArticulo = b.IdArticulo) where a.IdPlantilla = " + this.idPlantilla + " and a.IdArticulo > 0 and a.tecladirecta > 0;";
            DataTable appRecargable = GarbeLor.AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];
            // Category rows are the ones with IdArticulo 0. Rows marked Modificado = 1 with
            // Operacion 'B' are left out. The grouping gives one row per Nivel1/Nivel2 pair.
            query = "select Nivel1, Nivel2, Categoria from dat_plantilla_plu where IdPlantilla = " + this.idPlantilla + " and IdArticulo = 0 and (Modificado = 0 or (Modificado = 1 and Operacion != 'B')) group by Nivel1, Nivel2";
            DataTable appRecargable2 = GarbeLor.AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];
            // Builds the "level 1: level 2" label for each product. For example, Nivel1 = 3 and
            // Nivel2 = 2 take Categoria "A" from the first row with Nivel1 = 3, then append ": B"
            // from the row with Nivel1 = 3 and Nivel2 = 2, giving "A: B". If nivel1 is 0 and nivel2 is
            // positive, the label starts with ": ". int.Parse throws if either level is not
            // numeric.
            for (int i = 0; i < appRecargable.Rows.Count; i++)
            {
                DataRow row = appRecargable.Rows[i];
                int nivel1 = int.Parse(row["Nivel1"].ToString());
                int nivel2 = int.Parse(row["Nivel2"].ToString());
                string CatCompleta = string.Empty;
                if (nivel1 > 0)
                {
                    var selR = appRecargable2.Select("Nivel1 = " + nivel1);
                    if (selR.Length > 0)
                    {
                        CatCompleta = Convert.ToString(selR[0]["Categoria"]);
                    }
                }

                if (nivel2 > 0)
                {
                    var selR = appRecargable2.Select("Nivel1 = " + nivel1 + " AND Nivel2 = " + nivel2);
                    if (selR.Length > 0)
                    {
                        CatCompleta += ": " + Convert.ToString(selR[0]["Categoria"]);
                    }
                }

                row["CategoriaCompleta"] = CatCompleta;
            }

            // The grid is grouped and sorted by CategoriaCompleta, so each label becomes a group
            // header.
            this.grdDatos.DataSource = appRecargable;
            this.ActiveControl = this.grdDatos;
        }

        private void grvDatos_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this.grvDatos.IsValidRowHandle(e.RowHandle))
            {
                var dr = this.grvDatos.GetDataRow(e.RowHandle);
                // e.Value is the check editor's "1" or "0". The row is matched on company,
                // template, product and both levels, and Modificado = 1 marks it as changed.
                var query = "update dat_plantilla_plu set Visible =  " + e.Value.ToString() + ", Modificado = 1 where IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdPlantilla = " + this.idPlantilla.ToString() + " and IdArticulo = " + dr["IdArticulo"].ToString() + " and Nivel1 = " + dr["Nivel1"].ToString() + " and Nivel2 = " + dr["Nivel2"].ToString() + ";";

                this.listaModificados.Add(query);
            }
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtFiltro.Text = string.Empty;
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            this.filtra();
        }

        private void riVisible_CheckedChanged(object sender, EventArgs e)
        {
            this.filtra();
        }

        private void grvDatos_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.gcDescripcion && e.ListSourceRowIndex >= 0)
            {
                // Indents the description by two spaces so it sits visually below its group
                // header.
                e.DisplayText = "  " + e.Value;
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            this.grvDatos.Focus();
            this.grvDatos.MoveFirst();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            this.grvDatos.Focus();
            // Focuses the row at the top of the grid's visible area first, so that MovePrevPage
            // pages up relative to what is currently on screen.
            GridHitInfo hi = this.grvDatos.CalcHitInfo(1, 5);
            this.grvDatos.FocusedRowHandle = hi.RowHandle;
            this.grvDatos.MovePrevPage();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            this.grvDatos.Focus();
            // Same as the page-up handler, but anchored on a point near the bottom edge before
            // paging down.
            GridHitInfo hi = this.grvDatos.CalcHitInfo(1, this.grdDatos.Height - 5);
            this.grvDatos.FocusedRowHandle = hi.RowHandle;
            this.grvDatos.MoveNextPage();
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            this.grvDatos.Focus();
            this.grvDatos.MoveLastVisible();
        }

        private void filtroActivos_Click(object sender, EventArgs e)
        {
            this.filtroVisible = true;
            this.filtroNoVisible = false;
            this.filtra();

            this.filtroActivos.Image = Mantenimientos.Properties.Resources.led_verde_20x20;
            this.filtroNoActivo.Image = Mantenimientos.Properties.Resources.led_gris_20x20;
        }

        private void filtroNoActivo_Click(object sender, EventArgs e)
        {
            this.filtroVisible = false;
            this.filtroNoVisible = true;
            this.filtra();

            this.filtroActivos.Image = Mantenimientos.Properties.Resources.led_gris_20x20;
            this.filtroNoActivo.Image = Mantenimientos.Properties.Resources.led_rojo_20x20;
        }

        private void filtroTodos_Click(object sender, EventArgs e)
        {
            this.filtroVisible = false;
            this.filtroNoVisible = false;
            this.filtra();

            this.filtroActivos.Image = Mantenimientos.Properties.Resources.led_verde_20x20;
            this.filtroNoActivo.Image = Mantenimientos.Properties.Resources.led_rojo_20x20;
        }

        private void filtra()
        {
            // Posting the open check editor first commits a pending visibility toggle, so the
            // SVisible condition sees the new value.
            this.grvDatos.CloseEditor();

            int iValorNumerico = 0;
            string filtro = string.Empty;

            // Numeric text of up to 3 characters matches either the product code or the direct
            // key. For example, "12" keeps rows where either field contains 12, while "1234" is
            // matched against IdArticulo only. Any other non-empty text is matched against
            // Categoria, the description column.
            if (int.TryParse(this.txtFiltro.Text, out iValorNumerico))
            {
                if (this.txtFiltro.Text.Length <= 3)
                {
                    filtro = "([IdArticulo] Like '%" + this.txtFiltro.Text + "%' OR [TeclaDirecta] Like '%" + this.txtFiltro.Text + "%')";
                }
                else
                {
                    filtro = "[IdArticulo] Like '%" + this.txtFiltro.Text + "%'";
                }
            }
            else if (!string.IsNullOrEmpty(this.txtFiltro.Text))
            {
                filtro = "[Categoria] Like '%" + this.txtFiltro.Text.Replace("'", "''") + "%'";
            }

            // The visibility condition is joined to the text condition with AND.
            if (this.filtroVisible)
            {
                if (!string.IsNullOrEmpty(filtro))
                {
                    filtro += " AND ";
                }

                filtro += "[SVisible] Like 1";
            }
            else if (this.filtroNoVisible)
            {
                if (!string.IsNullOrEmpty(filtro))
                {
                    filtro += " AND ";
                }

                filtro += "[SVisible] Like 0";
            }

            this.grvDatos.ActiveFilterString = filtro;

            // The value is copied first because RefreshData and setting TopRowIndex both raise
            // TopRowChanged, which overwrites posicioCursor.
            int ps = this.posicioCursor;
            this.grvDatos.RefreshData();
            this.grvDatos.TopRowIndex = ps;
            this.grvDatos.FocusedRowHandle = this.grvDatos.GetVisibleRowHandle(ps);
            this.grvDatos.MoveNext();
        }

        private void grvDatos_TopRowChanged(object sender, EventArgs e)
        {
            this.posicioCursor = this.grvDatos.TopRowIndex;
        }
    }
}
