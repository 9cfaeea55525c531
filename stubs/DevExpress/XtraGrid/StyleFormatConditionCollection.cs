// Stand-in for DevExpress.XtraGrid.StyleFormatConditionCollection (DevExpress is not served): the format conditions of a view.

namespace DevExpress.XtraGrid
{
    public class StyleFormatConditionCollection : System.Collections.ObjectModel.Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] condiciones) { foreach (var c in condiciones) Add(c); }
    }
}
