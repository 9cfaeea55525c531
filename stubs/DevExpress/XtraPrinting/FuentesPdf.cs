// Part of the DevExpress stand-in (DevExpress is not served): gives PDFsharp (which finds no system fonts off Windows) the TrueType
// files of the machine: any family is drawn with DejaVu Sans (or Liberation Sans) from /usr/share/fonts, in its bold/italic face.
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace DevExpress.XtraPrinting
{
    internal class FuentesPdf : IFontResolver
    {
        private static readonly string[] Carpetas = { "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts)) };

        /// <summary>Installs the resolver once, unless the application has its own.</summary>
        public static void Instalar()
        {
            if (GlobalFontSettings.FontResolver == null && !System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                GlobalFontSettings.FontResolver = new FuentesPdf();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo((isBold ? "B" : "") + (isItalic ? "I" : "") + "|" + familyName);
        }

        public byte[] GetFont(string faceName)
        {
            bool negrita = faceName.StartsWith("B") || faceName.StartsWith("IB") || faceName.StartsWith("BI");
            bool cursiva = faceName.Substring(0, faceName.IndexOf('|')).Contains("I");
            string[] nombres = negrita && cursiva ? new[] { "DejaVuSans-BoldOblique.ttf", "LiberationSans-BoldItalic.ttf" }
                : negrita ? new[] { "DejaVuSans-Bold.ttf", "LiberationSans-Bold.ttf" }
                : cursiva ? new[] { "DejaVuSans-Oblique.ttf", "LiberationSans-Italic.ttf" }
                : new[] { "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "arial.ttf" };
            foreach (string carpeta in Carpetas.Where(Directory.Exists))
                foreach (string nombre in nombres)
                {
                    string fichero = Directory.EnumerateFiles(carpeta, nombre, SearchOption.AllDirectories).FirstOrDefault();
                    if (fichero != null) return File.ReadAllBytes(fichero);
                }
            throw new FileNotFoundException("No TrueType font for " + faceName);
        }
    }
}
