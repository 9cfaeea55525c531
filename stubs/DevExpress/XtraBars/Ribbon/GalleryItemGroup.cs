// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItemGroup (DevExpress is not served): a captioned group of gallery items.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public string Caption { get; set; } = "";
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();
    }
}
