// Stand-in for DevExpress.Utils.FormatType (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}
