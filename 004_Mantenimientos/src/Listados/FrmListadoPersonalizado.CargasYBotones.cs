/*
 * Builds a custom sales report from a grid of detail lines, a matching bar chart, saved XML grid
 * layouts and printed reports. On load the form translates its texts, fills the date, filter and
 * grouping combos, loads the state colours, and then stays visible only if the license check
 * passes. After the filters validate, the load button fills the grid; the chart's arguments,
 * series and summary function are derived from the grid's current grouping and its rightmost
 * summarised column. Designs are grid layouts stored as XML files; the last used path in
 * Globales.Config decides both the window title and the folder whose designs fill the design
 * combo. Totals for quantity and amount run through a custom summary that shares two accumulator
 * fields across its Start, Calculate and Finalize calls, and that counts only lines in state 0
 * unless the filter mentions EstadoLinea.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using GarbeLor;
using DevExpress.XtraPrinting;
using SolmeZo;
using System.IO;
using DevExpress.XtraCharts;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using Mantenimientos.Controls;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoPersonalizado : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Cargar la combinación de datos para agrupar el listado
        /// </summary>
        private void CargarAgrupaciones()
        {
            // Both static settings are assigned before any preset below is constructed, so
            // anything a preset reads from them at creation time sees this form's currency and
            // amount decimals.
            ConfiguracionListado.Divisa = this.sDivisa;
            ConfiguracionListado.NumeroDecimalesImporte = iNumDecimalesImporte;
            // The handler is reattached only after SelectedIndex is set, so filling the items and
            // choosing the initial preset never raise the change handler. Items are appended
            // without clearing, so this method is meant to run once per form.
            cboAgrupar.SelectedIndexChanged -= cboAgrupar_SelectedIndexChanged; //Desactivar cargado al cargar los datos
            // The order of these additions fixes the combo indexes; PERSONALIZADO must stay first
            // because the line that selects index 0 relies on it.
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.PERSONALIZADO));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.ARTICULO));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.VENDEDOR));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.I_V_A));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.ANIMAL));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.LINEAS_ANULADAS));
            cboAgrupar.Properties.Items.Add(new ConfiguracionListado(ConfiguracionListado.CONFIGURACIONES.GRAN_TOTAL));
            cboAgrupar.SelectedIndex = 0; //Personalizado
            cboAgrupar.SelectedIndexChanged += cboAgrupar_SelectedIndexChanged;
        }
        /// <summary>
        /// Cargar la gráfica
        /// </summary>
        private void CargarGrafica()
        {
            // Old series are removed so the chart rebuilds them from SeriesTemplate, with one
            // series for each distinct value of SeriesDataMember.
            chartBarras.Series.Clear();
            // With two or more grouping levels, bars are placed by shop and currency, and the
            // second grouped column splits them into series. For example, grouping by shop and
            // then by NombreVendedor gives one coloured series per seller over each shop bar.
            if (gridViewListado.GroupCount > 1)
            {
                chartBarras.SeriesTemplate.ArgumentDataMember = "NombreTiendaMoneda";
                // The raw Fecha column is never used to split series; FechaGrafica takes its
                // place. In this branch the argument is never Fecha, so the scale below always
                // ends up qualitative.
                if (gridViewListado.GroupedColumns[1].FieldName != "Fecha")
                {
                    chartBarras.SeriesDataMember = gridViewListado.GroupedColumns[1].FieldName;
                }
                else
                {
                    chartBarras.SeriesDataMember = "FechaGrafica";
                }
            }
            else if (gridViewListado.GroupCount == 1)
            {
                // With a single grouping level, the grouped column is both the argument and the
                // series member, so each group value becomes its own series with its own bar.
                chartBarras.SeriesTemplate.ArgumentDataMember = gridViewListado.GroupedColumns[0].FieldName;
                if (!chartBarras.SeriesTemplate.ArgumentDataMember.Equals("Fecha"))
                {
                    chartBarras.SeriesDataMember = chartBarras.SeriesTemplate.ArgumentDataMember;
                }
                else
                {
                    // If the single group is Fecha, the argument stays Fecha and gets a DateTime
                    // scale below, while the series are split by FechaGrafica.
                    chartBarras.SeriesDataMember = "FechaGrafica";
                }
            }
            else
            {
                // Without grouping there is one bar and one series per shop name.
                chartBarras.SeriesTemplate.ArgumentDataMember = "NombreTienda";
                chartBarras.SeriesDataMember = "NombreTienda";
            }
            //Escala de fechas o cualitativa
            if (chartBarras.SeriesTemplate.ArgumentDataMember.Equals("Fecha"))
            {
                chartBarras.SeriesTemplate.ArgumentScaleType = ScaleType.DateTime;
            }
            else
            {
                chartBarras.SeriesTemplate.ArgumentScaleType = ScaleType.Qualitative;
            }
            DevExpress.XtraGrid.Columns.GridColumn colResumen = null;
            // Scanning from the last visible column backwards means the rightmost column that has
            // a summary is the one charted. If no visible column has a summary, the template's
            // summary function and point format are left as they were.
            for (int i = gridViewListado.VisibleColumns.Count - 1; i >= 0; i--)
            {
                 DevExpress.XtraGrid.Columns.GridColumn col = gridViewListado.VisibleColumns[i];
                 if (col.SummaryItem.SummaryType != SummaryItemType.None)
                 {
                     //Última columna visible con resumen
                     colResumen = col;
                     break;
                 }
            }
            if (colResumen != null)
            {
                string campo = colResumen.FieldName;
                // SUM is the default, so Sum and Custom summaries (the amount column uses Custom)
                // both chart as a sum. For a column named Importe with an Average summary the
                // function becomes AVERAGE([Importe]).
                string suma = "SUM([" + campo + "])";
                if (colResumen.SummaryItem.SummaryType == SummaryItemType.Average)
                {
                    suma = "AVERAGE([" + campo + "])";
                }
                else if (colResumen.SummaryItem.SummaryType == SummaryItemType.Count)
                {
                    // COUNT() takes no field, because it counts the records in each point whatever
                    // the column.
                    suma = "COUNT()";
                }
                else if (colResumen.SummaryItem.SummaryType == SummaryItemType.Max)
                {
                    suma = "MAX([" + campo + "])";
                }
                else if (colResumen.SummaryItem.SummaryType == SummaryItemType.Min)
                {
                    suma = "MIN([" + campo + "])";
                }
                chartBarras.SeriesTemplate.SummaryFunction = suma;
                chartBarras.SeriesTemplate.PointOptions.Pattern = "{V}";
                chartBarras.SeriesTemplate.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
                // The check ignores case. For example, a field named PesoNeto shows values with
                // iNumDecimalesPeso decimals, and every other field uses the amount decimals.
                if (campo.ToLower().Contains("peso"))
                {
                    chartBarras.SeriesTemplate.PointOptions.ValueNumericOptions.Precision = iNumDecimalesPeso;
                }
                else
                {
                    chartBarras.SeriesTemplate.PointOptions.ValueNumericOptions.Precision = iNumDecimalesImporte;
                }
            }
            // The label checkbox is centred using only the chart's width. For example, an
            // 800-pixel chart and a 100-pixel checkbox give Left = 350.
            chkVerEtiquetas.Left = (chartBarras.Width - chkVerEtiquetas.Width) / 2;
        }
        /// <summary>
        /// Cargar los disenios que hay en la carpeta del config
        /// </summary>
        /// <param name="disenioSeleccionado">Si hay un diseño seleccionado o recién añadido se marca por defecto</param>
        private void CargarDisenios(string disenioSeleccionado)
        {
            // The design folder is taken from the last design path. After a new design, that path
            // is only the translated word for new and has no folder, so GetDirectoryName gives an
            // empty result and the combo keeps its previous contents.
            string carpetaDisenios = Path.GetDirectoryName(Globales.Config.RutaUltimoDisenioListadoPersonalizado);
            if (!string.IsNullOrEmpty(carpetaDisenios) && Directory.Exists(carpetaDisenios))
            {
                //Cargar los archivos de diseños
                string[] archivosDisenios = Directory.GetFiles(carpetaDisenios, "*.xml", SearchOption.TopDirectoryOnly);
                // Nombre is what the user sees and Ruta is the value. EditValue is therefore
                // matched against full paths, and disenioSeleccionado must be passed exactly as
                // the path that Directory.GetFiles returns.
                DataTable dtDisenios = new DataTable();
                dtDisenios.Columns.Add("Nombre", typeof(string)); //Nombre del archivo
                dtDisenios.Columns.Add("Ruta", typeof(string)); //Ruta del archivo
                foreach (string disenio in archivosDisenios)
                {
                    DataRow drTemp = dtDisenios.NewRow();
                    drTemp["Nombre"] = Path.GetFileNameWithoutExtension(disenio);
                    drTemp["Ruta"] = disenio;
                    dtDisenios.Rows.Add(drTemp);
                }
                //Añadir al listado
                cboDisenios.EditValueChanged -= new System.EventHandler(cboDisenios_EditValueChanged);
                cboDisenios.Properties.ValueMember = "Ruta";
                cboDisenios.Properties.DisplayMember = "Nombre";
                cboDisenios.Properties.DataSource = dtDisenios;
                //Seleccionado el último
                if (string.IsNullOrEmpty(disenioSeleccionado))
                {
                    // A null or empty argument leaves no design selected in the combo, even when
                    // files were found.
                    cboDisenios.EditValue = null;
                }
                else
                {
                    cboDisenios.EditValue = disenioSeleccionado;
                }
                cboDisenios.EditValueChanged += new System.EventHandler(cboDisenios_EditValueChanged);
            }
        }
        /// <summary>
        /// Totalizador de importes
        /// </summary>
        private void CargarSumatorioImporte()
        {
            if (FuncionesGenerales.TodosDecimalesIguales(dsTicketsDetalle.Tables[0]))
            {
                string FormatoTotal = "{0:n}"; int idTienda = 0;
                if (dsTicketsDetalle.Tables[0].Rows.Count > 0)
                {
                    // The currency format comes from the first row's IdTienda alone. For example,
                    // an empty table or an IdTienda that does not parse to a value above zero
                    // keeps the plain "{0:n}" number format.
                    int.TryParse(dsTicketsDetalle.Tables[0].Rows[0]["IdTienda"].ToString(), out idTienda);
                    if (idTienda > 0) FormatoTotal = "{0:" + Formato.Estilos.FormatoMoneda(idTienda) + "}"; 
                }
                // The Custom type makes the grid compute this total in
                // gridViewListado_CustomSummaryCalculate, where the summary item's Tag chooses the
                // accumulator.
                gridViewListado.Columns[IMPORTE].SummaryItem.SummaryType = SummaryItemType.Custom;
                gridViewListado.Columns[IMPORTE].SummaryItem.DisplayFormat = FormatoTotal;
            }
            else
            {
                gridViewListado.Columns[IMPORTE].SummaryItem.SummaryType = SummaryItemType.None;
            }
        }
        /// <summary>
        /// Mostrar el tooltip cuando se abra sobre alguna columna con el texto descriptivo
        /// Tooltip para las cabeceras de grid, cargar los datos de descripción de campos
        /// </summary>
        private void ttc_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips from other controls that share this controller are left untouched.
            if (e.SelectedControl != gridCntrlListado) return;
            ToolTipControlInfo info = null;
            //Get the view at the current mouse position  
            GridView view = gridCntrlListado.GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null) return;
            //Get the view's element information that resides at the current position  
            GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
            //Display a hint for column headers  
            if (hi.InColumn)
            {
                // The tooltip text is a translation looked up by key, for example InfoImporte for
                // the Importe column. The field name is used as the tooltip object, so moving to
                // another header replaces the hint, and the caption is used as its title.
                string _textoTooltip = AccesoMensajes.ObtenerTraduccion("Info" + hi.Column.FieldName);
                info = new ToolTipControlInfo(hi.Column.FieldName, _textoTooltip, hi.Column.Caption);
            }
            //Supply tooltip information if applicable, otherwise preserve default tooltip (if any)
            if (info != null)
                e.Info = info;
        }
        #region Filtros y Formato de LookUpEdits
        /// <summary>
        /// Cargar los datos del listado si los filtros son válidos
        /// </summary>
        private void btnCargarListado_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is loaded, and no message is shown here, when ValidarFiltros returns
                // false.
                if (ValidarFiltros())
                {
                    this.Cursor = Cursors.WaitCursor;
                    CargarListado();
                    this.Cursor = Cursors.Default;
                    //Recargar para limpiar items no necesarios
                    this.Refresh();
                    Application.DoEvents();
                    gridCntrlListado.Select();
                    // After every load, date groups show the day only. This replaces the date and
                    // time pattern that opening a design sets, so the date group format depends on
                    // which of the two actions ran last.
                    sFormatoFechaHora = "dd/MM/yyyy";
                    gridViewListado.Columns[FECHA].GroupFormat.FormatString = sFormatoFechaHora;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Expandir/Contraer todos los grupos
        /// </summary>
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                // Each click goes one level deeper. With three grouping levels: the first click
                // expands level 0 rows, the second expands levels 0 and 1, the third expands
                // everything, and the fourth collapses all groups and resets the counter. With no
                // grouping, every click lands in the collapse branch.
                indiceExpandir = indiceExpandir + 1;
                if (indiceExpandir < gridViewListado.GroupCount)
                {
                    //Expandir los de nivel inferior
                    for (int i = 0; i < gridViewListado.RowCount; i++)
                    {
                        int rowHandle = gridViewListado.GetVisibleRowHandle(i);
                        if (gridViewListado.IsGroupRow(rowHandle))
                        {
                            if (gridViewListado.GetRowLevel(rowHandle) < indiceExpandir)
                                gridViewListado.ExpandGroupRow(rowHandle);
                        }
                    }
                }
                else if (indiceExpandir == gridViewListado.GroupCount)
                {
                    gridViewListado.ExpandAllGroups();
                }
                else
                {
                    gridViewListado.CollapseAllDetails();
                    if (gridViewListado.GroupCount > 0)
                        gridViewListado.CollapseAllGroups();
                    indiceExpandir = 0;
                }
                gridCntrlListado.Refresh();
                gridCntrlListado.Select();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Ver la vista previa del informe
        /// </summary>
        private void btnPrevisualizarInforme_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                // The visible control decides what is previewed: the chart when it is shown,
                // otherwise the grid report built by CrearInforme.
                if (chartBarras.Visible)
                {
                    PrevisualizarGrafica();
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    CrearInforme();
                    // The preview is modal, so the lines after it run only once it closes. The
                    // margins and the three header and footer text slots, which may have been
                    // edited in the preview, are then copied into oListado.config and saved. The
                    // textosSuperiores and textosInferiores arrays must hold at least three
                    // entries each.
                    linkInforme.PrintingSystem.PreviewFormEx.ShowDialog(gridCntrlListado.LookAndFeel);
                    oListado.config.left = linkInforme.Margins.Left;
                    oListado.config.right = linkInforme.Margins.Right;
                    oListado.config.top = linkInforme.Margins.Top;
                    oListado.config.bottom = linkInforme.Margins.Bottom;
                    oListado.config.textosSuperiores[0] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Header.Content[0];
                    oListado.config.textosSuperiores[1] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Header.Content[1];
                    oListado.config.textosSuperiores[2] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Header.Content[2];
                    oListado.config.textosInferiores[0] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Footer.Content[0];
                    oListado.config.textosInferiores[1] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Footer.Content[1];
                    oListado.config.textosInferiores[2] = ((PageHeaderFooter)linkInforme.PageHeaderFooter).Footer.Content[2];
                    oListado.Guardar();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Imprimir el listado
        /// </summary>
        private void btnImprimirListado_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                if (chartBarras.Visible)
                {
                    ImprimirGrafica();
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    CrearInforme();
                    // Printing opens the print dialog directly; unlike the preview, any page
                    // settings are not copied back into oListado.
                    linkInforme.PrintDlg();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Editar los colores de fondo de los estados en la cuadrícula
        /// </summary>
        private void btnColoresListado_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                // The dialog works on the form's shared coloresListados object.
                FrmColoresListados frmColores = new FrmColoresListados(coloresListados);
                // Summaries are recalculated and repainted only when the user confirms; cancelling
                // refreshes nothing.
                if (frmColores.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    //Actualizar los colores al seleccionarse en todos los grupos de resumen
                    gridViewListado.UpdateSummary();
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Salir
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                // The design is saved before closing, so if GuardarDisenio throws, Close is
                // skipped and the form stays open with the error shown.
                GuardarDisenio();
                Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Diseños
        /// <summary>
        /// Crear un nuevo diseño
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // The current design is checked before the stored path is replaced, because the next
            // line discards it.
            ComprobarDisenioGuardado();
            // The stored path becomes a bare translated word rather than a file path. Unless a
            // file with that name exists relative to the working directory, the save button then
            // falls back to Save As.
            Globales.Config.RutaUltimoDisenioListadoPersonalizado = GarbeLor.AccesoMensajes.ObtenerTraduccion("Nuevo");
            Globales.Config.Guardar();
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Nuevo");
            lblTitulo.Invalidate();
            // The grid is reset to the current listing's groups, fields and format only when data
            // has been loaded; otherwise only the title and the stored path change.
            if (dsTicketsDetalle != null && dsTicketsDetalle.Tables.Count > 0)
            {
                //Cargar los grupos y campos y formato como en el listado actual
                InicializarDisenio();
            }
            //Quitar el seleccionado
            cboDisenios.EditValueChanged -= new System.EventHandler(cboDisenios_EditValueChanged);
            cboDisenios.EditValue = null;
            cboDisenios.EditValueChanged += new System.EventHandler(cboDisenios_EditValueChanged);
        }
        /// <summary>
        /// Abrir un diseño de listado en concreto
        /// </summary>
        private void btnAbrir_Click(object sender, EventArgs e)
        {
            ComprobarDisenioGuardado();
            OpenFileDialog ofd = new OpenFileDialog();
            // Open and Save As share the same file filter, so saved designs can be opened again.
            ofd.Filter = filtroCuadroDialogo;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string rutaDisenio = ofd.FileName;
                StreamReader sr = new StreamReader(rutaDisenio);
                try
                {
                string primeraLinea = sr.ReadLine();
                // A file counts as a design only if its first line contains this exact serializer
                // header. Any other file, including an empty one for which ReadLine returns null,
                // is rejected with the ArchivoNoValido message and the current layout is kept.
                if (primeraLinea != null && primeraLinea.Contains("<XtraSerializer version=\"1.0\" application=\"View\">")) //Es un diseño
                {
                    //Cargar diseño y ruta en config
                    gridViewListado.RestoreLayoutFromXml(rutaDisenio, OptionsLayoutBase.FullLayout);
                    Globales.Config.RutaUltimoDisenioListadoPersonalizado = rutaDisenio;
                    lblTitulo.Text = Path.GetFileNameWithoutExtension(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                    lblTitulo.Invalidate();
                    Globales.Config.Guardar();
                    // A design that has just been opened starts as unmodified.
                    disenioModificado = false;
                    //Cargar los diseños en la combo
                    CargarDisenios(rutaDisenio);
                    //Forzar refresco del formato de columnas
                    sFormatoFechaHora = dtpFechaDesde.CurrentFormat;
                    // Opened designs group dates using the culture's short date plus long time
                    // pattern, for example M/d/yyyy h:mm:ss tt under en-US, until the next load
                    // resets it to the day only.
                    sFormatoFechaHora = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
                    gridViewListado.Columns[FECHA].GroupFormat.FormatString = sFormatoFechaHora;
                }
                else
                {
                    CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ArchivoNoValido"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The reader is closed on both branches, after the layout has been read.
                    sr.Close(); sr.Dispose();
                }
            }
        }
        /// <summary>
        /// Guardar el diseño actual en la ruta seleccionada por defecto, -> guardar como
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Saving does nothing until a listing has been loaded.
            if (dsTicketsDetalle != null && dsTicketsDetalle.Tables.Count > 0) //Con listado actual
            {
                // An existing file at the stored path is overwritten without asking; any other
                // path, including the one set by the new button, goes to Save As.
                if (File.Exists(Globales.Config.RutaUltimoDisenioListadoPersonalizado))
                {
                    gridViewListado.SaveLayoutToXml(Globales.Config.RutaUltimoDisenioListadoPersonalizado, OptionsLayoutBase.FullLayout);
                    ActivarEfectoGuardado(btnGuardar);
                }
                else
                {
                    btnGuardarComo_Click(btnGuardarComo, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Guardar como
        /// </summary>
        private void btnGuardarComo_Click(object sender, EventArgs e)
        {
            if (dsTicketsDetalle != null && dsTicketsDetalle.Tables.Count > 0) //Con listado actual
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = filtroCuadroDialogo;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The saved effect starts before the file is written. The stored path and
                    // title are updated first, then the layout is written, and the design list is
                    // rebuilt from the new file's folder with that file selected.
                    ActivarEfectoGuardado(btnGuardarComo);
                    Globales.Config.RutaUltimoDisenioListadoPersonalizado = sfd.FileName;
                    lblTitulo.Text = Path.GetFileNameWithoutExtension(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                    lblTitulo.Invalidate();
                    Globales.Config.Guardar();
                    gridViewListado.SaveLayoutToXml(Globales.Config.RutaUltimoDisenioListadoPersonalizado, OptionsLayoutBase.FullLayout);
                    //Cargar las diseños existentes
                    CargarDisenios(sfd.FileName);
                }
            }
        }
        #endregion
        /// <summary>
        /// Cargar datos iniciales
        /// </summary>
        private void FrmListadoPersonalizado_Load(object sender, EventArgs e)
        {
            try
            {
                // Translations, dates and filters are set up before CargarAgrupaciones, which
                // works from the divisa and decimal settings.
                TraducirPantalla();
                CargarFechas();
                CargarFiltros();
                CargarAgrupaciones();
                //Cargar datos de los estados del listado para los colores
                coloresListados = new ColoresListados();
                coloresListados.Cargar();
                // Opacity is raised to 1 only when the license check for DFS_LST passes; otherwise
                // the form closes. An exception in any earlier step also skips this step.
                if (FuncionesGenerales.EstadoLicencia("DFS_LST", true))
                {
                    this.Opacity = 1;
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Período de fechas
        /// </summary>
        private void dtpFechaDesde_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Date and time changes both go through ActualizarFechaOrigen, so the start of the
                // period is rebuilt from both controls whichever one changed.
                ActualizarFechaOrigen();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Período de horas
        /// </summary>
        private void timeDesde_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ActualizarFechaOrigen();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Limpiar el color del botón usado
        /// </summary>
        private void timerBotonGuardar_Tick(object sender, EventArgs e)
        {
            // botonGuardar identifies which save button shows the saved effect. This tick restores
            // that button's normal image and disables the timer, so the effect runs once each time
            // it is started.
            if (botonGuardar.Equals(btnGuardar))
            {
                btnGuardar.Image = Mantenimientos.Properties.Resources.disk_blue; ;
            }
            else if (botonGuardar.Equals(btnGuardarComo))
            {
                btnGuardarComo.Image = Mantenimientos.Properties.Resources.save_as;
            }
            timerBotonGuardar.Enabled = false;
        }
        /// <summary>
        /// Sumatorios con colores para el fondo
        /// </summary>
        private void gridViewListado_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only valid row handles are painted, so cells drawn for other handles keep their
            // default look.
            if (gridViewListado.IsValidRowHandle(e.RowHandle))
            {
                //Color del estado si no está activa
                int iEstado = 0;
                // An empty state value counts as state 0.
                if (!string.IsNullOrEmpty(gridViewListado.GetRowCellValue(e.RowHandle, ESTADO_LINEA).ToString()))
                {
                    iEstado = Convert.ToInt32(gridViewListado.GetRowCellValue(e.RowHandle, ESTADO_LINEA));
                }
                string numColumna = e.Column.FieldName;
                // Lines in state 1 get a white-to-salmon vertical gradient in every column,
                // whatever list the column belongs to.
                if (iEstado == 1)
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.BackColor2 = Color.LightSalmon;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                }
                else if (e.Column.FieldName.Equals("NumTicket") || e.Column.FieldName.Equals("NombreEmpresa") || e.Column.FieldName.Equals("NombreTienda") ||
                     e.Column.FieldName.Equals("NombreBalanzaMaestra") || e.Column.FieldName.Equals("NombreBalanzaEsclava") || e.Column.FieldName.Equals("Tipo") ||
                     e.Column.FieldName.Equals("IdVendedor") || e.Column.FieldName.Equals("NombreVendedor") || e.Column.FieldName.Equals("IdCliente") ||
                     e.Column.FieldName.Equals("NombreCliente") || e.Column.FieldName.Equals("DNICliente") || e.Column.FieldName.Equals("DireccionCliente") ||
                     e.Column.FieldName.Equals("PoblacionCliente") || e.Column.FieldName.Equals("ProvinciaCliente") || e.Column.FieldName.Equals("CPCliente") ||
                     e.Column.FieldName.Equals("TelefonoCliente") || e.Column.FieldName.Equals("ImporteLineas") || e.Column.FieldName.Equals("PorcDescuento") ||
                     e.Column.FieldName.Equals("ImporteDescuento") || e.Column.FieldName.Equals("ImporteTotal") || e.Column.FieldName.Equals("ImporteTotalSinIVAConDtoL") ||
                     e.Column.FieldName.Equals("ImporteTotalSinIVAConDtoLConDtoTotal") || e.Column.FieldName.Equals("ImporteDtoTotalSinIVA") ||
                     e.Column.FieldName.Equals("ImporteTotalDelIVAConDtoLConDtoTotal") || e.Column.FieldName.Equals("Fecha") || e.Column.FieldName.Equals("Enviado") ||
                     e.Column.FieldName.Equals("NumLineas") || e.Column.FieldName.Equals("CodigoBarras") || e.Column.FieldName.Equals("ImporteEntregado") ||
                     e.Column.FieldName.Equals("ImporteDevuelto") || e.Column.FieldName.Equals("PuntosFidelidad"))
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else
                {
                    e.Appearance.BackColor = Color.LightYellow;
                }
                e.Appearance.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Restar los tickets segun su estado en la cuadrícula
        /// Cantidades o Importes
        /// </summary>
        private void gridViewListado_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // Any active filter text that mentions EstadoLinea makes every row count whatever its
            // state; otherwise only state 0 rows are added. For example, a state 0 row of 2 and a
            // state 1 row of 3 total 2, but 5 when filtering on EstadoLinea. A disabled filter
            // counts as no filter.
            bool FiltroPorEstadoLinea = false;
            if (gridViewListado.ActiveFilterEnabled && gridViewListado.ActiveFilterString != null && gridViewListado.ActiveFilterString.Contains("EstadoLinea")) FiltroPorEstadoLinea = true;
            // The summary item's Tag picks the total: 1 for quantity and 2 for amount. Any other
            // value, including a missing Tag (which Convert.ToInt32 turns into 0), matches no case
            // and leaves TotalValue unset.
            int sumarizacionTipo = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView _gridView = sender as GridView;
            switch (sumarizacionTipo)
            {
                case 1: //Cantidad
                    switch (e.SummaryProcess)
                    {
                        case CustomSummaryProcess.Start:
                            // The accumulator is a form field because Start, Calculate and
                            // Finalize arrive as separate calls. It is reset at Start and read at
                            // Finalize, so each summary calculation begins from zero.
                            dSumCantidad = 0;
                            break;
                        case CustomSummaryProcess.Calculate:
                            int iEstado = 0;
                            if (!string.IsNullOrEmpty(_gridView.GetRowCellValue(e.RowHandle, ESTADO_LINEA).ToString()))
                                iEstado = Convert.ToInt32(_gridView.GetRowCellValue(e.RowHandle, ESTADO_LINEA));
                            if (FiltroPorEstadoLinea || iEstado == 0)
                            {
                                decimal dValorCalculo = 0;
                                // An empty cell adds nothing instead of failing the conversion.
                                if (!string.IsNullOrEmpty(e.FieldValue.ToString()))
                                {
                                    dValorCalculo = Convert.ToDecimal(e.FieldValue);
                                }
                                dSumCantidad = dSumCantidad + dValorCalculo;
                            }
                            break;
                        case CustomSummaryProcess.Finalize:
                            e.TotalValue = dSumCantidad;
                            break;
                    }
                    break;
                case 2: //Importe
                    switch (e.SummaryProcess)
                    {
                        case CustomSummaryProcess.Start:
                            // Amounts use their own field, dSumImporte, so quantity and amount
                            // totals never share a running sum.
                            dSumImporte = 0;
                            break;
                        case CustomSummaryProcess.Calculate:
                            int iEstado = 0;
                            if (!string.IsNullOrEmpty(_gridView.GetRowCellValue(e.RowHandle, ESTADO_LINEA).ToString()))
                                iEstado = Convert.ToInt32(_gridView.GetRowCellValue(e.RowHandle, ESTADO_LINEA));
                            // The same state rule as for quantity applies: without an EstadoLinea
                            // filter, lines in any state other than 0 are left out of the amount
                            // total.
                            if (FiltroPorEstadoLinea || iEstado == 0)
                            {
                                decimal dValorCalculo = 0;
                                if (!string.IsNullOrEmpty(e.FieldValue.ToString()))
                                {
                                    dValorCalculo = Convert.ToDecimal(e.FieldValue);
                                }
                                dSumImporte = dSumImporte + dValorCalculo;
                            }
                            break;
                        case CustomSummaryProcess.Finalize:
                            // The grid displays this total using the format that
                            // CargarSumatorioImporte chose from the first row's shop.
                            e.TotalValue = dSumImporte;
                            break;
                    }
                    break;
            }
        }
    }
}
