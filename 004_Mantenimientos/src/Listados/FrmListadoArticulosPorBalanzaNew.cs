/*
 * Builds a report of the items each weighing scale sells. One SQL query joins scales, their
 * sections, stores, items and item-group overrides, and the resulting table feeds both the grid
 * and a pie chart that counts rows per scale. The base form calls the overridden hooks:
 * CargarFiltros fills the store and scale checklists and restores the saved "groups only"
 * checkbox, CargarListado runs the query and shapes columns, grouping and summaries, and
 * CustomDrawCell highlights direct keys that repeat on one scale. Changing the stores reloads the
 * scale list, and expanding or collapsing a group recomputes the list height. Closing the form
 * saves the checkbox state.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.ViewInfo;

namespace Mantenimientos.Listados
{
    /// <summary>
    /// Split container that swaps in its own view info so the splitter bar gets a fixed thickness.
    /// </summary>
    public class MySplitContainerControl : SplitContainerControl
    {
        public MySplitContainerControl() : base() { }

        protected override SplitContainerViewInfo CreateContainerInfo()
        {
            return new MySplitContainerViewInfo(this);
        }
    }

    public class MySplitContainerViewInfo : SplitContainerViewInfo
    {
        /// <summary>
        /// Splitter thickness in pixels, returned in place of the base size.
        /// </summary>
        const int MySplitterSize = 12;

        public MySplitContainerViewInfo(SplitContainerControl container)
            : base(container)
        {
        }

        protected override int GetSplitterSize()
        {
            return MySplitterSize;
        }
    }

    public class FrmListadoArticulosPorBalanzaNew : FrmDetalleListado
    {
        /// <summary>
        /// Saved filter settings, loaded in CargarFiltros and written back when the form closes;
        /// only Filtro5 is used here.
        /// </summary>
        private FiltroListado filterList;

        private System.ComponentModel.IContainer components = null;

        public FrmListadoArticulosPorBalanzaNew()
            : base(AccesoMensajes.ObtenerTraduccion("ArticulosPorBalanza"), true, true)
        {
            InitializeComponent();

            // Expanding or collapsing a group changes how many rows are visible, so both events
            // recompute the list height.
            grvDatos.GroupRowExpanded += new RowEventHandler(grvDatos_GroupRowExpanded);
            grvDatos.GroupRowCollapsed += new RowEventHandler(grvDatos_GroupRowCollapsed);
        }

        protected override void ConfigurarGrid()
        {
            grvDatos.OptionsView.ShowFooter = true;
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            // With these set to false, printing follows the groups the user has expanded on screen
            // instead of expanding every group.
            grvDatos.OptionsPrint.ExpandAllGroups = false;
            grvDatos.OptionsPrint.ExpandAllDetails = false;
            grvDatos.OptionsPrint.PrintDetails = true;
            // BestFitColumns measures at most 30 rows, which keeps the fit fast on large results.
            grvDatos.BestFitMaxRowCount = 30;
        }

        protected override void CargarListado()
        {
            // Lets this MySQL session run the many-table join below; it is a session setting, so
            // it must run on the same connection before the query.
            AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "set sql_big_selects = 1");

            // LEFT JOIN keeps every item in the scale's sections even without a group row. INNER
            // JOIN (the "groups only" checkbox) keeps only items listed in the scale's item group.
            string joinType = "LEFT JOIN";
            if (chkFiltro5.Checked)
                joinType = "INNER JOIN";

            StringBuilder sbConsulta = new StringBuilder();
            sbConsulta.Append("SELECT dat_articulo.IdArticulo, dat_articulo.Descripcion, dat_seccion.NombreSeccion, ");
            // Price and direct key come from the group row only when its _Marcado flag is 1.
            // Otherwise, including when a LEFT JOIN found no group row and the flag is NULL, the
            // item's own value is used.
            sbConsulta.Append("IF(dat_articulo_grupos.PrecioConIVA_Marcado=1, dat_articulo_grupos.PrecioConIVA, dat_articulo.PrecioConIVA) as PrecioConIVA, ");
            sbConsulta.Append("IF(dat_articulo_grupos.TeclaDirecta_Marcado=1, dat_articulo_grupos.TeclaDirecta, dat_articulo.TeclaDirecta) as TeclaDirecta, ");
            sbConsulta.Append("dat_grupo_articulos.NombreGrupo, CONCAT(dat_balanza.IdTienda, '-', dat_tienda.Nombre) as NombreTienda, ");
            sbConsulta.Append("dat_balanza.IdTienda, dat_balanza.IdBalanza, dat_tienda.DecimalesPrecio, dat_tienda.Moneda, ");
            sbConsulta.Append("CONCAT(dat_balanza.DireccionLogica, '-', dat_balanza.Nombre) as NombreBalanza, ");
            // Adding the store id keeps scales with the same logical address in different stores
            // apart as separate pie slices.
            sbConsulta.Append("CONCAT(dat_balanza.IdTienda, '-', dat_balanza.DireccionLogica, '-', dat_balanza.Nombre) as NombreBalanzaGrafica ");
            sbConsulta.Append("FROM dat_balanza inner join dat_balanzas_secciones on ");
            sbConsulta.Append("dat_balanza.Idempresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza ");
            sbConsulta.Append("left join dat_tienda on dat_balanza.IdEmpresa = dat_tienda.IdEmpresa and dat_balanza.IdTienda = dat_tienda.IdTienda ");
            // Items reach a scale only through sections: a scale lists every item whose section is
            // linked to it in dat_balanzas_secciones.
            sbConsulta.Append("INNER JOIN dat_articulo on dat_articulo.idempresa=dat_balanzas_secciones.idempresa and dat_articulo.idseccion=dat_balanzas_secciones.idseccion ");
            sbConsulta.Append("LEFT JOIN dat_seccion on dat_articulo.IdEmpresa = dat_seccion.IdEmpresa and dat_articulo.IdSeccion = dat_seccion.IdSeccion ");
            sbConsulta.Append(joinType + " dat_articulo_grupos ON dat_balanza.idempresa=dat_articulo_grupos.idempresa and dat_balanza.IdGrupoArticulos=dat_articulo_grupos.idgrupo and dat_articulo_grupos.idarticulo=dat_articulo.idarticulo ");
            sbConsulta.Append("LEFT JOIN dat_grupo_articulos ON dat_articulo_grupos.IdEmpresa = dat_grupo_articulos.IdEmpresa AND dat_articulo_grupos.IdGrupo = dat_grupo_articulos.IdGrupo ");
            sbConsulta.Append("WHERE dat_articulo.Operacion!='B' ");

            string strCondicion = ObtenerFiltroRedBalanzas("dat_tienda.IdTienda", cboFiltro2, cboFiltro1);
            // The store/scale condition from the two checklists is appended only when it is
            // non-empty.
            if (!string .IsNullOrEmpty(strCondicion))
                sbConsulta.Append(strCondicion);
            // Ordering by store, scale and item matches the grid's two grouping levels.
            sbConsulta.Append("order by dat_tienda.IdTienda, dat_balanza.IdBalanza, dat_articulo.IdArticulo");

            DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sbConsulta.ToString()).Tables[0];
            grdDatos.DataSource = dtDatos;

            // Clearing first stops repeated loads from stacking several pies.
            chartControl1.Series.Clear();
            
            Series serieArticulosPorBalanza = new Series(AccesoMensajes.ObtenerTraduccion("mnuLArticulosPorBalanza"), ViewType.Pie);
            chartControl1.Titles[0].Text = AccesoMensajes.ObtenerTraduccion("mnuLArticulosPorBalanza");
            chartControl1.Titles[0].Visible = true;

            serieArticulosPorBalanza.DataSource = dtDatos;
            // COUNT() groups the rows by argument and counts them, so each slice is the number of
            // items on a scale. For example, three rows with argument "1-5-Scale" give the label
            // "1-5-Scale: 3" with the {A}: {V} pattern.
            serieArticulosPorBalanza.SummaryFunction = "COUNT()";
            serieArticulosPorBalanza.ArgumentDataMember = "NombreBalanzaGrafica";
            serieArticulosPorBalanza.PointOptions.Pattern = "{A}: {V}";
            ((PiePointOptions)serieArticulosPorBalanza.PointOptions).PercentOptions.ValueAsPercent = false;
            serieArticulosPorBalanza.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            serieArticulosPorBalanza.PointOptions.ValueNumericOptions.Precision = 0;

            chartControl1.Series.Add(serieArticulosPorBalanza);
            chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
            chartControl1.Update();
            chartControl1.RefreshData();

            // Hidden columns are still read: IdTienda, IdBalanza by CustomDrawCell,
            // DecimalesPrecio and Moneda for the price format, and NombreBalanzaGrafica by the
            // chart.
            grvDatos.Columns["NombreGrupo"].Visible = false;
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["IdBalanza"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["NombreBalanzaGrafica"].Visible = false;

            grvDatos.Columns["NombreTienda"].GroupIndex = 0;
            grvDatos.Columns["NombreBalanza"].GroupIndex = 1;

            // Cleared first so each reload does not add a duplicate summary.
            grvDatos.GroupSummary.Clear();
            string lblTotalArticulos = AccesoMensajes.ObtenerTraduccion("Articulos") + ": ";
            DevExpress.XtraGrid.GridGroupSummaryItem gsiTotalArticulos = new DevExpress.XtraGrid.GridGroupSummaryItem();
            gsiTotalArticulos.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gsiTotalArticulos.FieldName = "IdArticulo";
            // Appended to each store and scale group row as "| <label>: n". The footer below
            // counts all rows.
            gsiTotalArticulos.DisplayFormat = "| " + lblTotalArticulos + "{0:n0}";
            grvDatos.GroupSummary.Add(gsiTotalArticulos);

            grvDatos.Columns["IdArticulo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["IdArticulo"].SummaryItem.DisplayFormat = lblTotalArticulos + "{0:n0}";

            if (FuncionesGenerales.TodosDecimalesIguales(dtDatos))
            {
                string formato = "";
                if (dtDatos.Rows.Count > 0)
                    formato = "{0:" + Formato.Estilos.FormatoMoneda((int)Convert.ToInt16(Convert.ToString(dtDatos.Rows[0]["DecimalesPrecio"])), dtDatos.Rows[0]["Moneda"].ToString()) + "}";
                else
                    formato = "c";
                
                grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatString = formato;
            }

            grvDatos.Columns["IdArticulo"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_IdArticulo");
            grvDatos.Columns["Descripcion"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            grvDatos.Columns["NombreSeccion"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_NombreSeccion");
            grvDatos.Columns["NombreTienda"].Caption = AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["NombreBalanza"].Caption = AccesoMensajes.ObtenerTraduccion("dat_balanza_Nombre");
            grvDatos.Columns["TeclaDirecta"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta");
            grvDatos.Columns["PrecioConIVA"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_PrecioConIVA");

            // Runs after grouping, because the height depends on the visible group rows.
            CalcularAltoListado();
            grvDatos.BestFitColumns();
        }

        protected override void CargarFiltros()
        {
            // Desde - Hasta
            pnlFechaInicio.Visible = false;
            pnlFechaFin.Visible = false;

            // Filtro Tiendas
            lblFiltro1.Text = AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
            // All stores start checked. The scale list below is built from the checked stores, so
            // this must be filled and checked first.
            cboFiltro1.Properties.DataSource = ObtenerTiendas();
            cboFiltro1.Properties.DisplayMember = "Nombre";
            cboFiltro1.Properties.ValueMember = "IdTienda";
            cboFiltro1.CheckAll();

            // Filtro Balanzas
            lblFiltro2.Text = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
            cboFiltro2.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(cboFiltro1, "dat_tienda.IdTienda", "dat_balanza.IdBalanza");
            cboFiltro2.Properties.DisplayMember = "Nombre";
            cboFiltro2.Properties.ValueMember = "IdBalanza";
            cboFiltro2.CheckAll();
            // Hides the scale filter when the checked stores have no scales.
            if (((DataTable)cboFiltro2.Properties.DataSource).Rows.Count <= 0)
                pnlFiltro2.Visible = false;

            pnlFiltro3.Visible = false;
            pnlFiltro4.Visible = false;
            pnlFiltro5.Visible = true;

            chkFiltro5.Text = AccesoMensajes.ObtenerTraduccion("soloGrupos");

            // Restores the "groups only" checkbox from its saved XML file.
            filterList = FiltroListado.Cargar("FrmListadoArticulosPorBalanzaNew_filter.xml");
            chkFiltro5.Checked = filterList.Filtro5;
        }

        /// <summary>
        /// Paints a gold gradient behind a direct key that appears on more than one row with the
        /// same store and scale. For example, two items on store 1, scale 3, both with key 12, are
        /// both highlighted. Group rows give no data row, and non-numeric or empty values fail
        /// TryParse, so these are skipped. The count is taken from the whole data table, not from
        /// the rows visible in the grid.
        /// </summary>
        protected override void CustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if ("TeclaDirecta".Equals(e.Column.FieldName))
            {
                DataRow dr = grvDatos.GetDataRow(e.RowHandle);
                if (dr != null)
                {
                    int iIdTienda = 0;
                    if (int.TryParse(Convert.ToString(dr["IdTienda"]), out iIdTienda))
                    {
                        int iIdBalanza = 0;
                        if (int.TryParse(Convert.ToString(dr["IdBalanza"]), out iIdBalanza))
                        {
                            int iTeclaDirecta = 0;
                            if (int.TryParse(Convert.ToString(dr["TeclaDirecta"]), out iTeclaDirecta))
                            {
                                DataRow[] rows = ((DataTable)grdDatos.DataSource).Select("IdTienda = " + iIdTienda + " and IdBalanza = " + iIdBalanza + " and TeclaDirecta = " + iTeclaDirecta);
                                if (rows.Length > 1)
                                {
                                    using (LinearGradientBrush br = new LinearGradientBrush(e.Bounds, Color.Ivory, Color.Gold, LinearGradientMode.Horizontal))
                                        e.Graphics.FillRectangle(br, e.Bounds);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds no custom drawing, so pie points keep their default look.
        /// </summary>
        protected override void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
        {
        }

        /// <summary>
        /// Reloads the scale list for the newly checked stores and checks every scale, so any
        /// earlier scale selection is dropped.
        /// </summary>
        private void cboFiltroTienda_EditValueChanged(object sender, EventArgs e)
        {
            cboFiltro2.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(cboFiltro1, "dat_tienda.IdTienda", "dat_balanza.IdBalanza");
            cboFiltro2.CheckAll();
        }

        private void grvDatos_GroupRowCollapsed(object sender, RowEventArgs e)
        {
            CalcularAltoListado();
        }

        private void grvDatos_GroupRowExpanded(object sender, RowEventArgs e)
        {
            CalcularAltoListado();
        }

        private void FrmListadoArticulosPorBalanzaNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the checkbox so the next time the form opens it starts in the same mode.
            filterList.Filtro5 = chkFiltro5.Checked;
            filterList.Guardar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.pnlFiltro3.SuspendLayout();
            this.pnlFiltro2.SuspendLayout();
            this.pnlFiltro1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).BeginInit();
            this.pnlFechaInicio.SuspendLayout();
            this.pnlFechaFin.SuspendLayout();
            this.pnlFiltro4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).BeginInit();
            this.pnlFiltro5.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancelar
            // 
            this.bCancelar.Location = new System.Drawing.Point(965, 55);
            // 
            // chartControl1
            // 
            this.chartControl1.BorderOptions.Visible = false;
            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            // 
            // cboFiltro1
            // 
            this.cboFiltro1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro1.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro1.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro1.EditValueChanged += new System.EventHandler(this.cboFiltroTienda_EditValueChanged);
            // 
            // cboFiltro3
            // 
            this.cboFiltro3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro3.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro3.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // cboFiltro2
            // 
            this.cboFiltro2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro2.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro2.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // cboFiltro4
            // 
            this.cboFiltro4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro4.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro4.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // FrmListadoArticulosPorBalanzaNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FrmListadoArticulosPorBalanzaNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListadoArticulosPorBalanzaNew_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.pnlFiltro3.ResumeLayout(false);
            this.pnlFiltro3.PerformLayout();
            this.pnlFiltro2.ResumeLayout(false);
            this.pnlFiltro2.PerformLayout();
            this.pnlFiltro1.ResumeLayout(false);
            this.pnlFiltro1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).EndInit();
            this.pnlFechaInicio.ResumeLayout(false);
            this.pnlFechaInicio.PerformLayout();
            this.pnlFechaFin.ResumeLayout(false);
            this.pnlFechaFin.PerformLayout();
            this.pnlFiltro4.ResumeLayout(false);
            this.pnlFiltro4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).EndInit();
            this.pnlFiltro5.ResumeLayout(false);
            this.pnlFiltro5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
