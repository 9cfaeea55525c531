// Stand-in for DevExpress.XtraEditors.ListBoxDrawItemEventHandler (DevExpress is not served).
namespace DevExpress.XtraEditors
{
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
