// Stand-in for DevExpress.XtraVerticalGrid.PGridOptionsBehavior (DevExpress is not served): editing options of the property grid.
namespace DevExpress.XtraVerticalGrid
{
    public class PGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowDynamicRowLoading { get; set; } = true;
        public bool UseDefaultEditorsCollection { get; set; } = true;
    }
}
