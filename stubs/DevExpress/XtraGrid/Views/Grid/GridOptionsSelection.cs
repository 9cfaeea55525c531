// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (DevExpress is not served): selection switches (MultiSelect lets several rows be selected).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }
}
