// Part of the DevExpress stand-in (DevExpress is not served): draws a document's rows (with its header and footer texts) page by page,
// on a printer through a PrintDocument or on page images for the preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting
{
    internal class Impresor : PrintDocument
    {
        private readonly TablaExportable t;
        private readonly Size papel;
        private readonly Margins margenes;
        private readonly XtraPageSettings ajustes;
        private int siguiente, pagina;

        public Impresor(TablaExportable t, XtraPageSettings ajustes, Margins margenes)
        {
            this.t = t;
            // Page size in hundredths of an inch (A4 unless Letter is asked for), without asking an installed printer.
            papel = ajustes.PaperKind == PaperKind.Letter ? new Size(850, 1100) : new Size(827, 1169);
            if (ajustes.Landscape) papel = new Size(papel.Height, papel.Width);
            this.ajustes = ajustes;
            this.margenes = margenes ?? ajustes.Margins;
        }

        /// <summary>Page settings go to the printer only when printing (Mono's PageSettings need an installed printer).</summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            siguiente = 0; pagina = 0;
            DefaultPageSettings.Landscape = ajustes.Landscape;
            DefaultPageSettings.Margins = margenes;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            e.HasMorePages = Dibujar(e.Graphics, e.MarginBounds, ref siguiente, ++pagina);
        }

        /// <summary>The pages as images (at 100 pixels per inch), for the preview.</summary>
        public List<Bitmap> Paginas()
        {
            var paginas = new List<Bitmap>();
            Margins m = margenes;
            int fila = 0, n = 0;
            bool mas = true;
            while (mas)
            {
                var bmp = new Bitmap(papel.Width, papel.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Display;
                    mas = Dibujar(g, new Rectangle(m.Left, m.Top, papel.Width - m.Left - m.Right, papel.Height - m.Top - m.Bottom), ref fila, ++n);
                }
                paginas.Add(bmp);
            }
            return paginas;
        }

        /// <summary>Draws one page from row siguiente on; true while rows are left.</summary>
        private bool Dibujar(Graphics g, Rectangle m, ref int siguiente, int pagina)
        {
            Font fuente = new Font("Arial", 8), negrita = new Font("Arial", 8, FontStyle.Bold);
            Font fSup = t.FuenteSuperior ?? new Font("Arial", 12, FontStyle.Bold), fInf = t.FuenteInferior ?? new Font("Arial", 9);
            int alto = (int)fuente.GetHeight(g) + 4;
            int altoSup = (int)fSup.GetHeight(g) + 2, altoInf = (int)fInf.GetHeight(g) + 2;
            int porPagina = Math.Max(1, (m.Height - 3 * alto - altoSup - altoInf) / alto);
            int paginas = Math.Max(1, (t.Filas.Count + porPagina - 1) / porPagina);
            Textos(g, t.TextosSuperiores, fSup, new Rectangle(m.Left, m.Top, m.Width, altoSup), pagina, paginas);
            int y = m.Top + altoSup + alto;
            int total = t.Anchos.Sum(a => Math.Max(a, 1));
            Action<IList<string>, Font, Brush> fila = (celdas, f, fondo) =>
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
            Textos(g, t.TextosInferiores, fInf, new Rectangle(m.Left, m.Bottom - altoInf, m.Width, altoInf), pagina, paginas);
            return siguiente < t.Filas.Count;
        }

        /// <summary>Left, centre and right texts of a header or footer; "[Image n]" draws the link's image n.</summary>
        private void Textos(Graphics g, string[] textos, Font f, Rectangle r, int pagina, int paginas)
        {
            var alineaciones = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < 3 && i < textos.Length; i++)
            {
                Match imagen = Regex.Match(textos[i] ?? "", @"^\[Image (\d+)\]$");
                if (imagen.Success)
                {
                    int n = int.Parse(imagen.Groups[1].Value);
                    if (n < t.Imagenes.Count)
                    {
                        Image img = t.Imagenes[n];
                        int w = img.Height > 0 ? img.Width * r.Height / img.Height : 0;
                        int x = i == 0 ? r.Left : i == 1 ? r.Left + (r.Width - w) / 2 : r.Right - w;
                        g.DrawImage(img, x, r.Top, w, r.Height);
                    }
                    continue;
                }
                g.DrawString(TablaExportable.Expandir(textos[i], pagina, paginas), f, Brushes.Black, r, new StringFormat { Alignment = alineaciones[i] });
            }
        }
    }
}
