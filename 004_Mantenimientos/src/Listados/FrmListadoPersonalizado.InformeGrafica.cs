/*
 * Builds and outputs the sales bar chart as a printed, previewed or exported A4 report, and keeps
 * the scale filter in step with the store filter. CrearInformeGrafica builds one printable link
 * around chartBarras the first time it is needed, and every later call reuses it. Printing,
 * preview and export all follow the same order: build the link, call CrearTitulo, generate the
 * document, then clear the chart's titles. Only after that do they hand the finished document to
 * the printer, the preview window or the exporter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.DXErrorProvider;
using SolmeZo;
using static GarbeLor.Globales;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoPersonalizado : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (linkGrafica != null))
            {
                PrintingSystem psGrafica = linkGrafica.PrintingSystem;
                if (psGrafica != null)
                {
                    psGrafica.PreviewFormEx.Dispose();
                    psGrafica.Dispose();
                }
                linkGrafica.Dispose();
                linkGrafica = null;
            }
            base.Dispose(disposing);
        }
        private void CrearInformeGrafica()
        {
            // The whole setup runs only once. The header text taken from lblTitulo, the margins
            // and the logo keep their first values for as long as the link lives.
            if (linkGrafica == null)
            {
                #region Crear informe conteniendo el panel de información

                PrintingSystem ps = new PrintingSystem();
                ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
                ps.PreviewFormEx.TopMost = false;
                ps.PreviewFormEx.WindowState = FormWindowState.Normal;
                ps.PreviewFormEx.Size = this.Size;
                ps.PreviewFormEx.ShowInTaskbar = false;

                linkGrafica = new PrintableComponentLink(ps);

                Bitmap logo = null;
                // The footer's "[Image 0]" slot shows the first image in the link's image list, so
                // without a logo file that slot stays empty.
                if (System.IO.File.Exists(Config.CompanyLogo))
                {
                    logo = new Bitmap(Config.CompanyLogo);
                    linkGrafica.Images.Add(logo);
                }

                string cabecera_desde =
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("fecha_desde") + " " +
                    dtpFechaDesde.Value.ToShortDateString() + " " +
                    this.txtHoraDesde.Text;
                string cabecera_hasta =
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("fecha_hasta") + " " +
                    dtpFechaHasta.Value.ToShortDateString() + " " +
                    this.txtHoraHasta.Text;

                PrintDocument pd = new PrintDocument();

                // The margins come from the default settings of the system's default printer, even
                // when the report is only previewed or exported.
                linkGrafica.Margins = pd.PrinterSettings.DefaultPageSettings.Margins;
                linkGrafica.PageHeaderFooter = new PageHeaderFooter(
                        new PageHeaderArea(new string[] { string.Empty, lblTitulo.Text, string.Empty }, new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), BrickAlignment.Center),
                        new PageFooterArea(new string[] { "[Date Printed][Time Printed]", "[Image 0]", "[Page # of Pages #]" }, new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), BrickAlignment.Near));
                // The handler is attached inside the run-once block, so repeated reports never
                // subscribe it twice.
                this.linkGrafica.CreateReportHeaderArea += new CreateAreaEventHandler(link_CreateReportHeaderArea);
                linkGrafica.Component = chartBarras;

                #endregion
            }
        }
        private void ImprimirGrafica()
        {
            PrintDocument pdInstalled = new PrintDocument(); 
            string sDefaultPrinter = pdInstalled.PrinterSettings.PrinterName; 

            // When there is no default printer name, nothing is printed and no message is shown.
            if (!string.IsNullOrEmpty(sDefaultPrinter))
            {
                this.Cursor = Cursors.WaitCursor;
                CrearInformeGrafica();
                CrearTitulo();
                linkGrafica.CreateDocument(false);
                linkGrafica.Print(sDefaultPrinter);
                // The titles are cleared only after the document is generated, so the pages keep
                // the titled chart while the on-screen chart goes back to having none.
                chartBarras.Titles.Clear();
                this.Cursor = Cursors.Default;
            }                
        }
        private void PrevisualizarGrafica()
        {
            this.Cursor = Cursors.WaitCursor;
            CrearInformeGrafica();
            CrearTitulo();
            linkGrafica.CreateDocument(true);
            chartBarras.Titles.Clear();
            this.Cursor = Cursors.Default;
            // The preview opens modally with the grid's look and feel, after the wait cursor has
            // already been reset.
            linkGrafica.PrintingSystem.PreviewFormEx.ShowDialog(this.gridCntrlListado.LookAndFeel);
        }
        private void ExportarGrafica(FuncionesComunes.FORMATO_EXPORTACION formato)
        {
            this.Cursor = Cursors.WaitCursor;
            CrearInformeGrafica();
            CrearTitulo();
            linkGrafica.CreateDocument(false);
            chartBarras.Titles.Clear();
            this.Cursor = Cursors.Default;
            // The export uses the link's printing system, which holds the document just generated
            // above.
            FuncionesComunes.ExportarListado(linkGrafica.PrintingSystem, formato);
        }

        private void cboFiltroTienda_EditValueChanged(object sender, EventArgs e)
        {
            // The scale list is rebuilt from the selected stores, and all scales are then checked
            // so that a new store choice never narrows the scales.
            this.cboFiltroBalanza.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(this.cboFiltroTienda, "dat_ticket_linea.IdTienda", "dat_ticket_linea.IdBalanzaMaestra");
            this.cboFiltroBalanza.CheckAll();
        }
    }
}
