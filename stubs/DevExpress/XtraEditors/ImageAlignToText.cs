// Stand-in for DevExpress.XtraEditors.ImageAlignToText (DevExpress is not served): where a label's image goes beside its text.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
}
