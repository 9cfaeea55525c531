// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit (DevExpress is not served): an editor that opens a panel
// (PopupControl) to choose its value. Opening asks QueryPopUp (which may cancel); closing asks QueryResultValue for the value, then raises Closed.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;

        public event CancelEventHandler QueryPopUp;
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event ClosedEventHandler Closed;

        /// <summary>Opens the panel for an editor: false when a QueryPopUp handler cancelled it.</summary>
        public bool AbrirPanel(object editor)
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(editor, e);
            if (e.Cancel || PopupControl == null) return false;
            PopupControl.Visible = true;
            return true;
        }

        /// <summary>Closes the panel: the value the QueryResultValue handlers give (the old value when none), then Closed.</summary>
        public object CerrarPanel(object editor, object valorAnterior, PopupCloseMode modo)
        {
            var e = new QueryResultValueEventArgs { Value = valorAnterior };
            if (modo != PopupCloseMode.Cancel) QueryResultValue?.Invoke(editor, e);
            if (PopupControl != null) PopupControl.Visible = false;
            Closed?.Invoke(editor, new ClosedEventArgs(modo));
            return e.Value;
        }

        protected override string TextoDe(object valor)
        {
            if (QueryDisplayText == null) return base.TextoDe(valor);
            var e = new QueryDisplayTextEventArgs(valor, System.Convert.ToString(valor));
            QueryDisplayText(this, e);
            return e.DisplayText;
        }
    }
}
