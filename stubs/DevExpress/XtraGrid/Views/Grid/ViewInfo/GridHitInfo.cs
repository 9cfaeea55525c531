// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (DevExpress is not served): what lies at a point of the grid.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; } = GridHitTest.None;
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        /// <summary>
        /// InGroupPanel and InFilterPanel are fixed at false in this stub, where DevExpress sets
        /// them when the point is over those panels.
        /// </summary>
        public bool InGroupPanel => false;
        public bool InFilterPanel => false;
        public bool IsValid => HitTest != GridHitTest.None;
        public System.Drawing.Point HitPoint { get; internal set; }
    }
}
