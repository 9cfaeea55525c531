// Stand-in for DevExpress.XtraGrid.Views.Layout.Events.LayoutViewVisibleRecordIndexChangedEventArgs (DevExpress is not served): the card shown before and now.
using System;

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewVisibleRecordIndexChangedEventArgs : EventArgs
    {
        public LayoutViewVisibleRecordIndexChangedEventArgs(int prevRecordIndex, int recordIndex)
        {
            PrevRecordIndex = prevRecordIndex;
            RecordIndex = recordIndex;
        }

        public int PrevRecordIndex { get; }
        public int RecordIndex { get; }
    }
}
