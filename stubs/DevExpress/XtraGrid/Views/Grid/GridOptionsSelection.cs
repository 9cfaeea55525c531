// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (DevExpress is not served): selection switches (MultiSelect lets several rows be selected).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; } = GridMultiSelectMode.RowSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }
}
