// Stand-in for DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation (DevExpress is not served).
namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
}
