// Stand-in for DevExpress.XtraPrinting.XlsExportOptions (DevExpress is not served): settings of an XLS export (numbers are written as numbers).
namespace DevExpress.XtraPrinting
{
    public class XlsExportOptions
    {
        public XlsExportOptions() { }
        public XlsExportOptions(TextExportMode textExportMode, bool showGridLines, bool exportHyperlinks, bool rawDataMode, bool exportPageBreaks, WorkbookColorPaletteCompliance workbookColorPaletteCompliance)
        { TextExportMode = textExportMode; ShowGridLines = showGridLines; }
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Value;
        public bool ShowGridLines { get; set; }
        public string SheetName { get; set; } = "Sheet";
    }
}
