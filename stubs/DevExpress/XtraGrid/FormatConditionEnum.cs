// Stand-in for DevExpress.XtraGrid.FormatConditionEnum (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}
