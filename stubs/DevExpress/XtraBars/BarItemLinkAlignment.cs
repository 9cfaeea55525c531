// Stand-in for DevExpress.XtraBars.BarItemLinkAlignment (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
}
