// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs (DevExpress is not served): the row and record of a value cell about to be drawn.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, int recordIndex) { Row = row; RecordIndex = recordIndex; }
        public BaseRow Row { get; }
        public int RecordIndex { get; }
    }
}
