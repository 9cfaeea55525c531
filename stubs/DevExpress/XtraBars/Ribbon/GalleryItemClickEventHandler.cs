// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler (DevExpress is not served).
namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}
