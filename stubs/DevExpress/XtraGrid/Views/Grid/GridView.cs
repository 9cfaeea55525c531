// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is not served): the tabular view of a grid, holding its columns.
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
    }
}
