// Stand-in for DevExpress.XtraBars.BarItemLink (DevExpress is not served): an item placed in a group, menu or toolbar.
namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
    }
}
