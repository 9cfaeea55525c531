// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler (DevExpress is not served).
namespace DevExpress.XtraBars.Ribbon
{
    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);
}
