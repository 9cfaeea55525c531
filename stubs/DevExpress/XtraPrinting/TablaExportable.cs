// Part of the DevExpress stand-in (DevExpress is not served): the rows of a view as texts and values, with page header/footer texts,
// that printing and every export format write.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    internal class TablaExportable
    {
        public List<string> Cabeceras { get; } = new List<string>();
        public List<int> Anchos { get; } = new List<int>();
        public List<List<string>> Filas { get; } = new List<List<string>>();
        public List<List<object>> Valores { get; } = new List<List<object>>();
        /// <summary>Left, centre and right texts above and below each page.</summary>
        public string[] TextosSuperiores { get; set; } = { "", "", "" };
        public string[] TextosInferiores { get; set; } = { "", "", "" };
        public Font FuenteSuperior { get; set; }
        public Font FuenteInferior { get; set; }
        public List<Image> Imagenes { get; } = new List<Image>();

        /// <summary>A header/footer text with the page placeholders filled in.</summary>
        public static string Expandir(string texto, int pagina, int paginas)
        {
            if (string.IsNullOrEmpty(texto)) return "";
            // "[Image n]" stands for a picture of the link; only the printed page draws it.
            texto = System.Text.RegularExpressions.Regex.Replace(texto, @"\[Image \d+\]", "");
            return texto.Replace("[Date Printed]", System.DateTime.Now.ToShortDateString())
                .Replace("[Time Printed]", System.DateTime.Now.ToShortTimeString())
                .Replace("[Page # of Pages #]", pagina + " / " + paginas)
                .Replace("[Page #]", pagina.ToString()).Replace("[Pages #]", paginas.ToString());
        }
    }
}
