// Stand-in for DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler (DevExpress is not served): handler of the event that passes CustomColumnDataEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
