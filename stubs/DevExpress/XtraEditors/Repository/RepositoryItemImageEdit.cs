// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemImageEdit (DevExpress is not served): settings of an image cell editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageEdit : RepositoryItemPictureEdit
    {
        public bool ShowIcon { get; set; } = true;
        public System.Drawing.Size PopupFormSize { get; set; }
            public DevExpress.XtraEditors.Controls.EditorButtonCollection Buttons { get; } = new DevExpress.XtraEditors.Controls.EditorButtonCollection();
        public event DevExpress.XtraEditors.Controls.ButtonPressedEventHandler ButtonClick;
        /// <summary>Presses one of the editor's buttons, as a click on it does.</summary>
        public void PulsarBoton(DevExpress.XtraEditors.Controls.EditorButton b) => ButtonClick?.Invoke(OwnerEdit ?? (object)this, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(b));
}
}
