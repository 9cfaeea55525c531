// Stand-in for DevExpress.XtraBars.Docking.DockingStyle (DevExpress is not served): the side a dock panel sticks to.
namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
