// Stand-in for DevExpress.Data.CustomSummaryEventArgs (DevExpress is not served): one step of a custom summary: start, each row, finish.
using System;

namespace DevExpress.Data
{
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess process, object item, int rowHandle, object fieldValue)
        { SummaryProcess = process; Item = item; RowHandle = rowHandle; FieldValue = fieldValue; }
        public CustomSummaryProcess SummaryProcess { get; }
        public object Item { get; }
        public int RowHandle { get; }
        public object FieldValue { get; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        /// <summary>
        /// Always true here, and IsGroupSummary always false; DevExpress reports which kind is
        /// being computed.
        /// </summary>
        public bool IsTotalSummary => true;
        public bool IsGroupSummary => false;
    }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
