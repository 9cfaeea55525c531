// Stand-in for DevExpress.XtraGrid.Views.Base.ViewFilter (DevExpress is not served): the active filter of a view (its filter string).
namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewFilter
    {
        private readonly ColumnView vista;
        internal ViewFilter(ColumnView vista) { this.vista = vista; }
        public bool IsEmpty => string.IsNullOrEmpty(vista.ActiveFilterString);
        public DevExpress.Data.Filtering.CriteriaOperator Criteria => new DevExpress.Data.Filtering.CriteriaOperator(vista.ActiveFilterString);
        public void Clear() => vista.ClearColumnsFilter();
    }
}
