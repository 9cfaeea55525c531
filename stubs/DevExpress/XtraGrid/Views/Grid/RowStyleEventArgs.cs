// Stand-in for DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs (DevExpress is not served): lets a handler set the look of one row.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>When set, this row style wins over the focused/selected row look.</summary>
        public bool HighPriority { get; set; }
    }
}
