// Stand-in for DevExpress.XtraTreeList.NodeEventArgs (DevExpress is not served): the tree list node an event is about.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
}
