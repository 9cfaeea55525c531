// Stand-in for DevExpress.XtraBars.BarItemPaintStyle (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
}
