// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFilter (DevExpress is not served): filter settings of a view.
namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
            public bool AllowMRUFilterList { get; set; } = true;
}
}
