// Stand-in for DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler (DevExpress is not served): handler of the event that passes ToolTipControllerGetActiveObjectInfoEventArgs.

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
