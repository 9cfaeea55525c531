// Part of the DevExpress stand-in (DevExpress is not served): writes a view's rows to real files: PDF through PDFsharp, XLS/XLSX through NPOI,
// RTF, text and HTML directly.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    internal static class Exportador
    {
        public static void Pdf(TablaExportable t, string ruta, XtraPageSettings pagina)
        {
            FuentesPdf.Instalar();
            var doc = new PdfDocument();
            var fuente = new XFont("Arial", 8);
            var negrita = new XFont("Arial", 8, XFontStyleEx.Bold);
            var titulo = new XFont("Arial", 11, XFontStyleEx.Bold);
            const double margen = 40, alto = 14;
            int total = t.Anchos.Sum(a => Math.Max(a, 1));
            PdfPage hoja = null; XGraphics g = null; double y = 0, ancho = 0;
            int paginas = 0;
            Action nueva = () =>
            {
                g?.Dispose();
                hoja = doc.AddPage();
                if (pagina != null && pagina.Landscape) hoja.Orientation = PdfSharp.PageOrientation.Landscape;
                g = XGraphics.FromPdfPage(hoja);
                ancho = hoja.Width.Point - 2 * margen;
                paginas++;
                y = margen;
                string[] sup = t.TextosSuperiores;
                double fin = y + alto + 4;
                for (int i = 0; i < 3 && i < sup.Length; i++)
                {
                    string s = TablaExportable.Expandir(sup[i], paginas, 0);
                    if (s.Length == 0) continue;
                    var fmt = i == 0 ? XStringFormats.TopLeft : i == 1 ? XStringFormats.TopCenter : XStringFormats.TopRight;
                    double yl = y;
                    foreach (string linea in s.Split('\n'))
                    { g.DrawString(linea, titulo, XBrushes.Black, new XRect(margen, yl, ancho, alto + 4), fmt); yl += alto + 4; }
                    fin = Math.Max(fin, yl);
                }
                y = fin + alto - 4;
                double x = margen;
                for (int c = 0; c < t.Cabeceras.Count; c++)
                {
                    double w = ancho * Math.Max(t.Anchos[c], 1) / total;
                    g.DrawRectangle(XPens.Gray, XBrushes.LightGray, x, y, w, alto);
                    g.DrawString(Recortar(g, t.Cabeceras[c], negrita, w), negrita, XBrushes.Black, new XRect(x + 2, y, w - 4, alto), XStringFormats.CenterLeft);
                    x += w;
                }
                y += alto;
            };
            nueva();
            foreach (var fila in t.Filas)
            {
                if (y + alto > hoja.Height.Point - margen - alto) nueva();
                double x = margen;
                for (int c = 0; c < fila.Count; c++)
                {
                    double w = ancho * Math.Max(t.Anchos[c], 1) / total;
                    g.DrawRectangle(XPens.LightGray, x, y, w, alto);
                    g.DrawString(Recortar(g, fila[c], fuente, w), fuente, XBrushes.Black, new XRect(x + 2, y, w - 4, alto), XStringFormats.CenterLeft);
                    x += w;
                }
                y += alto;
            }
            // The link's pictures (a listing's chart) after the rows; those a header/footer names stay there.
            string textos = string.Concat(t.TextosSuperiores.Concat(t.TextosInferiores));
            for (int n = 0; n < t.Imagenes.Count; n++)
            {
                if (textos.Contains("[Image " + n + "]")) continue;
                var ms = new MemoryStream();
                t.Imagenes[n].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                XImage img = XImage.FromStream(ms);
                double w = Math.Min(ancho, img.PixelWidth), h = img.PixelHeight * w / img.PixelWidth;
                if (y + h > hoja.Height.Point - margen - alto) nueva();
                g.DrawImage(img, margen, y, w, h);
                y += h;
            }
            g?.Dispose();
            // Footer texts, now that the number of pages is known.
            var pie = new XFont("Arial", 7);
            for (int p = 0; p < doc.PageCount; p++)
            {
                using (var gp = XGraphics.FromPdfPage(doc.Pages[p]))
                {
                    double w = doc.Pages[p].Width.Point - 2 * margen, yp = doc.Pages[p].Height.Point - margen;
                    for (int i = 0; i < 3 && i < t.TextosInferiores.Length; i++)
                    {
                        string s = TablaExportable.Expandir(t.TextosInferiores[i], p + 1, doc.PageCount);
                        if (s.Length == 0) continue;
                        var fmt = i == 0 ? XStringFormats.TopLeft : i == 1 ? XStringFormats.TopCenter : XStringFormats.TopRight;
                        gp.DrawString(s, pie, XBrushes.Black, new XRect(margen, yp, w, alto), fmt);
                    }
                }
            }
            doc.Save(ruta);
        }

        private static string Recortar(XGraphics g, string s, XFont f, double w)
        {
            s = s ?? "";
            while (s.Length > 1 && g.MeasureString(s, f).Width > w - 4) s = s.Substring(0, s.Length - 1);
            return s;
        }

        public static void Xls(TablaExportable t, string ruta, bool xlsx)
        {
            IWorkbook libro = xlsx ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet hoja = libro.CreateSheet("Sheet");
            IRow cab = hoja.CreateRow(0);
            for (int c = 0; c < t.Cabeceras.Count; c++) cab.CreateCell(c).SetCellValue(t.Cabeceras[c]);
            for (int f = 0; f < t.Filas.Count; f++)
            {
                IRow fila = hoja.CreateRow(f + 1);
                for (int c = 0; c < t.Filas[f].Count; c++)
                {
                    ICell celda = fila.CreateCell(c);
                    object v = t.Valores[f][c];
                    if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal)
                        celda.SetCellValue(Convert.ToDouble(v));
                    else celda.SetCellValue(t.Filas[f][c]);
                }
            }
            using (var fs = new FileStream(ruta, FileMode.Create, FileAccess.Write)) libro.Write(fs);
        }

        public static void Rtf(TablaExportable t, string ruta)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18" + "\n");
            foreach (string s in t.TextosSuperiores.Where(s => !string.IsNullOrEmpty(s)))
                sb.Append(@"{\qc\b ").Append(RtfTexto(TablaExportable.Expandir(s, 1, 1))).Append(@"\par}" + "\n");
            Action<System.Collections.Generic.IList<string>, bool> fila = (celdas, negrita) =>
            {
                sb.Append(@"\trowd\trgaph60");
                int x = 0;
                for (int c = 0; c < celdas.Count; c++) { x += Math.Max(t.Anchos[c], 1) * 15; sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(x); }
                sb.Append("\n");
                foreach (string s in celdas) sb.Append(@"\intbl ").Append(negrita ? @"\b " : "").Append(RtfTexto(s)).Append(negrita ? @"\b0" : "").Append(@"\cell ");
                sb.Append(@"\row" + "\n");
            };
            fila(t.Cabeceras, true);
            foreach (var f in t.Filas) fila(f, false);
            sb.Append(@"\pard\par}");
            File.WriteAllText(ruta, sb.ToString(), Encoding.ASCII);
        }

        private static string RtfTexto(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s ?? "")
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch > 127) sb.Append(@"\u").Append((int)(short)ch).Append('?');
                else if (ch == '\n') sb.Append(@"\line ");
                else if (ch != '\r') sb.Append(ch);
            }
            return sb.ToString();
        }

        public static void Texto(TablaExportable t, string ruta, TextExportOptions opciones)
        {
            string sep = opciones?.Separator ?? "\t";
            Encoding cod = opciones?.Encoding ?? Encoding.UTF8;
            bool valores = opciones != null && opciones.TextExportMode == TextExportMode.Value;
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(sep, t.Cabeceras));
            for (int f = 0; f < t.Filas.Count; f++)
                sb.AppendLine(string.Join(sep, valores ? t.Valores[f].Select(v => Convert.ToString(v)) : t.Filas[f]));
            File.WriteAllText(ruta, sb.ToString(), cod);
        }

        public static void Html(TablaExportable t, string ruta)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\n");
            foreach (string s in t.TextosSuperiores.Where(s => !string.IsNullOrEmpty(s)))
                sb.Append("<h3>").Append(WebUtility.HtmlEncode(TablaExportable.Expandir(s, 1, 1))).Append("</h3>\n");
            sb.Append("<table border=\"1\">\n<tr>");
            foreach (string c in t.Cabeceras) sb.Append("<th>").Append(WebUtility.HtmlEncode(c)).Append("</th>");
            sb.Append("</tr>\n");
            foreach (var f in t.Filas)
            {
                sb.Append("<tr>");
                foreach (string c in f) sb.Append("<td>").Append(WebUtility.HtmlEncode(c)).Append("</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</table></body></html>");
            File.WriteAllText(ruta, sb.ToString(), Encoding.UTF8);
        }
    }
}
