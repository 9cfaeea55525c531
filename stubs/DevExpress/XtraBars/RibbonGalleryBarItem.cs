// Stand-in for DevExpress.XtraBars.RibbonGalleryBarItem (DevExpress is not served): a gallery of choices (skins) shown in a ribbon group.
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { }
        public RibbonGalleryBarItem(RibbonControl ribbon) { }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();
    }
}
