// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs (DevExpress is not served): the caption of a row header about to be drawn.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomDrawRowHeaderCellEventArgs : EventArgs
    {
        public CustomDrawRowHeaderCellEventArgs(BaseRow row, string caption) { Row = row; Caption = caption; }
        public BaseRow Row { get; }
        public string Caption { get; set; }
    }
}
