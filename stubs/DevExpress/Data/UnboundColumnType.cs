// Stand-in for DevExpress.Data.UnboundColumnType (DevExpress is not served): the values the suite names.

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
