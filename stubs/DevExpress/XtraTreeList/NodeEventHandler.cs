// Stand-in for DevExpress.XtraTreeList.NodeEventHandler (DevExpress is not served): handler of the event that passes NodeEventArgs.

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
