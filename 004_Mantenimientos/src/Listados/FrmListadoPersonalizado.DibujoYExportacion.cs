/*
 * Formats and draws a sales listing grid and its bar chart, and drives layout switching and
 * export. The display-text handlers rewrite cell, group and footer text column by column. Codes
 * become looked-up words, dates become Persian calendar text under that culture, and amounts take
 * a currency format built from each row's DecimalesPrecio and Moneda, or from its IdTienda.
 * Choosing a preset in cboAgrupar or a saved XML design in cboDisenios reshapes gridViewListado,
 * and the grid's Layout event marks the design as modified. The chart works on a copy of the
 * grid's first table, mirrors the grid's active filter through ActualizarFiltro, and exports go to
 * ExportarGrafica while it is visible, otherwise through CrearInforme and linkInforme, whose
 * header area prints the date range and filters.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;

using SolmeZo;
using GarbeLor;
using static GarbeLor.Globales;
using FuncionesCom;

#endregion

namespace Mantenimientos.Listados
{
	public partial class FrmListadoPersonalizado : GarbeLor.OtherControls.Form
	{
		#region Eventos

		/// <summary>
		/// Runs for every value the grid displays and picks the first matching branch by column
		/// Name or FieldName. Order matters: the "DecimalesPrecio" and "colPrecioPorCienGramos"
		/// checks must come before the generic Importe/Precio branch, because both names contain
		/// "Precio" and would otherwise get currency formatting. Any branch that does not set
		/// DisplayText leaves the grid's default text.
		/// </summary>
		private void gridViewListado_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Tipo = Ticket o Etiqueta
			if (e.Column.Name == "col" + this.TIPO)
			{
                // Convert.ToString turns null or DBNull into an empty string, so such values and
                // any code other than "T" or "E" keep their default text.
                if ("T".Equals(Convert.ToString(e.Value)))
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Ticket");
					return;
				}
                else if ("E".Equals(Convert.ToString(e.Value)))
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Etiqueta");
					return;
				}
			}
            else if (e.Column.Name == "colFecha" || e.Column.Name == "colFechaDuplicada")
			{
				// Only under Persian culture; otherwise the date column keeps the grid's default
				// text.
				if (FuncionesGenerales.CulturaPersa)
				{
					string horaFormatoFarsi = " HH:mm:ss";
					// While the date column is grouped (GroupIndex 0 or more), the time part is
					// dropped, so values show only the date pattern taken from dtpFechaDesde.
					if (e.Column.GroupIndex >= 0)
						horaFormatoFarsi = string.Empty;

					// The value must be a DateTime for this cast.
					e.DisplayText = FuncionesGenerales.PersianDateTime.ConvertToFarsi((DateTime)e.Value, this.dtpFechaDesde.CurrentFormat + horaFormatoFarsi);
					return;
				}
			}
            else if ("colEstadoLinea".Equals(e.Column.Name))
			{
				int anulada = 0;
				// TryParse leaves 0 for null or non-numeric values, so those show as Vendida; any
				// nonzero number, for example 1, shows as Anulada.
				int.TryParse(Convert.ToString(e.Value), out anulada);
				// Vendida
				if (anulada == 0)
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Vendida");
					return;
				}
				else // Anulada
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Anulada");
					return;
				}
			}
            else if ("colPrecioPorCienGramos".Equals(e.Column.Name))
			{
				int ppc = 0;
				// As above, 0 or unparsable text shows No and any nonzero value shows Si.
				int.TryParse(Convert.ToString(e.Value), out ppc);
				if (ppc == 0)
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("No");
					return;
				}
				else
				{
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Si");
					return;
				}
			}
            else if ("colComportamiento".Equals(e.Column.Name))
			{
				// The raw value itself is used as the lookup key.
				e.DisplayText = AccesoMensajes.ObtenerTraduccion(e.Value.ToString());
				return;
			}
			else if ("DecimalesPrecio".Equals(e.Column.FieldName))
			{
				if (!string.IsNullOrEmpty(e.Value.ToString()))
				{
					// The stored value is treated as digits plus one, with 0 meaning the culture
					// default: 3 shows 2, and 0 shows CurrencyDecimalDigits, for example 2.
					int decimalesPrecio = Convert.ToInt32(e.Value); 
					if (decimalesPrecio == 0)
						decimalesPrecio = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
					else
						decimalesPrecio = decimalesPrecio - 1;

					e.DisplayText = decimalesPrecio.ToString();
					return;
				}
			}

			else if ("Moneda".Equals(e.Column.FieldName))
			{
				// Only an empty currency is replaced, by the culture's symbol; a non-empty one
				// keeps its default text.
				if (string.IsNullOrEmpty(e.Value.ToString()))
				{
					string monedaDefecto = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
					e.DisplayText = monedaDefecto;
					return;
				}
			}

			else if ((e.Column.FieldName.Contains("Importe") || e.Column.FieldName.Contains("Precio")))
			{
				decimal importe = 0;
				// An empty value is shown as 0 in the row's currency format.
				if (!string.IsNullOrEmpty(e.Value.ToString()))
					importe = Convert.ToDecimal(e.Value);

				// For a negative list index the default text is kept.
				if (e.ListSourceRowIndex >= 0)
				{
					short decimalesPrecio = 0;
					short.TryParse(Convert.ToString(gridViewListado.GetListSourceRowCellValue(e.ListSourceRowIndex, "DecimalesPrecio")), out decimalesPrecio);
					string formatoMoneda = Formato.Estilos.FormatoMoneda(decimalesPrecio, Convert.ToString(gridViewListado.GetListSourceRowCellValue(e.ListSourceRowIndex, "Moneda")));
					string textoFormateado = importe.ToString(formatoMoneda);
					e.DisplayText = textoFormateado;
				}
				return;
			}

			else if (e.Column.FieldName.Contains("Descuento"))
			{
				decimal descuento = 0;
				if (!string.IsNullOrEmpty(e.Value.ToString()))
				{
					descuento = Convert.ToDecimal(e.Value);
					if (descuento == 0)
						e.DisplayText = "0.00%";
					else
					{
						string formatoPorcentaje = @"#.###'%";
						string textoFormateado = descuento.ToString(formatoPorcentaje);
						e.DisplayText = textoFormateado;
					}
				}
			}
		}

		/// <summary>
		/// Paints the grand-total footer with a vertical gradient from ColorTotales to
		/// ColorTotales2 and a 3D border. Handled = true replaces the grid's default footer
		/// painting.
		/// </summary>
		private void gridViewListado_CustomDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
		{
			Brush br = e.Cache.GetGradientBrush(e.Bounds, coloresListados.ColorTotales, coloresListados.ColorTotales2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			e.Graphics.FillRectangle(br, e.Bounds);

			ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Adjust);
			e.Handled = true;
		}

		private void gridViewListado_CustomDrawRowFooter(object sender, RowObjectCustomDrawEventArgs e)
		{
			// Outermost groups (level 0) get the ColorParciales pair, and deeper groups the
			// ColorSubTotales pair, so nested subtotals stand out from partials.
			if (gridViewListado.GetRowLevel(e.RowHandle) == 0)
			{
				Brush br = e.Cache.GetGradientBrush(e.Bounds, coloresListados.ColorParciales, coloresListados.ColorParciales2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
				e.Graphics.FillRectangle(br, e.Bounds);

				ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Adjust);
			}
			else
			{
				Brush br = e.Cache.GetGradientBrush(e.Bounds, coloresListados.ColorSubTotales, coloresListados.ColorSubTotales2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
				e.Graphics.FillRectangle(br, e.Bounds);

				ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Adjust);
			}
			e.Handled = true;
		}

		/// <summary>
		/// Reformats group rows whose second-to-last colon-separated part contains "Total": the
		/// last part is parsed as a number and rewritten in the row's currency. For example
		/// "Tienda: 3: Total: 1234.5" keeps its first parts, and the amount becomes a space
		/// followed by 1234.5 in that format.
		/// </summary>
		private void gridViewListado_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
		{
			GridGroupRowInfo info = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info);
			string grupo = info.GroupText;
			string[] nuevoGrupo = grupo.Split(':');

			if (nuevoGrupo[nuevoGrupo.Length - 2].Contains("Total"))
			{
				try
				{
					// If the last part is not a number, the FormatException is swallowed, grupo
					// still holds the original text, and that text is written back unchanged.
					decimal importeParcial = Convert.ToDecimal(nuevoGrupo[nuevoGrupo.Length - 1]);

					DataRow filaActual = gridViewListado.GetDataRow(gridViewListado.GetDataRowHandleByGroupRowHandle(e.RowHandle));
					string formatoMoneda = Formato.Estilos.FormatoMoneda(Convert.ToInt16(filaActual["DecimalesPrecio"].ToString()), filaActual["Moneda"].ToString());

					nuevoGrupo[nuevoGrupo.Length - 1] = " " + importeParcial.ToString(formatoMoneda);

					// Rejoins the parts with colons and removes the trailing one, so only the last
					// part changes.
					grupo = "";
					foreach (string contenido in nuevoGrupo)
						grupo += contenido + ":";

					grupo = grupo.Substring(0, grupo.Length - 1);
				}
				catch (FormatException)
				{
				}
				catch (Exception ex)
				{
					throw ex;
				}

				info.GroupText = grupo;
			}
		}

		/// <summary>
		/// Formats amount cells in group footers. Unlike data cells, the format here comes from the
		/// row's IdTienda rather than from DecimalesPrecio and Moneda.
		/// </summary>
		private void gridViewListado_CustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e)
		{
			if (e.RowHandle != GridControl.InvalidRowHandle && gridViewListado.IsValidRowHandle(e.RowHandle))
			{
				if (e.Info.Column.FieldName.Contains("Importe") || e.Info.Column.FieldName.Contains("Precio"))
				{
					decimal importe = 0;
					if (e.Info.Value != null)
						decimal.TryParse(e.Info.Value.ToString(), out importe);

					DataRow filaActual = gridViewListado.GetDataRow(gridViewListado.IsGroupRow(e.RowHandle) ? gridViewListado.GetDataRowHandleByGroupRowHandle(e.RowHandle) : e.RowHandle);
					int IdTienda = 0;
                    // An unparsable IdTienda stays 0 and is passed on as 0.
                    int.TryParse(Convert.ToString(filaActual["IdTienda"]), out IdTienda);
					string formatoMoneda = Formato.Estilos.FormatoMoneda(IdTienda);
					e.Info.DisplayText = importe.ToString(formatoMoneda);
				}
			}
		}

		/// <summary>
		/// Expects point arguments shaped "name-currency". When a hyphen split gives exactly two
		/// parts, the second is appended to the value label, so label "150" with argument
		/// "Tienda1-€" becomes "150 €". "NULL" is replaced by the culture's currency symbol, and
		/// arguments with no hyphen or several hyphens keep their label.
		/// </summary>
		private void chartBarras_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
		{
			string etiqueta = e.SeriesPoint.Argument;
			char[] delimitadoresSeparacion = "-".ToCharArray();
			string[] split = etiqueta.Split(delimitadoresSeparacion);

			if (split.Length == 2)
			{
                if ("NULL".Equals(split[1].Trim()))
				{
					e.LabelText = e.LabelText + " " + Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
					return;
				}

				e.LabelText = e.LabelText + " " + split[1];
				return;
			}
		}

		private void chartBarras_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
		{
            // Replaces NULL in the axis value with the culture's currency symbol before the label
            // is examined.
            if (e.Item.AxisValue.ToString().Contains("NULL"))
            {
                e.Item.Text = e.Item.AxisValue.ToString().Replace("NULL", Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol);
            }
            
            string etiqueta = e.Item.Text;

            // The conversion is only a test: numeric labels are kept as they are. For text, a
            // two-part hyphen split shows just the name, so "Tienda1-€" becomes "Tienda1".
            try
            {
                decimal val = Convert.ToDecimal(etiqueta);
            }
            catch
            {
                char[] delimitadoresSeparacion = "-".ToCharArray();
                string[] split = etiqueta.Split(delimitadoresSeparacion);

                if (split.Length == 2)
                {
                    e.Item.Text = split[0];
                }
            }
		}

		#endregion

		/// <summary>
		/// These MouseEnter handlers set the hovered control's tooltip from a message key each time
		/// the pointer enters.
		/// </summary>
		private void btnCargarListado_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("cargar"));
		}

		private void btnExpandir_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("Expandir") + "/" + AccesoMensajes.ObtenerTraduccion("Contraer"));
		}

		private void btnPrevisualizarInforme_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("vistaPreliminar"));
		}

		private void btnImprimirListado_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("imprimir"));
		}

		private void btnExportar_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("Exportar"));
		}

		private void btnColoresListado_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("colorearFilas"));
		}

		private void btnEstadisticas_MouseEnter(object sender, EventArgs e)
		{
			// The tooltip names the view the button will switch to: the fixed text "Listado" while
			// the chart is showing.
			if (this.chartBarras.Visible)
				this.toolTip.SetToolTip((Control)sender, "Listado");
			else
				this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("grafica"));
		}

		private void btnNuevo_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("Nuevo"));
		}

		private void btnAbrir_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("abrir"));
		}

		private void btnGuardar_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("guardar"));
		}

		private void btnGuardarComo_MouseEnter(object sender, EventArgs e)
		{
			this.toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("guardarComo"));
		}

		#region Botones botonera principal

		/// <summary>
		/// A second click hides an open export panel. Otherwise the button location is converted
		/// from fLPBotoneraPrincipal coordinates to screen and then to form coordinates, placing
		/// the panel just right of the button and one pixel lower.
		/// </summary>
		private void btnExportar_Click(object sender, EventArgs e)
		{
			if (this.pnlMenuExportar.Visible)
			{
				this.pnlMenuExportar.Hide();
				return;
			}

			// Averiguar donde comenzar a dibujar el panel
			Point posicion = this.fLPBotoneraPrincipal.PointToScreen(this.btnExportar.Location);
			Point posicionCliente = this.PointToClient(posicion);
			posicionCliente.X += this.btnExportar.Width - 1;
			posicionCliente.Y++;
			this.pnlMenuExportar.Location = posicionCliente;
			// The designer size is kept before shrinking to 0×8, because it gives the targets for
			// the unfolding animation.
			int anchoPanel = this.pnlMenuExportar.Width;
			int altoPanel = this.pnlMenuExportar.Height;

			// Preparar pnlMenuAdicional para empezar a desplegarse
			this.pnlMenuExportar.Size = new Size(0, 8);
			this.pnlMenuExportar.BringToFront();
			this.pnlMenuExportar.Show();
			// The panel grows in width and then in height in 16-pixel steps. Application.DoEvents
			// lets the form repaint and process messages between steps.
			for (int i = 0; i <= anchoPanel; i += 16)
			{
				pnlMenuExportar.Width = i;
				pnlMenuExportar.Refresh();
				Thread.Sleep(1);
				Application.DoEvents();
			}
			for (int i = 8; i <= altoPanel; i += 16)
			{
				pnlMenuExportar.Height = i;
				pnlMenuExportar.Refresh();
				Thread.Sleep(1);
				Application.DoEvents();
			}
			pnlMenuExportar.Size = new Size(anchoPanel, altoPanel);
		}

		/// <summary>
		/// Hides the panel, then exports the chart if it is visible. Otherwise CrearInforme
		/// prepares linkInforme before its PrintingSystem is exported, so the output reflects the
		/// grid at this moment.
		/// </summary>
		private void btnPdf_Click(object sender, EventArgs e)
		{
			pnlMenuExportar.Hide();

			if (this.chartBarras.Visible)
			{
				ExportarGrafica(FuncionesComunes.FORMATO_EXPORTACION.PDF);
				return;
			}

            this.CrearInforme();
            FuncionesComunes.ExportarListado(this.linkInforme.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.PDF);
		}

		private void btnXls_Click(object sender, EventArgs e)
		{
			// Turned off during spreadsheet export, so link_CreateReportHeaderArea skips the gray
			// frame and spacer, and turned back on afterwards.
			this.pintarRectangulo = false;
			pnlMenuExportar.Hide();


			if (this.chartBarras.Visible)
			{
				ExportarGrafica(FuncionesComunes.FORMATO_EXPORTACION.XLS);
			}
			else
			{
				this.CrearInforme();
				FuncionesComunes.ExportarListado(this.linkInforme.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.XLS);
			}
			this.pintarRectangulo = true;
		}

		/// <summary>
		/// Same flow as PDF but to RTF, with the header frame drawn.
		/// </summary>
		private void btnRtf_Click(object sender, EventArgs e)
		{
			pnlMenuExportar.Hide();


			if (this.chartBarras.Visible)
			{
				ExportarGrafica(FuncionesComunes.FORMATO_EXPORTACION.RTF);
				return;
			}

            this.CrearInforme();
            FuncionesComunes.ExportarListado(this.linkInforme.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.RTF);
		}

		/// <summary>
		/// Same flow as PDF but to plain text.
		/// </summary>
		private void btnTxt_Click(object sender, EventArgs e)
		{
			pnlMenuExportar.Hide();


			if (this.chartBarras.Visible)
			{
				ExportarGrafica(FuncionesComunes.FORMATO_EXPORTACION.TXT);
				return;
			}

            this.CrearInforme();
            FuncionesComunes.ExportarListado(this.linkInforme.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.TXT);
		}

		#endregion

		#region cboAgrupar

		/// <summary>
		/// A preset applies its saved grid configuration and title. "Personalizado" reopens the
		/// last design file, or starts a new design when that file is missing.
		/// </summary>
		private void cboAgrupar_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cboAgrupar.EditValue != null)
			{
                ConfiguracionListado item = this.cboAgrupar.SelectedItem as ConfiguracionListado;
				if (item.Configuracion != ConfiguracionListado.CONFIGURACIONES.PERSONALIZADO)
				{
					// Si es un informe personalizado y han modificado el diseño preguntar si guardo el anterior
					if (this.listadoPersonalizado)
						this.ComprobarDisenioGuardado();

					item.Aplicar(this.gridViewListado);
					this.lblTitulo.Text = item.Traduccion;

					this.listadoPersonalizado = false;
				}
				else
				{
					if (File.Exists(Config.RutaUltimoDisenioListadoPersonalizado))
                    {
						this.lblTitulo.Text = System.IO.Path.GetFileNameWithoutExtension(Config.RutaUltimoDisenioListadoPersonalizado);
                        this.lblTitulo.Invalidate();
                        this.gridViewListado.RestoreLayoutFromXml(Config.RutaUltimoDisenioListadoPersonalizado, DevExpress.Utils.OptionsLayoutBase.FullLayout);
						// Reset after the restore so the freshly loaded layout counts as
						// unmodified.
						this.disenioModificado = false;
					}
					else
					{
                        this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Nuevo");
                        this.lblTitulo.Invalidate();
                        this.InicializarDisenio();
					}
                    this.listadoPersonalizado = true;
				}

				// With the chart open it is rebuilt and refiltered, so it matches the new layout.
				if (this.chartBarras.Visible)
				{
					this.CargarGrafica();
					this.ActualizarFiltro();
				}
			}
		}

		#endregion

		/// <summary>
		/// Any grid layout change marks the design as modified. The flag is cleared only after a
		/// layout is restored from file.
		/// </summary>
		private void gridViewListado_Layout(object sender, System.EventArgs e)
		{
			this.disenioModificado = true;
		}

		#region Gráfica

		/// <summary>
		/// Toggles between grid and chart, with an optional beep. Any failure hides the chart,
		/// restores the chart icon and shows an error message.
		/// </summary>
		private void btnEstadisticas_Click(object sender, EventArgs e)
		{
			try
			{
				if (Config.PitidosAplicacion)
					Console.Beep(Convert.ToInt32(Config.FrecuenciaPitidos), 80);

				if (!this.chartBarras.Visible)
				{
					if (this.actualizarGrafica)
					{
                        // The chart gets a copy of the table, so the RowFilter that
                        // ActualizarFiltro puts on its DefaultView never filters the grid's own
                        // table. The copy is refreshed only while actualizarGrafica is set.
                        this.chartBarras.DataSource = ((DataSet)this.gridCntrlListado.DataSource).Tables[0].Copy();
						this.actualizarGrafica = false;
					}

					this.CargarGrafica();
					this.ActualizarFiltro();
					this.chartBarras.Show();
					this.chartBarras.BringToFront();
					this.btnEstadisticas.Image = Mantenimientos.Properties.Resources.table_sql;
				}
				else
				{
					this.chartBarras.Hide();
					this.btnEstadisticas.Image = Mantenimientos.Properties.Resources.column_chart;
				}
			}
			catch
			{
				this.chartBarras.Hide();
				this.btnEstadisticas.Image = Mantenimientos.Properties.Resources.column_chart;
				CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ErrorGrafica1"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void chkVerEtiquetas_CheckedChanged(object sender, EventArgs e)
		{
			// Turns value labels on or off for every series created from the template.
			this.chartBarras.SeriesTemplate.Label.Visible = this.chkVerEtiquetas.Checked;
		}

		private void cboDisenios_EditValueChanged(object sender, System.EventArgs e)
		{
            // Only an existing file is loaded. Its path is saved to Config so that the custom
            // option in cboAgrupar reopens it later.
            string ruta = Convert.ToString(this.cboDisenios.EditValue);

            if (File.Exists(ruta))
			{
                Config.RutaUltimoDisenioListadoPersonalizado = ruta;
                Config.Guardar();
                this.lblTitulo.Text = System.IO.Path.GetFileNameWithoutExtension(Config.RutaUltimoDisenioListadoPersonalizado);
                this.lblTitulo.Invalidate();
                this.gridViewListado.RestoreLayoutFromXml(Config.RutaUltimoDisenioListadoPersonalizado, DevExpress.Utils.OptionsLayoutBase.FullLayout);
				this.disenioModificado = false;
			}
		}

		/// <summary>
		/// Null or empty shows the "Vacio" text. When the count of separator-split checked values
		/// equals the count of items, for example 3 of 3, the "all" text is shown. Any other
		/// selection keeps the default list of checked items.
		/// </summary>
		private void cboFiltro_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
            if (e.Value != null)
            {
                if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("Vacio");
                    return;
                }
                else if (e.Value.ToString().Split((sender as CheckedComboBoxEdit).Properties.SeparatorChar).Length == (sender as CheckedComboBoxEdit).Properties.Items.Count)
                {
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("frmFiltroTodos");
                    return;
                }
            }
            else
            {
                e.DisplayText = AccesoMensajes.ObtenerTraduccion("Vacio");
            }
		}
		#endregion

		#region Generar Link (manejador de impresión/exportación)
		/// <summary>
		/// Builds the printed header line by line: date range, store, scale and seller filters,
		/// then the grid filter if one is active. Each line is measured and then drawn below the
		/// previous one with a 5-unit gap.
		/// </summary>
		private void link_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
		{
            RectangleF cabecera = new RectangleF(0, 5, 0, 0);

            // Fecha seleccionada
            e.Graph.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            // Dates here use the culture's short date pattern, without the Persian conversion the
            // grid applies.
            string formato = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            string cabeceraInforme = AccesoMensajes.ObtenerTraduccion("columnLFecha") + ": " + dtpFechaDesde.Value.ToString(formato) + " - " + dtpFechaHasta.Value.ToString(formato);

            // Tamaño
            SizeF stringTamaño = e.Graph.MeasureString(cabeceraInforme);
            cabecera = new RectangleF(cabecera.X, cabecera.Y, stringTamaño.Width, stringTamaño.Height);

            // Formato de la cabecera
            e.Graph.DrawString(cabeceraInforme, Color.Black, cabecera, BorderSide.None);
            cabecera.Y += cabecera.Bottom;

            // Filtro Tienda
            cabeceraInforme = this.lblFiltroTienda.Text + ": " + this.cboFiltroTienda.Text;

            // Tamaño
            stringTamaño = e.Graph.MeasureString(cabeceraInforme);
            cabecera = new RectangleF(cabecera.X, cabecera.Y, stringTamaño.Width, stringTamaño.Height);

            // Formato de la cabecera
            e.Graph.DrawString(cabeceraInforme, Color.Black, cabecera, BorderSide.None);
            cabecera.Y = cabecera.Bottom + 5;

            // Filtro Balanza
            cabeceraInforme = this.lblFiltroBalanza.Text + ": " + this.cboFiltroBalanza.Text;

            // Tamaño
            stringTamaño = e.Graph.MeasureString(cabeceraInforme);
            cabecera = new RectangleF(cabecera.X, cabecera.Y, stringTamaño.Width, stringTamaño.Height);

            // Formato de la cabecera
            e.Graph.DrawString(cabeceraInforme, Color.Black, cabecera, BorderSide.None);
            cabecera.Y = cabecera.Bottom + 5;

            // Filtro Vendedor
            cabeceraInforme = this.lblFiltroVendedor.Text + ": " + this.cboFiltroVendedor.Text;

            // Tamaño
            stringTamaño = e.Graph.MeasureString(cabeceraInforme);
            cabecera = new RectangleF(cabecera.X, cabecera.Y, stringTamaño.Width, stringTamaño.Height);

            // Formato de la cabecera
            e.Graph.DrawString(cabeceraInforme, Color.Black, cabecera, BorderSide.None);
            cabecera.Y = cabecera.Bottom + 5;

            // Filtro de la rejilla
            if (this.gridViewListado.ActiveFilter != null && !this.gridViewListado.ActiveFilter.IsEmpty)
            {
                cabeceraInforme = AccesoMensajes.ObtenerTraduccion("FiltroListado") + ": " + this.gridViewListado.FilterPanelText;

                // Tamaño
                stringTamaño = e.Graph.MeasureString(cabeceraInforme, Convert.ToInt32(e.Graph.ClientPageSize.Width));
                cabecera = new RectangleF(cabecera.X, cabecera.Y, stringTamaño.Width, stringTamaño.Height);

                // Formato de la cabecera
                e.Graph.DrawString(cabeceraInforme, Color.Black, cabecera, BorderSide.None);
                cabecera.Y = cabecera.Bottom + 5;
            }

            // The frame spans the usable page width, from the top down to the final cabecera.Y.
            // The transparent 5-unit rectangle reserves a gap between the header and the rows.
            if (this.pintarRectangulo)
            {
                // Dibujar rectángulo con todos los lados alrededor de la cabecera
                e.Graph.DrawRect(new RectangleF(0, 0, e.Graph.PrintingSystem.PageSettings.UsablePageSizeInPixels.Width - 1, cabecera.Y),
                                BorderSide.All, Color.Transparent, Color.Gray);

                // Espacio transparente bajo la cabecera
                e.Graph.DrawRect(new RectangleF(0, cabecera.Y, 10, 5), BorderSide.None, Color.Transparent, Color.Transparent);
            }
		}
		#endregion

		#region Funciones

		/// <summary>
		/// Mirrors the grid's active filter onto the chart table's DefaultView.RowFilter. The
		/// criteria are rewritten in legacy syntax, and empty-string comparisons become null tests:
		/// "[Moneda] = ''" becomes "[Moneda] is null".
		/// </summary>
		private void ActualizarFiltro()
		{
			string filtro = string.Empty;

			if (this.gridViewListado.ActiveFilter != null && !this.gridViewListado.ActiveFilter.IsEmpty)
				filtro = this.gridViewListado.ActiveFilter.Criteria.LegacyToString();

			filtro = filtro.Replace(" = ''", " is null");
			filtro = filtro.Replace(" <> ''", " is not null");

			try
			{
                string prefiltroAnterior = ((DataTable)this.chartBarras.DataSource).DefaultView.RowFilter;
				// A disabled grid filter clears the chart filter instead of applying it.
				if (this.gridViewListado.ActiveFilterEnabled)
                    ((DataTable)this.chartBarras.DataSource).DefaultView.RowFilter = filtro;
				else
                    ((DataTable)this.chartBarras.DataSource).DefaultView.RowFilter = String.Empty;

                // The chart is refreshed only when the row filter actually changed.
                if (!(prefiltroAnterior.Equals(((DataTable)this.chartBarras.DataSource).DefaultView.RowFilter)))
                {
				    this.chartBarras.RefreshData();
                }
			}
			catch (Exception ex)
			{
				// Any failure, such as a filter that RowFilter cannot parse, is logged and leaves
				// the chart as it was.
				Log.EscribirError(ex.StackTrace, ex.Message);
			}
		}

		private void CrearTitulo()
		{
            // Adds a centered title to the chart only when linkGrafica exists. The title has an
            // empty first line and lblTitulo as its second. Each call adds another title to
            // Titles.
            if (this.linkGrafica != null)
            {
                ChartTitle grafTitulo = new ChartTitle();
                grafTitulo.Alignment = System.Drawing.StringAlignment.Center;
                grafTitulo.Antialiasing = true;
                grafTitulo.Lines = new string[] { String.Empty, this.lblTitulo.Text };
                grafTitulo.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
                chartBarras.Titles.Add(grafTitulo);
            }
		}

		#endregion
	}
}
