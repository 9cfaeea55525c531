// Stand-in for DevExpress.XtraPrinting.PrintingSystem (DevExpress is not served): holds the document a link created, previews, prints and exports it to real files.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        private PrintPreviewFormEx preview;

        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { container?.Add(this); }

        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
        public PrintPreviewFormEx PreviewFormEx => preview ?? (preview = new PrintPreviewFormEx { PrintingSystem = this });
        /// <summary>The link whose document this system holds (set by CreateDocument).</summary>
        internal LinkBase Link { get; set; }
        internal TablaExportable Documento => Link?.Documento ?? new TablaExportable();

        internal PrintDocument Impresion() => new Impresor(Documento, PageSettings, Link?.Margins ?? PageSettings.Margins);

        public void ExportToPdf(string filePath) => Exportador.Pdf(Documento, filePath, PageSettings);
        public void ExportToXls(string filePath) => Exportador.Xls(Documento, filePath, false);
        /// <summary>
        /// The options argument here and in the XLSX overload below is ignored, unlike DevExpress,
        /// which applies the given export options such as the text export mode and sheet name.
        /// </summary>
        public void ExportToXls(string filePath, XlsExportOptions options) => Exportador.Xls(Documento, filePath, false);
        public void ExportToXlsx(string filePath) => Exportador.Xls(Documento, filePath, true);
        public void ExportToXlsx(string filePath, XlsxExportOptions options) => Exportador.Xls(Documento, filePath, true);
        public void ExportToRtf(string filePath) => Exportador.Rtf(Documento, filePath);
        public void ExportToText(string filePath) => Exportador.Texto(Documento, filePath, null);
        public void ExportToText(string filePath, TextExportOptions options) => Exportador.Texto(Documento, filePath, options);
        public void ExportToHtml(string filePath) => Exportador.Html(Documento, filePath);

        public void Print() => Impresion().Print();

        /// <summary>Shows the print dialog and prints when accepted.</summary>
        public void PrintDlg()
        {
            PrintDocument doc = Impresion();
            using (var dlg = new PrintDialog { Document = doc, UseEXDialog = true })
                if (dlg.ShowDialog() == DialogResult.OK) doc.Print();
        }

        public void ShowPreviewDialog() => PreviewFormEx.ShowDialog();
    }
}
