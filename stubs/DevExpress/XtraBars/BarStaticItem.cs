// Stand-in for DevExpress.XtraBars.BarStaticItem (DevExpress is not served): a caption shown in a bar.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
    }
}
