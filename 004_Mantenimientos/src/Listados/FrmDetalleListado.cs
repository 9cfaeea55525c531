/*
 * A base window for detail listings that subclasses fill in by overriding its empty virtual hooks
 * for grid setup, data loading, filter loading, cell drawing and chart drawing. On load it styles
 * the date pickers, lays out the grid, chart and filter column, lets the subclass configure the
 * grid, and then either loads the data at once or only fills the filter combos. The Load button
 * checks the dates and each visible combo before loading; after each load and filter change the
 * grid's height is refitted to its rows. Print and the four export buttons all build a fresh
 * composite document of grid plus optional chart, whose report header lists the filter values in
 * use. Static helpers read stores, scales, sellers, articles, sections and payment methods for the
 * current company and turn checked combo items into SQL "and (...)" fragments for the subclasses'
 * queries.
 */
#region Using
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using GarbeLor;
using System.Data.SqlClient;
using SolmeZo;
using System.Data;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Controls;
#endregion Using

namespace Mantenimientos.Listados
{
    /// <summary>
    /// Clase de la ventana base para todos los listados tipo detalle del programa.
    /// </summary>
    public partial class FrmDetalleListado : GarbeLor.OtherControls.Form
    {
        #region Variables
        
        /// <summary>
        /// Shared between cells: CustomColumnDisplayText sets decimales and moneda from the row's
        /// DecimalesPrecio and Moneda columns. When no DataRow is found, they keep the values of
        /// the last amount cell formatted.
        /// </summary>
        private int decimales;
        private string moneda;

        //Pintar o no el recuadro de la cabecera de la impresión
        private bool pintarRectangulo = true;

        //Con filtros o sin filtros
        private bool filtros = true;

        // Con grafica o sin ella
        private bool grafica = true;

        /// <summary>
        /// Shown as the window title in lblTitulo and as the centred page header of every printed
        /// or exported page.
        /// </summary>
        protected string nombreListado = string.Empty;

        /// <summary>
        /// Setting it to true narrows both date pickers to leave room for the hour box plus a 20 px
        /// gap, and shows the hour boxes. For example, a 190 px panel and a 47 px box give a 123 px
        /// picker. Setting it to false only stores the flag; it does not hide the boxes or restore
        /// the widths.
        /// </summary>
        protected bool FechasConHoras
        {
            get { return fechasConHoras; }
            set
            {
                fechasConHoras = value;

                if (fechasConHoras)
                {
                    dtpFechaInicio.Width = pnlFechaInicio.Width - txtHoraDesde.Width - 20;
                    txtHoraDesde.Visible = true;

                    dtpFechaFin.Width = pnlFechaFin.Width - txtHoraHasta.Width - 20;
                    txtHoraHasta.Visible = true;
                }
            }
        }
        /// <summary>
        /// Backing field read directly by ValidarFiltro to choose between date-only and
        /// date-plus-hour comparison.
        /// </summary>
        private bool fechasConHoras;

        #endregion

        #region Constructores

        /// <summary>
        /// Leaves grafica and filtros at true and nombreListado empty, so lblTitulo keeps the text
        /// set by InitializeComponent.
        /// </summary>
        public FrmDetalleListado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// graficaVisible and filtros_ are only stored here. ConfigurarPantalla and RunListado act
        /// on them at Load, so they must be set before the form is shown.
        /// </summary>
        public FrmDetalleListado(string nombreListado_, bool graficaVisible, bool filtros_)
        {
            InitializeComponent();
            nombreListado = nombreListado_;

            grafica = graficaVisible; filtros = filtros_;

            lblTitulo.Text = nombreListado;
            // The group box caption is translated through the message table rather than taken from
            // the designer text.
            gbxFiltros.Text = AccesoMensajes.ObtenerTraduccion("Filtros");
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Closes the listing, first beeping if the configuration asks for it and removing this
        /// window's entry from the parent's navigator combo. The entry is found by this.Tag, so Tag
        /// must be set whenever the form has a frmPrincipal MDI parent.
        /// </summary>
        private void bCancelar_Click(object sender, EventArgs e)
        {
            #region Beeps

            if (Globales.Config.PitidosAplicacion)
            {
                // The configured frequency is converted to Hz for Console.Beep; the duration is a
                // fixed 80 ms.
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }

            #endregion

            // A direct cast: a null MdiParent gives null and skips the combo update, while a
            // parent of another type would throw.
            frmPrincipal principal = ((frmPrincipal)this.MdiParent);

            if (principal != null)
            {
                principal.BorrarElementoComboNavegador(this.Tag.ToString());
            }

            Close();
        }

        /// <summary>
        /// The order matters: the screen layout comes first, then the subclass grid setup, then the
        /// data or filter loading that fills that grid. The whole block is skipped in the designer,
        /// so no queries run there.
        /// </summary>
        private void FrmDetalleListado_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Cursor = Cursors.WaitCursor;

                ConfigurarPantalla();

                ConfigurarGrid();

                RunListado();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each print builds a new document from the current grid and chart state, then shows the
        /// print dialog for it.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            var printer = GenerarInforme();

            //Muestra el diálogo de impresión
            printer.PrintDlg();
        }

        /// <summary>
        /// Acts as a toggle: a second click while the menu is open just hides it. Otherwise the
        /// menu slides open next to the Export button.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (pnlMenuExportar.Visible)
            {
                pnlMenuExportar.Hide();

                return;
            }

            // The button's location is relative to the flow panel, so it goes to screen
            // coordinates and then back to form client coordinates. Adding Width - 1 places the
            // menu flush against the button's right edge.
            Point point = fLPBotoneraPrincipal.PointToScreen(btnExportar.Location);
            Point location = this.PointToClient(point);
            location.X = location.X + btnExportar.Width - 1;
            location.Y += 1;

            pnlMenuExportar.Location = location;

            // The designer size is kept as the animation target before the panel is shrunk.
            int ancho = pnlMenuExportar.Width;
            int alto = pnlMenuExportar.Height;

            // The panel starts as a collapsed 0 x 8 strip, so the widening and then heightening
            // steps are visible from nothing.
            pnlMenuExportar.Size = new Size(0, 8);
            pnlMenuExportar.Show();

            // Grows the width in 16 px steps, then the height from 8 in 16 px steps. Refresh plus
            // DoEvents repaints each step on the UI thread, and Sleep(1) only paces the loop.
            for (int i = 0; i <= ancho; i += 16)
            {
                pnlMenuExportar.Width = i;
                pnlMenuExportar.Refresh();
                Thread.Sleep(1);
                Application.DoEvents();
            }

            for (int i = 8; i <= alto; i += 16)
            {
                pnlMenuExportar.Height = i;
                pnlMenuExportar.Refresh();
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Each export hides the menu first so it is not left open. It then builds the same
        /// document as printing and passes its PrintingSystem to the shared export routine with the
        /// chosen format.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            pnlMenuExportar.Hide();
            var printer = GenerarInforme();

            FuncionesComunes.ExportarListado(printer.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.PDF);
        }

        /// <summary>
        /// The grey header frame is turned off only while the XLS document is built and exported,
        /// so the spreadsheet gets the filter lines without the drawn rectangle. The flag goes back
        /// to true afterwards for print and the other formats.
        /// </summary>
        private void btnXls_Click(object sender, EventArgs e)
        {
            pintarRectangulo = false;
            pnlMenuExportar.Hide();
            var printer = GenerarInforme();

            FuncionesComunes.ExportarListado(printer.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.XLS);
            pintarRectangulo = true;
        }

        private void btnRtf_Click(object sender, EventArgs e)
        {
            pnlMenuExportar.Hide();
            var printer = GenerarInforme();

            FuncionesComunes.ExportarListado(printer.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.RTF);
        }

        private void btnTxt_Click(object sender, EventArgs e)
        {
            pnlMenuExportar.Hide();
            var printer = GenerarInforme();

            FuncionesComunes.ExportarListado(printer.PrintingSystem, FuncionesComunes.FORMATO_EXPORTACION.TXT);
        }

        /// <summary>
        /// Forwards every cell paint to the virtual hook, so subclasses can colour cells without
        /// wiring the event themselves.
        /// </summary>
        private void grvDatos_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            CustomDrawCell(e);
        }

        /// <summary>
        /// Shared by all four filter combos. A null or empty value shows the translated "Vacio"
        /// text. When the number of separator-split values equals the item count, it shows the
        /// translated "all" text. For example, three items with all three checked give 3 parts and
        /// show "all", while two checked keep the default list text.
        /// </summary>
        private void cbo_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            /* Lógica para la traducción del texto mostrado en el combo */

            if (!DesignMode)
            {
                if (e.Value != null)
                {
                    if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                    {
                        e.DisplayText = AccesoMensajes.ObtenerTraduccion("Vacio");
                    }
                    else
                    {
                        //Verifico si ha cogido todos los elementos
                        if (e.Value.ToString().Split((sender as CheckedComboBoxEdit).Properties.SeparatorChar).Length ==
                            (sender as CheckedComboBoxEdit).Properties.Items.Count)
                        {
                            e.DisplayText = AccesoMensajes.ObtenerTraduccion("frmFiltroTodos");
                        }
                    }
                }
                else
                {
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("Vacio");
                }
            }
        }
        
        /// <summary>
        /// Runs while the composite document is built and adds nothing when the form has no
        /// filters. Each visible filter adds one measured text line: the date range first, then
        /// combos 1 to 4, each below the last. Afterwards a grey frame is drawn around the whole
        /// block, followed by an invisible spacer.
        /// </summary>
        private void linkInforme_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            // Si hay filtros

            if (filtros)
            {
                //Contendrá los valores de los parámetros del listado   
                RectangleF areaImpresion = new RectangleF(0, 5, 0, 0);

                // areaImpresion works as a cursor: its Y is where the next line starts, and its
                // width and height are reset to the measured size of each text.
                SizeF sizeFiltrosbrick = SizeF.Empty;
                // Every filter line is measured and drawn in bold 10 pt Tahoma, so measurements
                // match the drawn text.
                e.Graph.Font = new Font("Tahoma",10.0f, FontStyle.Bold);

                //Título fechas        

                if (pnlFechaInicio.Visible)
                {
                    // The dates use the current thread culture's short pattern, so the printed
                    // range follows the regional settings rather than a fixed format.
                    string sShortDatePattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    string sTextoBrickFiltro = AccesoMensajes.ObtenerTraduccion("columnLFecha") + ": " + dtpFechaInicio.Value.ToString(sShortDatePattern) + " - " + dtpFechaFin.Value.ToString(sShortDatePattern);
                    sizeFiltrosbrick = e.Graph.MeasureString(sTextoBrickFiltro);
                    areaImpresion = new RectangleF(areaImpresion.X, areaImpresion.Y, sizeFiltrosbrick.Width, sizeFiltrosbrick.Height);
                    e.Graph.DrawString(sTextoBrickFiltro, Color.Black, areaImpresion, DevExpress.XtraPrinting.BorderSide.None);

                    // Here Y grows by the whole Bottom rather than by a gap. For example, Y = 5
                    // and a 16-unit line give Bottom 21, so the next line starts at Y = 26.
                    areaImpresion.Y += areaImpresion.Bottom;
                }
                               
                  
                if (pnlFiltro1.Visible)
                {
                    // The printed line pairs the filter's label caption with the combo's current
                    // text.
                    string sTextoBrickFiltro = lblFiltro1.Text + ": " + cboFiltro1.Text;
                    sizeFiltrosbrick = e.Graph.MeasureString(sTextoBrickFiltro);
                    areaImpresion = new RectangleF(areaImpresion.X, areaImpresion.Y, sizeFiltrosbrick.Width, sizeFiltrosbrick.Height);
                    e.Graph.DrawString(sTextoBrickFiltro, Color.Black, areaImpresion, DevExpress.XtraPrinting.BorderSide.None);

                    // The next line starts 5 units below this one's bottom edge.
                    areaImpresion.Y = areaImpresion.Bottom + 5;
                }                

                if (pnlFiltro2.Visible)
                {
                    string sTextoBrickFiltro = lblFiltro2.Text + ": " + cboFiltro2.Text;
                    sizeFiltrosbrick = e.Graph.MeasureString(sTextoBrickFiltro);
                    areaImpresion = new RectangleF(areaImpresion.X, areaImpresion.Y, sizeFiltrosbrick.Width, sizeFiltrosbrick.Height);
                    e.Graph.DrawString(sTextoBrickFiltro, Color.Black, areaImpresion, DevExpress.XtraPrinting.BorderSide.None);

                    areaImpresion.Y = areaImpresion.Bottom + 5;
                }
                if (pnlFiltro3.Visible)
                {
                    string sTextoBrickFiltro = lblFiltro3.Text + ": " + cboFiltro3.Text;
                    sizeFiltrosbrick = e.Graph.MeasureString(sTextoBrickFiltro);
                    areaImpresion = new RectangleF(areaImpresion.X, areaImpresion.Y, sizeFiltrosbrick.Width, sizeFiltrosbrick.Height);
                    e.Graph.DrawString(sTextoBrickFiltro, Color.Black, areaImpresion, DevExpress.XtraPrinting.BorderSide.None);

                    areaImpresion.Y = areaImpresion.Bottom + 5;
                }
                if (pnlFiltro4.Visible)
                {
                    string sTextoBrickFiltro = lblFiltro4.Text + ": " + cboFiltro4.Text;
                    sizeFiltrosbrick = e.Graph.MeasureString(sTextoBrickFiltro);
                    areaImpresion = new RectangleF(areaImpresion.X, areaImpresion.Y, sizeFiltrosbrick.Width, sizeFiltrosbrick.Height);
                    e.Graph.DrawString(sTextoBrickFiltro, Color.Black, areaImpresion, DevExpress.XtraPrinting.BorderSide.None);

                    areaImpresion.Y = areaImpresion.Bottom + 5;
                }               
 

                // The frame spans the usable page width minus 1, from the top to the final cursor
                // Y, so it encloses every line drawn above. It is skipped during the XLS export.
                if (pintarRectangulo)
                {
                    e.Graph.DrawRect(
                        new RectangleF(0, 0, e.Graph.PrintingSystem.PageSettings.UsablePageSizeInPixels.Width - 1, areaImpresion.Y),
                        DevExpress.XtraPrinting.BorderSide.All, Color.Transparent, Color.Gray);

                    // A transparent 10 x 5 brick below the frame adds space between the header and
                    // the grid.
                    e.Graph.DrawRect(new RectangleF(0, areaImpresion.Y, 10, 5), DevExpress.XtraPrinting.BorderSide.None, Color.Transparent, Color.Transparent);
                }
            }
        }

        /// <summary>
        /// Reloads with the current state and without ValidarFiltro. ConfigurarPantalla only shows
        /// this button on forms without filters.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            CargarListado();
        }        

        /// <summary>
        /// Nothing loads unless the dates and visible combos pass validation. Print, Export and
        /// Refresh start disabled and are enabled only after the first successful load, so there is
        /// always data to print.
        /// </summary>
        private void btnCargar_Click(object sender, EventArgs e)
        {
            if (ValidarFiltro())
            {
                CargarListado();

                btnImprimir.Enabled = true;
                btnExportar.Enabled = true;
                btnRefrescar.Enabled = true;

                grvDatos.Focus();
            }
        }

        /// <summary>
        /// Flips the grid/chart arrangement and shows the icon of the other layout. The grid height
        /// is then refitted because the panel size has changed.
        /// </summary>
        private void btnCambiarPosGrafica_Click(object sender, EventArgs e)
        {
            if (splitContainer.Horizontal)
            {
                splitContainer.Horizontal = false;
                btnCambiarPosGrafica.Image = Mantenimientos.Properties.Resources.split_hor;
            }
            else
            {
                splitContainer.Horizontal = true;
                btnCambiarPosGrafica.Image = Mantenimientos.Properties.Resources.split_ver;
            }

            OnSpliterPositionChanged();
        }

        /// <summary>
        /// Each button's Tag holds a message key, and its translation is shown as a hint at the
        /// mouse position while the pointer moves over it.
        /// </summary>
        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            string texto = AccesoMensajes.ObtenerTraduccion(Convert.ToString((sender as Control).Tag));

            toolTipController.ShowHint(texto, Control.MousePosition);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        /// <summary>
        /// Keyboard navigation for master/detail and grouped rows, ignored when no valid row has
        /// focus. Right expands and Left collapses a master row, while Enter toggles either a
        /// master row or a group row.
        /// </summary>
        private void grvDatos_KeyDown(object sender, KeyEventArgs e)
        {
            if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle))
            {
                if (e.KeyCode == Keys.Right)
                {
                    if (grvDatos.CanExpandMasterRow(grvDatos.FocusedRowHandle))
                    {
                        grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle);
                    }
                }

                else if (e.KeyCode == Keys.Left)
                {
                    if (grvDatos.CanExpandMasterRow(grvDatos.FocusedRowHandle))
                    {
                        grvDatos.CollapseMasterRow(grvDatos.FocusedRowHandle);
                    }
                }

                else if (e.KeyCode == Keys.Return)
                {
                    if (grvDatos.IsMasterRow(grvDatos.FocusedRowHandle))
                    {
                        if (grvDatos.GetMasterRowExpanded(grvDatos.FocusedRowHandle))
                        {
                            grvDatos.CollapseMasterRow(grvDatos.FocusedRowHandle);
                        }
                        else
                        {
                            grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle);
                        }
                    }
                    else if (grvDatos.IsGroupRow(grvDatos.FocusedRowHandle))
                    {
                        if (grvDatos.GetRowExpanded(grvDatos.FocusedRowHandle))
                        {
                            grvDatos.CollapseGroupRow(grvDatos.FocusedRowHandle);
                        }
                        else
                        {
                            grvDatos.ExpandGroupRow(grvDatos.FocusedRowHandle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The height is refitted only when the splitter moves in the non-horizontal arrangement.
        /// </summary>
        private void splitContainer_SplitterMoved(object sender, EventArgs e)
        {
            if (!splitContainer.Horizontal)
            {
                OnSpliterPositionChanged();
            }
        }

        /// <summary>
        /// Rewrites display text only. Under Persian culture, any column whose field name contains
        /// "Fecha" shows the converted date in the start picker's format plus " HH:mm:ss". The time
        /// part is dropped when the column is grouped. Columns whose names contain "Importe" or
        /// "Precio" are formatted as currency using the row's own decimals and currency.
        /// </summary>
        private void grvDatos_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
           
                if (e.Column.FieldName.Contains("Fecha"))
                {
                    if (FuncionesGenerales.CulturaPersa)
                    {
                        string format = " HH:mm:ss";

                        // A GroupIndex of 0 or more means the column is grouped, so group headers
                        // show the date alone.
                        if (e.Column.GroupIndex >= 0)
                        {
                            format = string.Empty;
                        }

                        e.DisplayText = FuncionesGenerales.PersianDateTime.ConvertToFarsi((DateTime)e.Value, dtpFechaInicio.CurrentFormat + format);
                    }
                }
                else if (e.Column.FieldName.Contains("Importe") || e.Column.FieldName.Contains("Precio"))
                {
                    // Decimals and currency are read per row, so rows in different currencies each
                    // keep their own format.
                    DataRow fila = grvDatos.GetDataRow(grvDatos.GetRowHandle(e.ListSourceRowIndex));

                    if (fila != null)
                    {
                        decimales = Convert.ToInt16(fila["DecimalesPrecio"].ToString());
                        moneda = fila["Moneda"].ToString();
                    }

                    // valorPrecio ends up either as the parsed decimal or as an empty string. The
                    // IsNullOrEmpty test below uses that to tell the two apart.
                    object valorPrecio = 0;
                    decimal valorNumerico;

                    // Convert.ToString gives an empty string for null, which fails to parse, so
                    // missing or non-numeric amounts show as blank.
                    if (!decimal.TryParse(Convert.ToString(e.Value), out valorNumerico))
                    {
                        valorPrecio = string.Empty;
                    }
                    else
                    {
                        valorPrecio = valorNumerico;
                    }

                    // For example, a value of 12.5 on a row with DecimalesPrecio 2 is printed with
                    // the format string FormatoMoneda returns for 2 decimals and that row's
                    // currency.
                    string formato = Formato.Estilos.FormatoMoneda(decimales, moneda);

                    string valorFormateado = string.Empty;

                    if (!string.IsNullOrEmpty(Convert.ToString(valorPrecio)))
                    {
                        valorFormateado =  ((decimal)valorPrecio).ToString(formato);
                    }

                    e.DisplayText = valorFormateado;
                }            
        }

        /// <summary>
        /// Relabels group headers in two passes. First, when the text before the last ':' contains
        /// "Total", the last part is reformatted as currency and the parts are joined back with
        /// ':'. Then, when chkFiltro6 is the checked company option, the first '|' segment is
        /// replaced by the translated company label.
        /// </summary>
        private void grvDatos_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            string textoGrupo = ((GridGroupRowInfo)((CustomDrawObjectEventArgs)e).Info).GroupText;

            string[] textosGrupo = textoGrupo.Split(':');

            if (textosGrupo[textosGrupo.Length - 2].Contains("Total"))
            {
                try
                {
                    // Convert.ToDecimal uses the current culture. A non-numeric total raises
                    // FormatException before textoGrupo is changed, so that header keeps its
                    // original text.
                    decimal valor = Convert.ToDecimal(textosGrupo[textosGrupo.Length - 1]);

                    DataRow fil = grvDatos.GetDataRow(grvDatos.GetDataRowHandleByGroupRowHandle(e.RowHandle));
                    string formato = Formato.Estilos.FormatoMoneda((int)Convert.ToInt16(fil["DecimalesPrecio"].ToString()), fil["Moneda"].ToString());

                    // For example, parts [" Tienda 1 ", " Total", " 1234.5"] keep their first two
                    // parts, and the last becomes a space plus 1234.5 in the row's currency
                    // format.
                    textosGrupo[textosGrupo.Length - 1] = " " + valor.ToString(formato);

                    textoGrupo = "";

                    foreach (string s in textosGrupo)
                    {
                        textoGrupo += s + ":";
                    }

                    // Drops the trailing ':' that the join loop appended after the last part.
                    textoGrupo = textoGrupo.Substring(0, textoGrupo.Length - 1);
                }
                catch (FormatException)
                {
                    // Se ha seleccionado grupo por lineas de ticket
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                ((GridGroupRowInfo)((CustomDrawObjectEventArgs)e).Info).GroupText = textoGrupo;
            }

            // Both conditions are required: the checkbox caption must match the translated company
            // word and it must be checked.
            if (chkFiltro6.Text.Equals(AccesoMensajes.ObtenerTraduccion("Empresa")) && chkFiltro6.Checked)
            {
                // This works on the text left by the total pass above. For example, "Tienda 3 |
                // Total: 10" becomes "Empresa | Total: 10".
                textosGrupo = textoGrupo.Split('|');

                textosGrupo[0] = AccesoMensajes.ObtenerTraduccion("Empresa") + " ";

                textoGrupo = "";

                foreach (string s in textosGrupo)
                {
                    textoGrupo += s + "|";
                }

                // Drops the trailing '|' that the join loop appended.
                textoGrupo = textoGrupo.Substring(0, textoGrupo.Length - 1);

                ((GridGroupRowInfo)((CustomDrawObjectEventArgs)e).Info).GroupText = textoGrupo;
            }
        }

        /// <summary>
        /// The chart events are forwarded to virtual hooks, which do nothing unless a subclass
        /// overrides them.
        /// </summary>
        private void chartControl1_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            chartControl1CustomDrawSeriesPoint(e);
        }

        private void chartControl1_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            chartControl1CustomDrawAxisLabel(e);
        }

        /// <summary>
        /// Filtering changes the visible row count, so the grid height is refitted.
        /// </summary>
        private void grvDatos_ColumnFilterChanged(object sender, EventArgs e)
        {
            CalcularAltoListado();
        }

        /// <summary>
        /// Checking chkFiltro6 disables the first two filter combos, and unchecking it enables them
        /// again.
        /// </summary>
        private void chkFiltro6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFiltro6.Checked)
            {
                cboFiltro1.Enabled = false;
                cboFiltro2.Enabled = false;
            }
            else
            {
                cboFiltro1.Enabled = true;
                cboFiltro2.Enabled = true;
            }
        }

        #endregion Eventos

        #region Métodos

        /// <summary>
        /// Called once on Load after ConfigurarPantalla and before any data or filter loading, so
        /// subclasses can add columns here.
        /// </summary>
        protected virtual void ConfigurarGrid()
        { }

        /// <summary>
        /// Fills the grid and chart. It runs on Load for forms without filters, on the Load button
        /// after validation, and on Refresh.
        /// </summary>
        protected virtual void CargarListado()
        { }

        /// <summary>
        /// Fills the filter combos on Load for forms with filters; the data itself waits for the
        /// Load button.
        /// </summary>
        protected virtual void CargarFiltros()
        { }

        protected virtual void CustomDrawCell(RowCellCustomDrawEventArgs info)
        { }
                
        /// <summary>
        /// Sizes the grid to its content. The height is the column header plus RowCount rows of
        /// RowHeight + 1, plus the footer and 7 px, or 30 px when a column filter is active. With
        /// the designer values and 10 rows: 20 + 10 x 21 + 28 + 7 = 265 px. The result is capped at
        /// Panel1's height.
        /// </summary>
        protected virtual void CalcularAltoListado()
        {
            int heightGrid = 0;

            if (grvDatos.Columns.View.ActiveFilter.IsEmpty)
            {
                heightGrid = grvDatos.ColumnPanelRowHeight + grvDatos.RowCount * (grvDatos.RowHeight + 1) + grvDatos.FooterPanelHeight + 7;
            }
            else
            {
                heightGrid = grvDatos.ColumnPanelRowHeight + grvDatos.RowCount * (grvDatos.RowHeight + 1) + grvDatos.FooterPanelHeight + 30;
            }

            // The docked width is saved first because undocking lets the grid keep its own size,
            // and the width is restored afterwards.
            int width = grdDatos.Width;

            //Sino quito el dock se coge el alto del panel
            grdDatos.Dock = DockStyle.None;

            if (heightGrid > splitContainer.Panel1.Height)
            {
                grdDatos.Height = splitContainer.Panel1.Height;
            }
            else
            {
                grdDatos.Height = heightGrid;
            }

            grdDatos.Width = width;

            // With Top | Left | Right the grid still stretches sideways with the panel but keeps
            // the computed height.
            grdDatos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Uses Columns[0], so it should only be called once the grid has at least one column, for
        /// example from a subclass's ConfigurarGrid.
        /// </summary>
        protected virtual void PintarPrimeraColumnaDeOtroColor()
        {
            //Pintamos el código de un color suave
            grvDatos.Columns[0].AppearanceCell.BackColor = Color.AliceBlue;

            //Fijamos el código para que no se mueva si quita o mete columnas
            grvDatos.Columns[0].Fixed = FixedStyle.Left;

            //Ponemos una rayita  entre el código y la siguiente columna
            grvDatos.FixedLineWidth = 2;
        }

        /// <summary>
        /// Applies the Black skin, a combo-style drop-down button, a 10 pt font and a 25 px height
        /// to both date pickers. It shows the chart panel and its layout button only when grafica
        /// is set. Without filters, the filter column shrinks to zero width and Load is hidden;
        /// with filters, Refresh is hidden. Forms wider than 1024 px start with the horizontal
        /// arrangement.
        /// </summary>
        protected virtual void ConfigurarPantalla()
        {
            //Configuración dtp
            dtpFechaInicio.ButtonEdit.Properties.LookAndFeel.UseWindowsXPTheme = false;
            dtpFechaInicio.ButtonEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            dtpFechaInicio.ButtonEdit.Properties.LookAndFeel.SkinName = "Black";
            dtpFechaInicio.ButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo;
            dtpFechaInicio.ButtonEdit.Properties.Buttons[0].Image = Properties.Resources.flecha_down;
            dtpFechaInicio.ButtonEdit.Font = new Font("Tahoma", 10.0f, FontStyle.Regular);
            dtpFechaInicio.Height = 25;

            dtpFechaFin.ButtonEdit.Properties.LookAndFeel.UseWindowsXPTheme = false;
            dtpFechaFin.ButtonEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            dtpFechaFin.ButtonEdit.Properties.LookAndFeel.SkinName = "Black";
            dtpFechaFin.ButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo;
            dtpFechaFin.ButtonEdit.Properties.Buttons[0].Image = Properties.Resources.flecha_down;
            dtpFechaFin.ButtonEdit.Font = new Font("Tahoma", 10.0f, FontStyle.Regular);
            dtpFechaFin.Height = 25;

            // Grafica
            if (grafica)
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Both;
                btnCambiarPosGrafica.Visible = true;
            }
            else
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;

                btnCambiarPosGrafica.Visible = false;
            }

            // Filtros
            if (!filtros)
            {
                // Column 0 of the table holds the filter group box, and setting its absolute width
                // to 0 gives the whole width to the grid and chart.
                tableLayoutPanel1.ColumnStyles[0].Width = 0;

                btnCargar.Visible = false;
            }
            else
            {
                btnRefrescar.Visible = false;
            }

            // This uses the form width at Load time.
            if (Width > 1024)
            {
                splitContainer.Horizontal = true;
                btnCambiarPosGrafica.Image = Mantenimientos.Properties.Resources.split_ver;
            }
            else
            {
                splitContainer.Horizontal = false;
                btnCambiarPosGrafica.Image = Mantenimientos.Properties.Resources.split_hor;
            }
        }

        /// <summary>
        /// Called after every layout toggle and after splitter moves in the non-horizontal
        /// arrangement. Overrides that also resize the chart should keep the base height refit.
        /// </summary>
        protected virtual void OnSpliterPositionChanged()
        {
            CalcularAltoListado();
        }

        /// <summary>
        /// Returns false after showing a message at the first failure. It checks the date order
        /// first, then visible combos 1 to 4 in turn, opening the popup of the failing combo.
        /// </summary>
        protected virtual bool ValidarFiltro()
        {
            DateTime fechaInicio;
            DateTime fechaFin;

            // Without hours, only the dates are compared, so the same day for start and end
            // passes. With hours, "HH:mm" is split by position: "08:30" gives Substring(0,2) = 8
            // and Substring(3,2) = 30.
            if (!fechasConHoras)
            {
                fechaInicio = new DateTime(
                                    dtpFechaInicio.Value.Year, dtpFechaInicio.Value.Month, dtpFechaInicio.Value.Day);

                fechaFin = new DateTime(
                                    dtpFechaFin.Value.Year, dtpFechaFin.Value.Month, dtpFechaFin.Value.Day);
            }
            else
            {
                fechaInicio = new DateTime(
                                    dtpFechaInicio.Value.Year, dtpFechaInicio.Value.Month, dtpFechaInicio.Value.Day,
                                    Convert.ToInt16(txtHoraDesde.Text.Substring(0, 2)), Convert.ToInt16(txtHoraDesde.Text.Substring(3, 2)),
                                    0);

                fechaFin = new DateTime(
                                    dtpFechaFin.Value.Year, dtpFechaFin.Value.Month, dtpFechaFin.Value.Day,
                                    Convert.ToInt16(txtHoraHasta.Text.Substring(0, 2)), Convert.ToInt16(txtHoraHasta.Text.Substring(3, 2)),
                                    0);
            }

            //Validaciones de negocio
            if (fechaInicio > fechaFin)
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_articulo_FechaErronea"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // A combo fails when its EditValue split on the separator has no non-empty entries.
            // RemoveEmptyEntries makes an empty value count as zero selections.
            if (pnlFiltro1.Visible && cboFiltro1.EditValue.ToString().Split(new char[] { cboFiltro1.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                CustomMessageBox.Show(ObtenerMensajeFiltro1(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                cboFiltro1.ShowPopup();

                return false;
            }
            if (pnlFiltro2.Visible && cboFiltro2.EditValue.ToString().Split(new char[] { cboFiltro2.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                CustomMessageBox.Show(ObtenerMensajeFiltro2(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                cboFiltro2.ShowPopup();

                return false;
            }
            if (pnlFiltro3.Visible && cboFiltro3.EditValue.ToString().Split(new char[] { cboFiltro3.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                CustomMessageBox.Show(ObtenerMensajeFiltro3(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                cboFiltro3.ShowPopup();

                return false;
            }
            if (pnlFiltro4.Visible && cboFiltro4.EditValue.ToString().Split(new char[] { cboFiltro4.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                CustomMessageBox.Show(ObtenerMensajeFiltro4(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                cboFiltro4.ShowPopup();

                return false;
            }

            return true;
        }

        /// <summary>
        /// These messages are virtual, so a subclass that reuses a combo for another kind of item
        /// can change the prompt.
        /// </summary>
        protected virtual string ObtenerMensajeFiltro1()
        {
            return AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunaTienda");
        }

        protected virtual string ObtenerMensajeFiltro2()
        {
            return AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza");
        }

        protected virtual string ObtenerMensajeFiltro3()
        {
            return AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunVendedor");
        }

        protected virtual string ObtenerMensajeFiltro4()
        {
            return AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunArticulo");
        }

        protected virtual void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
        { }

        protected virtual void chartControl1CustomDrawAxisLabel(CustomDrawAxisLabelEventArgs e)
        { }

        /// <summary>
        /// Método generador del informe a partir del Grid
        /// </summary>
        private DevExpress.XtraPrintingLinks.CompositeLink GenerarInforme()
        {
            // Each call builds a new A4 printing system. The grid link is always added, and the
            // chart link is added only when grafica is true.
            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.PageSettings.PaperKind = PaperKind.A4;

            PrintableComponentLink printableComponentLinkGrid = new PrintableComponentLink(printingSystem);
            printableComponentLinkGrid.Component = grdDatos;

            PrintableComponentLink printableComponentLinkGrafica = new PrintableComponentLink(printingSystem);
            
            if (grafica)
            {
                printableComponentLinkGrafica.Component = chartControl1;
            }

            //Composite link que acumulará los dos componentes de la impresión
            CompositeLink compositeInforme = new CompositeLink(printingSystem);
            compositeInforme.PrintingSystem.PageSettings.PaperKind = PaperKind.A4;

            PrintDocument documento = new PrintDocument();
            // A new PrintDocument gives the default printer's default margins, which become the
            // composite's margins.
            compositeInforme.Margins = documento.PrinterSettings.DefaultPageSettings.Margins;

            //Añado las líneas de cabecera y pie
            compositeInforme.PageHeaderFooter = new PageHeaderFooter(
                                    new PageHeaderArea(new string[] { string.Empty, nombreListado, string.Empty }, new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))), BrickAlignment.Center),
                                    new PageFooterArea(new string[] { "[Date Printed]", string.Empty, "[Page # of Pages #]" }, new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), BrickAlignment.Center));

            //Evento para pintar los filtros introducidos en la cabeceras
            compositeInforme.CreateReportHeaderArea += new CreateAreaEventHandler(linkInforme_CreateReportHeaderArea);

            //Añado las lineas al composite
            compositeInforme.Links.Add(printableComponentLinkGrid);

            // The grid is added first, so in the document the chart follows the grid.
            if (grafica)
            {
                compositeInforme.Links.Add(printableComponentLinkGrafica);
            }
            
            //Preparo el composite
            compositeInforme.CreateDocument();

            // CreateDocument has already run, which also fired the report header handler. Callers
            // can print or export the returned composite's PrintingSystem at once.
            return compositeInforme;
        }

        /// <summary>
        /// Forms without filters load their data at once. Forms with filters only fill the combos
        /// and wait for the user to press Load.
        /// </summary>
        public void RunListado()
        {
            if (!filtros)
            {
                CargarListado();
                return;
            }

            CargarFiltros();
        }

        /// <summary>
        /// Devuelve un DataTable con los datos de todas las tiendas.
        /// </summary>
        /// <returns>Devuelve un DataTable con los datos de todas las tiendas.</returns>
        public static DataTable ObtenerTiendas()
        {
            // The display column joins the id and the name, for example id 3 named Centro shows
            // "3-Centro". Rows are limited to the current company.
            string sQuery = "select IdTienda, CONCAT(CAST(IdTienda AS CHAR CHARACTER SET utf8),'-',Nombre) as Nombre from dat_tienda where IdEmpresa = " + Globales.IdEmpresa;

            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0]; ;
        }

        /// <summary>
        /// Lists the scales of the stores checked in cboTiendas. Each row's IdBalanza value is
        /// itself a SQL condition built from campoTienda and campoBalanza, for example "IdTienda =
        /// 2 and IdBalanza = 5", so ObtenerFiltroRedBalanzas can OR the checked values directly.
        /// The query is limited by store only when some but not all stores are checked.
        /// </summary>
        public static DataTable ObtenerBalanzas(CheckedComboBoxEdit cboTiendas, string campoTienda, string campoBalanza)
        {
            List<int> listaTiendas = new List<int>();

            bool todos = true;
            bool ninguno = true;

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in cboTiendas.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    listaTiendas.Add((int)item.Value);
                    ninguno = false;
                }
                else
                {
                    todos = false;
                }
            }

            string sQuery = "select CONCAT(CONCAT('" + campoTienda + " = ', IdTienda), ' and " + campoBalanza + " = ',IdBalanza) as IdBalanza, CONCAT(CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', Nombre) as Nombre from dat_balanza where IdEmpresa = " + Globales.IdEmpresa;

            if (!todos && !ninguno)
            {
                sQuery += " and (";

                foreach (int i in listaTiendas)
                {
                    sQuery += "IdTienda = " + i + " or ";
                }

                // Cuts the trailing " or " of exactly 4 characters, for example "IdTienda = 1 or
                // IdTienda = 4 or " becomes "IdTienda = 1 or IdTienda = 4".
                sQuery = sQuery.Remove(sQuery.Length - 4, 4);

                sQuery += ")";
            }

            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];

            // With no store checked, the rows are removed but the columns stay, so the scale combo
            // can still bind to an empty table.
            if (ninguno)
            {
                // Si no hay ninguna tienda seleccionada eliminamos todos los datos

                dt.Clear();
            }

            return dt;
        }

        /// <summary>
        /// Same id-name display pattern as the stores, for sellers of the current company.
        /// </summary>
        public static DataTable ObtenerVendedores()
        {
            string sQuery = "select IdVendedor, CONCAT(CAST(IdVendedor  AS CHAR CHARACTER SET utf8), '-', Nombre) as Nombre from dat_vendedor where IdEmpresa = " + Globales.IdEmpresa;

            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
        }

        /// <summary>
        /// Articles use their Descripcion column in the id-name display text.
        /// </summary>
        public static DataTable ObtenerArticulos()
        {
            string sQuery = "select IdArticulo, CONCAT(CAST(IdArticulo AS CHAR CHARACTER SET utf8), '-', Descripcion) as Descripcion from dat_articulo where IdEmpresa = " + Globales.IdEmpresa;

            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
        }

        /// <summary>
        /// Sections are listed with the same id-name display pattern.
        /// </summary>
        public static DataTable ObtenerSecciones()
        {
            string sQuery = "select IdSeccion, CONCAT(CAST(IdSeccion AS CHAR CHARACTER SET utf8),'-',NombreSeccion) as Nombre from dat_seccion where IdEmpresa = " + Globales.IdEmpresa;

            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
        }

        /// <summary>
        /// Always returns 9 rows with ids 1 to 9. The database rows are read in the order returned,
        /// and the reader advances only when the current row's id equals the slot number. For
        /// example, database ids 1, 2, 7 match slots 1 and 2, then wait at id 7 through slots 3 to
        /// 6 and match at slot 7. Slots 8 and 9 then find no row left.
        /// </summary>
        public static DataTable ObtenerFormasPago()
        {
            string sQuery = "SELECT IdFormaPago, Descripcion FROM dat_forma_pago WHERE IdEmpresa = " + Globales.IdEmpresa + " ORDER BY IdFormaPago;";

            DataTable dtFormasPago = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
            DataTable dtResultado = new DataTable();
            dtResultado.Columns.Add("IdFormaPago", typeof(Int16));
            dtResultado.Columns.Add("Descripcion", typeof(string));

            int indice = 0;

            for (int i = 0; i < 9; i++)
            {
                int id = 0;

                if (dtFormasPago.Rows.Count > indice)
                {
                    // A missing or unparsable id leaves id at 0, which matches no slot.
                    int.TryParse(dtFormasPago.Rows[indice]["IdFormaPago"].ToString(), out id);
                }

                DataRow fila = dtResultado.NewRow();

                if (id == (i + 1))
                {
                    fila["IdFormaPago"] = id;

                    indice++;
                }
                else
                {
                    fila["IdFormaPago"] = i + 1;
                }

                // Slots 1 to 5 always use fixed translated names, whatever the database says.
                // Slots 6 to 9 use the database description when matched, and otherwise the
                // translated "sinNombre" label.
                switch (i + 1)
                {
                    case 1:
                        fila["Descripcion"] = "1-" + AccesoMensajes.ObtenerTraduccion("contado");
                        break;
                    case 2:
                        fila["Descripcion"] = "2-" + AccesoMensajes.ObtenerTraduccion("Tarjeta");
                        break;
                    case 3:
                        fila["Descripcion"] = "3-" + AccesoMensajes.ObtenerTraduccion("Credito");
                        break;
                    case 4:
                        fila["Descripcion"] = "4-" + AccesoMensajes.ObtenerTraduccion("aCuenta");
                        break;
                    case 5:
                        fila["Descripcion"] = "5-" + AccesoMensajes.ObtenerTraduccion("Otros");
                        break;
                    case 6:
                        if (id == i + 1)
                        {
                            // indice was already advanced for this match, so indice - 1 is the row
                            // just matched.
                            fila["Descripcion"] = "6-" + dtFormasPago.Rows[indice - 1]["Descripcion"].ToString();
                        }
                        else
                        {
                            fila["Descripcion"] = "6-" + AccesoMensajes.ObtenerTraduccion("sinNombre");
                        }

                        break;
                    case 7:
                        if (id == i + 1)
                        {
                            fila["Descripcion"] = "7-" + dtFormasPago.Rows[indice - 1]["Descripcion"].ToString();
                        }
                        else
                        {
                            fila["Descripcion"] = "7-" + AccesoMensajes.ObtenerTraduccion("sinNombre");
                        }

                        break;
                    case 8:
                        if (id == i + 1)
                        {
                            fila["Descripcion"] = "8-" + dtFormasPago.Rows[indice - 1]["Descripcion"].ToString();
                        }
                        else
                        {
                            fila["Descripcion"] = "8-" + AccesoMensajes.ObtenerTraduccion("sinNombre");
                        }
                        break;
                    case 9:
                        if (id == i + 1)
                        {
                            fila["Descripcion"] = "9-" + dtFormasPago.Rows[indice - 1]["Descripcion"].ToString();
                        }
                        else
                        {
                            fila["Descripcion"] = "9-" + AccesoMensajes.ObtenerTraduccion("sinNombre");
                        }
                        break;
                    default:
                        break;
                }

                dtResultado.Rows.Add(fila);
            }

            return dtResultado;
        }

        /// <summary>
        /// Builds a fragment such as " and (IdVendedor = 2 or IdVendedor = 5)" from the checked
        /// items. When every item is checked, the result is empty, meaning no restriction. Fields
        /// containing "IdTienda" always get the explicit list, even when every store is checked.
        /// </summary>
        public static string ObtenerFiltro(string campo, CheckedComboBoxEdit combo)
        {
            bool todos = true;
            string resultado = " and (";

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in combo.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    resultado += campo + " = " + item.Value + " or ";
                }
                else
                {
                    todos = false;
                }
            }

            if (campo.Contains("IdTienda"))
            {
                resultado = resultado.Remove(resultado.Length - 4, 4);
                resultado += ")";
            }
            else if (!todos)
            {
                resultado = resultado.Remove(resultado.Length - 4, 4);
                resultado += ")";
            }
            else
            {
                resultado = string.Empty;
            }

            return resultado;
        }

        /// <summary>
        /// ORs the conditions that ObtenerBalanzas stored in each checked scale, each in its own
        /// parentheses. For example: " and ((IdTienda = 2 and IdBalanza = 5) or (IdTienda = 3 and
        /// IdBalanza = 1))". When every scale is checked, it falls back to the plain store filter
        /// on campo.
        /// </summary>
        public static string ObtenerFiltroRedBalanzas(string campo, CheckedComboBoxEdit cboBalanza, CheckedComboBoxEdit cboTienda)
        {
            bool todos = true;
            string resultado = " and (";

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in cboBalanza.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    resultado += "(" + item.Value + ") or ";
                }
                else
                {
                    todos = false;
                }
            }

            if (!todos)
            {
                resultado = resultado.Remove(resultado.Length - 4, 4);
                resultado += ")";
            }
            else
            {
                resultado = ObtenerFiltro(campo, cboTienda);
            }

            return resultado;
        }

        #endregion Métodos
    }
}
