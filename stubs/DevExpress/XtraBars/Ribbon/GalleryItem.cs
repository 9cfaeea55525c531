// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItem (DevExpress is not served): one choice of a gallery.
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        public string Caption { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
    }
}
