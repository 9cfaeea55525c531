// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit (DevExpress is not served): settings of a text editor with buttons.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle = TextEditStyles.Standard;
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; (OwnerEdit as ComboBoxEdit)?.AplicarEstilo(); } }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Presses a button, as a click on it does.</summary>
        public void PulsarBoton(EditorButton b) { var e = new ButtonPressedEventArgs(b); ButtonPressed?.Invoke(OwnerEdit ?? (object)this, e); ButtonClick?.Invoke(OwnerEdit ?? (object)this, e); }
            public event System.EventHandler Click;
        public event DevExpress.XtraEditors.Controls.ClosedEventHandler Closed;
        /// <summary>Raises Click, as a click on the editor does.</summary>
        public void PulsarEditor() => Click?.Invoke(OwnerEdit ?? (object)this, System.EventArgs.Empty);
        /// <summary>Raises Closed, as closing the editor's drop-down does.</summary>
        public void CerrarDesplegable() => Closed?.Invoke(OwnerEdit ?? (object)this, new DevExpress.XtraEditors.Controls.ClosedEventArgs(DevExpress.XtraEditors.PopupCloseMode.Normal));
}
}
