// Stand-in for DevExpress.XtraBars.Ribbon.GalleryControlGallery (DevExpress is not served): the groups of items of a gallery; clicking an item raises ItemClick.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlGallery
    {
        public bool AllowHoverImages { get; set; }
        public bool ShowItemText { get; set; }
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public event GalleryItemClickEventHandler ItemClick;

        /// <summary>Clicks an item, as the user does.</summary>
        public void Elegir(GalleryItem item) => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
    }
}
