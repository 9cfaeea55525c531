// Stand-in for DevExpress.XtraBars.MenuDrawMode (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText }
}
