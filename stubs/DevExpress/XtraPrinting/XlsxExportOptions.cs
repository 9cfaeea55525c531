// Stand-in for DevExpress.XtraPrinting.XlsxExportOptions (DevExpress is not served): settings of an XLSX export (numbers are written as numbers).
namespace DevExpress.XtraPrinting
{
    public class XlsxExportOptions
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Value;
        public string SheetName { get; set; } = "Sheet";
    }
}
