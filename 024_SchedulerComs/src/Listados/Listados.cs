/*
 * Provides the shared base for scheduled listings. Each derived listing supplies its query and
 * grid layout through virtual hooks. The base class computes the report period for the configured
 * repetition and sets up A4 paper and the grid's look. It also builds a landscape printable
 * document around the grid and exports it to a file whose name comes from the action's path
 * template. One PrintingSystem instance backs both the paper-width calculation and the report. A
 * cancel flag stops document creation and export once CancelarOperacion has been called.
 */
using System;
using System.Text;
using GarbeLor;
using System.Drawing.Printing;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using System.Windows.Forms;
using Formato;
using DevExpress.XtraPrintingLinks;
using System.Drawing;

namespace SchedulerComs.Listados
{
    /// <summary>
    /// Derived listings override ObtenerSql or ObtenerDataTable together with ConfigurarGrid and
    /// CargarListado; the base versions do nothing or return empty results.
    /// </summary>
    class Listados
    {
        /// <summary>
        /// Created once per listing; CargarPapel measures paper from it and GenerarInforme builds
        /// its links on it.
        /// </summary>
        protected PrintingSystem ps = new PrintingSystem();
        protected Accion accionActual;
        /// <summary>
        /// Set only by CancelarOperacion; once true, GenerarInforme skips CreateDocument and
        /// ExportarListado writes nothing.
        /// </summary>
        protected bool cancelado;
        /// <summary>
        /// Usable width in print units; it stays 0 until CargarPapel runs.
        /// </summary>
        protected int anchuraPapel;
        /// <summary>
        /// Company id inserted into derived queries; it defaults to 1.
        /// </summary>
        protected internal int idEmpresa = 1;
        private Programacion.REPETICIONLISTADOS repeticionListados;

        public Listados(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_)
        {
            this.repeticionListados = repeticionListados_;
            this.accionActual = accionActual_;
        }

        /// <summary>
        /// Default hooks: an empty query, an empty table, and grid methods that do nothing, for
        /// listings that do not use them.
        /// </summary>
        public virtual string ObtenerSql()
        {
            return string.Empty;
        }

        public virtual DataTable ObtenerDataTable()
        {
            return new DataTable();
        }

        /// <summary>
        /// Sets A4 on the shared printing system and stores the printable width minus the left and
        /// right margins in anchuraPapel.
        /// </summary>
        public void CargarPapel()
        {
            ps.PageSettings.PaperKind = PaperKind.A4;
            anchuraPapel = (int)ps.PageSettings.PageSettings.PrintableArea.Width - ps.PageSettings.PageSettings.Margins.Left - ps.PageSettings.PageSettings.Margins.Right;
        }

        public virtual void ConfigurarGrid(ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
        
        }
        public virtual void CargarListado(DataSet ds, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {

        }
        public virtual void CargarListado(DataTable dt, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {

        }

        /// <summary>
        /// Start of the report period; the time of day of DateTime.Now is kept, and any repetition
        /// value not handled below returns the current moment.
        /// </summary>
        protected DateTime FechaDesde()
        {
            DateTime dfec = DateTime.Now;
            int year = DateTime.Now.Year;

            switch(this.repeticionListados)
            {
                //ayer
                case Programacion.REPETICIONLISTADOS.DIARIA:
                    dfec = dfec.AddDays(-1);
                    break;
                //principio semana anterior
                case Programacion.REPETICIONLISTADOS.SEMANAL:
                    // Walks back to the start of the current week in the current culture, then 7
                    // more days. With Monday as first day and today a Wednesday, it goes back 2
                    // days to Monday and then to the Monday before.
                    DayOfWeek firstDayOfWeek = System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
                    while ((dfec.DayOfWeek != firstDayOfWeek))
                    {
                        dfec = dfec.AddDays(-1);
                    }
                    dfec = dfec.AddDays(-7);
                    break;
                //mes anterior
                case Programacion.REPETICIONLISTADOS.MENSUAL:
                    // The first day of the previous month; in January the year is decremented, so
                    // the result is December 1 of the prior year.
                    if (DateTime.Now.Month == 1)
                    {
                        year--;
                    }
                    dfec = new DateTime(year, DateTime.Now.AddMonths(-1).Month, 1);
                    break;
                //tres meses
                case Programacion.REPETICIONLISTADOS.MESES3:
                    // Three full months before the current one. In May, AddMonths(-3) gives
                    // February, so the start is February 1; in February, month 2 is at most 3, so
                    // the year drops and the start is November 1 of the prior year.
                    if (DateTime.Now.Month <= 3)
                    {
                        year--;
                    }
                    dfec = new DateTime(year, DateTime.Now.AddMonths(-3).Month, 1);
                    break;
                //seis meses
                case Programacion.REPETICIONLISTADOS.MESES6:
                    // The same rule over six months: in June, the start is December 1 of the prior
                    // year.
                    if (DateTime.Now.Month <= 6)
                    {
                        year--;
                    }
                    dfec = new DateTime(year, DateTime.Now.AddMonths(-6).Month, 1);
                    break;
            }

            return dfec;
        }
        /// <summary>
        /// End of the report period; it pairs with FechaDesde for the same repetition value.
        /// </summary>
        protected DateTime FechaHasta()
        {
            DateTime dfec = DateTime.Now;
            int year = DateTime.Now.Year;

            switch (this.repeticionListados)
            {
                //ayer
                case Programacion.REPETICIONLISTADOS.DIARIA:
                    dfec = dfec.AddDays(-1);
                    break;
                //fin semana anterior
                case Programacion.REPETICIONLISTADOS.SEMANAL:
                    DayOfWeek firstDayOfWeek = System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
                    while ((dfec.DayOfWeek != firstDayOfWeek))
                    {
                        dfec = dfec.AddDays(-1);
                    }
                    // One day before the start of the current week, which is the last day of the
                    // previous week that FechaDesde began.
                    dfec = dfec.AddDays(-1);
                    break;
                //ultimo día del mes anterior
                case Programacion.REPETICIONLISTADOS.MENSUAL:
                case Programacion.REPETICIONLISTADOS.MESES3:
                case Programacion.REPETICIONLISTADOS.MESES6:
                    // All three monthly periods end on the last day of the previous month, so
                    // MESES3 and MESES6 cover whole months up to that month.
                    if (DateTime.Now.Month == 1)
                    {
                        year--;
                    }
                    dfec = new DateTime(year, DateTime.Now.AddMonths(-1).Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.AddMonths(-1).Month));
                    break;
            }

            return dfec;
        }

        /// <summary>
        /// Builds a visible column bound to fieldName at the given visible position, for listings
        /// that build their columns by hand.
        /// </summary>
        protected DevExpress.XtraGrid.Columns.GridColumn CrearColumna(string fieldName, int index)
        {
            return new DevExpress.XtraGrid.Columns.GridColumn()
            {
                FieldName = fieldName,
                Visible = true,
                VisibleIndex = index
            };
        }

        /// <summary>
        /// Read-only grid with bold group and footer rows, no user grouping or column menus, and
        /// groups collapsed in print; listings such as the article report turn group expansion back
        /// on in ConfigurarGrid.
        /// </summary>
        public void InicializaGRV(GridView grvDatos)
        {
            grvDatos.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            grvDatos.Appearance.Empty.Options.UseBackColor = true;
            grvDatos.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grvDatos.Appearance.FooterPanel.Options.UseFont = true;
            grvDatos.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grvDatos.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            grvDatos.Appearance.GroupRow.Options.UseFont = true;
            grvDatos.Appearance.GroupRow.Options.UseForeColor = true;
            grvDatos.AppearancePrint.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grvDatos.AppearancePrint.FooterPanel.Options.UseFont = true;
            grvDatos.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grvDatos.AppearancePrint.GroupRow.Options.UseFont = true;
            grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            grvDatos.ColumnPanelRowHeight = 20;
            grvDatos.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grvDatos.FooterPanelHeight = 28;
            grvDatos.GroupRowHeight = 20;
            grvDatos.IndicatorWidth = 17;
            grvDatos.LevelIndent = 20;
            grvDatos.Name = "grvDatos";
            grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            grvDatos.OptionsBehavior.Editable = false;
            grvDatos.OptionsCustomization.AllowGroup = false;
            grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
            grvDatos.OptionsDetail.AllowZoomDetail = false;
            grvDatos.OptionsDetail.EnableMasterViewMode = false;
            grvDatos.OptionsDetail.ShowDetailTabs = false;
            grvDatos.OptionsDetail.SmartDetailExpand = false;
            grvDatos.OptionsMenu.EnableColumnMenu = false;
            grvDatos.OptionsMenu.EnableFooterMenu = false;
            grvDatos.OptionsNavigation.AutoMoveRowFocus = false;
            grvDatos.OptionsNavigation.UseTabKey = false;
            grvDatos.OptionsPrint.ExpandAllGroups = false;
            grvDatos.OptionsPrint.PrintGroupFooter = false;
            grvDatos.OptionsPrint.UsePrintStyles = true;
            grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            grvDatos.OptionsSelection.EnableAppearanceHideSelection = false;
            grvDatos.OptionsSelection.UseIndicatorForSelection = false;
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = false;
            grvDatos.OptionsView.ShowGroupPanel = false;
            grvDatos.OptionsView.ShowIndicator = false;
            grvDatos.PaintStyleName = "Skin";
            grvDatos.RowHeight = 20;
        }
        /// <summary>
        /// Fills the parent container and applies the Black skin instead of the application's
        /// default look and feel.
        /// </summary>
        public void InicializaGRD(GridControl grdDatos)
        {
            grdDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            grdDatos.Location = new System.Drawing.Point(0, 0);
            grdDatos.LookAndFeel.SkinName = "Black";
            grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            grdDatos.Name = "grdDatos";
            grdDatos.Size = new System.Drawing.Size(414, 655);
            grdDatos.TabIndex = 0;
        }

        /// <summary>
        /// Wraps the grid in a component link inside a composite link on the shared printing
        /// system, on landscape A4, and creates the document unless the listing has been cancelled.
        /// </summary>
        public virtual CompositeLink GenerarInforme(string nombreListado, GridControl grdDatos)
        {
            PrintableComponentLink printableComponentLink1 = new PrintableComponentLink(ps);
            printableComponentLink1.Component = grdDatos;

            CompositeLink link = new CompositeLink(ps);
            link.PrintingSystem.PageSettings.PaperKind = PaperKind.A4;
            link.PrintingSystem.PageSettings.Landscape = true;

            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // Margins are copied from the default printer's page settings at the time of the call.
            link.Margins = pd.PrinterSettings.DefaultPageSettings.Margins;

            // The header centres nombreListado in bold; the footer puts DevExpress's printed-date
            // field on the left and its page-number field on the right.
            link.PageHeaderFooter = new PageHeaderFooter(new PageHeaderArea(new string[] { string.Empty, nombreListado, string.Empty }, new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center), new PageFooterArea(new string[] { "[Date Printed]", string.Empty, "[Page # of Pages #]" }, new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));

            link.Links.Add(printableComponentLink1);
            if(!this.cancelado)
                link.CreateDocument();

            return link;
        }
        
        /// <summary>
        /// Writes the document to the path from accionActual.rutaFicheroGuardar. The path's last
        /// four characters, uppercased, choose the format, so ".pdf" and ".PDF" behave alike.
        /// </summary>
        public virtual void ExportarListado(PrintingSystem grvDatos)
        {
            try
            {
                if (!this.cancelado)
                {
                    // A path shorter than four characters makes Substring throw, and the catch
                    // below reports the error.
                    string extension = (accionActual.rutaFicheroGuardar.Substring(accionActual.rutaFicheroGuardar.Length - 4, 4)).ToUpper();
                    string nombreFichero = string.Empty;
                    // For this action the template's "yyyyMMdd_", "HHmm_" and "_Tienda_" markers
                    // are replaced by the current date, the current time and the name of company 1
                    // surrounded by underscores.
                    if (accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA)
                    {
                        string fh = DateTime.Now.ToString("yyyyMMdd") + "_";
                        string hm = DateTime.Now.ToString("HHmm") + "_";
                        string nombreTienda = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT NombreEmpresa FROM dat_empresa WHERE IdEmpresa=1").Tables[0].Rows[0]["NombreEmpresa"].ToString();
                        nombreTienda = "_" + nombreTienda + "_";

                        nombreFichero = accionActual.rutaFicheroGuardar;
                        nombreFichero = nombreFichero.Replace("yyyyMMdd_", fh);
                        nombreFichero = nombreFichero.Replace("HHmm_", hm);
                        nombreFichero = nombreFichero.Replace("_Tienda_", nombreTienda);
                    }
                    else
                    {
                        // Every other action replaces only the "yyyyMMddHHmmss_" marker with the
                        // current timestamp; a template without the marker is used as it is.
                        string fh = DateTime.Now.ToString("yyyyMMddHHmmss") + "_";
                        nombreFichero = accionActual.rutaFicheroGuardar.Replace("yyyyMMddHHmmss_", fh);
                    }
                 
                    // Any extension other than these four writes no file and raises no error.
                    switch (extension)
                    {
                        case ".PDF":
                            grvDatos.ExportToPdf(nombreFichero);
                            break;
                        case ".XLS":
                            XlsExportOptions xlso = new XlsExportOptions(TextExportMode.Value, false, true, true, true, WorkbookColorPaletteCompliance.ReducePaletteForExactColors);
                            grvDatos.ExportToXls(nombreFichero, xlso);
                            break;
                        case ".RTF":
                            grvDatos.ExportToRtf(nombreFichero);
                            break;
                        case ".TXT":
                            // Text export uses the current culture's ANSI code page, with "|" as
                            // the separator for the scale listing and two spaces for all others.
                            TextExportOptions t;
                            if (accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA)
                                t= new TextExportOptions("|", System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage), TextExportMode.Text);
                            else
                                t = new TextExportOptions("  ", System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage), TextExportMode.Text);
                        
                            grvDatos.ExportToText(nombreFichero, t);
                            break;
                    }

                    // Yields briefly and pumps pending window messages after the export.
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Export errors are logged and shown in a message box; they are not rethrown to
                // the caller.
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public virtual void ExportarListado(DataSet dsDatos)
        {
        }

        /// <summary>
        /// Checked by GenerarInforme and ExportarListado; it cannot be undone on this instance.
        /// </summary>
        public void CancelarOperacion()
        {
            this.cancelado = true;
        }
    }
}
