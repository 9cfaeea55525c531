// Stand-in for DevExpress.XtraPrinting.TextExportOptions (DevExpress is not served): separator, encoding and mode of a text export.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public class TextExportOptions
    {
        public TextExportOptions() { }
        public TextExportOptions(string separator) { Separator = separator; }
        public TextExportOptions(string separator, Encoding encoding) { Separator = separator; Encoding = encoding; }
        public TextExportOptions(string separator, Encoding encoding, TextExportMode textExportMode) { Separator = separator; Encoding = encoding; TextExportMode = textExportMode; }
        public string Separator { get; set; } = "\t";
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
    }
}
