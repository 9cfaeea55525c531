/*
 * Builds a sales report per salesperson as a grid and a bar chart by filling in hooks of
 * FrmDetalleListado. CargarFiltros loads the date range and the four filter combos. CargarListado
 * turns those choices into one SQL query, binds the resulting DataTable to the grid, and binds the
 * same table to two chart series. The query's composite Chart column drives the chart: the two
 * custom-draw handlers split it to pick each bar's price decimals and currency and to shorten the
 * axis labels. Expanding or collapsing a store group reruns CalcularAltoListado.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using GarbeLor;
using Formato;
namespace Mantenimientos.Listados
{
	public class FrmVentasPorVendedor : FrmDetalleListado
	{
		/// <summary>
		/// The two group-row handlers are attached here so that every expand or collapse of a store
		/// group recomputes the list height.
		/// </summary>
		public FrmVentasPorVendedor() : base(AccesoMensajes.ObtenerTraduccion("frmLBVentasEmplblTitulo"), true, true)
		{
			this.InitializeComponent();
			this.grvDatos.GroupRowExpanded += this.grvDatos_GroupRowExpanded;
			this.grvDatos.GroupRowCollapsed += this.grvDatos_GroupRowCollapsed;
		}

		/// <summary>
		/// Rebuilds the query, grid and chart from scratch on each call, so old series and group
		/// summaries are cleared before new ones are added.
		/// </summary>
		protected override void CargarListado()
		{
			// Joins each ticket header to its lines, salesperson and store. Because the
			// EstadoLinea test is in WHERE, only header rows paired with a line whose EstadoLinea
			// is 0 are kept, and count(c.IdTicket) counts those joined line rows. DtoTicket is the
			// gross line total minus the net total, for example 120 - 100 = 20. DtoLinea falls
			// back to 0 when no line carries a discount amount. Chart reads
			// "Id-Name-(Store)-Decimals-Currency", with the literal NULL when the store has no
			// currency.
			string consulta = "select c.IdTienda, c.NombreTienda, CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '- (', c.`NombreTienda`, ')') as Vendedor,  count(c.IdTicket) as Operaciones, sum(l.Peso) as Peso,  (SUM(l.Importe) - SUM(l.ImporteConDtoTotal)) as DtoTicket, IF(sum(l.ImporteDelDescuento) IS NULL, 0, sum(l.ImporteDelDescuento) ) as DtoLinea, sum(l.ImporteConDtoTotal) as Importe,  t.DecimalesPrecio, t.Moneda, IF(t.Moneda IS NULL, CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '-(', c.`NombreTienda`, ')-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', 'NULL'), CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, ''), '-(', c.`NombreTienda`, ')-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', t.Moneda)) as Chart from dat_ticket_cabecera c left join dat_ticket_linea l on (c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and c.IdBalanzaEsclava = l.IdBalanzaEsclava and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket) left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor) left join dat_tienda t on (c.`IdTienda`=t.`IdTienda` and c.`IdEmpresa`=t.`IdEmpresa`) where c.IdEmpresa = " + Globales.IdEmpresa + " and l.EstadoLinea = 0";
			// The start bound is midnight of the first day and the end bound is 23:59:59 of the
			// last day, so both chosen days are fully included.
			string strFechaInicio = this.dtpFechaInicio.Value.ToString("yyyy-MM-dd") + " 00:00:00";
			string strFechaFin = this.dtpFechaFin.Value.ToString("yyyy-MM-dd") + " 23:59:59";
			consulta = string.Concat(new string[]
			{
				consulta,
				" and (c.Fecha >= '",
				strFechaInicio,
				"' and c.Fecha <= '",
				strFechaFin,
				"')"
			});
			// Each helper returns a condition fragment that is appended to the WHERE clause. All
			// of them must be added before the GROUP BY below.
			string filtro = FrmDetalleListado.ObtenerFiltroRedBalanzas("c.IdTienda", this.cboFiltro2, this.cboFiltro1);
			if (!string.IsNullOrEmpty(filtro))
			{
				consulta += filtro;
			}
			filtro = FrmDetalleListado.ObtenerFiltro("c.IdVendedor", this.cboFiltro3);
			if (!string.IsNullOrEmpty(filtro))
			{
				consulta += filtro;
			}
			filtro = FrmDetalleListado.ObtenerFiltro("l.IdSeccion", this.cboFiltro4);
			if (!string.IsNullOrEmpty(filtro))
			{
				consulta += filtro;
			}
			// The grouping gives one row per salesperson per store and currency. Vendedor and
			// NombreTienda therefore take their value from that group.
			consulta += " group by c.IdTienda, c.IdVendedor, t.Moneda";
			DataTable dataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
			this.grdDatos.DataSource = dataTable;
			// Averages Importe over all returned rows, for example 100, 200 and 300 give 200. On
			// an empty table Compute yields DBNull, which converts to an empty string, so TryParse
			// fails and the average stays 0.
			object obj = dataTable.Compute("AVG(Importe)", string.Empty);
			double media = 0.0;
			double.TryParse(Convert.ToString(obj), out media);
			// The column is added with a default value, so every existing row gets the same
			// average. That is why the Media series draws as a flat line.
			DataColumn dataColumn = new DataColumn("Media", typeof(double));
			dataColumn.DefaultValue = media;
			dataTable.Columns.Add(dataColumn);
			this.chartControl1.Series.Clear();
			this.chartControl1.Titles[0].Text = AccesoMensajes.ObtenerTraduccion("TotalesPorVendedor");
			this.chartControl1.Titles[0].Visible = true;
			// The argument scale is qualitative, so each distinct Chart string gets its own bar.
			// The value is the net Importe.
			Series series = new Series(AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo"), ViewType.Bar);
			series.DataSource = dataTable;
			series.ArgumentScaleType = ScaleType.Qualitative;
			series.ArgumentDataMember = "Chart";
			series.ValueScaleType = ScaleType.Numerical;
			series.ValueDataMembers.AddRange(new string[]
			{
				"Importe"
			});
			// Label text has the form "argument: value". chartControl1CustomDrawSeriesPoint splits
			// this on '-' and ':'.
			series.PointOptions.Pattern = "{A}: {V}";
			series.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
			series.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
			this.chartControl1.Series.Add(series);
			((XYDiagram)this.chartControl1.Diagram).AxisY.NumericOptions.Format = NumericFormat.Number;
			this.chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
			// This series uses the same rows and arguments, so the average line sits over the bars
			// without needing its own axis setup.
			Series series2 = new Series(AccesoMensajes.ObtenerTraduccion("Media"), ViewType.Line);
			series2.DataSource = dataTable;
			series2.ArgumentDataMember = "Chart";
			series2.ValueDataMembers.AddRange(new string[]
			{
				"Media"
			});
			series2.Label.Visible = false;
			this.chartControl1.Series.Add(series2);
			this.chartControl1.Update();
			this.chartControl1.RefreshData();
			// These columns exist only to feed the chart and the number formats, so they are
			// hidden from the grid.
			this.grvDatos.Columns["IdTienda"].Visible = false;
			this.grvDatos.Columns["DecimalesPrecio"].Visible = false;
			this.grvDatos.Columns["Moneda"].Visible = false;
			this.grvDatos.Columns["Chart"].Visible = false;
			// Grouping by store name makes each store a collapsible group, whose totals are set
			// below.
			this.grvDatos.Columns["NombreTienda"].GroupIndex = 0;
			this.grvDatos.GroupSummary.Clear();
			GridGroupSummaryItem groupSummaryItemOperaciones = new GridGroupSummaryItem(SummaryItemType.Sum, "Operaciones", null, "| " + this.palabraVentas + "{0:n0}");
			this.grvDatos.GroupSummary.Add(groupSummaryItemOperaciones);
			string formatoMoneda = Estilos.FormatoMoneda();
			GridGroupSummaryItem groupSummaryItemTotalImporte = new GridGroupSummaryItem(SummaryItemType.Sum, "Importe", null, this.palabraTotal + formatoMoneda);
			this.grvDatos.GroupSummary.Add(groupSummaryItemTotalImporte);
			this.grvDatos.Columns["Operaciones"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.grvDatos.Columns["DtoTicket"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.grvDatos.Columns["DtoLinea"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.grvDatos.Columns["Peso"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.grvDatos.Columns["Importe"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			this.grvDatos.OptionsView.ShowFooter = true;
			this.grvDatos.Columns["Operaciones"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.grvDatos.Columns["Operaciones"].SummaryItem.DisplayFormat = "{0:n0}";
			this.grvDatos.Columns["Peso"].SummaryItem.SummaryType = SummaryItemType.Sum;
			this.grvDatos.Columns["Peso"].SummaryItem.DisplayFormat = "{0:n3}";
			// Money footers are shown only when this check passes. Otherwise their summaries are
			// switched off and show nothing.
			if (FuncionesGenerales.TodosDecimalesIguales(dataTable))
			{
				if (dataTable.Rows.Count > 0)
				{
					// The decimals and currency of the first row set the format for all three
					// money footers.
					string format = "{0:" + Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(dataTable.Rows[0]["DecimalesPrecio"])), dataTable.Rows[0]["Moneda"].ToString()) + "}";
					this.grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = SummaryItemType.Sum;
					this.grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = format;
					this.grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = SummaryItemType.Sum;
					this.grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = format;
					this.grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = format;
					this.grvDatos.Columns["Importe"].SummaryItem.SummaryType = SummaryItemType.Sum;
				}
				else
				{
					// With no rows there is no currency to read, so plain two-decimal number
					// formats are used.
					this.grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = SummaryItemType.Sum;
					this.grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = "{0:n}";
					this.grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = SummaryItemType.Sum;
					this.grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = "{0:n}";
					this.grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "{0:n}";
					this.grvDatos.Columns["Importe"].SummaryItem.SummaryType = SummaryItemType.Sum;
				}
			}
			else
			{
				this.grvDatos.Columns["DtoTicket"].SummaryItem.SummaryType = SummaryItemType.None;
				this.grvDatos.Columns["DtoTicket"].SummaryItem.DisplayFormat = "";
				this.grvDatos.Columns["DtoLinea"].SummaryItem.SummaryType = SummaryItemType.None;
				this.grvDatos.Columns["DtoLinea"].SummaryItem.DisplayFormat = "";
				this.grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
				this.grvDatos.Columns["Importe"].SummaryItem.SummaryType = SummaryItemType.None;
			}
			// Runs after the footer and group summaries are set up, so the computed height can
			// take them into account.
			this.CalcularAltoListado();
			this.grvDatos.Columns["Peso"].DisplayFormat.FormatType = FormatType.Numeric;
			this.grvDatos.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";
			this.grvDatos.Columns["DtoTicket"].DisplayFormat.FormatType = FormatType.Numeric;
			// "c" formats cells with the current culture's currency, not the per-store format used
			// in the footers.
			this.grvDatos.Columns["DtoTicket"].DisplayFormat.FormatString = "c";
			this.grvDatos.Columns["DtoLinea"].DisplayFormat.FormatType = FormatType.Numeric;
			this.grvDatos.Columns["DtoLinea"].DisplayFormat.FormatString = "c";
			this.grvDatos.Columns["Importe"].DisplayFormat.FormatType = FormatType.Numeric;
			this.grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";
			this.grvDatos.Columns["NombreTienda"].Caption = AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
			this.grvDatos.Columns["Vendedor"].Caption = AccesoMensajes.ObtenerTraduccion("vendedor");
			this.grvDatos.Columns["Operaciones"].Caption = AccesoMensajes.ObtenerTraduccion("Operaciones");
			this.grvDatos.Columns["Peso"].Caption = AccesoMensajes.ObtenerTraduccion("peso");
			this.grvDatos.Columns["DtoTicket"].Caption = AccesoMensajes.ObtenerTraduccion("DescuentoTicket");
			this.grvDatos.Columns["DtoLinea"].Caption = AccesoMensajes.ObtenerTraduccion("DescuentoLinea");
			this.grvDatos.Columns["Importe"].Caption = AccesoMensajes.ObtenerTraduccion("ImporteConDto");
			this.grvDatos.BestFitColumns();
			this.PintarPrimeraColumnaDeOtroColor();
		}

		/// <summary>
		/// Fills the filters with defaults: all of the current year (1 January to 31 December) and
		/// every option checked in each combo.
		/// </summary>
		protected override void CargarFiltros()
		{
			this.lblFechaInicio.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
			this.dtpFechaInicio.Value = new DateTime(DateTime.Now.Year, 1, 1);
			this.lblFechaFin.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaFin");
			this.dtpFechaFin.Value = new DateTime(DateTime.Now.Year, 12, 31);
			this.lblFiltro1.Text = AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
			this.cboFiltro1.Properties.DataSource = FrmDetalleListado.ObtenerTiendas();
			this.cboFiltro1.Properties.DisplayMember = "Nombre";
			this.cboFiltro1.Properties.ValueMember = "IdTienda";
			this.cboFiltro1.CheckAll();
			this.lblFiltro2.Text = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
			// The scale list depends on the selected stores. cboFiltroTienda_EditValueChanged
			// reloads it whenever that selection changes.
			this.cboFiltro2.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(this.cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");
			this.cboFiltro2.Properties.DisplayMember = "Nombre";
			this.cboFiltro2.Properties.ValueMember = "IdBalanza";
			this.cboFiltro2.CheckAll();
			// When there are no scales or no salespeople, the matching panel is hidden instead of
			// showing an empty combo.
			if (((DataTable)this.cboFiltro2.Properties.DataSource).Rows.Count <= 0)
			{
				this.pnlFiltro2.Visible = false;
			}
			this.lblFiltro3.Text = AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");
			this.cboFiltro3.Properties.DataSource = FrmDetalleListado.ObtenerVendedores();
			this.cboFiltro3.Properties.DisplayMember = "Nombre";
			this.cboFiltro3.Properties.ValueMember = "IdVendedor";
			this.cboFiltro3.CheckAll();
			if (((DataTable)this.cboFiltro3.Properties.DataSource).Rows.Count <= 0)
			{
				this.pnlFiltro3.Visible = false;
			}
			this.lblFiltro4.Text = AccesoMensajes.ObtenerTraduccion("Secciones");
			this.cboFiltro4.Properties.DataSource = FrmDetalleListado.ObtenerSecciones();
			this.cboFiltro4.Properties.DisplayMember = "Nombre";
			this.cboFiltro4.Properties.ValueMember = "IdSeccion";
			this.cboFiltro4.CheckAll();
		}

		protected override void ConfigurarGrid()
		{
			this.grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
		}

		protected override string ObtenerMensajeFiltro4()
		{
			return AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunaSeccion");
		}

		/// <summary>
		/// For a label such as "5-Name-(Store)-2-EUR: 120.5", the point's argument is split and its
		/// last two parts give decimals and currency. The literal NULL becomes null before the format is built. The
		/// label and the legend both show the point's value in that format.
		/// </summary>
		protected override void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
		{
			string text = e.LabelText;
			if (!string.IsNullOrEmpty(text) && text.Contains(":"))
			{
				char[] separator = new char[]
				{
					'-',
					':'
				};
				string[] partes = e.SeriesPoint.Argument.Split(separator);
				int numPartes = partes.Length;
				double value = e.SeriesPoint.Values[0];
				if ("NULL".Equals(partes[numPartes - 1]))
				{
					partes[numPartes - 1] = null;
				}
				string format = Estilos.FormatoMoneda(Convert.ToInt32(partes[numPartes - 2]), partes[numPartes - 1]);
				e.LabelText = value.ToString(format);
				e.LegendText = e.LabelText;
			}
		}

		/// <summary>
		/// Axis items carry the full Chart string. Five dash-separated parts are cut down to
		/// "Id-Name-(Store)". Any other text, or an error while splitting, leaves the label
		/// unchanged.
		/// </summary>
		protected override void chartControl1CustomDrawAxisLabel(CustomDrawAxisLabelEventArgs e)
		{
			string text = e.Item.Text;
			char[] separator = new char[]
			{
				'-'
			};
			try
			{
				string[] partes = text.Split(separator);
				if (partes.Length == 5)
				{
					e.Item.Text = partes[0] + "-" + partes[1] + "-" + partes[2];
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Changing the store selection reloads the scales and checks all of them again, which
		/// discards any earlier choice of scales.
		/// </summary>
		private void cboFiltroTienda_EditValueChanged(object sender, EventArgs e)
		{
			this.cboFiltro2.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(this.cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");
			this.cboFiltro2.CheckAll();
		}

		/// <summary>
		/// Collapsing a group also collapses any open detail views before the height is recomputed.
		/// </summary>
		private void grvDatos_GroupRowCollapsed(object sender, RowEventArgs e)
		{
			this.grvDatos.CollapseAllDetails();
			this.CalcularAltoListado();
		}

		private void grvDatos_GroupRowExpanded(object sender, RowEventArgs e)
		{
			this.CalcularAltoListado();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets layout and skins on the filter controls. It also attaches the store combo's change
		/// handler, so scale reloading is active from construction onward.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)this.chartControl1).BeginInit();
			this.pnlFiltro3.SuspendLayout();
			this.pnlFiltro2.SuspendLayout();
			this.pnlFiltro1.SuspendLayout();
			((ISupportInitialize)this.cboFiltro1.Properties).BeginInit();
			((ISupportInitialize)this.cboFiltro3.Properties).BeginInit();
			((ISupportInitialize)this.cboFiltro2.Properties).BeginInit();
			this.pnlFechaInicio.SuspendLayout();
			this.pnlFechaFin.SuspendLayout();
			this.pnlFiltro4.SuspendLayout();
			((ISupportInitialize)this.cboFiltro4.Properties).BeginInit();
			base.SuspendLayout();
			this.bCancelar.Location = new Point(969, 55);
			((BorderBase)this.chartControl1.BorderOptions).Visible = false;
			this.chartControl1.OptionsPrint.SizeMode = PrintSizeMode.Zoom;
			this.cboFiltro1.Properties.Appearance.Font = new Font("Tahoma", 9.75f);
			this.cboFiltro1.Properties.Appearance.Options.UseFont = true;
			this.cboFiltro1.Properties.LookAndFeel.SkinName = "Black";
			this.cboFiltro1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cboFiltro1.EditValueChanged += this.cboFiltroTienda_EditValueChanged;
			this.cboFiltro3.Properties.Appearance.Font = new Font("Tahoma", 9.75f);
			this.cboFiltro3.Properties.Appearance.Options.UseFont = true;
			this.cboFiltro3.Properties.LookAndFeel.SkinName = "Black";
			this.cboFiltro3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cboFiltro2.Properties.Appearance.Font = new Font("Tahoma", 9.75f);
			this.cboFiltro2.Properties.Appearance.Options.UseFont = true;
			this.cboFiltro2.Properties.LookAndFeel.SkinName = "Black";
			this.cboFiltro2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cboFiltro4.Properties.Appearance.Font = new Font("Tahoma", 9.75f);
			this.cboFiltro4.Properties.Appearance.Options.UseFont = true;
			this.cboFiltro4.Properties.LookAndFeel.SkinName = "Black";
			this.cboFiltro4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1022, 766);
			this.Cursor = Cursors.Default;
			base.Name = "FrmVentasPorVendedor";
			((ISupportInitialize)this.chartControl1).EndInit();
			this.pnlFiltro3.ResumeLayout(false);
			this.pnlFiltro3.PerformLayout();
			this.pnlFiltro2.ResumeLayout(false);
			this.pnlFiltro2.PerformLayout();
			this.pnlFiltro1.ResumeLayout(false);
			this.pnlFiltro1.PerformLayout();
			((ISupportInitialize)this.cboFiltro1.Properties).EndInit();
			((ISupportInitialize)this.cboFiltro3.Properties).EndInit();
			((ISupportInitialize)this.cboFiltro2.Properties).EndInit();
			this.pnlFechaInicio.ResumeLayout(false);
			this.pnlFechaInicio.PerformLayout();
			this.pnlFechaFin.ResumeLayout(false);
			this.pnlFechaFin.PerformLayout();
			this.pnlFiltro4.ResumeLayout(false);
			this.pnlFiltro4.PerformLayout();
			((ISupportInitialize)this.cboFiltro4.Properties).EndInit();
			base.ResumeLayout(false);
		}

		private IContainer components = null;

		/// <summary>
		/// The translations are looked up once, when the form is created, and end with ": ". They
		/// serve as prefixes in the group summary text, for example "Total: ".
		/// </summary>
		private string palabraVentas = AccesoMensajes.ObtenerTraduccion("Operaciones") + ": ";

		private string palabraTotal = AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
	}
}
