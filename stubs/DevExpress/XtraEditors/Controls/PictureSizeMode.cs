// Stand-in for DevExpress.XtraEditors.Controls.PictureSizeMode (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
}
