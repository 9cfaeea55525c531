// Stand-in for DevExpress.Data.SummaryItemType (DevExpress is not served): the values the suite names.

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
