// Stand-in for DevExpress.XtraBars.BarButtonGroup (DevExpress is not served): several items shown together in one ribbon group row.
namespace DevExpress.XtraBars
{
    public class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
