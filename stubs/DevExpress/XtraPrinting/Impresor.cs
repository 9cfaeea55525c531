// Part of the DevExpress stand-in (DevExpress is not served): prints a document's rows (with its header and footer texts) through a PrintDocument.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    internal class Impresor : PrintDocument
    {
        private readonly TablaExportable t;
        private int siguiente, pagina, paginas;

        public Impresor(TablaExportable t, XtraPageSettings ajustes, Margins margenes)
        {
            this.t = t;
            DefaultPageSettings.Landscape = ajustes.Landscape;
            foreach (PaperSize p in PrinterSettings.PaperSizes) if (p.Kind == ajustes.PaperKind) { DefaultPageSettings.PaperSize = p; break; }
            if (margenes != null) DefaultPageSettings.Margins = margenes;
        }

        protected override void OnBeginPrint(PrintEventArgs e) { siguiente = 0; pagina = 0; base.OnBeginPrint(e); }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            Font fuente = new Font("Arial", 8), negrita = new Font("Arial", 8, FontStyle.Bold);
            Font fSup = t.FuenteSuperior ?? new Font("Arial", 12, FontStyle.Bold), fInf = t.FuenteInferior ?? new Font("Arial", 9);
            int alto = (int)fuente.GetHeight(g) + 4;
            int porPagina = Math.Max(1, (m.Height - 3 * alto - (int)fSup.GetHeight(g) - (int)fInf.GetHeight(g)) / alto);
            paginas = Math.Max(1, (t.Filas.Count + porPagina - 1) / porPagina);
            pagina++;
            Textos(g, t.TextosSuperiores, fSup, new Rectangle(m.Left, m.Top, m.Width, (int)fSup.GetHeight(g) + 2));
            int y = m.Top + (int)fSup.GetHeight(g) + alto;
            int total = t.Anchos.Sum(a => Math.Max(a, 1));
            Action<System.Collections.Generic.IList<string>, Font, Brush> fila = (celdas, f, fondo) =>
            {
                float x = m.Left;
                for (int c = 0; c < celdas.Count; c++)
                {
                    float w = m.Width * (float)Math.Max(t.Anchos[c], 1) / total;
                    var r = new RectangleF(x, y, w, alto);
                    if (fondo != null) g.FillRectangle(fondo, r);
                    g.DrawRectangle(Pens.Gray, x, y, w, alto);
                    g.DrawString(celdas[c], f, Brushes.Black, new RectangleF(x + 2, y + 2, w - 4, alto - 2), new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                    x += w;
                }
                y += alto;
            };
            fila(t.Cabeceras, negrita, Brushes.LightGray);
            for (int n = 0; n < porPagina && siguiente < t.Filas.Count; n++) fila(t.Filas[siguiente++], fuente, null);
            Textos(g, t.TextosInferiores, fInf, new Rectangle(m.Left, m.Bottom - (int)fInf.GetHeight(g), m.Width, (int)fInf.GetHeight(g) + 2));
            e.HasMorePages = siguiente < t.Filas.Count;
        }

        private void Textos(Graphics g, string[] textos, Font f, Rectangle r)
        {
            var alineaciones = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < 3 && i < textos.Length; i++)
                g.DrawString(TablaExportable.Expandir(textos[i], pagina, paginas), f, Brushes.Black, r, new StringFormat { Alignment = alineaciones[i] });
        }
    }
}
