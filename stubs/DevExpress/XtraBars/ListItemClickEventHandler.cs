// Stand-in for DevExpress.XtraBars.ListItemClickEventHandler (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
}
