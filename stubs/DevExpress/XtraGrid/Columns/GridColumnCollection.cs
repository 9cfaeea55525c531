// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection (DevExpress is not served): the columns of a grid view.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
    }
}
