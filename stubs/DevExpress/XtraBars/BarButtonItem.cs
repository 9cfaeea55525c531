// Stand-in for DevExpress.XtraBars.BarButtonItem (DevExpress is not served): a ribbon or menu button; a drop-down button opens its DropDownControl.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonStyle ButtonStyle { get; set; } = BarButtonStyle.Default;
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool Down { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
            public BarItemPaintStyle PaintStyle { get; set; }
}
}
