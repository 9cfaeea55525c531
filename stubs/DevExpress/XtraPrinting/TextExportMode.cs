// Stand-in for DevExpress.XtraPrinting.TextExportMode (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
}
