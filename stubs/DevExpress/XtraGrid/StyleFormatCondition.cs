// Stand-in for DevExpress.XtraGrid.StyleFormatCondition (DevExpress is not served): a condition on a column's value that gives matching rows (or cells) an appearance.
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Cumple tests a value against Value1, and against Value2 for the Between cases, and a
    /// disabled condition never matches. Comparar treats DBNull as null, which sorts below any
    /// value; it compares as decimals when both sides parse, so 10 ranks above 9, and otherwise
    /// compares the text ordinally.
    /// </summary>
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; } = FormatConditionEnum.None;
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;

        /// <summary>True when the value meets the condition (compared as numbers when both are numbers, else as text).</summary>
        public bool Cumple(object valor)
        {
            if (!Enabled) return false;
            int c1 = Comparar(valor, Value1), c2 = Comparar(valor, Value2);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c1 == 0;
                case FormatConditionEnum.NotEqual: return c1 != 0;
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.Between: return c1 >= 0 && c2 <= 0;
                case FormatConditionEnum.NotBetween: return c1 < 0 || c2 > 0;
                default: return false;
            }
        }

        private static int Comparar(object a, object b)
        {
            if (a is System.DBNull) a = null;
            if (b is System.DBNull) b = null;
            if (a == null || b == null) return a == b ? 0 : (a == null ? -1 : 1);
            decimal x, y;
            if (decimal.TryParse(System.Convert.ToString(a), out x) && decimal.TryParse(System.Convert.ToString(b), out y)) return x.CompareTo(y);
            return string.CompareOrdinal(System.Convert.ToString(a), System.Convert.ToString(b));
        }
    }
}
