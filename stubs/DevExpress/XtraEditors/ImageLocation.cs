// Stand-in for DevExpress.XtraEditors.ImageLocation (DevExpress is not served): where a button shows its image.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}
