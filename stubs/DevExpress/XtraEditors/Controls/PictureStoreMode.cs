// Stand-in for DevExpress.XtraEditors.Controls.PictureStoreMode (DevExpress is not served): how a picture editor stores its value.
namespace DevExpress.XtraEditors.Controls
{
    public enum PictureStoreMode { Default, Image, ByteArray }
}
