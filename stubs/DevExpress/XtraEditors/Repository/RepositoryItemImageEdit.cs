// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemImageEdit (DevExpress is not served): settings of an image cell editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageEdit : RepositoryItemPictureEdit
    {
        public bool ShowIcon { get; set; } = true;
        public System.Drawing.Size PopupFormSize { get; set; }
    }
}
