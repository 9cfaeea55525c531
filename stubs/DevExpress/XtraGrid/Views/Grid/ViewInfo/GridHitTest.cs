// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnPanel, RowCell, RowIndicator, EmptyRow }
}
