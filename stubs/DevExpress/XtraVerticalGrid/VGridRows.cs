// Stand-in for DevExpress.XtraVerticalGrid.Rows.VGridRows (DevExpress is not served): the rows of a vertical grid and the grid they belong to.
namespace DevExpress.XtraVerticalGrid
{
    public class VGridRows
    {
        internal VGridRows(PropertyGridControl grid) { Grid = grid; }
        public PropertyGridControl Grid { get; }
    }
}
