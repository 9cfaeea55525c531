/*
 * Builds the customised sales-ticket listing on a DevExpress grid and prints it.
 * InicializarDisenio sets how each column is formatted, groups rows by store, master, day and
 * ticket, picks the visible columns and adds group and footer totals, then clears
 * disenioModificado. CrearInforme turns the grid into a printable A4 document, taking header,
 * footer and margins from defaults or from a saved PersonalListing.xml. ActualizarFechaOrigen and
 * ComprobarDisenioGuardado write to the shared GarbeLor.Globales.Config and call Guardar to keep
 * the listing start date and the layout file path. GuardarDisenio is just an entry point into the
 * layout-saving check.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GarbeLor;
using Mantenimientos.Controls;
using System.Threading;

namespace Mantenimientos.Listados
{
	public partial class FrmListadoPersonalizado : GarbeLor.OtherControls.Form
	{

		#region Metodos privados

		/// <summary>
		/// Funcion que crea el informe
		/// </summary>
		private void CrearInforme()
		{
			try
			{
				// A new PrintingSystem is created on every call, so each report starts from fresh
				// settings. Its preview window is sized to this form and kept out of the taskbar.
				printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
				printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
				printingSystem.PreviewFormEx.TopMost = false;
				printingSystem.PreviewFormEx.WindowState = FormWindowState.Normal;
				printingSystem.PreviewFormEx.Size = this.Size;
				printingSystem.PreviewFormEx.ShowInTaskbar = false;

				// The link ties the printing system to the component it will render, which is
				// assigned further down.
				linkInforme = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem);

				Bitmap foto = null;

				// The logo is added only when the configured file exists. The footer token "[Image
				// 0]" refers to the first entry in this Images collection, so the logo must be the
				// first image added.
				if (File.Exists(GarbeLor.Globales.Config.CompanyLogo))
				{
					foto = new Bitmap(GarbeLor.Globales.Config.CompanyLogo);
					linkInforme.Images.Add(foto);
				}

				// Defaults are set first: an empty centre header slot holding the form title, a
				// footer of company name with print date and time, the logo, and page numbering.
				oListado = new SolmeZo.Listado();
				oListado.config = new SolmeZo.Listado.Config();
				oListado.config.ruta = GarbeLor.Globales.RUTA_DIRECTORIO_CONFIG + @"\PersonalListing.xml";
				oListado.config.textosSuperiores = new string[] { string.Empty, lblTitulo.Text, string.Empty };
				// The bracketed parts are DevExpress page-info placeholders, replaced with real
				// values when the pages are built.
				oListado.config.textosInferiores = new string[] { GarbeLor.Globales.NombreEmpresa + " - [Date Printed][Time Printed]", "[Image 0]", "[Page # of Pages #]" };

				// Margins are passed to System.Drawing.Printing.Margins below, so they are in
				// hundredths of an inch.
				oListado.config.left = 30;
				oListado.config.right = 30;
				oListado.config.top = 60;
				oListado.config.bottom = 40;

				// When a saved configuration exists, the object returned by Cargar replaces every
				// default set above, including margins and texts.
				if (File.Exists(oListado.config.ruta))
				{
					// The returned config must keep at least three entries in textosSuperiores and
					// textosInferiores, because indices 0 to 2 are read when the header and footer
					// are built.
					oListado.config = SolmeZo.Listado.Cargar(oListado);
				}

				// The handler is attached before CreateDocument, so it runs while the document is
				// generated and can add the report header area.
				linkInforme.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateReportHeaderArea);

				// Three strings per area fill the left, centre and right slots. All are
				// centre-aligned: a 12 pt bold header and a 9 pt regular footer.
				linkInforme.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(
					new DevExpress.XtraPrinting.PageHeaderArea(new string[] { oListado.config.textosSuperiores[0], oListado.config.textosSuperiores[1], oListado.config.textosSuperiores[2] },
						new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center),
					new DevExpress.XtraPrinting.PageFooterArea(new string[] { oListado.config.textosInferiores[0], oListado.config.textosInferiores[1], oListado.config.textosInferiores[2] },
						new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));
				linkInforme.Margins = new System.Drawing.Printing.Margins(oListado.config.left, oListado.config.right, oListado.config.top, oListado.config.bottom);
				// The grid control is the component being printed, so the report shows its current
				// grouping, visible columns and summaries.
				linkInforme.Component = gridCntrlListado;
				// CreateDocument builds the pages now, so everything set up above must be in place
				// before this line.
				linkInforme.CreateDocument();
			}
			catch (Exception ex1)
			{
				throw ex1;
			}
		}

		private void ActualizarFechaOrigen()
		{
			try
			{
				// The date part comes from the picker and the time part from the text box. The two
				// are combined because the picker's own time is not used.
				DateTime dtFecha = dtpFechaDesde.Value;
				// TimeSpan.Parse throws on unreadable text, and that exception is thrown on to the
				// caller. Only Hours and Minutes are used afterwards, so any days or seconds in
				// the text are dropped: "08:45:30" gives 08:45:00.
				TimeSpan tsHora = TimeSpan.Parse(txtHoraDesde.Text);

				DateTime dtFechaHora = new DateTime(dtFecha.Year, dtFecha.Month, dtFecha.Day, tsHora.Hours, tsHora.Minutes, 0);

				// ConvertToInvariantString stores the value in a culture-independent form, so it
				// can be read back the same way whatever regional settings are active.
				System.ComponentModel.DateTimeConverter c = new System.ComponentModel.DateTimeConverter();
				GarbeLor.Globales.Config.FechaOrigenListados = c.ConvertToInvariantString(dtFechaHora);
				// Guardar writes the whole shared configuration, not just this value.
				GarbeLor.Globales.Config.Guardar();
			}
			catch (Exception Ex)
			{
				throw Ex;
			}
		}

		private void ComprobarDisenioGuardado()
		{
			// Nothing is offered unless there is a dataset with at least one table, since
			// otherwise the grid has no layout worth saving.
			if (dsTicketsDetalle != null && dsTicketsDetalle.Tables.Count > 0)
			{
				// disenioModificado is cleared at the end of InicializarDisenio, so the prompt
				// appears only after the layout has changed since then.
				if (disenioModificado)
				{
					if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("GuardarDisenio"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// When no file exists at the stored path, the user picks a new one. The
						// new path is stored and saved in the configuration before the layout is
						// written, so later saves go to it without asking.
						if (!File.Exists(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado))
						{

							SaveFileDialog saveFileDialog = new SaveFileDialog();
							saveFileDialog.Filter = filtroCuadroDialogo;

							// If the dialog is cancelled, nothing is written and the stored path
							// is left as it was.
							if (saveFileDialog.ShowDialog() == DialogResult.OK)
							{
								GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado = saveFileDialog.FileName;
								GarbeLor.Globales.Config.Guardar();
								gridViewListado.SaveLayoutToXml(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado, DevExpress.Utils.OptionsLayoutBase.FullLayout);
							}
						}
						else
						{
							// An existing file at the stored path is overwritten without further
							// confirmation. FullLayout saves all layout option groups, not only
							// the column layout.
							gridViewListado.SaveLayoutToXml(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado, DevExpress.Utils.OptionsLayoutBase.FullLayout);
						}
					}
				}
			}
		}

		private void ActivarEfectoGuardado(System.Windows.Forms.Button boton)
		{
			// The button shows the disk-with-tick image at once. The button is kept in
			// botonGuardar and the timer is started, so later code can reach that same button.
			boton.Image = Mantenimientos.Properties.Resources.disk_blue_ok;
			botonGuardar = boton;
			this.timerBotonGuardar.Enabled = true;
		}

		private void InicializarDisenio()
		{
			// Formato fecha
			sFormatoFechaHora = dtpFechaDesde.CurrentFormat;
			// This assignment replaces the value taken from the picker. Dates therefore use the
			// thread culture's short date pattern plus its long time pattern.
			sFormatoFechaHora = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;

			string strFormatoMoneda;
			// DefineFormato produces the currency and weight format strings from their
			// decimal-place settings. They are used as display formats below.
			SolmeZo.FuncionesComunes.DefineFormato(out strFormatoMoneda, iNumDecimalesImporte);
			string strFormatoPeso;
			SolmeZo.FuncionesComunes.DefineFormato(out strFormatoPeso, iNumDecimalesPeso);

			// Each column is looked up by its field name, so every name used in this method must
			// exist among the view's columns.
			this.gridViewListado.Columns[FECHA].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridViewListado.Columns[FECHA].DisplayFormat.FormatString = sFormatoFechaHora;
			this.gridViewListado.Columns[FECHA].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

			this.gridViewListado.Columns[PORC_DESCUENTO].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[PORC_DESCUENTO].DisplayFormat.FormatString = "#.###'%";

			this.gridViewListado.Columns[ DESCUENTO].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ DESCUENTO].DisplayFormat.FormatString = "#.###%";

			this.gridViewListado.Columns[PESO].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ PESO].DisplayFormat.FormatString = strFormatoPeso;

			this.gridViewListado.Columns["ImporteConDtoTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns["ImporteConDtoTotal"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteDelDescuento"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteDelDescuento"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoL"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoLConDtoTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoLConDtoTotal"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoL"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoLConDtoTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoLConDtoTotal"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteSinIVASinDtoL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteSinIVASinDtoL"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "Precio"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "Precio"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "PrecioConIVASinDtoL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "PrecioConIVASinDtoL"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "PrecioSinOferta"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "PrecioSinOferta"].DisplayFormat.FormatString = strFormatoMoneda;


			this.gridViewListado.Columns[ "ImporteDescuento"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteDescuento"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteDtoTotalSinIVA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteDtoTotalSinIVA"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteLineas"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteLineas"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteTotal"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteTotalDelIVAConDtoLConDtoTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteTotalDelIVAConDtoLConDtoTotal"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoL"].DisplayFormat.FormatString = strFormatoMoneda;
			this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoLConDtoTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoLConDtoTotal"].DisplayFormat.FormatString = strFormatoMoneda;

			this.gridViewListado.Columns["DireccionLogica"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridViewListado.Columns[ "FechaGrafica"].OptionsColumn.ShowInCustomizationForm = false;

			// Existing grouping is cleared first so the fixed four levels below are the only ones.
			// BeginSort and EndSort group the changes so the view regroups once instead of after
			// every GroupIndex change.
			this.gridViewListado.ClearGrouping();
			this.gridViewListado.BeginSort();
			this.gridViewListado.Columns[ NOMBRE_TIENDA].GroupIndex = 0;
			this.gridViewListado.Columns[ NOMBRE_MAESTRA].GroupIndex = 1;
			this.gridViewListado.Columns[ FECHA].GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridViewListado.Columns[ FECHA].GroupFormat.FormatString =sFormatoFechaHora;
			// Date interval groups by calendar day and ignores the time, so two tickets from the
			// same day at 09:00 and 18:00 fall in one date group.
			this.gridViewListado.Columns[ FECHA].GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Date;
			this.gridViewListado.Columns[ FECHA].GroupIndex = 2;
			this.gridViewListado.Columns[ NUM_TICKET].GroupIndex = 3;
			this.gridViewListado.EndSort();

			// Every column is hidden first, so after this method only the five listed below are
			// shown. The rest stay available in the customisation form, except those explicitly
			// removed from it.
			foreach (GridColumn columna in this.gridViewListado.Columns)
			{
				columna.Visible = false;
			}

			this.gridViewListado.Columns[ DESCRIPCION].Visible = true;
			this.gridViewListado.Columns[ PRECIO].Visible = true;
			this.gridViewListado.Columns[ PESO].Visible = true;
			this.gridViewListado.Columns[ IMPORTE].Visible = true;
			this.gridViewListado.Columns[ NOMBRE_VENDEDOR].Visible = true;
			this.gridViewListado.Columns[ "NombreTiendaMoneda"].OptionsColumn.ShowInCustomizationForm = false;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoLConDtoTotal"].OptionsColumn.ShowInCustomizationForm = false;

			// VisibleIndex values set the left-to-right order: description, price, weight, amount,
			// then seller.
			this.gridViewListado.Columns[ DESCRIPCION].VisibleIndex = 0;
			this.gridViewListado.Columns[ PRECIO].VisibleIndex = 1;
			this.gridViewListado.Columns[ PESO].VisibleIndex = 3;
			this.gridViewListado.Columns[ IMPORTE].VisibleIndex = 4;
			this.gridViewListado.Columns[ NOMBRE_VENDEDOR].VisibleIndex = 5;

			// BeginSummaryUpdate and EndSummaryUpdate group all summary changes so totals are
			// recalculated once. Clearing first stops repeated calls from adding duplicate group
			// summaries.
			this.gridViewListado.BeginSummaryUpdate();
			this.gridViewListado.GroupSummary.Clear();
			// Importe
			GridGroupSummaryItem item = new GridGroupSummaryItem();
			item.FieldName = IMPORTE;
			// Custom summary type means the grid calculates no built-in aggregate; the value comes
			// from the view's custom summary calculation event. Tag 1 is set on each item, as it
			// is on the column footer items below.
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			// ShowInGroupColumnFooter puts the group total under its own column in each group
			// footer, rather than in the group row text.
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ IMPORTE];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// Precio
			item = new GridGroupSummaryItem();
			item.FieldName = PRECIO;
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ PRECIO];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// Peso
			item = new GridGroupSummaryItem();
			item.FieldName = PESO;
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ PESO];
			// The weight total uses the weight display format, like the weight column.
			item.DisplayFormat = "{0:" + strFormatoPeso + "}";
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteSinIVAConDtoL
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteSinIVAConDtoL";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteSinIVAConDtoL"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteSinIVASinDtoL
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteSinIVASinDtoL";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteSinIVASinDtoL"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteTotalSinIVAConDtoL
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteTotalSinIVAConDtoL";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoL"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// PrecioConIVASinDtoL
			item = new GridGroupSummaryItem();
			item.FieldName = "PrecioConIVASinDtoL";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "PrecioConIVASinDtoL"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteDelIVAConDtoLConDtoTotal
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteDelIVAConDtoLConDtoTotal";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteDelIVAConDtoLConDtoTotal"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteDelIVAConDtoL
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteDelIVAConDtoL";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteDelIVAConDtoL"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// ImporteDelDescuento
			item = new GridGroupSummaryItem();
			item.FieldName = "ImporteDelDescuento";
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.ShowInGroupColumnFooter = this.gridViewListado.Columns[ "ImporteDelDescuento"];
			item.DisplayFormat = Formato.Estilos.FormatoMoneda();
			item.Tag = 1;
			this.gridViewListado.GroupSummary.Add(item);

			// CargarSumatorioImporte runs between the group summaries and the column footer items.
			// The footer items below only get their Tag set and the footer shown here; their type
			// is not set in this method.
			CargarSumatorioImporte();
			this.gridViewListado.Columns[ IMPORTE].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ IMPORTE].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ PRECIO].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ PRECIO].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ PESO].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ PESO].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteSinIVAConDtoL"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteSinIVAConDtoL"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteSinIVASinDtoL"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteSinIVASinDtoL"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoL"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteTotalSinIVAConDtoL"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "PrecioConIVASinDtoL"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "PrecioConIVASinDtoL"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoLConDtoTotal"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteDelIVAConDtoLConDtoTotal"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteDelIVAConDtoL"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteDelIVAConDtoL"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.Columns[ "ImporteDelDescuento"].SummaryItem.Tag = 1;
			((GridView)this.gridViewListado.Columns[ "ImporteDelDescuento"].View).OptionsView.ShowFooter = true;
			this.gridViewListado.EndSummaryUpdate();

			// Clearing the flag marks the layout just built as unchanged, so
			// ComprobarDisenioGuardado does not ask to save this default layout.
			disenioModificado = false;
		}

		#endregion


		#region Funciones privadas

		private void GuardarDisenio()
		{
				// Saving goes through the same check as closing: it needs data loaded and a
				// changed layout, and it asks the user before writing.
				ComprobarDisenioGuardado();
		}

		#endregion

	}
}
