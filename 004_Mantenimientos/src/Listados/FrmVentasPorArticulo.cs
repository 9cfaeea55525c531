/*
 * Builds a MySQL sales query by item from the date range and filter combos, then binds the result
 * table to both a grouped grid and a pie chart. When the company checkbox (chkFiltro6) is checked,
 * the query drops the shop column, the shop, scale, section and item filters, and the grouping by
 * shop, so each item is totalled across all shops. The query also builds a Chart column that packs
 * section, price decimals and currency with "!#%" separators. The chart custom-draw override
 * splits that column back apart to format each slice label. Expanding or collapsing a group row
 * recomputes the list height.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraCharts;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using System.Data.Common;

using Microsoft.Win32;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;

using System.Data.OleDb;

namespace Mantenimientos.Listados
{
	public class FrmVentasPorArticulo : FrmDetalleListado
    {
        /// <summary>
        /// Translated prefixes for the group summary texts, resolved once when the form is
        /// constructed.
        /// </summary>
        private string palabraVentas = GarbeLor.AccesoMensajes.ObtenerTraduccion("Articulos") + ": ";
        private string palabraTotal = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";

        #region Constructores y Destructores...

        public FrmVentasPorArticulo()
            : base(AccesoMensajes.ObtenerTraduccion("frmLBVentasArtlblTitulo"), true, true)
		{
			//Requerido para admitir el Diseñador de Windows Forms
			InitializeComponent();

			// Expanding or collapsing a group changes how many rows are visible, so both handlers
			// call CalcularAltoListado again.
			grvDatos.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowExpanded);
			grvDatos.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowCollapsed);
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private IContainer components;
        #endregion

        #region Metodos...
		protected override void CargarListado()
        {
			// Description joins the item id and name, so id 12 named "Pork" becomes "12-Pork".
			string consulta = "select CONCAT(CAST(l.IdArticulo AS CHAR CHARACTER SET utf8), '-', l.Descripcion) as Descripcion, ";
			// The NombreTienda column exists only outside company mode, so every later use of that
			// column checks chkFiltro6 the same way.
			if(!chkFiltro6.Checked)
			{
				consulta += "c.NombreTienda, ";
			}
			// Chart is the pie argument: section 3 "Meat" with 2 decimals and currency "EUR" gives
			// "3!#%Meat!#%2!#%EUR", and the IF puts an empty currency after the last separator
			// when Moneda is NULL. Operaciones counts joined sale-line rows, and the EstadoLinea
			// condition keeps only lines with state 0.
			consulta += "CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '-', l.NombreSeccion) as Seccion, count(c.IdTicket) as Operaciones, sum(l.Peso) as Peso, sum(l.ImporteConDtoTotal) as Importe, "
            + "c.IdTienda, t.DecimalesPrecio, t.Moneda, IF(t.Moneda IS NULL, CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '!#%', l.NombreSeccion, '!#%', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '!#%', ''), "
            + "CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '!#%', l.NombreSeccion, '!#%', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '!#%', t.Moneda)) as Chart "
            + "from dat_ticket_cabecera c left join dat_ticket_linea l on "
            + "(c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and c.IdBalanzaEsclava = l.IdBalanzaEsclava "
            + "and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket) left join dat_tienda t on (c.`IdTienda`=t.`IdTienda` and c.`IdEmpresa`=t.`IdEmpresa`) "
            + "where c.IdEmpresa = 1" + " and l.EstadoLinea = 0";


			// añado filtros por fecha
			string strFechaInicio = dtpFechaInicio.Value.ToString("yyyy-MM-dd") + " 00:00:00";
			// Setting the end time to 23:59:59 includes the whole end day, so equal start and end
			// dates cover one full day.
			string strFechaFin = dtpFechaFin.Value.ToString("yyyy-MM-dd") +" 23:59:59";
			consulta += " and (c.Fecha >= '" + strFechaInicio + "' and c.Fecha <= '" + strFechaFin + "')";

			// Each helper returns an SQL fragment that is appended as is, or an empty string when
			// there is nothing to add. In company mode all three are skipped, so only the date
			// range limits the rows.
			if(!chkFiltro6.Checked)
			{
				// añado filtros por tienda
				string filtro = ObtenerFiltroRedBalanzas("c.IdTienda", cboFiltro2, cboFiltro1);
				if (!string.IsNullOrEmpty(filtro))
				{
					consulta += filtro;
				}

				// añado filtros por sección
				filtro = ObtenerFiltro("l.IdSeccion", cboFiltro3);
				if (!string.IsNullOrEmpty(filtro))
				{
					consulta += filtro;
				}

				// añado filtros por Articulo
				filtro = ObtenerFiltro("l.IdArticulo", cboFiltro4);
				if (!string.IsNullOrEmpty(filtro))
				{
					consulta += filtro;
				}
			}

			// With the shop id this yields one row per shop and item. In company mode it yields
			// one row per item and DecimalesPrecio, so shops with different price decimals stay in
			// separate rows.
			consulta += " group by ";
			if(!chkFiltro6.Checked)
			{
				consulta += "c.IdTienda, ";
			}
			consulta += "l.IdArticulo, t.DecimalesPrecio order by l.IdArticulo";

			// One table feeds the grid, the chart and the format checks below, so the column
			// aliases in the query must match the column names used later.
			DataTable dtListado = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
			grdDatos.DataSource = dtListado;
						
            // CargarListado can run again with new filters, and without this Clear each reload
            // would add another pie series.
            chartControl1.Series.Clear();
			chartControl1.Titles[0].Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("FrmLBTotalesSeccionlblTitulo");
			chartControl1.Titles[0].Visible = true;

			// Slices are keyed by the Chart string, and SUM([Importe]) adds every row with the
			// same key: two items in section 3 with amounts 10 and 5 become one slice of 15.
			Series dat_articulo = new Series(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo"), ViewType.Pie);
			dat_articulo.DataSource = dtListado;
			dat_articulo.ArgumentScaleType = ScaleType.Qualitative;
            dat_articulo.ArgumentDataMember = "Chart";
            dat_articulo.ValueScaleType = ScaleType.Numerical;
			dat_articulo.SummaryFunction = "SUM([Importe])";
            ((PiePointOptions)dat_articulo.PointOptions).PercentOptions.ValueAsPercent = false;
			dat_articulo.PointOptions.Pattern = "{A}: {V}";
			dat_articulo.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
			dat_articulo.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
            chartControl1.Series.Add(dat_articulo);
			chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
			chartControl1.Update();
			chartControl1.RefreshData();

            // These helper columns stay in the data for the chart and the format checks but are
            // hidden from the user.
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["Chart"].Visible = false;

            // Grouping by shop name, or by DecimalesPrecio in company mode, ensures the grid
            // always has groups for the group summaries and the expand and collapse events.
            if (!chkFiltro6.Checked)
			{
				grvDatos.Columns["NombreTienda"].GroupIndex = 0;
			}
            else
            {
                grvDatos.Columns["DecimalesPrecio"].GroupIndex = 0;
            }

			grvDatos.GroupSummary.Clear();
			// Each group shows how many item rows it holds and the sum of their Importe.
			DevExpress.XtraGrid.GridGroupSummaryItem groupSummaryItemDescripcion = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descripcion", null, "| " + palabraVentas + "{0:n0}");
			grvDatos.GroupSummary.Add(groupSummaryItemDescripcion);

            string formatoMoneda = Formato.Estilos.FormatoMoneda();
            DevExpress.XtraGrid.GridGroupSummaryItem groupSummaryItemTotalImporte = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Importe", null, palabraTotal + formatoMoneda);
			grvDatos.GroupSummary.Add(groupSummaryItemTotalImporte);

            grvDatos.Columns["Operaciones"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            grvDatos.Columns["Peso"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            grvDatos.Columns["Importe"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            grvDatos.OptionsView.ShowFooter = true;
            grvDatos.Columns["Descripcion"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["Descripcion"].SummaryItem.DisplayFormat = "{0:n0}";
            grvDatos.Columns["Operaciones"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            grvDatos.Columns["Operaciones"].SummaryItem.DisplayFormat = "{0:n0}";
            grvDatos.Columns["Peso"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            grvDatos.Columns["Peso"].SummaryItem.DisplayFormat = "{0:n3}";

            // When the check fails, the footer shows no Importe total (SummaryType None). When it
            // passes, the total uses the first row's decimals and currency.
            if (FuncionesGenerales.TodosDecimalesIguales(dtListado))
            {
                if (dtListado.Rows.Count > 0)
                {
                    // DecimalesPrecio goes through a string to Int16, so a value of 2 passes 2
                    // decimals to FormatoMoneda along with that row's currency.
                    string DisplayFormatImporte = "{0:" + Formato.Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(dtListado.Rows[0]["DecimalesPrecio"])), dtListado.Rows[0]["Moneda"].ToString()) + "}";
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = DisplayFormatImporte;
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                else
                {
                    // An empty result has no row to read a currency from, so a plain number format
                    // is used.
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "{0:n}";
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
               
            }
            else
            {
                grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
                grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;

            }
            CalcularAltoListado();

            grvDatos.Columns["Peso"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            grvDatos.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";
            grvDatos.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Cells use the "c" currency format, while the footer total uses the format from
            // FormatoMoneda.
            grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";

			if (!chkFiltro6.Checked)
			{
				grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
			}

			grvDatos.Columns["Descripcion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
			grvDatos.Columns["Seccion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("seccion");
			grvDatos.Columns["Operaciones"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones");
			grvDatos.Columns["Peso"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("peso");
			grvDatos.Columns["Importe"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLImporte");

			// Best fit runs after the captions are translated, so column widths fit the final
			// header text.
			grvDatos.BestFitColumns();
			PintarPrimeraColumnaDeOtroColor();
		}

		protected override void CargarFiltros()
		{
			lblFechaInicio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
            // By default the range covers the whole current calendar year.
            dtpFechaInicio.Value = new DateTime(DateTime.Now.Year, 1, 1);
			lblFechaFin.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaFin");
            dtpFechaFin.Value = new DateTime(DateTime.Now.Year, 12, 31);

			lblFiltro1.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
			cboFiltro1.Properties.DataSource = ObtenerTiendas();
			cboFiltro1.Properties.DisplayMember = "Nombre";
			cboFiltro1.Properties.ValueMember = "IdTienda";
			// Every combo starts with all entries checked, so the first load is limited only by
			// the dates.
			cboFiltro1.CheckAll();

			// cargo las balanzas
			lblFiltro2.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
			// The scale list depends on which shops are checked in cboFiltro1, so cboFiltro1 must
			// be filled and checked first.
			cboFiltro2.Properties.DataSource = ObtenerBalanzas(cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");
			cboFiltro2.Properties.DisplayMember = "Nombre";
			cboFiltro2.Properties.ValueMember = "IdBalanza";
			cboFiltro2.CheckAll();
			// The scale panel is hidden when no scales are found for the checked shops.
			if (((DataTable)cboFiltro2.Properties.DataSource).Rows.Count <= 0)
			{
				pnlFiltro2.Visible = false;
			}

			// cargo las secciones
			lblFiltro3.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Secciones");
			cboFiltro3.Properties.DataSource = ObtenerSecciones();
			cboFiltro3.Properties.DisplayMember = "Nombre";
			cboFiltro3.Properties.ValueMember = "IdSeccion";
			cboFiltro3.CheckAll();

			// cargo articulos
			lblFiltro4.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
			cboFiltro4.Properties.DataSource = ObtenerArticulos();
			cboFiltro4.Properties.DisplayMember = "Descripcion";
			cboFiltro4.Properties.ValueMember = "IdArticulo";
			cboFiltro4.CheckAll();
			if (((DataTable)cboFiltro4.Properties.DataSource).Rows.Count <= 0)
			{
				pnlFiltro4.Visible = false;
			}

			// This panel holds the company checkbox, which switches CargarListado between per-shop
			// and whole-company output.
			pnlFiltro6.Visible = true;
			chkFiltro6.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Empresa");
		}

		protected override void ConfigurarGrid()
		{
			grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
		}

        protected override string ObtenerMensajeFiltro3()
		{
			return GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunaSeccion");
		}
        #endregion

		/// <summary>
		/// Changing the shop selection rebuilds the scale list and checks every scale again, which
		/// discards any earlier scale choice.
		/// </summary>
		private void cboFiltroTienda_EditValueChanged(object sender, System.EventArgs e)
		{
			// cargo las balanzas
			cboFiltro2.Properties.DataSource = ObtenerBalanzas(cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");
			cboFiltro2.CheckAll();
		}

        /// <summary>
        /// The label arrives as "argument: value" because of the {A}: {V} pattern. Splitting on
        /// "!#%" gives section id, name, decimals and currency, and the currency part is cut at its
        /// first ':' to drop the value. For example, "3!#%Meat!#%2!#%EUR: 150" yields "3", "Meat",
        /// "2" and "EUR".
        /// </summary>
        protected override void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
        {
			string Leyenda = e.LabelText;
			string[] partes = Leyenda.Split(new string[] { "!#%" }, StringSplitOptions.None);
			partes[3] = partes[3].Substring(0, partes[3].IndexOf(':'));

			// The amount is read from the point's numeric value, not from the label text, so it
			// can be formatted again.
			double importe = e.SeriesPoint.Values[0];
            // A currency part of "NULL" is passed to FormatoMoneda as null.
            if ("NULL".Equals(partes[3]))
            {
                partes[3] = null;
            }
			string DisplayFormatImporte = Formato.Estilos.FormatoMoneda(Convert.ToInt32(partes[2]), partes[3]);

			e.LabelText = partes[0] + "-" + partes[1] + ": " + importe.ToString(DisplayFormatImporte);
			// The legend repeats the formatted label, so both show the section and its amount in
			// its own currency.
			e.LegendText = e.LabelText;
        }

        /// <summary>
        /// Collapsing a group also collapses all detail rows before the height is recomputed.
        /// </summary>
        private void grvDatos_GroupRowCollapsed(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            grvDatos.CollapseAllDetails();
            CalcularAltoListado();
        }

        private void grvDatos_GroupRowExpanded(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            CalcularAltoListado();
        }
        #region " Codigo generado por el Diseñador de Windows Forms "
        /// <summary>
        /// Designer code that sets fonts, skins and sizes on inherited controls and wires the shop
        /// combo's change event to cboFiltroTienda_EditValueChanged.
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
            this.SuspendLayout();
            // 
            // bCancelar
            // 
            this.bCancelar.Location = new System.Drawing.Point(969, 55);
            // 
            // chartControl1
            // 
            this.chartControl1.BorderOptions.Visible = false;
            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            this.chartControl1.Size = new System.Drawing.Size(406, 677);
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
            // FrmVentasPorArticulo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FrmVentasPorArticulo";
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
