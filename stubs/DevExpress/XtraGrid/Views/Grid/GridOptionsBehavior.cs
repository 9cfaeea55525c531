// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior (DevExpress is not served): what the user may change in the view (Editable and ReadOnly decide whether cells can be edited).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        private bool editable = true, soloLectura;
        internal System.Action Cambiado;
        public bool Editable { get => editable; set { editable = value; Cambiado?.Invoke(); } }
        public bool ReadOnly { get => soloLectura; set { soloLectura = value; Cambiado?.Invoke(); } }
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
            public bool SmartVertScrollBar { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
}
}
