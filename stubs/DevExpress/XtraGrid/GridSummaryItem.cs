// Stand-in for DevExpress.XtraGrid.GridSummaryItem (DevExpress is not served): a summary (count, sum...) of a column's values.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Calcular works out the summary from the given values: Count counts every value, nulls
    /// included, while Sum, Min, Max and Average use only non-null, non-DBNull values converted to
    /// decimal, and Min, Max and Average give null when none remain.
    /// </summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }

        public void Assign(GridSummaryItem source)
        {
            SummaryType = source.SummaryType; FieldName = source.FieldName; DisplayFormat = source.DisplayFormat; Tag = source.Tag;
        }

        /// <summary>The summary of the values (count of rows, sum, min, max or average of the numbers).</summary>
        public object Calcular(System.Collections.Generic.IList<object> valores)
        {
            var numeros = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(valores, v => v != null && !(v is System.DBNull)), v => System.Convert.ToDecimal(v)));
            switch (SummaryType)
            {
                case SummaryItemType.Count: return valores.Count;
                case SummaryItemType.Sum: return System.Linq.Enumerable.Sum(numeros);
                case SummaryItemType.Min: return numeros.Count > 0 ? (object)System.Linq.Enumerable.Min(numeros) : null;
                case SummaryItemType.Max: return numeros.Count > 0 ? (object)System.Linq.Enumerable.Max(numeros) : null;
                case SummaryItemType.Average: return numeros.Count > 0 ? (object)System.Linq.Enumerable.Average(numeros) : null;
                default: return null;
            }
        }
    }
}
