// Stand-in for DevExpress.XtraPrinting.LinkBase (DevExpress is not served): builds a printable document (rows, header/footer, images) in a PrintingSystem.
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class LinkBase : Component
    {
        public LinkBase() { }
        public LinkBase(PrintingSystem ps) { PrintingSystem = ps; }

        public PrintingSystem PrintingSystem { get; set; }
        /// <summary>A PageHeaderFooter (typed object as in the library).</summary>
        public object PageHeaderFooter { get; set; }
        public Margins Margins { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public List<Image> Images { get; } = new List<Image>();
        internal TablaExportable Documento { get; private set; }

        /// <summary>Raised while the document is built, to draw the report header's texts.</summary>
        public event CreateAreaEventHandler CreateReportHeaderArea;

        /// <summary>The rows this link prints (the component's rows for a component link).</summary>
        internal virtual TablaExportable Contenido() => new TablaExportable();

        public void CreateDocument() => CreateDocument(PrintingSystem);
        public void CreateDocument(bool buildPagesInBackground) => CreateDocument(PrintingSystem);

        public void CreateDocument(PrintingSystem ps)
        {
            if (ps == null) ps = PrintingSystem = new PrintingSystem();
            PrintingSystem = ps;
            TablaExportable t = Contenido();
            if (PageHeaderFooter is PageHeaderFooter hf)
            {
                t.TextosSuperiores = hf.Header.Textos(); t.FuenteSuperior = hf.Header.Font;
                t.TextosInferiores = hf.Footer.Textos(); t.FuenteInferior = hf.Footer.Font;
            }
            if (CreateReportHeaderArea != null)
            {
                BrickGraphics g = new BrickGraphics(ps);
                CreateReportHeaderArea(this, new CreateAreaEventArgs(g));
                t.TextosSuperiores[1] = string.Join("\n", new[] { t.TextosSuperiores[1] }.Concat(g.Textos).Where(x => !string.IsNullOrEmpty(x)));
            }
            t.Imagenes.AddRange(Images);
            if (Margins == null) Margins = ps.PageSettings.Margins;
            if (Landscape) ps.PageSettings.Landscape = true;
            Documento = t;
            ps.Link = this;
        }

        public void ShowPreview() { if (Documento == null) CreateDocument(); PrintingSystem.PreviewFormEx.Show(); }
        public void ShowPreviewDialog() { if (Documento == null) CreateDocument(); PrintingSystem.PreviewFormEx.ShowDialog(); }
        public void Print() { if (Documento == null) CreateDocument(); PrintingSystem.Print(); }
        public void Print(string printerName) => Print();
        public void PrintDlg() { if (Documento == null) CreateDocument(); PrintingSystem.PrintDlg(); }
    }
}
